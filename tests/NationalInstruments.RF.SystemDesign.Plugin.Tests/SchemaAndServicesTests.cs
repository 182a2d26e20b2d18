/*
 * Checks that the RF plug-in, loaded into a SystemHost by TestHost, registers its schema, symbols,
 * kinds, required-software services and feature toggle. Each test builds its own host. Tests that
 * query the model directly use TestHost.Create, while tests that check command output use
 * TestHost.Start().Run, which returns only what the last command wrote.
 */
using System.Linq;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using Xunit;

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    public class SchemaAndServicesTests
    {
        [Fact]
        public void SchemaSymbolsAndKindsAreLoaded()
        {
            var host = TestHost.Create();

            var schema = Assert.Single(host.Schemas, s => s.NamespaceName == RFSystemModelNamespaceSchema.ParsableNamespaceName);
            Assert.Equal(new System.Version(5, 1, 0, 0), schema.Version);
            // Pins the oldest compatible version to the current one, so changing either value
            // fails this test.
            Assert.Equal(schema.Version, schema.OldestCompatibleVersion);
            Assert.Equal("RF System Model", schema.FeatureSetName);

            Assert.Contains(RFSymbols.CompositeFacets, host.Symbols);
            Assert.Equal("Unconfigured", RFSymbols.AssociatedLO.DefaultValue);
            Assert.Equal(CompositeFacets.None, RFSymbols.CompositeFacets.DefaultValue);
            Assert.False(RFSymbols.CompositeConfigurationState.IsPersistent);
            Assert.False(RFSymbols.ActivatedFeatureIds.IsSemantic);

            // The 5842 catalog entry must be both the VST composite kind and a generic PXI module,
            // but not a signal analyzer.
            var vst = host.Catalog.FindByLocalName("NIPXIe5842").Model;
            Assert.True(vst.IsKind<RFPxiModuleVstCompositeKind>());
            Assert.True(vst.IsKind<PxiModuleKind>());
            Assert.False(vst.IsKind<RFSignalAnalyzerKind>());
            Assert.Equal(typeof(RFSignalAnalyzerPxiModuleIFDigitizerKind), host.KindType(RFSignalAnalyzerPxiModuleIFDigitizerKind.Name));
        }

        [Fact]
        public void MostDerivedDriverRequirementWins()
        {
            var host = TestHost.Create();

            // Package names alone are enough here, because the test only checks which driver is
            // required, not its version or platform.
            var packages = host.Resolve<RequiredSoftwareService>(typeof(RFPxiModuleVstComposite5842Kind)).RequiredPackages.Select(p => p.PackageName);
            Assert.Contains("ni-rf-vst-runtime-5842-devices", packages);
            // The vst2 driver would come from a less derived VST kind, so its absence shows that
            // the 5842 requirement replaces it rather than adding to it.
            Assert.DoesNotContain("ni-rf-vst2-instrument-driver", packages);

            var digitizer = host.Resolve<RequiredSoftwareService>(typeof(RFSignalAnalyzerPxiModuleIFDigitizerKind)).RequiredPackages;
            Assert.Contains(digitizer, p => p.PackageName == "ni-rf-if-digitizer-runtime" && p.SupportedPlatforms == PlatformSupportType.Windows && p.MinimumRequiredVersion == "19.0.0");

            // Each query starts a fresh host, because Run clears the shared writer before every
            // command.
            var services = TestHost.Start().Run("services NIPXIe5842");
            Assert.Contains("RequiredSoftwareService: SimpleRequiredSoftwareService for RFPxiModuleVst564xKind", TestHost.Start().Run("services NIPXIe5644"));
            Assert.Contains("RequiredSoftwareService: SimpleRequiredSoftwareService for RFPxiModuleVstKind (overridden)", services);
        }

        [Fact]
        public void FeatureToggleIsExposedWithItsKeyAndDescription()
        {
            var toggles = TestHost.Start().Run("toggles");

            Assert.Contains("RF.FeatureToggle.ShowAssociatedDeviceSectionInConfigurationPane category=RF", toggles);
            Assert.Contains("enabled=False \"Show the Associated devices section in the Configuration Pane (Windows only).\"", toggles);
            // The compiled toggle value must match the enabled=False default printed by the
            // command.
            Assert.False(NationalInstruments.Restricted.FeatureToggles.RFFeatureToggles.IsShowAssociatedDeviceSectionInConfigurationPaneEnabled);
        }
    }
}
