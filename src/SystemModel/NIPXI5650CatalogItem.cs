/*
 * Adds a catalog entry for a signal-generator module that sits on a PXI hybrid connector and runs
 * on Windows, keyed by the static Name in the RF system-model namespace. When the catalog calls
 * Build, the builder creates the module's process from that name alone. Two properties are then
 * set on that process: the soft front panels it can open and its self-calibration flag.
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
    /// Catalog item for the PXI-5650 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXI5650CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXI-5650", 1, 0x1093, 0x71A3), WithModuleMetadata(typeof(PxiHybridConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows)]
    public class NIPXI5650CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleDAQmxKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXI5650", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // Both SetValue calls below write to the process returned here, so this call has to
            // run first.
            var moduleProcess = builder.BuildPxiSignalGenerator(Name);
            builder.SetValue(moduleProcess, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new[] { "NationalInstruments.InstrumentFramework.RFSigGen" });
            // PXI-5650 does not support self calibration.
            builder.SetValue(moduleProcess, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }
}
