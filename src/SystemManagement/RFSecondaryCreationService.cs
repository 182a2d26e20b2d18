using System.ComponentModel.Composition;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary> Creates links between IDs on RF Ports and their logical parent model content instances.
    /// </summary>
    public class RFSecondaryCreationService : SecondaryCreationService<ISystemApiBackEnd>
    {
        /// <summary>
        /// Creates internals content and connections for the specified resource.
        /// </summary>
        /// <param name="backEnd">Backend which gives you access to the discovered properties of resources1</param>
        /// <param name="resource">Discovery resource for which the service may create system model content.</param>
        /// <param name="context">The context provides access to query and modify the system model.</param>
        public override void CreateContentForResource(ISystemApiBackEnd backEnd, IDiscoveryResource resource, IDiscoverySecondaryCreationContext context)
        {
            var hwContent = context.GetAssociatedContentForResource(resource);
            // The null check lets resources with no hardware content, or content with no
            // internals, pass without any change.
            var internalsContent = hwContent?.GetInternalsIfDefined();
            // This check keeps internals that are already linked, such as by
            // RFInternalsAssociationService, from being linked a second time.
            if (internalsContent != null && context.IsContentAssociated(internalsContent) == false)
            {
                // The resource is linked to its own internals under its unique discovery name plus
                // "Internals".
                context.AssociateResourceWithExistingContent(resource, internalsContent, hwContent.GetValue(DiscoverySymbols.DiscoveryAddress).ItemUniqueName + "Internals");
            }
        }
    }
}
