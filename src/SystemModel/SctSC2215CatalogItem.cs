/*
 * Registers a PXIe amplifier module under the RF third-party kind. Build only creates the module
 * entry, so the catalog item carries its identity and metadata and no extra property values.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Pxi.SystemModel;
using System.Xml.Linq;
using NationalInstruments.RF.SystemDesign.Resources;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Defines the catalog binding for the SctSC2215 amplifier.
    /// </summary>
    [ExportItemToCatalog(typeof(SctSC2215CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.ExplicitSystemRequired)]
    [WithPlatformSupportMetadata(PlatformSupportType.RealTimeSystem)]
    [WithHardwareIdentifierMetadata(1, 4243, 31382)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    public class SctSC2215CatalogItem : ICatalogItemExport<RFThirdPartyKind>
    {
        /// <summary>
        /// Represents catalog item name.
        /// </summary>
        public static readonly XName Name = XName.Get("SctSC2215", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // This builder method takes the kind first, then the localized display name and the
            // local name. Nothing else is set here, so any symbol on this module keeps its
            // default.
            builder.BuildPxieModule(RFThirdPartyKind.Name, LocalizedStrings.PxiAmplifier, Name.LocalName);
        }
    }
}
