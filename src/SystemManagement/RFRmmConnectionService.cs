/*
 * Connects discovered RF content to the content of its link parent. It finds one RMM connector
 * port on each side and joins them with an RMM cable named after the parent's discovery address.
 * The parent is reached through resources: the content maps to its resource, the back end gives
 * that resource's link parent, and the link parent maps back to content.
 */
using System.ComponentModel.Composition;
using System.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// Discovery connection service for connecting an RF PXI Module to an RMM link parent
    /// with an RF RMM connector
    /// </summary>
    internal sealed class RFRmmConnectionService : IDiscoveryConnectionProcessService<ISystemApiBackEnd>
    {
        /// <summary>
        /// Connects the RF RMM content to a link parent instrument
        /// </summary>
        public void ConnectContent(ISystemModelContent content, ISystemApiBackEnd backEnd, IDiscoveryConnectionContext context)
        {
            var linkParentContent = GetLinkParentContent(content, backEnd, context);
            var hostPort = GetRmmPort(linkParentContent);
            var connectionPort = GetRmmPort(content);

            // No cable is made when either side lacks an RMM port, including when the link parent
            // has no associated content.
            if (hostPort == null || connectionPort == null)
            {
                return;
            }

            // The parent content is non-null here, because a null parent yields a null host port
            // and returns above.
            string rmmCableName = linkParentContent.GetValue(DiscoverySymbols.DiscoveryAddress).ItemUniqueName + "-RMM-Cable";

            context.ConnectPorts(rmmCableName, RFRmmCableCatalogItem.Name, hostPort, connectionPort);
        }

        ISystemModelContent GetLinkParentContent(ISystemModelContent content, ISystemApiBackEnd backEnd, IDiscoveryConnectionContext context)
        {
            var resource = context.GetAssociatedResourceForContent(content);
            var linkParentResource = backEnd.GetLinkParentForResource(resource);
            return context.GetAssociatedContentForResource(linkParentResource);
        }

        IPort GetRmmPort(ISystemModelContent content)
        {
            if (content == null)
            {
                return null;
            }
            // This searches the content and all its descendants and takes the first port of the
            // RMM connector kind, ignoring any further matches.
            return content.SelfAndDescendantContent.OfType<IPort>().OfKind<RFRmmConnectorPortKind>().FirstOrDefault();
        }
    }
}
