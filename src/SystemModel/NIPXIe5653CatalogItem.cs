/*
 * Adds a catalog entry for a PXIe signal generator whose metadata disallows hardware detection.
 * Unlike the other signal-generator items here, it carries no platform-support attribute. Build
 * creates the module's process under the DAQmx signal-generator kind and a localized label, then
 * sets a single property on it.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the PXIe-5653 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5653CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5653", 1, 0x1093, 0x7123), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0), WithHardwareDetectionMetadata(HardwareDetection.Disallowed)]
    public class NIPXIe5653CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5653", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            var moduleProcess = builder.BuildPxieModule(Name, RFSignalGeneratorPxiModuleDAQmxKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSignalGenerator);
            // This item sets the flag to true, while the other signal-generator items in the
            // document set it to false; it attaches no soft front panel list.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, true);
        }
    }
}
