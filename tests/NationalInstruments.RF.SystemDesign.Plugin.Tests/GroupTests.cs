/*
 * Checks the group a composite device shows: its title, its unique id, and one row per associated
 * device with the icon that row uses. One discovery script sets up a link-parent analyzer with its
 * downconverter DC1, a VST and a generator. The group command is then run for each of these, and
 * each output is compared exactly after carriage returns are stripped.
 */
using Xunit;

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    public class GroupTests
    {
        [Fact]
        public void CompositesListTheirAssociatedDevicesInTheirGroup()
        {
            var host = TestHost.Start();
            // The "symbol CompositeFacets" lines set the facets for DC1 and SG1. The "<None>" and
            // "<External>" values show below as named rows, not as raw text.
            host.Discover(
                "resource RFSA1 expert=ni-rfsa",
                "ModelNumber = 0",
                "ModelName = NI PXIe-5663",
                "ProvidesBusType = 13",
                "ProvidesLinkName = RFSA1-link",
                "301998080 = <None>",
                "302002176 = LO1",
                "resource DC1 expert=ni-rfsa",
                "ModelNumber = 0x7332",
                "ConnectsToLinkName = RFSA1-link",
                "symbol CompositeFacets = LocalOscillator, Digitizer",
                "resource VST1 expert=ni-rfsa",
                "ModelNumber = 31121",
                "ModelName = NI PXIe-5841",
                "302055424 = LO2",
                "302059520 = <External>",
                "resource SG1 expert=ni-rfsg",
                "ModelNumber = 0x76B9",
                "ModelName = NI PXIe-5654",
                "symbol CompositeFacets = AmplitudeExtender",
                "302075904 = <None>");

            // In the analyzer's group, an association that names no device prints as "Not
            // Specified", and its rows carry no icon.
            Assert.Equal("group \"NI PXIe-5663\" id=RFSingalAnalyzerCustomUniqueId\n  Not Specified icon=none\n  LO1 icon=none\n",
                host.Run("group DC1").Replace("\r", string.Empty));
            // Every row of the VST group carries the VST icon pack URI, including the External
            // entry.
            Assert.Equal("group \"NI PXIe-5841\" id=RFCustomUniqueId\n" +
                         "  LO2 icon=pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml\n" +
                         "  External icon=pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml\n",
                host.Run("group VST1").Replace("\r", string.Empty));
            // For the generator, the empty association prints as "None" rather than "Not
            // Specified".
            Assert.Equal("group \"NI PXIe-5654\" id=RFSignalGeneratorCustomUniqueId\n  None icon=none\n", host.Run("group SG1").Replace("\r", string.Empty));
        }
    }
}
