/*
 * Checks the configuration pane text the host prints for RF devices, and the commands that work
 * through it: choosing associations, verifying, opening help windows, launching soft front panels
 * and listing warnings. WithComposites builds the common setup, which is a chassis with a
 * generator aliased LO2, followed by the shared Composites discovery and any extra lines. The
 * launch tests point registry keys at a temporary folder of shell scripts. Each launch shows up in
 * the launched.txt file those scripts append to, and WaitForLaunch polls for that file, reads it
 * and deletes it.
 */
using System;
using System.IO;
using System.Linq;
using NationalInstruments.Core;
using NationalInstruments.RF.SystemDesign.SystemDiagram;
using NationalInstruments.RF.SystemDesign.SystemModel;
using Xunit;

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    public class PaneTests
    {
        /// <summary>
        /// These are the registry keys the host reads panel locations from. Tests set them with the
        /// registry command to paths in the panel folder.
        /// </summary>
        private const string RFmxKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{B9B583C5-4481-4345-9D67-0D21EEAE9280}";
        private const string StudioKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{43F0995E-B860-444B-BCE2-9DEA016ECF96}";
        private const string RFSAKey = @"SOFTWARE\National Instruments\NI-RFSA\SFP";
        private const string RFSGKey = @"SOFTWARE\National Instruments\NI-RFSG SFP\CurrentVersion";

        /// <summary>A folder of soft front panels: small scripts that write their arguments to launched.txt.</summary>
        private static string PanelFolder()
        {
            // Each call makes a new temporary folder, so tests never read each other's launch
            // logs.
            var folder = Directory.CreateTempSubdirectory().FullName;
            foreach (var name in new[] { "NI-RFSA Soft Front Panel.exe", "NI-RFSG Soft Front Panel.exe", "rfmx", "studio" })
            {
                var path = Path.Combine(folder, name);
                // Each script appends its own name and its arguments as one line, so the log shows
                // which panel started and for which device.
                File.WriteAllText(path, $"#!/bin/sh\necho \"{name} $*\" >> \"{folder}/launched.txt\"\n");
                // This makes the script executable. File.SetUnixFileMode throws where Unix file
                // modes are not supported.
                File.SetUnixFileMode(path, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            }
            return folder;
        }

        private static TestHost WithComposites(params string[] moreLines)
        {
            var host = TestHost.Start();
            // LO2 is added to the chassis before discovery, which is why the association choice
            // trees later nest it under PXI1.
            host.Run("add PXIeChassis", "add NIPXIe5652 LO2 under PXI1");
            host.Discover(DiscoveryTests.Composites.Concat(moreLines).ToArray());
            return host;
        }

        [Fact]
        public void VstPaneOffersPanelsInPriorityOrderAndActivatedOptions()
        {
            var host = WithComposites();
            var panels = PanelFolder();

            // With only the analyzer and generator keys set, the pane offers two separate panels.
            host.Run($"registry \"{RFSAKey}\" {panels}", $"registry \"{RFSGKey}\" {panels}");
            var legacy = host.Run("pane VST1");
            Assert.Contains("launcher Analyzer Soft Front Panel executable=" + panels + "/NI-RFSA Soft Front Panel.exe arguments=/device:VST1", legacy);
            Assert.Contains("launcher Generator Soft Front Panel executable=" + panels + "/NI-RFSG Soft Front Panel.exe arguments=/device:VST1", legacy);
            Assert.Contains("    group Activated Options\n      Wideband\n", legacy.Replace("\r", string.Empty));

            // Setting the combined key replaces those two panels with one Soft Front Panel
            // launcher.
            host.Run($"registry \"{StudioKey}\" {panels}/studio");
            var combined = host.Run("pane VST1");
            Assert.Contains($"launcher Soft Front Panel executable={panels}/studio arguments=/device:VST1", combined);
            Assert.DoesNotContain("Analyzer Soft Front Panel", combined);

            // With the third key set as well, the analyzer launcher moves to that executable and
            // the generator launcher to the combined one.
            host.Run($"registry \"{RFmxKey}\" {panels}/rfmx");
            var rfmx = host.Run("pane VST1");
            Assert.Contains($"launcher Analyzer Soft Front Panel executable={panels}/rfmx arguments=/device:VST1", rfmx);
            Assert.Contains($"launcher Generator Soft Front Panel executable={panels}/studio arguments=/device:VST1", rfmx);
        }

        [Fact]
        public void VstPaneBranches()
        {
            var unsupported = TestHost.Start();
            // SupportFeatureActivation = false hides the Activated Options group entirely. When it
            // is true but no features are listed, the group shows a placeholder line instead.
            unsupported.Discover("resource VST5 expert=ni-rfsa", "ModelNumber = 0x7830", "SupportFeatureActivation = false");
            Assert.DoesNotContain("Activated Options", unsupported.Run("pane VST5"));
            unsupported.Discover("resource VST5 expert=ni-rfsa", "ModelNumber = 0x7830", "SupportFeatureActivation = true");
            Assert.Contains("group Activated Options\n      No activated features", unsupported.Run("pane VST5").Replace("\r", string.Empty));

            var remote = TestHost.Start();
            // On a system marked remote, no launcher line carries arguments.
            remote.Discover("system remote", "resource VST5 expert=ni-rfsa", "ModelNumber = 0x7830");
            Assert.DoesNotContain("arguments=", remote.Run("pane VST5"));
        }

        [Fact]
        public void CommonPaneShowsStatusParentAndResourceName()
        {
            var host = WithComposites("resource CAL1 expert=ni-visa", "ModelNumber = 31416");

            var calibration = host.Run("pane CAL1");
            Assert.Contains("group Device Details\n    Resource Name: CAL1", calibration.Replace("\r", string.Empty));
            Assert.Contains("Status: Status, IoStatus, ExtendedStatus", calibration);
            // The name the discovered device holds shows although the system item's own is empty.
            host.Host.SystemTree.FindByAlias("CAL1").SetValue(RFSymbols.ResourceName, string.Empty);
            Assert.Contains("Resource Name: CAL1", host.Run("pane CAL1"));
            // VST1 claims LO2 in the script, so the chassis generator's pane names VST1 as its
            // parent device.
            Assert.Contains("Parent Device: VST1", host.Run("pane LO2"));
            // DC1 holds the composite's internals, and its pane shows no Resource Name.
            Assert.DoesNotContain("Resource Name", host.Run("pane DC1"));
            // A device added by hand with no discovery shows no Status line.
            Assert.DoesNotContain("Status", host.Run("add SctSC2215 AMP", "pane AMP"));
        }

        [Fact]
        public void CompositeAnalyzerAndGeneratorPanesShowTheirAssociations()
        {
            // Adds a generator composite RFSG1 with its upconverter UC1, linked the same way RFSA1
            // is linked to DC1.
            var host = WithComposites(
                "resource RFSG1 expert=ni-rfsg",
                "ModelNumber = 0",
                "ModelName = NI PXIe-5673",
                "ProvidesBusType = 13",
                "ProvidesLinkName = RFSG1-link",
                "302071808 = AWG1",
                "302084096 = <None>,AWG1",
                "resource UC1 expert=ni-rfsg",
                "ModelNumber = 0x7288",
                "ConnectsToLinkName = RFSG1-link");

            var analyzer = host.Run("pane DC1");
            // No panel key is set, so the executable shows as not installed, while the arguments
            // still name the device.
            Assert.Contains("launcher Analyzer Soft Front Panel executable=not installed arguments=/device:DC1", analyzer);
            Assert.Contains("IF Digitizer: DIG1 [error]", analyzer);
            Assert.Contains("Created Device: NI PXIe-5663", analyzer);
            var generator = host.Run("pane UC1");
            Assert.Contains("launcher Generator Soft Front Panel executable=not installed arguments=/device:UC1", generator);
            // The trailing newline shows that no [error] mark follows the generator's association.
            Assert.Contains("Waveform Generator: AWG1\n", generator.Replace("\r", string.Empty));
            Assert.Contains("Created Device: NI PXIe-5673", generator);
        }

        [Fact]
        public void AssociationChoicesAreGroupedByChassisAndChoosingClearsTheVerification()
        {
            var host = WithComposites();

            var pane = host.Run("pane DC1").Replace("\r", string.Empty);
            // Choices print first as a flat list and then as a tree, where devices in a chassis
            // are nested under it and the current value is marked selected.
            Assert.Contains("IF Digitizer: DIG1 [error]\n      choices: None | DIG1 | DIG2\n", pane);
            Assert.Contains("LO: LO1 [error]\n      choices: LO1 | LO2\n      - LO1 (selected)\n      + PXI1\n        - LO2\n", pane);
            // An empty LO association prints as Not Specified, while the digitizer's empty choice
            // above prints as None.
            Assert.Contains("RF Out LO: LO2\n      choices: Not Specified | LO1 | LO2\n      - Not Specified\n      - LO1\n      + PXI1\n        - LO2 (selected)", host.Run("pane VST1").Replace("\r", string.Empty));

            host.Run("verify DC1");
            // Verifying first and then choosing a new LO is expected to set Last Verified back to
            // Unverified.
            Assert.Equal("DC1: LO = LO2\n", host.Run("choose DC1 LO LO2").Replace("\r", string.Empty));
            var chosen = host.Run("pane DC1");
            Assert.Contains("LO: LO2 [error]", chosen);
            Assert.Contains("Last Verified: Unverified", chosen);
            // A value outside the choices is refused with a message rather than stored.
            Assert.Contains("LO9 is not a choice of LO", host.Run("choose DC1 LO LO9"));
        }

        [Fact]
        public void AssociationChoiceRules()
        {
            // The error border follows the composite state: the VST's RF LOs are wrong only for the 5842 LO state.
            var host = WithComposites();
            Assert.DoesNotContain("[error]", host.Run("pane VST1"));
            // Setting this state on the discovered VST is expected to mark its RF In LO with
            // [error].
            host.Host.DiscoveryTree.FindByAlias("VST1").SetValue(RFSymbols.CompositeConfigurationState, 23u);
            Assert.Contains("RF In LO: LO1 [error]", host.Run("pane VST1"));

            // Choices whose device number is listed as bad are left out.
            var discovered = host.Host.DiscoveryTree.FindByAlias("VST1");
            discovered.SetValue(RFSymbols.AssociatedChoicesLO, new[] { "<None>", "PXI12345678", "PXI87654321", "LO" });
            var parameter = new ChoiceCommandParameter();
            // UpdateChoices is called with "12345678" as the bad-number list, so the entry
            // containing it is left out and "<None>" becomes Not Specified.
            RFCompositeCommandContentServiceUtilities.UpdateChoices(parameter, RFSymbols.AssociatedRFInLO, RFSymbols.AssociatedChoicesLO,
                new[] { "12345678" }, host.Host.SystemTree.FindByAlias("VST1"), discovered);
            Assert.Equal(new[] { "Not Specified", "PXI87654321", "LO" }, parameter.Choices.Select(c => c.DisplayName));
            // Chosen is LO1 even though LO1 is not among the new choices.
            Assert.Equal("LO1", parameter.Chosen);

            // Content that no longer matches discovered content can not choose.
            host.Discover("resource CAL1 expert=ni-visa", "ModelNumber = 31416");
            Assert.Contains("RF In LO is disabled", host.Run("choose VST1 \"RF In LO\" LO1"));
        }

        [Fact]
        public void VerifyRecordsTheTimeAndStatus()
        {
            var host = WithComposites();
            Assert.Contains("Last Verified: Unverified", host.Run("pane VST1"));

            // Verify prints a start line, then each association it checks, then a result line.
            var verified = host.Run("verify VST1");
            Assert.Contains("Verifying the associations of VST1", verified);
            Assert.Contains("AssociatedRFOutLO = LO2", verified);
            Assert.Contains("The associations of VST1 are verified", verified);
            var pane = host.Run("pane VST1");
            Assert.DoesNotContain("Unverified", pane);
            Assert.Contains("Verification Status: Passed", pane);

            // The selftest=fail line makes the next verify fail, and the pane then reports Failed.
            host.Discover(DiscoveryTests.Composites.Concat(new[] { "selftest=fail" }).ToArray());
            Assert.Contains("Verifying the associations of VST1 failed", host.Run("verify VST1"));
            Assert.Contains("Verification Status: Failed", host.Run("pane VST1"));
        }

        [Fact]
        public void AssociationsHelpOpensOneWindowPerDevice()
        {
            var host = WithComposites();
            // Until help topics exist for the device's help id, the associations help stays
            // hidden.
            Assert.Contains("Available Associations [hidden]", host.Run("pane VST1"));
            Assert.Contains("Available Associations is hidden", host.Run("help VST1"));

            // helptopic registers topic text under a help id. VST1's id is the same one
            // CatalogTests reads from the model.
            host.Run("helptopic PXIe-5840:Associations Pin 1: RF in", "helptopic PXIe-5601:Associations Pin 1: LO in");
            Assert.Contains("window \"VST1 Associations\" 640x220 owner=\"System Designer\" foreground", host.Run("help VST1"));
            host.Run("help DC1");
            var windows = host.Run("help VST1").Replace("\r", string.Empty);
            // Asking for VST1's help again reuses its window rather than opening another one, and
            // only the window brought forward is marked foreground.
            Assert.Equal("window \"VST1 Associations\" 640x220 owner=\"System Designer\" foreground\n" +
                         "window \"DC1 Associations\" 640x220 owner=\"System Designer\"\n", windows);
        }

        [Fact]
        public void LaunchFromASelectionStartsThePanelAndRecordsItsUse()
        {
            var host = WithComposites();
            var panels = PanelFolder();
            host.Run($"registry \"{RFSAKey}\" {panels}");

            var launched = host.Run("launch VST1 Analyzer Soft Front Panel");
            // A launch records a usage line with the command, its source, its location and the
            // model details before the panel starts.
            Assert.Contains("usage: RF:LaunchAnalyzerSoftFrontPanelCommand:Execute source=Other location=ConfigurationPane Model=PXI Vector Signal Transceiver IsSimulated=False", launched);
            // The script writes its line asynchronously, so WaitForLaunch polls for the log.
            Assert.Contains("NI-RFSA Soft Front Panel.exe /device:VST1", WaitForLaunch(panels));

            host.Run($"registry \"{StudioKey}\" {panels}/studio");
            Assert.Contains($"launcher Soft Front Panel executable={panels}/studio\n", host.Run("pane VST1").Replace("\r", string.Empty));
            var mixed = host.Run("pane VST1 LO2").Split('\n');
            // With VST1 and LO2 both selected, every launcher line is expected to carry arguments.
            // The argument-less combined launcher that VST1 gets alone is not offered here.
            Assert.DoesNotContain(mixed, line => line.StartsWith("  launcher", StringComparison.Ordinal) && !line.Contains("arguments="));
        }

        private static string WaitForLaunch(string panels)
        {
            var log = Path.Combine(panels, "launched.txt");
            // Polls up to 100 times at 50 ms, about five seconds in all. If the log still does not
            // exist, ReadAllText throws FileNotFoundException.
            for (int i = 0; i < 100 && !File.Exists(log); i++)
            {
                System.Threading.Thread.Sleep(50);
            }
            var text = File.ReadAllText(log);
            // Deleting the log keeps a later wait from reading an earlier launch.
            File.Delete(log);
            return text;
        }

        [Fact]
        public void WarningOnlyForANonzeroCompositeState()
        {
            var host = WithComposites();

            // Only DC1 warns here, because its composite state is nonzero.
            Assert.Equal("warning on DC1: The composite device is not configured correctly: check its associated devices.\n", host.Run("warnings").Replace("\r", string.Empty));
            // Setting the state to zero on DC1's first child, its internals, clears the warning.
            host.Host.DiscoveryTree.FindByAlias("DC1").Children[0].SetValue(RFSymbols.CompositeConfigurationState, 0u);
            Assert.Equal("no warnings\n", host.Run("warnings").Replace("\r", string.Empty));
        }

        [Fact]
        public void FindExamplesIsRemovedForASingleSelectionOnly()
        {
            var host = WithComposites();

            // Find Examples is dropped for LO2 alone, kept when LO2 is selected together with
            // VST1, and kept for a lone remote measurement module.
            Assert.DoesNotContain("Find Examples", host.Run("pane LO2"));
            Assert.Contains("group Use Hardware\n    Find Examples", host.Run("pane LO2 VST1").Replace("\r", string.Empty));
            Assert.Contains("Find Examples", host.Run("add NIMMRH5582 RMM", "pane RMM"));
        }
    }
}
