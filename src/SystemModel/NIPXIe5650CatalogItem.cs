/*
 * Adds a catalog entry for a Windows signal generator on a PXIe peripheral connector, exported
 * under the RF signal-generator DAQmx kind. Build creates the module's process through the generic
 * PXIe module builder. It then sets a supported soft front panel and a false self-calibration flag
 * on that process.
 */
using System.Xml.Linq;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SoftFrontPanel.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the PXIe-5650 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5650CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5650", 1, 0x1093, 0x746D), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPXIe5650CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5650", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The PXI hybrid items pass only the name to BuildPxiSignalGenerator; this call passes
            // the kind name and a localized signal-generator label as well. The returned IProcess
            // is then the target of both SetValue calls.
            IProcess moduleProcess = builder.BuildPxieModule(Name, RFSignalGeneratorPxiModuleDAQmxKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSignalGenerator);
            // The value is a one-element string array, so this module offers exactly one soft
            // front panel.
            builder.SetValue(moduleProcess, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new[] { "NationalInstruments.InstrumentFramework.RFSigGen" });
            // PXIe-5650 does not support self calibration.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }
}
