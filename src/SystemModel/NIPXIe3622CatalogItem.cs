/*
 * Registers a PXIe up/down converter module under the RF VST kind. Build sets the same property
 * values as the 3621 entry on the process, with its own help id. It then adds a digital control
 * port connector through the builder's connector helper.
 */
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.SoftFrontPanel.SystemModel;
using System.Xml.Linq;
using NationalInstruments.RF.SystemDesign.Resources;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Defines the catalog binding for the VST NI-PXIe-3622 upconverter/downconverter.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe3622CatalogItem))]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-3622", 1, 4243, 31232, new int[] { 31021 })]
    public class NIPXIe3622CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    {
        /// <summary>
        /// The name.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe3622", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The process returned here is the target of every SetValue below and of the connector
            // call.
            var process = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVectorSignalUpDownConverter);

            builder.SetValue(process, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            builder.SetValue(process, DiscoverySymbols.SupportedSelfTestModes, 3);
            builder.SetValue(process, DiscoverySymbols.SupportsSelfCalibration, false);
            // This key differs from the 3621 entry only in the model prefix. It is non-persistent,
            // so it comes from the catalog rather than from saved data.
            builder.SetValue(process, RFSymbols.AssociationsHelpId, "PXIe-3622:Associations");
            builder.SetValue(process, RFSymbols.IsInstrumentStudioSupported, true);
            // The default for this flag is false, so omitting this line would hide the RFmx soft
            // front panel for this module.
            builder.SetValue(process, RFSymbols.IsRFmxSfpSupported, true);

            // Unlike the 3621 entry, this item adds a bidirectional connector keyed by
            // RFRmmConnectorCatalogItem.Name and labelled with a localized string. The builder's
            // high-level helper attaches it to the already-built process.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>().AddConnector(process, RFRmmConnectorCatalogItem.Name, LocalizedStrings.DigitalControlPortConnector, ConnectorDirection.Bidirectional);
        }
    }
}
