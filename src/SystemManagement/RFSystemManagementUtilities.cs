using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// Reads device choices and the diagram's chassis, and lists which composite configuration
    /// states mark each association as wrong.
    /// </summary>
    internal static class RFSystemManagementUtilities
    {
        /// <summary>
        /// The choices that name no device.
        /// </summary>
        private static readonly string[] _nonDeviceChoices = { "<None>", "<Not Specified>", "<External>" };

        /// <summary>
        /// The states that name only analyzer models; they mark every association such a composite shows.
        /// </summary>
        private static readonly ConfigurationState[] _analyzerErrorStates =
        {
            ConfigurationState.PXI5600_NotConfigured,
            ConfigurationState.PXI5661_IncorrectlyConfigured,
            ConfigurationState.PXIe5601_NotConfigured,
            ConfigurationState.PXIe5663_IncorrectlyConfigured,
            ConfigurationState.PXIe5663E_IncorrectlyConfigured,
            ConfigurationState.PXIe5603_NotConfigured,
            ConfigurationState.PXIe5665_5603_IncorrectlyConfigured,
            ConfigurationState.PXIe5667_5603_IncorrectlyConfigured,
            ConfigurationState.PXIe5605_NotConfigured,
            ConfigurationState.PXIe5665_5605_IncorrectlyConfigured,
            ConfigurationState.PXIe5667_5605_IncorrectlyConfigured,
            ConfigurationState.PXIe5606_NotConfigured,
            ConfigurationState.PXIe5665_5606_IncorrectlyConfigured,
        };

        /// <summary>
        /// The states that name only generator models; they mark every association such a composite shows.
        /// </summary>
        private static readonly ConfigurationState[] _generatorErrorStates =
        {
            ConfigurationState.PXI5610_NotConfigured,
            ConfigurationState.PXI5610_IncorrectlyConfigured,
            ConfigurationState.PXIe5611_NotConfigured,
            ConfigurationState.PXIe5611_IncorrectlyConfigured,
            ConfigurationState.PXIe5654_NotConfigured,
            ConfigurationState.PXIe5654_IncorrectlyConfigured,
        };

        public static readonly IReadOnlyList<ConfigurationState> DigitizerErrorStates = _analyzerErrorStates;

        public static readonly IReadOnlyList<ConfigurationState> RFConditionerErrorStates = _analyzerErrorStates;

        public static readonly IReadOnlyList<ConfigurationState> IFConditionerErrorStates = _analyzerErrorStates;

        /// <summary>
        /// The state that marks the 5842's LO, which its RF in and RF out LOs share.
        /// </summary>
        private static readonly ConfigurationState[] _vstLOErrorStates = { ConfigurationState.PXIe5842_LO_NotConfigured };

        public static readonly IReadOnlyList<ConfigurationState> AWGErrorStates = _generatorErrorStates;

        public static readonly IReadOnlyList<ConfigurationState> AEErrorStates = _generatorErrorStates;

        public static readonly IReadOnlyList<ConfigurationState> LOErrorStates =
            _analyzerErrorStates.Concat(_generatorErrorStates).Concat(_vstLOErrorStates).ToArray();

        public static readonly IReadOnlyList<ConfigurationState> RFInLOErrorStates = _vstLOErrorStates;

        public static readonly IReadOnlyList<ConfigurationState> RFOutLOErrorStates = _vstLOErrorStates;

        public static readonly IReadOnlyList<ConfigurationState> RmmLOErrorStates = new[] { ConfigurationState.PXIe5842_RMM_LO_NotConfigured };

        public static readonly IReadOnlyList<ConfigurationState> BasebandErrorStates = new[]
        {
            ConfigurationState.PXIe3621_Baseband_NotConfigured,
            ConfigurationState.PXIe3622_Baseband_NotConfigured,
            ConfigurationState.PXIe3623_Baseband_NotConfigured,
        };

        /// <summary>
        /// The device name a choice holds; null for an empty choice and for the choices that name no device.
        /// </summary>
        public static string GetDeviceNameFromDeviceChoice(string choice)
        {
            return string.IsNullOrEmpty(choice) || _nonDeviceChoices.Contains(choice) ? null : choice;
        }

        /// <summary>
        /// Maps the alias of every module in a chassis of the tree to the alias of that chassis.
        /// </summary>
        public static IReadOnlyDictionary<string, string> GetChassisNameByModuleNameDictionary(ModelTree tree)
        {
            var chassisNameByModuleName = new Dictionary<string, string>();
            foreach (var chassis in tree.AllContent.OfKind<PxiChassisKind>())
            {
                var chassisName = chassis.GetValue(DiscoverySymbols.HardwareAlias);
                foreach (var module in chassis.SelfAndDescendantContent.Where(c => c != chassis))
                {
                    if (module.TryGetValue(DiscoverySymbols.HardwareAlias, out string moduleName))
                    {
                        chassisNameByModuleName[moduleName] = chassisName;
                    }
                }
            }
            return chassisNameByModuleName;
        }
    }
}
