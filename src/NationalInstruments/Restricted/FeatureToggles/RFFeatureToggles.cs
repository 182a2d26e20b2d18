using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;

namespace NationalInstruments.Restricted.FeatureToggles
{
    /// <summary>
    /// Feature Toggles for RF.
    /// </summary>
    [ExportFeatureToggles]
    [ExposeFeatureToggle(
        "RF",
        "Show the Associated devices section in the Configuration Pane (Windows only).",
        ShowAssociatedDeviceSectionInConfigurationPane,
        default(CodeReadiness),
        new string[] { })]
    public class RFFeatureToggles : FeatureTogglesProvider<RFFeatureToggles>
    {
        // Every toggle key is built as this prefix plus a name, so the exported key reads
        // "RF.FeatureToggle.ShowAssociatedDeviceSectionInConfigurationPane"; changing the prefix
        // changes the key under which saved toggle states are found.
        private const string FeaturePrefix = "RF.FeatureToggle.";
        private const string RFCategory = "RF";

        /// <summary>
        /// Flag to control whether to show the associated device section in the configuration pane or not.
        /// </summary>
        public const string ShowAssociatedDeviceSectionInConfigurationPane = FeaturePrefix + "ShowAssociatedDeviceSectionInConfigurationPane";
        // This text repeats the description literal in the ExposeFeatureToggle attribute, which
        // cannot reference it there, so both copies must be edited together.
        private const string ShowAssociatedDeviceSectionInConfigurationPaneDescription = "Show the Associated devices section in the Configuration Pane (Windows only).";
        // Created once per type, so every read of the property goes through this single cache
        // rather than a fresh lookup.
        private static readonly FeatureToggleValueCache _cachedShowAssociatedDeviceSectionInConfigurationPane = CreateFeatureToggleValueCache(ShowAssociatedDeviceSectionInConfigurationPane);

        /// <summary>
        /// Gets a value indicating whether the Show Associated Device Section In Configuration Pane feature toggle is enabled.
        /// </summary>
        public static bool IsShowAssociatedDeviceSectionInConfigurationPaneEnabled => _cachedShowAssociatedDeviceSectionInConfigurationPane.IsEnabled;
    }
}
