/*
 * Adds a catalog entry for a PXI hybrid-connector signal generator on Windows, exported under the
 * RF signal-generator DAQmx kind. Build asks the builder for a signal-generator process built from
 * the static Name. It then sets two properties on that returned process: one soft front panel and
 * a false self-calibration flag.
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
    /// Catalog item for the PXI-5651 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI5651CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXI-5651", 1, 0x1093, 0x726D), WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPXI5651CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXI5651", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The process returned here is the object that both following SetValue calls modify,
            // so it must exist before them.
            var moduleProcess = builder.BuildPxiSignalGenerator(Name);
            builder.SetValue(moduleProcess, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new[] { "NationalInstruments.InstrumentFramework.RFSigGen" });
            // PXI-5651 does not support self calibration.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }
}
