/*
 * Adds a catalog entry for a Windows-only signal generator on a PXI hybrid connector, keyed by the
 * static Name in the RF system-model namespace. Build first has the builder create the module's
 * process. It then sets two values on that process: a single supported soft front panel and a
 * false self-calibration flag.
 */
using System.Xml.Linq;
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
    /// Catalog item for the PXI-5652 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI5652CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXI-5652", 1, 0x1093, 0x71A4), WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPXI5652CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXI5652", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // Every property set after this line targets the process returned here, so the call
            // order cannot be swapped.
            var moduleProcess = builder.BuildPxiSignalGenerator(Name);
            builder.SetValue(moduleProcess, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new[] { "NationalInstruments.InstrumentFramework.RFSigGen" });
            // PXI-5652 does not support self calibration.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }
}
