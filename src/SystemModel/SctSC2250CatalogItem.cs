/*
 * Registers a PXIe harmonic measurement module under the RF third-party kind. Its attributes
 * supply detection, platform, hardware-identifier and module metadata, and Build only creates the
 * entry.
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
    /// Defines the catalog binding for the SctSC2250 instrument.
    /// </summary>
    [ExportItemToCatalog(typeof(SctSC2250CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.ExplicitSystemRequired)]
    [WithPlatformSupportMetadata(PlatformSupportType.RealTimeSystem)]
    [WithHardwareIdentifierMetadata(1, 4243, 31245)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    public class SctSC2250CatalogItem : ICatalogItemExport<RFThirdPartyKind>
    {
        /// <summary>
        /// Represents catalog item name.
        /// </summary>
        public static readonly XName Name = XName.Get("SctSC2250", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // This makes the same call as the amplifier entry but with a different display string.
            // No values are written afterwards, so this module's symbols stay at their defaults.
            builder.BuildPxieModule(RFThirdPartyKind.Name, LocalizedStrings.PxiHarmonicMeasurementUnit, Name.LocalName);
        }
    }
}
