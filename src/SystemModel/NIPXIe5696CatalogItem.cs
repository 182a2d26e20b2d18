/*
 * Adds a catalog entry for a Windows PXIe module on a peripheral connector, exported under its own
 * dedicated signal-generator kind, with hardware detection disallowed. Build makes one call that
 * creates the module and sets nothing further.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the NI PXIe-5696 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5696CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5696", 1, 0x1093, 0x76B8), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows), WithHardwareDetectionMetadata(HardwareDetection.Disallowed)]
    public class NIPXIe5696CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModule5696Kind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5696", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The label is the localized amplitude-extender string, not the signal-generator
            // string the other signal-generator items use, even though the kind is a
            // signal-generator kind. The returned process is not kept.
            builder.BuildPxieModule(Name, RFSignalGeneratorPxiModule5696Kind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiAmplitudeExtender);
        }
    }
}
