/*
 * Checks the catalog the test host builds: the palette text it prints and the models its exported
 * items create. The first test starts a host and runs its palette command, then matches category,
 * item, icon and help lines in the text. The second creates a host without starting it, checks
 * every catalog entry, and then reads symbols from a few models looked up by catalog local name.
 * Each test builds its own host, so the tests share no state.
 */
using System.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using Xunit;

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    public class CatalogTests
    {
        [Fact]
        public void PaletteShowsDisplayInfoTheRmmCategoryAndKeepsTheConnectorOut()
        {
            // The palette command returns one text, and each assertion below is a substring match,
            // so extra lines or items in it do not fail the test.
            var palette = TestHost.Start().Run("palette");

            Assert.Contains("category RFRemoteMeasurementModulesPaletteCategory \"Remote Measurement Modules\" parent=PxiWirelessDesignAndTestPaletteCategory weight=0.868", palette);
            Assert.Contains("item NIPXIe5644 \"PXIe-5644R\" category=PxiVectorSignalTransceiversPaletteCategory weight=0 ", palette);
            Assert.Contains("VSTModule_24x24.xml iconview=", palette);
            Assert.Contains("help=PXIe-5830 (Model)", palette);
            Assert.Contains("item NIRMM5585 \"RMM-5585\" category=RFRemoteMeasurementModulesPaletteCategory weight=0.95", palette);
            // The connector appears with a "not in palette" prefix instead of an item line, so it
            // is listed but kept out of the palette.
            Assert.Contains("not in palette RFRmmConnector \"RMM Connector\"", palette);
        }

        [Fact]
        public void EveryExportedItemBuildsItsModel()
        {
            var catalog = TestHost.Create().Catalog;
            // Assert.All fails on the first entry whose model is null, so one item that cannot
            // build its model fails the whole test.
            Assert.All(catalog.Entries, entry => Assert.NotNull(entry.Model));

            var downconverter = catalog.FindByLocalName("NIPXIe5603").Model;
            var internals = downconverter.GetInternalsIfDefined();
            Assert.True(internals.IsKind<RFSignalAnalyzerPxiModuleCompositeInternalsKind>());
            Assert.True(internals.CheckValueIsTrue(DiscoverySymbols.SupportsExport));

            var rmm = catalog.FindByLocalName("NIRMM5544").Model;
            Assert.True(rmm.GetValue(DiscoverySymbols.IsHardwareAliasReadOnly));
            // Assert.Single both returns the port and requires exactly one port among the module
            // and its descendants.
            var port = Assert.Single(rmm.SelfAndDescendantContent.OfType<IPort>());
            Assert.True(port.IsKind<RFRmmConnectorPortKind>());
            Assert.Single(rmm.SelfAndDescendantContent.OfKind<RFRmmConnectorKind>());

            var vst = catalog.FindByLocalName("NIPXIe5840").Model;
            Assert.True(vst.GetValue(CalibrationSymbols.HasLongDuration));
            Assert.Equal(30, vst.GetValue(CalibrationSymbols.WarmUpDurationMinutes));
            // The reset modes symbol holds an int, so the enum value is cast before it is
            // compared.
            Assert.Equal((int)ResetMode.Module, vst.GetValue(DiscoverySymbols.SupportedResetModes));
            Assert.Equal("PXI Vector Signal Transceiver", vst.GetValue(Symbols.DefaultAliasName));
            Assert.Equal("PXIe-5840:Associations", vst.GetValue(RFSymbols.AssociationsHelpId));
        }
    }
}
