/*
 * Defines the driver package descriptions for RF hardware. Each is built through the
 * HardwareDriverPackageInfo builder, marked as required and limited to a single platform, and all
 * but SignalCraft2250DriverPackage are given a minimum version. The version constants at the top
 * feed those builders: Windows constants go to Windows packages and Linux constants to Linux
 * packages, so one constant can set the floor for several packages at once. Several entries share
 * a package name and differ only in platform or minimum version, so editing one entry or constant
 * does not change the others that use the same name.
 */
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SystemManagement;
using static NationalInstruments.SystemManagement.HardwareDriverPackageInfo;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// Every package field is static readonly and is built once when the type is first initialized,
    /// reading the const version strings declared before it.
    /// </summary>
    internal static class RFPackageData
    {
        #region Minimum Windows Versions
        /// <summary>
        /// This is the minimum for the Windows signal analyzer entries: the VST 564x, VST2, 5842,
        /// store, DAQmx runtime and IF digitizer runtime packages. The VST2 and 5842 entries take
        /// this analyzer floor even though their names cover both analyzer and generator, and the
        /// string is passed unchanged to WithMinimumRequiredVersion.
        /// </summary>
        public const string RFSignalAnalyzerMinimumWindowsVersion = "19.0.0";
        /// <summary>
        /// This is the minimum for the Windows signal generator entries: the VST 564x, store, DAQmx
        /// runtime and analog runtime packages.
        /// </summary>
        public const string RFSignalGeneratorMinimumWindowsVersion = "19.0.0";
        /// <summary>
        /// Only SwitchStorePackage uses this, so raising it changes that entry's floor alone and
        /// leaves the analyzer store entry that shares its package name untouched.
        /// </summary>
        public const string RFSwitchMinimumWindowsVersion = "23.5.0";
        /// <summary>
        /// Only VectorCalibrationStorePackage uses this; that is the one vector calibration entry,
        /// and it has no Linux counterpart here.
        /// </summary>
        public const string RFVectorCalibrationMinimumWindowsVersion = "23.5.0";
        #endregion
        #region Minimum Linux Versions
        /// <summary>
        /// This is the minimum for the Linux signal analyzer entries, SignalAnalyzerLinuxPackage
        /// and SignalAnalyzerLinuxDAQmxPackage.
        /// </summary>
        public const string RFSignalAnalyzerMinimumLinuxVersion = "21.3.0";
        /// <summary>
        /// This is the minimum for the Linux signal generator entries, SignalGeneratorLinuxPackage
        /// and SignalGeneratorLinuxDAQmxPackage.
        /// </summary>
        public const string RFSignalGeneratorMinimumLinuxVersion = "21.3.0";
        /// <summary>
        /// Only SwitchLinuxPackage uses this. It is kept apart from the Linux analyzer constant, so
        /// the two Linux entries named ni-rfsa can carry different floors.
        /// </summary>
        public const string RFSwitchMinimumLinuxVersion = "23.5.0";
        #endregion

        // VST 5644, 5647, PXI-5646Q, 5646R, 5648 Runtime
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerVst564xRuntimePackage = CreateBuilder("ni-rfsa-config-vst-devices", LocalizedStrings.SignalAnalyzerVst564xRuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // VST 5644, 5647, PXI-5646Q, 5646R, 5648 Runtime
        internal static readonly HardwareDriverPackageInfo SignalGeneratorVst564xRuntimePackage = CreateBuilder("ni-rfsg-config-vst-devices", LocalizedStrings.SignalGeneratorVst564xRuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalGeneratorMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // VST2 Runtime
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerGeneratorVst2RuntimePackage = CreateBuilder("ni-rf-vst2-instrument-driver", LocalizedStrings.SignalAnalyzerGeneratorVst2RuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // VST 5842 Runtime
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerGenerator5842RuntimePackage = CreateBuilder("ni-rf-vst-runtime-5842-devices", LocalizedStrings.SignalAnalyzerGenerator5842RuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RFmx SA Driver
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerStorePackage = CreateBuilder("ni-rfsa", LocalizedStrings.SignalAnalyzerStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RFmx SA Driver Linux
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerLinuxPackage = CreateBuilder("ni-rfsa", LocalizedStrings.SignalAnalyzerStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumLinuxVersion).WithSupportedPlatforms(PlatformSupportType.Linux)
            .Build();
        // RFmx Switch Driver
        internal static readonly HardwareDriverPackageInfo SwitchStorePackage = CreateBuilder("ni-rfsa", LocalizedStrings.SignalAnalyzerStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSwitchMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RFmx Switch Driver Linux
        internal static readonly HardwareDriverPackageInfo SwitchLinuxPackage = CreateBuilder("ni-rfsa", LocalizedStrings.SignalAnalyzerStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSwitchMinimumLinuxVersion).WithSupportedPlatforms(PlatformSupportType.Linux)
            .Build();
        // RFmx VC Driver
        internal static readonly HardwareDriverPackageInfo VectorCalibrationStorePackage = CreateBuilder("ni-rfsa", LocalizedStrings.SignalAnalyzerStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFVectorCalibrationMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // Signal Craft 2250 Driver Store Package
        internal static readonly HardwareDriverPackageInfo SignalCraft2250DriverPackage = CreateBuilder("ni-sc2250driver", LocalizedStrings.SignalCraft2250DriverPackageDisplayName)
            .AsRequired(true).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RFmx Driver Linux Hardware Package
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerLinuxDAQmxPackage = CreateBuilder("ni-rfsa-daqmx", LocalizedStrings.SignalAnalyzerDAQmxPackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumLinuxVersion).WithSupportedPlatforms(PlatformSupportType.Linux)
            .Build();
        // RFmx Driver DAQmx Runtime
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerDAQmxRuntimePackage = CreateBuilder("ni-rfsa-runtime-daqmx-devices", LocalizedStrings.SignalAnalyzerDAQmxRuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RF IF Digitizer Runtime
        internal static readonly HardwareDriverPackageInfo SignalAnalyzerIFDigitizerRuntimePackage = CreateBuilder("ni-rf-if-digitizer-runtime", LocalizedStrings.SignalAnalyzerIFDigitizerRuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalAnalyzerMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RFmx Signal Generator Driver
        internal static readonly HardwareDriverPackageInfo SignalGeneratorStorePackage = CreateBuilder("ni-rfsg", LocalizedStrings.SignalGeneratorDriverStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalGeneratorMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RFmx SG Driver Linux
        internal static readonly HardwareDriverPackageInfo SignalGeneratorLinuxPackage = CreateBuilder("ni-rfsg", LocalizedStrings.SignalGeneratorDriverStorePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalGeneratorMinimumLinuxVersion).WithSupportedPlatforms(PlatformSupportType.Linux)
            .Build();
        // RFmx Driver Linux DAQmx Package
        internal static readonly HardwareDriverPackageInfo SignalGeneratorLinuxDAQmxPackage = CreateBuilder("ni-rfsg-daqmx", LocalizedStrings.SignalGeneratorDAQmxPackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalGeneratorMinimumLinuxVersion).WithSupportedPlatforms(PlatformSupportType.Linux)
            .Build();
        // RFmx SG Driver DAQmx Runtime
        internal static readonly HardwareDriverPackageInfo SignalGeneratorDAQmxRuntimePackage = CreateBuilder("ni-rfsg-runtime-daqmx-devices", LocalizedStrings.SignalGeneratorDAQmxRuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalGeneratorMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
        // RF Signal Generator Analog Runtime
        internal static readonly HardwareDriverPackageInfo SignalGeneratorAnalogRuntimePackage = CreateBuilder("ni-rfsg-runtime-5654-devices", LocalizedStrings.SignalGeneratorAnalogRuntimePackageDisplayName)
            .AsRequired(true).WithMinimumRequiredVersion(RFSignalGeneratorMinimumWindowsVersion).WithSupportedPlatforms(PlatformSupportType.Windows)
            .Build();
    }
}
