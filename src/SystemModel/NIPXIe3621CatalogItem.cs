/*
 * Registers a PXIe module in the catalog under the RF VST kind. Build creates the module entry
 * through ModuleBuilderUtilities and then writes soft-front-panel, self-test, self-calibration,
 * help and support values onto the process it returns.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.Pxi.SystemModel;
using System.Xml.Linq;
using NationalInstruments.SoftFrontPanel.SystemModel;
using NationalInstruments.RF.SystemDesign.Resources;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// The VST catalog entry for the NI-PXIe-3621-40MHz.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe3621CatalogItem))]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-3621", 1, 4243, 31287)]
    public class NIPXIe3621CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    {
        /// <summary>
        /// The name.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe3621", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // This helper takes the full XName, where the USB and third-party entries pass only
            // the local name. Every following SetValue targets the process it returns.
            var process = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVectorSignalUpDownConverter);
            builder.SetValue(process, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            builder.SetValue(process, DiscoverySymbols.SupportedSelfTestModes, 3);
            builder.SetValue(process, DiscoverySymbols.SupportsSelfCalibration, false);
            // AssociationsHelpId has no default in RFSymbols, so without this call the item's
            // association lookup key stays unset.
            builder.SetValue(process, RFSymbols.AssociationsHelpId, "PXIe-3621:Associations");
            // Both support flags default to false in RFSymbols, so these two calls are what mark
            // the module as supported.
            builder.SetValue(process, RFSymbols.IsInstrumentStudioSupported, true);
            builder.SetValue(process, RFSymbols.IsRFmxSfpSupported, true);
        }
    }
}
