/*
 * Lets simulated RMM accessories be created only under parents that contain an RMM connector. When
 * the accessory's catalog metadata lists accessory tags, the parent's catalog item local name must
 * also be among them.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.RF.SystemDesign.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    internal sealed class RFRmmSimulatedCreationSupportService : SimulatedCreationSupportService
    {
        /// <summary>
        /// Passes the VST module kind name and the two accessory catalog names to the base
        /// constructor.
        /// </summary>
        public RFRmmSimulatedCreationSupportService() : base(RFPxiModuleVstKind.Name, new System.Xml.Linq.XName[]
            {
                NIMMRH5582CatalogItem.Name,
                NIMMRH5584CatalogItem.Name
            }) { }

        public override bool SupportsCreateUnderParent(System.Xml.Linq.XName catalogName, ISystemModelContent parent)
        {
            if (!parent.SelfAndDescendantContent.OfKind<RFRmmConnectorKind>().Any())
                return false;

            var accessoryMetadata = AccessoryMetadata.GetFrom(parent.Curator.Catalog.GetMetadata(catalogName));
            if (accessoryMetadata != null && accessoryMetadata.AccessoryTags.Any())
            {
                var parentCatalogName = parent.GetCatalogItemName();
                return accessoryMetadata.AccessoryTags.Contains(parentCatalogName.LocalName);
            }
            // Missing metadata or an empty tag list adds no restriction beyond the connector
            // check.
            return true;
        }
    }
}
