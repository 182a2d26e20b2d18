/*
 * Adds a catalog entry for a signal generator on a PXIe peripheral connector that runs on Windows.
 * Build makes a PXIe module process from the static Name, the DAQmx signal-generator kind name and
 * a localized label. The process that comes back then gets its soft front panel list and its
 * self-calibration flag.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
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
    /// Catalog item for the PXIe-5651 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5651CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5651", 1, 0x1093, 0x746E), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPXIe5651CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5651", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The kind name here is the one given in the interface's type argument, and the
            // returned IProcess is needed by the two SetValue calls that follow.
            IProcess moduleProcess = builder.BuildPxieModule(Name, RFSignalGeneratorPxiModuleDAQmxKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSignalGenerator);
            // A single-entry array: the module is linked to one soft front panel identifier and no
            // others.
            builder.SetValue(moduleProcess, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new[] { "NationalInstruments.InstrumentFramework.RFSigGen" });
            // PXIe-5651 does not support self calibration.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }
}
