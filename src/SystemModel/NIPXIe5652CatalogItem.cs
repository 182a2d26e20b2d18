/*
 * Adds a catalog entry for a Windows PXIe signal generator, keyed by the static Name in the RF
 * system-model namespace. Build creates the module's process through the generic PXIe module
 * builder, using the DAQmx signal-generator kind and a localized label. It then marks that process
 * with one soft front panel and with self-calibration turned off.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SoftFrontPanel.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the PXIe-5652 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5652CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5652", 1, 0x1093, 0x746F), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPXIe5652CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5652", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // Both SetValue calls depend on the IProcess returned here, so the module must be
            // built before any property is written.
            IProcess moduleProcess = builder.BuildPxieModule(Name, RFSignalGeneratorPxiModuleDAQmxKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSignalGenerator);
            // The array holds one soft front panel identifier, so no other front panel is listed
            // for this module.
            builder.SetValue(moduleProcess, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new[] { "NationalInstruments.InstrumentFramework.RFSigGen" });
            // PXIe-5652 does not support self calibration.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }
}
