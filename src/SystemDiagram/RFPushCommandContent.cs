/*
 * Adds soft front panel launch buttons to the shell's command content for selected RF hardware.
 * For each selection it picks the panel executables from 64-bit local machine registry paths,
 * according to the hardware kind and the symbols the content supports. It then attaches each path
 * to a shared static command as its parameter. Each command's Can handler checks that the path
 * names an existing file and that the first selected item has a hardware alias. Its On handler
 * starts that executable with a device argument built from the alias and logs a usage event.
 */
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Shell;
using NationalInstruments.Composition;
using System.Diagnostics;
using NationalInstruments.SystemDiagram.Design;
using System;
using NationalInstruments.Core.IO;
using Registry = NationalInstruments.SystemManagement.IRegistry;
using Microsoft.Win32;
using System.IO;
using System.Globalization;
using NationalInstruments.Controls.Shell;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SystemModel;


namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Exported push command content bound to the "StudioWindow" keyword; both element and
    /// selection command requests funnel into CreateCommandContent.
    /// </summary>
    [ExportPushCommandContent, BindsToKeyword("StudioWindow")]
    internal class RFPushCommandContent : PushCommandContent
    {
        /// <summary>
        /// Registry key whose "Path" value, read as is, is used as an analyzer panel executable.
        /// </summary>
        internal const string RFmxKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{B9B583C5-4481-4345-9D67-0D21EEAE9280}";
        /// <summary>
        /// Shared command instances; RequiredKeywords limits them to Windows, and
        /// SupportsCommonOnly applies to multiple selections, which is why paths are resolved from
        /// the first selected item only.
        /// </summary>
        internal static readonly ShellSelectionRelayCommand LaunchAnalyzerSoftFrontPanelCommand = new ShellSelectionRelayCommand(OnLaunchAnalyzerPanel, CanLaunchAnalyzerPanel)
        {
            UniqueId = "RF:LaunchAnalyzerSoftFrontPanelCommand"
            ,LabelTitle = LocalizedStrings.Analyzer_SoftFrontPanel
            ,UIType = "button"
            ,RequiredKeywords = OSInformation.WindowsKeyword.ToEnumerable()
            ,MultipleSelectionBehavior = MultipleSelectionSupport.SupportsCommonOnly
        };
        internal static readonly ShellSelectionRelayCommand LaunchGeneratorSoftFrontPanelCommand = new ShellSelectionRelayCommand(OnLaunchGeneratorPanel, CanLaunchGeneratorPanel)
        {
            UniqueId = "RFSignalGenerator:LaunchGeneratorSoftFrontPanelCommand",
            LabelTitle = LocalizedStrings.Generator_SoftFrontPanel
            ,UIType = "button"
            ,RequiredKeywords = OSInformation.WindowsKeyword.ToEnumerable()
            ,MultipleSelectionBehavior = MultipleSelectionSupport.SupportsCommonOnly
        };

        /// <summary>
        /// Registry key whose "Path" value is used directly as the executable path for both
        /// analyzer and generator panels when the content supports it.
        /// </summary>
        internal const string InstrumentStudioKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{43F0995E-B860-444B-BCE2-9DEA016ECF96}";
        internal static readonly ShellSelectionRelayCommand LaunchInstrumentStudioCommand = new ShellSelectionRelayCommand(OnLaunchInstrumentStudio, CanLaunchInstrumentStudio)
        {
            UniqueId = "RF:LaunchInstrumentStudioCommand",
            LabelTitle = LocalizedStrings.CommonSoftFrontPanel
            ,UIType = "button"
            ,RequiredKeywords = OSInformation.WindowsKeyword.ToEnumerable()
            ,MultipleSelectionBehavior = MultipleSelectionSupport.SupportsCommonOnly
        };

        public override void CreateCommandContentForElement(ICommandPresentationContext context)
        {
            base.CreateCommandContentForElement(context);

            this.CreateCommandContent(context);
        }

        public override void CreateCommandContentForSelection(ICommandPresentationContext context)
        {
            base.CreateCommandContentForSelection(context);

            this.CreateCommandContent(context);
        }


        /// <summary>
        /// Kind checks run in priority order: all-VST first, then all-analyzer, then all-generator.
        /// A mixed or unrecognized selection, or an empty one, adds no commands.
        /// </summary>
        private void CreateCommandContent(ICommandPresentationContext context)
        {
            var selection = context.Selection;

            var content = selection.GetSelectedSystemModelContents();

            if (!content.Any())
            {
                return;
            }

            // The composition host gives access to the shared registry export used by
            // ResolveExecutablePath.
            var host = content.First().Curator.Host;

            if (content.All(IsVstKind))
            {
                var analyzerExecutablePath = GetAnalyzerPanelExecutablePath(content.First(), host);
                var generatorExecutablePath = GetGeneratorPanelExecutablePath(content.First(), host);
                // Example: when the RFmx key has no Path and the content supports
                // InstrumentStudio, both lookups return the same InstrumentStudio path, so one
                // combined button is shown. When RFmx is installed and supported, the analyzer
                // resolves to the RFmx path and the generator to InstrumentStudio or RFSG, so two
                // buttons appear.
                if (analyzerExecutablePath == generatorExecutablePath)
                {
                    // SetParameter stores the path, and the handlers later read it back as
                    // parameter.Parameter.
                    var vstLaunchInstrumentStudioCommandInstance = LaunchInstrumentStudioCommand.SetParameter(analyzerExecutablePath);
                    context.CreateSoftFrontPanelCommandContent(vstLaunchInstrumentStudioCommandInstance);
                }
                else
                {
                    var vstLaunchAnalyzerSoftFrontPanelCommandInstance = LaunchAnalyzerSoftFrontPanelCommand.SetParameter(analyzerExecutablePath);
                    var vstLaunchGeneratorSoftFrontPanelCommandInstance = LaunchGeneratorSoftFrontPanelCommand.SetParameter(generatorExecutablePath);
                    context.CreateSoftFrontPanelCommandContent(vstLaunchAnalyzerSoftFrontPanelCommandInstance);
                    context.CreateSoftFrontPanelCommandContent(vstLaunchGeneratorSoftFrontPanelCommandInstance);
                }
                return;
            }
            
            if (content.All((ISystemModelContent sc) => sc.IsKind<RFSignalAnalyzerPxiModuleDAQmxKind>()))
            {
                var executablePath = GetAnalyzerPanelExecutablePath(content.First(), host);
                var commandInstance = LaunchAnalyzerSoftFrontPanelCommand.SetParameter(executablePath);
                context.CreateSoftFrontPanelCommandContent(commandInstance);
            }
            else if (content.All(IsGeneratorWithSoftFrontPanelKind))
            {
                var executablePath = GetGeneratorPanelExecutablePath(content.First(), host);
                var commandInstance = LaunchGeneratorSoftFrontPanelCommand.SetParameter(executablePath);
                context.CreateSoftFrontPanelCommandContent(commandInstance);
            }
        }

        static bool IsVstKind(ISystemModelContent content)
        {
            return content.IsKind<RFPxiModuleVstKind>();
        }

        static bool IsGeneratorWithSoftFrontPanelKind(ISystemModelContent content)
        {
            return content.IsKind<RFSignalGeneratorPxiModuleDAQmxKind>() ||
                   content.IsKind<RFSignalGeneratorCompositePxiModuleAtomicKind>();
        }

        /// <summary>
        /// Falls through three choices. The first is InstrumentStudio, taken only when it is
        /// supported, installed, and the RFmx Path is empty. The second is RFmx, when it is
        /// supported and installed. The last is the RFSA registry Path combined with
        /// RFCommands.RFSAExecutablePath.
        /// </summary>
        static string GetAnalyzerPanelExecutablePath(ISystemModelContent content, ICompositionHost host)
        {
            // An empty executable name makes ResolveExecutablePath return the registry Path
            // unchanged, so these values are full executable paths.
            var instrumentStudioPath = ResolveExecutablePath(host, InstrumentStudioKey, string.Empty);
            var rfmxPath = ResolveExecutablePath(host, RFmxKey, string.Empty);

            if (content.CheckValueIsTrue(RFSymbols.IsInstrumentStudioSupported) && !string.IsNullOrEmpty(instrumentStudioPath) && string.IsNullOrEmpty(rfmxPath))
            {
                return instrumentStudioPath;
            }

            if (content.CheckValueIsTrue(RFSymbols.IsRFmxSfpSupported) && !string.IsNullOrEmpty(rfmxPath))
            {
                return rfmxPath;
            }

            return ResolveExecutablePath(host, RFCommands.RFSAKey, RFCommands.RFSAExecutablePath);
        }

        /// <summary>
        /// No file check is made here; the process starts only if an argument string can be built
        /// for the first selected content.
        /// </summary>
        static void OnLaunchAnalyzerPanel(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = selection.GetFirstSelectedSystemModelContent();

            if (TryGetPanelArguments(content, out var arguments))
            {
                var info = new ProcessStartInfo()
                {
                    FileName = (string)parameter.Parameter,
                    UseShellExecute = false,
                    Arguments = arguments
                };
                info.StartProcess();

                LogCeipData(LaunchAnalyzerSoftFrontPanelCommand, content);
            }
        }

        static bool CanLaunchAnalyzerPanel(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            // Rejects a missing or non-string parameter, and any path with no file on disk, such
            // as an empty string from an uninstalled registry key.
            if (!(parameter.Parameter is string panelExecutablePath) || !LongPathFile.Exists(panelExecutablePath))
            {
                return false;
            }

            return TryGetPanelArguments(selection.GetFirstSelectedSystemModelContent(), out var _);
        }

        /// <summary>
        /// Returns false for content that is not rooted or has no hardware alias. For example,
        /// alias "RFSA1" yields "/device:RFSA1", formatted with the invariant culture.
        /// </summary>
        static bool TryGetPanelArguments(ISystemModelContent content, out string arguments)
        {
            arguments = string.Empty;
            if (!content.IsRooted())
            {
                return false;
            }

            var success = TryGetHardwareAliasSymbol(content, out object value);

            if (success)
            {
                arguments = string.Format(CultureInfo.InvariantCulture, "/device:{0}", value);
            }

            return success;
        }

        /// <summary>
        /// Signal generator DAQmx, composite generator and VST kinds prefer InstrumentStudio when
        /// it is supported and its Path is present, then fall back to the RFSG registry Path plus
        /// its executable name. The must-be-child generator kind uses a fixed file under the
        /// SystemRoot SysWOW64 folder. Any other kind gets an empty string.
        /// </summary>
        static string GetGeneratorPanelExecutablePath(ISystemModelContent content, ICompositionHost host)
        {
            if (content.IsKind<RFSignalGeneratorPxiModuleDAQmxKind>() || content.IsKind<RFSignalGeneratorCompositePxiModuleAtomicKind>() || IsVstKind(content))
            {
                var instrumentStudioPath = ResolveExecutablePath(host, InstrumentStudioKey, string.Empty);
                if (content.CheckValueIsTrue(RFSymbols.IsInstrumentStudioSupported) && !string.IsNullOrEmpty(instrumentStudioPath))
                {
                    return instrumentStudioPath;
                }

                return ResolveExecutablePath(host, RFCommands.RFSGKey,
                    RFCommands.RFSGExecutablePath);
            }

            if (content.IsKind<RFSignalGeneratorPxiModuleMustBeChildKind>())
            {
                // If SystemRoot is unset, the concatenation yields a path beginning "\SysWOW64\".
                return Environment.GetEnvironmentVariable("SystemRoot") + @"\SysWOW64\nidmfpan.exe";
            }

            return string.Empty;
        }

        static void OnLaunchGeneratorPanel(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = selection.GetFirstSelectedSystemModelContent();

            if (TryGetGeneratorPanelArguments(content, out var arguments))
            {
                var info = new ProcessStartInfo()
                {
                    FileName = (string)parameter.Parameter,
                    UseShellExecute = false,
                    Arguments = arguments
                };
                info.StartProcess();

                LogCeipData(LaunchGeneratorSoftFrontPanelCommand, content);
            }
        }

        static bool CanLaunchGeneratorPanel(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = selection.GetFirstSelectedSystemModelContent();

            if (!(parameter.Parameter is string panelExecutablePath) || !LongPathFile.Exists(panelExecutablePath))
            {
                return false;
            }

            return TryGetGeneratorPanelArguments(content, out var _);
        }

        /// <summary>
        /// Same alias lookup as TryGetPanelArguments, but the switch name depends on kind:
        /// "/device:" for DAQmx, composite and VST generators, "/devid:" for the must-be-child
        /// kind. For a rooted content of another kind that has an alias, it returns true and leaves
        /// the arguments empty.
        /// </summary>
        static bool TryGetGeneratorPanelArguments(ISystemModelContent content, out string arguments)
        {
            arguments = string.Empty;
            if (!content.IsRooted())
            {
                return false;
            }

            var success = TryGetHardwareAliasSymbol(content, out object value);

            if (success)
            {
                if (content.IsKind<RFSignalGeneratorPxiModuleDAQmxKind>() || content.IsKind<RFSignalGeneratorCompositePxiModuleAtomicKind>() || IsVstKind(content))
                {
                    arguments = string.Format(CultureInfo.InvariantCulture, "/device:{0}", value);
                }
                else if (content.IsKind<RFSignalGeneratorPxiModuleMustBeChildKind>())
                {
                    arguments = string.Format(CultureInfo.InvariantCulture, "/devid:{0}", value);
                }
            }

            return success;
        }

        static void OnLaunchInstrumentStudio(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = selection.GetFirstSelectedSystemModelContent();

            // InstrumentStudio takes the same "/device:" argument as the analyzer panel.
            if (TryGetPanelArguments(content, out string arguments))
            {
                var info = new ProcessStartInfo()
                {
                    FileName = (string)parameter.Parameter,
                    UseShellExecute = false,
                    Arguments = arguments
                };
                info.StartProcess();

                LogCeipData(LaunchInstrumentStudioCommand, content);
            }
        }

        static bool CanLaunchInstrumentStudio(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            if (!(parameter.Parameter is string panelExecutablePath) || !LongPathFile.Exists(panelExecutablePath))
            {
                return false;
            }

            return TryGetPanelArguments(selection.GetFirstSelectedSystemModelContent(), out var _);
        }

        /// <summary>
        /// Reads the "Path" value from the 64-bit view of HKEY_LOCAL_MACHINE under the given key,
        /// mapping a missing value to empty. Example: Path "C:\Apps\RFSG" with executable
        /// "panel.exe" gives "C:\Apps\RFSG\panel.exe". With an empty Path or an empty executable,
        /// the Path is returned as is.
        /// </summary>
        static string ResolveExecutablePath(ICompositionHost host, string key, string executable)
        {
            var registry = host.GetSharedExportedValue<Registry>();
            var path = (string)registry.ReadValue(RegistryHive.LocalMachine, RegistryView.Registry64, key, "Path") ?? string.Empty;
            return string.IsNullOrEmpty(path) || string.IsNullOrEmpty(executable) ? path : LongPath.Combine(path, executable);
        }

        static bool TryGetHardwareAliasSymbol(ISystemModelContent content, out object value)
        {
            // Only a value readable as a string counts; the out value is boxed as object for
            // formatting.
            if (content.TryGetValue(DiscoverySymbols.HardwareAlias, out string hardwareAlias))
            {
                value = hardwareAlias;
                return true;
            }

            value = null;
            return false;
        }

        /// <summary>
        /// The action id is the command's UniqueId plus ":Execute", for example
        /// "RF:LaunchInstrumentStudioCommand:Execute". It is tagged with the configuration pane as
        /// source, the model name and whether the device is simulated.
        /// </summary>
        static void LogCeipData(ICommandEx command, ISystemModelContent content)
        {
            var metadata = UserActionMetadataHelper.Create(command.UniqueId + (":Execute"), CommandSourceType.Other, "ConfigurationPane");
            var moduleName = content.GetModelName();
            
            metadata.AddCustomMetadata("Model", moduleName);
            metadata.AddCustomMetadata("IsSimulated", content.CheckValueIsTrue(DiscoverySymbols.IsSimulated));
            UserActionUsageEvent.LogUserAction(metadata);
        }
    }
}
