/*
 * Drives discovery and deployment through the test host with scripted resource lines, then checks
 * the content and association claims that result. A "resource NAME expert=..." line opens a
 * resource, and the property lines after it apply to that resource. The shared Composites script
 * is also reused by PaneTests. Discover, deploy, add, connect and disconnect run as text commands
 * on a host that each test starts fresh. The last test uses the association tracker directly to
 * check which claim on a child survives.
 */
using System.Collections.Generic;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using Xunit;

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    /// <summary>
    /// Composites is internal so PaneTests can extend the same discovery script with its own lines.
    /// </summary>
    public class DiscoveryTests
    {
        /// <summary>A composite analyzer whose link parent holds the associations, and a VST with its own.</summary>
        internal static readonly string[] Composites =
        {
            "resource RFSA1 expert=ni-rfsa",
            "ModelNumber = 0",
            "ModelName = NI PXIe-5663",
            "ProvidesBusType = 13",
            "ProvidesLinkName = RFSA1-link",
            "301998080 = DIG1",
            "302002176 = LO1",
            "302014464 = <None>,DIG1,,DIG2",
            "302018560 = LO1,LO2",
            "302030848 = 3",
            "resource DC1 expert=ni-rfsa",
            "ModelNumber = 0x7332",
            "ConnectsToLinkName = RFSA1-link",
            "resource VST1 expert=ni-rfsa,ni-rio",
            "ModelNumber = 0x7830",
            "302055424 = LO1",
            "302059520 = LO2",
            "302018560 = <None>,LO1,LO2",
            "SupportFeatureActivation = true",
            "ActivatedFeatureCount = 1",
            "ActivatedFeatureName = Wideband",
            "ActivatedFeatureID = 7",
            "ActivatedFeatureName = Ignored beyond the count",
        };

        [Fact]
        public void DiscoveryUpdatesContentFromTheResourceBags()
        {
            var host = TestHost.Start();
            // Discover returns the log of the pass. RFSA1 provides the link name that DC1 connects
            // to, so the composite itself is not created and its values land on DC1's internals.
            var discovered = host.Discover(Composites);

            Assert.Contains("RFSA1: creation suppressed", discovered);
            Assert.Contains("RFSA1: associated with DC1Internals", discovered);
            var internals = host.Host.DiscoveryTree.FindByAlias("DC1").GetInternalsIfDefined();
            Assert.Equal("DIG1", internals.GetValue(RFSymbols.AssociatedDigitizer));
            // The script's comma list has an empty entry between DIG1 and DIG2, and the expected
            // choices come back without it.
            Assert.Equal(new[] { "<None>", "DIG1", "DIG2" }, internals.GetValue(RFSymbols.AssociatedChoicesDigitizer));
            // The literal is uint to match the type the composite state symbol holds.
            Assert.Equal(3u, internals.GetValue(RFSymbols.CompositeConfigurationState));
            Assert.Equal("NI PXIe-5663", internals.GetValue(NationalInstruments.SystemModel.Symbols.ModelName));
            // The composite claims LO1 after the VST, whose RF out LO is LO2; internals are tracked under their module.
            Assert.True(host.Host.AssociationTracker.TryGetParent("LO1", out var parent));
            Assert.Equal("DC1", parent.ItemUniqueName);
            Assert.True(host.Host.AssociationTracker.TryGetParent("LO2", out parent));
            Assert.Equal("VST1", parent.ItemUniqueName);

            var vst = host.Host.DiscoveryTree.FindByAlias("VST1");
            // ActivatedFeatureCount is 1, so only the first name and ID are read, and the later
            // ActivatedFeatureName line is left out.
            Assert.Equal(new[] { "Wideband" }, vst.GetValue(RFSymbols.ActivatedFeatureNames));
            Assert.Equal(new[] { 7 }, vst.GetValue(RFSymbols.ActivatedFeatureIds));
            Assert.True(vst.CheckValueIsTrue(RFSymbols.SupportsFeatureActivation));
            Assert.Equal("VST1", vst.GetValue(RFSymbols.ResourceName));
            // The composite state is expected to stay unset on VST1, not to be written with a
            // default.
            Assert.False(vst.IsValueSet(RFSymbols.CompositeConfigurationState));
        }

        [Fact]
        public void DeploymentWritesTheChangedAssociationsOrAllOfThem()
        {
            var host = TestHost.Start();
            host.Discover(Composites);

            // Online deploy is refused for this item. Replace strips carriage returns so the exact
            // string compares the same on every platform.
            Assert.Equal("NIPXIe5840: Online is not supported\n", host.Run("deploy VST1 online").Replace("\r", string.Empty));
            // Right after discovery the system item matches what was discovered, so Add finds
            // nothing to write.
            Assert.Contains("Add writes 0 properties", host.Run("deploy VST1 add"));
            // Changing one association on the system item makes it the one difference the next Add
            // writes.
            host.Host.SystemTree.FindByAlias("VST1").SetValue(RFSymbols.AssociatedRFOutLO, "LO1");

            var added = host.Run("deploy VST1 add");
            Assert.Contains("Add writes 1 properties", added);
            Assert.Contains("RFCustomTags.AssociatedSelectedRFOutLO = LO1", added);
            // AddOrEdit writes every association property, 12 here, including ones that are still
            // Unconfigured.
            var all = host.Run("deploy VST1 addoredit");
            Assert.Contains("AddOrEdit writes 12 properties", all);
            Assert.Contains("RFCustomTags.AssociatedSelectedRFInLO = LO1", all);
            Assert.Contains("RFCustomTags.AssociatedSelectedSwitch = Unconfigured", all);
        }

        [Fact]
        public void RmmCableConnectsTheLinkParentAndCommonDevicesGetTheirResourceName()
        {
            var host = TestHost.Start();
            // RMM1 names VST2 through link=VST2, so discovery is expected to cable the two
            // devices' ports together.
            var discovered = host.Discover(
                "resource VST2 expert=ni-rfsa",
                "ModelNumber = 31413",
                "resource RMM1 expert=ni-rmm link=VST2",
                "ModelNumber = 0x7AB4",
                "resource CAL1 expert=ni-visa,ni-rio",
                "ModelNumber = 31416");

            Assert.Contains("VST2-RMM-Cable [RF.RFRmmCable] connects VST2.Digital Control Port, RMM1.Digital IO Port", discovered);
            Assert.Equal("CAL1", host.Host.DiscoveryTree.FindByAlias("CAL1").GetValue(RFSymbols.ResourceName));
            // CAL1 gets a resource name like other common devices, but Add deploy is refused for
            // it.
            Assert.Contains("Add is not supported", host.Run("deploy CAL1 add"));
            // The discovered module keeps its slot when its alias is not changed.
            Assert.Contains("Online writes 0 properties", host.Run("deploy RMM1 online"));
        }

        [Fact]
        public void SimulatedCreationFollowsTheServiceOfTheKind()
        {
            var host = TestHost.Start();
            // Builds the chassis PXI1 and the hosts H3, HOST and VST9, so the simulated adds below
            // can be tried under each kind of parent.
            host.Run("add PXIeChassis", "add NIPXIe3622 H3", "add NIPXIe5842 HOST", "add NIPXIe5840 VST9");

            Assert.Contains("PXI1Slot2 NIPXIe5652 [RF.RFSignalGeneratorPxiModuleDAQmx] in PXI1 slot 2 simulated", host.Run("add NIPXIe5652 under PXI1 simulated"));
            // Without a parent, the same module that was created under PXI1 above cannot be
            // created simulated.
            Assert.Contains("cannot be created simulated", host.Run("add NIPXIe5652 simulated"));
            Assert.Contains("NIPXIe5624 cannot be created simulated under PXI1", host.Run("add NIPXIe5624 under PXI1 simulated"));
            // A remote measurement module can be created simulated under H3 but, per the next two
            // lines, not under VST9 or HOST.
            Assert.Contains("rmm0 NIMMRH5584 [RF.RFRmm] cabled to H3 simulated", host.Run("add NIMMRH5584 under H3 simulated"));
            Assert.Contains("NIMMRH5582 cannot be created simulated under VST9", host.Run("add NIMMRH5582 under VST9 simulated"));
            Assert.Contains("NIMMRH5582 cannot be created simulated under HOST", host.Run("add NIMMRH5582 under HOST simulated"));
        }

        [Fact]
        public void RmmAliasesVisibilityAndSlot()
        {
            var host = TestHost.Start();
            Assert.StartsWith("HOST NIPXIe5842 [RF.RFPxiModuleVstComposite5842] slot 0 shown", host.Run("add NIPXIe5842 HOST"));

            // The remote measurement module's row shows no slot.
            Assert.Equal("rmm0 NIMMRH5582 [RF.RFRmm] cabled to HOST shown\n", host.Run("add NIMMRH5582 under HOST").Replace("\r", string.Empty));
            // The second module takes the next alias, rmm1, and its row lists both HOST and rmm0
            // as what it is cabled with.
            Assert.StartsWith("rmm1 NIMMRH5584 [RF.RFRmm] cabled to HOST, rmm0 shown", host.Run("add NIMMRH5584 under HOST"));
            // Disconnecting hides the module's row.
            Assert.StartsWith("rmm0 NIMMRH5582 [RF.RFRmm] hidden", host.Run("disconnect rmm0"));
            Assert.StartsWith("rmm0 NIMMRH5582 [RF.RFRmm] cabled to HOST, rmm1 shown", host.Run("connect rmm0 HOST"));
            host.Run("disconnect rmm0");
            // After rmm0 is disconnected again, the next module added under HOST is given the
            // alias rmm0.
            Assert.StartsWith("rmm0 NIRMM5544", host.Run("add NIRMM5544 under HOST"));
            // Online deploy reports the SlotNumber written for the module: 1 for rmm1 here, and 0
            // below for a module added with the alias RMM.
            Assert.Contains("SlotNumber = 1", host.Run("deploy rmm1 online"));
            Assert.Contains("SlotNumber = 0", host.Run("add NIRMM5585 RMM under HOST", "deploy RMM online"));
        }

        [Fact]
        public void TrackerKeepsANewerClaimOnAChild()
        {
            var tracker = new HardwareAssociationTracker();
            var first = new DiscoveryAddress("RFSA1");
            var second = new DiscoveryAddress("RFSA2");

            // RFSA2 claims LO1 after RFSA1, and then RFSA1 sets "<None>". This release by the
            // older claimer must not remove RFSA2's newer claim.
            tracker.SetAssociation(first, "LO1", RFSymbols.AssociatedLO);
            tracker.SetAssociation(second, "LO1", RFSymbols.AssociatedLO);
            tracker.SetAssociation(first, "<None>", RFSymbols.AssociatedLO);

            Assert.True(tracker.TryGetParent("LO1", out var parent));
            Assert.Same(second, parent);
            // When the current parent sets an empty string, the claim is released and LO1 is left
            // with no parent.
            tracker.SetAssociation(second, string.Empty, RFSymbols.AssociatedLO);
            Assert.False(tracker.TryGetParent("LO1", out _));
        }
    }
}
