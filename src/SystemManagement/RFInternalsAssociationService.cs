using System.ComponentModel.Composition;
using System.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary> Associates the RF internals content with logical parent content.
    /// </summary>
    public class RFInternalsAssociationService : SecondaryCreationService<ISystemApiBackEnd>
    {
        /// <summary>
        /// Creates internals content and connections for the specified resource.
        /// </summary>
        /// <param name="backEnd">Backend which gives you access to the discovered properties of resources1</param>
        /// <param name="resource">Discovery resource for which the service may create system model content.</param>
        /// <param name="context">The context provides access to query and modify the system model.</param>
        public override void CreateContentForResource(ISystemApiBackEnd backEnd, IDiscoveryResource resource, IDiscoverySecondaryCreationContext context)
        {
            // A resource with no ConnectsToLinkName has no logical parent, and nothing is done for
            // it.
            IDiscoveryResource linkParentResource = FindLogicalParent(backEnd, resource);

            // The link parent is linked to the internals only while it has no content of its own,
            // so content that already exists is never replaced.
            if (linkParentResource != null && context.GetAssociatedContentForResource(linkParentResource) == null)
            {
                var hwContent = context.GetAssociatedContentForResource(resource);
                var internalsContent = hwContent.GetInternalsIfDefined();
                // The association name is the hardware's unique discovery name plus "Internals".
                // RFSecondaryCreationService builds its names the same way.
                context.AssociateResourceWithExistingContent(linkParentResource, internalsContent, hwContent.GetValue(DiscoverySymbols.DiscoveryAddress).ItemUniqueName + "Internals");
            }
        }

        IDiscoveryResource FindLogicalParent(ISystemApiBackEnd backEnd, IDiscoveryResource resource)
        {
            var resourceBag = backEnd.GetBagForResource(resource);

            string connectingLinkName = (string)resourceBag.GetPropertyOrDefault(AttributeTag.ConnectsToLinkName, string.Empty);

            if (!string.IsNullOrEmpty(connectingLinkName))
            {
                // The parent must provide a Link bus and a link name equal to the name this
                // resource connects to. If several match, the first one wins.
                return backEnd.GetResourcesWhere(bag => 
                (bag.GetPropertyOrDefault(AttributeTag.ProvidesBusType, 0)== (int) SystemApiBusType.Link &&
                 bag.GetPropertyOrDefault(AttributeTag.ProvidesLinkName, string.Empty) == connectingLinkName)).FirstOrDefault();
            }
            return null;
        }
    }
}
