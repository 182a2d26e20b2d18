/*
 * Builds the configuration-pane commands for RF hardware: device association pickers, read-only
 * rows about the created device and the last association check, soft front panel launchers, a
 * verify action and an associations help window. AddHardwareAssociationCommands is the entry point
 * for the pane. It reads association symbols from the content's internals, adds only the pickers
 * whose symbol is set, and passes the list of shown symbols to a newly built verify command.
 * Running verify runs a quick self-test on the matching discovery content and writes a success or
 * failure message back to the diagram content, where the verification rows display it. The two
 * Get...SoftFrontPanelCommand methods pick one of several fixed launcher commands per content from
 * its support flags and whether the executable exists on the host. Most commands are static
 * readonly fields, and their initializers run in declaration order, so _genericDeviceLarge must
 * stay above PossibleAssociationsCommand.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

using NationalInstruments.Core;
using NationalInstruments.Core.ResourceManagement;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.HardwareInstallation;
using NationalInstruments.Shell;
using NationalInstruments.ContextualHelp;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal static class RFCommands
    {
        /// <summary>
        /// Domain for the text rows, the launchers, the verify action and the help command. It
        /// differs from the public RFCommandDomainId below, which the baseband and RF in/out LO
        /// pickers use, so check which of the two a new unique id belongs under.
        /// </summary>
        private const string RFCommandsDomainId = "RF";

        /// <summary>
        /// Registry path that RFmxSfpCommand is configured with; GetAnalyzerSoftFrontPanelCommand
        /// only returns that command when its executable is found.
        /// </summary>
        public const string RFmxKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{B9B583C5-4481-4345-9D67-0D21EEAE9280}";
        
        public const string RFSAKey = @"SOFTWARE\National Instruments\NI-RFSA\SFP";
        
        public const string RFSGKey = @"SOFTWARE\National Instruments\NI-RFSG SFP\CurrentVersion";

        /// <summary>
        /// Shared by the analyzer, generator and combined launchers, so all three succeed or fail
        /// the executable check together.
        /// </summary>
        public const string InstrumentStudioKey = @"SOFTWARE\National Instruments\UIXML\LaunchableApps\{43F0995E-B860-444B-BCE2-9DEA016ECF96}";
        
        /// <summary>
        /// File names, not full paths; the legacy launchers combine them with the folder found
        /// under their registry key.
        /// </summary>
        public const string RFSAExecutablePath = "NI-RFSA Soft Front Panel.exe";
        
        public const string RFSGExecutablePath = "NI-RFSG Soft Front Panel.exe";
        
        public const string RFCommandDomainId = "RFCompositeCommandContentService";

        /// <summary>
        /// Read through .Value when PossibleAssociationsCommand is initialized, so this field has
        /// to be declared before that one.
        /// </summary>
        private static readonly LazyRasterImage _genericDeviceLarge = new LazyRasterImage(typeof(RFCompositeCommandContentService), "Resources/NineGridImages", "GenericDevice_32x32.xml", NineGridRasterizationSize.Size32);

        /// <summary>
        /// Domains for the pickers tied to generator-side devices (amplitude extender, waveform
        /// generator) and analyzer-side devices (digitizer, conditioners, LO, RMM LO, switch).
        /// </summary>
        private const string RFSignalGeneratorCommandDomainId = "RFSignalGeneratorCompositeCommandContentService";
        private const string RFSignalAnalyzerCommandDomainId = "RFSignalAnalyzerCompositeCommandContentService";

        /// <summary>
        /// Adds the association group to the configuration pane in a fixed order: optional help
        /// button, one picker per set association symbol, verify action, created-device row, then
        /// the two verification rows. The verify action and the verification rows appear only when
        /// at least one picker was added, so hardware without associations gets neither.
        /// </summary>
        public static void AddHardwareAssociationCommands(ICommandPresentationContext context, ISystemModelContent content)
        {
            // Everything added inside this using block goes into the hardware association group,
            // which is laid out with the configuration-pane category layout.
            using (context.AddGroup(HardwareAssociationCommands.Group, CategoryLayoutFactory.ForConfigurationPane))
            {
                // The association symbols are read from this object, not from content. When the
                // result is the same instance as content, the check further down treats the device
                // as having no separate internals and skips the created-device row.
                var internals = InternalsHelper.GetInternalsIfDefined(content);

                // Associations header, for fancy note component
                if (content.IsValueSet(RFSymbols.AssociationsHelpId))
                {
                    // The button is left-aligned so the header lines up with the rows below it.
                    var factory = (FixedSizeButtonFactory)FixedSizeButtonFactory.ForConfigurationPane;
                    factory.HorizontalAlign = HorizontalAlignment.Left;
                    context.Add(PossibleAssociationsCommand, factory);
                }

                // Collects the symbols whose pickers were shown. It decides both whether the
                // verify and status rows appear and which values the self-test receives.
                var symbols = new List<DynamicPropertySymbol<string>>();

                // Local function that captures context, internals and symbols; it adds the picker
                // and records its symbol only when internals has a value set for that symbol.
                void AddCommandIfSymbolSet(ICommandEx command, DynamicPropertySymbol<string> symbol)
                {
                    if (internals.IsValueSet(symbol))
                    {
                        context.Add(command, RFAssociationButtonFactory.ForConfigurationPane);
                        symbols.Add(symbol);
                    }
                }

                // Associations
                AddCommandIfSymbolSet(AssociatedDigitizerCommand, RFSymbols.AssociatedDigitizer);
                // The call order here is the display order of the pickers in the pane.
                AddCommandIfSymbolSet(AssociatedBasebandCommand, RFSymbols.AssociatedBaseband);
                AddCommandIfSymbolSet(AssociatedLOCommand, RFSymbols.AssociatedLO);
                AddCommandIfSymbolSet(AssociatedRmmLOCommand, RFSymbols.AssociatedRmmLO);
                AddCommandIfSymbolSet(AssociatedRFInLOCommand, RFSymbols.AssociatedRFInLO);
                AddCommandIfSymbolSet(AssociatedRFOutLOCommand, RFSymbols.AssociatedRFOutLO);
                AddCommandIfSymbolSet(AssociatedSwitchCommand, RFSymbols.AssociatedSwitch);
                AddCommandIfSymbolSet(AssociatedRFConditionerCommand, RFSymbols.AssociatedRFConditioner);
                AddCommandIfSymbolSet(AssociatedIntermediateFrequencyConditionerCommand, RFSymbols.AssociatedIFConditioner);
                AddCommandIfSymbolSet(AssociatedWaveformGeneratorCommand, RFSymbols.AssociatedAWG);
                AddCommandIfSymbolSet(AssociatedAECommand, RFSymbols.AssociatedAE);
                
                // Add the verify associations command if any association was added
                if (symbols.Any())
                {
                    // A new verify command is built on each call so it carries exactly the symbols
                    // shown for this content.
                    context.Add(BuildVerifyAssociationsCommand(symbols));
                }

                // Created Device
                if (!ReferenceEquals(internals, content))
                {
                    // Internals that differ from content mean a separate created device exists, so
                    // its model name is shown.
                    context.Add(CompositeCreatedDevice, HardwareAssociationCommands.WrappedStaticTextFactory);
                }

                // Last Association Verification
                if (symbols.Any())
                {
                    context.Add(LastAssociationVerificationTime, HardwareAssociationCommands.WrappedStaticTextFactory);
                    context.Add(LastAssociationVerificationStatus, HardwareAssociationCommands.WrappedStaticTextFactory);
                }
            }
        }

        /// <summary>
        /// Association pickers: each command binds a label, a unique id in its domain, the symbol
        /// that stores the chosen device, the symbol that supplies the choices with a required
        /// flag, and the error states used for that device kind.
        /// </summary>
        public static readonly ICommandEx AssociatedAECommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.Amplitude_Extender)
            .WithUniqueId(RFSignalGeneratorCommandDomainId, "AssociatedAECommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedAE)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesAE, true)
            .WithErrorStates(RFSystemManagementUtilities.AEErrorStates)
            .ToCommand();

        public static readonly ICommandEx AssociatedBasebandCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.AssociatedDevices_Baseband)
            .WithUniqueId(RFCommandDomainId, "AssociatedBasebandCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedBaseband)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesBaseband, true)
            .WithErrorStates(RFSystemManagementUtilities.BasebandErrorStates)
            .ToCommand();

        /// <summary>
        /// The only picker that passes required as false.
        /// </summary>
        public static readonly ICommandEx AssociatedDigitizerCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.IF_Digitizer)
            .WithUniqueId(RFSignalAnalyzerCommandDomainId, "AssociatedDigitizerCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedDigitizer)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesDigitizer, required: false)
            .WithErrorStates(RFSystemManagementUtilities.DigitizerErrorStates)
            .ToCommand();

        public static readonly ICommandEx AssociatedIntermediateFrequencyConditionerCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.IF_Conditioner)
            .WithUniqueId(RFSignalAnalyzerCommandDomainId, "AssociatedIntermediateFrequencyConditionerCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedIFConditioner)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesIFConditioner, true)
            .WithErrorStates(RFSystemManagementUtilities.IFConditionerErrorStates)
            .ToCommand();

        public static readonly ICommandEx AssociatedLOCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.AssociatedDevices_LO)
            .WithUniqueId(RFSignalAnalyzerCommandDomainId, "AssociatedLOCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedLO)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesLO, true)
            .WithErrorStates(RFSystemManagementUtilities.LOErrorStates)
            .ToCommand();

        public static readonly ICommandEx AssociatedRFConditionerCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.RF_Conditioner)
            .WithUniqueId(RFSignalAnalyzerCommandDomainId, "AssociatedRFConditionerCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedRFConditioner)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesRFConditioner, true)
            .WithErrorStates(RFSystemManagementUtilities.RFConditionerErrorStates)
            .ToCommand();

        /// <summary>
        /// The RF in and RF out LO pickers take their choices from the same AssociatedChoicesLO
        /// symbol as the plain LO picker.
        /// </summary>
        public static readonly ICommandEx AssociatedRFInLOCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.AssociatedDevices_RFInLO)
            .WithUniqueId(RFCommandDomainId, "AssociatedRFInLOCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedRFInLO)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesLO, true)
            .WithErrorStates(RFSystemManagementUtilities.RFInLOErrorStates)
            .ToCommand();

        public static readonly ICommandEx AssociatedRFOutLOCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.AssociatedDevices_RFOutLO)
            .WithUniqueId(RFCommandDomainId, "AssociatedRFOutLOCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedRFOutLO)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesLO, required: true)
            .WithErrorStates(RFSystemManagementUtilities.RFOutLOErrorStates)
            .ToCommand();

        public static readonly ICommandEx AssociatedRmmLOCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.AssociatedDevices_RmmLO)
            .WithUniqueId(RFSignalAnalyzerCommandDomainId, "AssociatedRmmLOCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedRmmLO)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesRmmLO, true)
            .WithErrorStates(RFSystemManagementUtilities.RmmLOErrorStates)
            .ToCommand();

        /// <summary>
        /// No error states are configured for the switch picker, unlike every other picker here.
        /// </summary>
        public static readonly ICommandEx AssociatedSwitchCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.AssociatedDevices_Switch)
            .WithUniqueId(RFSignalAnalyzerCommandDomainId, "AssociatedSwitchCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedSwitch)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesSwitch, required: true)
            .ToCommand();

        public static readonly ICommandEx AssociatedWaveformGeneratorCommand = new RFAssociationCommandBuilder()
            .WithLabelTitle(LocalizedStrings.Waveform_Generator)
            .WithUniqueId(RFSignalGeneratorCommandDomainId, "AssociatedWaveformGeneratorCommand")
            .WithAssociatedDeviceSymbol(RFSymbols.AssociatedAWG)
            .WithChoicesFromSymbol(RFSymbols.AssociatedChoicesAWG, required: true)
            .WithErrorStates(RFSystemManagementUtilities.AWGErrorStates)
            .ToCommand();

        /// <summary>
        /// The content selector maps the diagram content to its matching discovery content and then
        /// to that content's internals, so the row shows the model name of the created device
        /// rather than of the diagram node.
        /// </summary>
        public static readonly ICommandEx CompositeCreatedDevice = new TextCommandBuilder()
            .WithLabelTitle(LocalizedStrings.CompositeCreatedDevice_Label)
            .WithUniqueId(RFCommandsDomainId, "CompositeCreatedDevice")
            .WithContentSelector(c => InternalsHelper.GetInternalsIfDefined(DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(c)))
            .WithReadOnlySymbol(Symbols.ModelName)
            .ToCommand();

        /// <summary>
        /// The stored time is converted to local time and formatted with the "g" pattern (short
        /// date plus short time) in the current culture. The row has Unverified as its default
        /// value for content that has never been verified.
        /// </summary>
        public static readonly ICommandEx LastAssociationVerificationTime = new TextCommandBuilder()
            .WithLabelTitle(LocalizedStrings.LastVerified)
            .WithDefaultValue(LocalizedStrings.Unverified)
            .WithUniqueId(RFCommandsDomainId, "LastAssociationVerificationTime")
            .WithReadOnlySymbol(RFSymbols.LastAssociationVerificationTime, x => x.ToLocalTime().ToString("g", CultureInfo.CurrentCulture))
            .ToCommand();

        /// <summary>
        /// Shows the message written by VerifyAssociationsAsync through
        /// GetVerificationResultMessage.
        /// </summary>
        public static readonly ICommandEx LastAssociationVerificationStatus = new TextCommandBuilder()
            .WithLabelTitle(LocalizedStrings.VerificationStatus)
            .WithUniqueId(RFCommandsDomainId, "LastAssociationVerificationStatus")
            .WithReadOnlySymbol(RFSymbols.LastAssociationVerificationStatus)
            .ToCommand();

        /// <summary>
        /// Returns a new builder on each call, so each analyzer command adds its own registry path
        /// without changing the others. All three analyzer commands share this unique id and label,
        /// and GetAnalyzerSoftFrontPanelCommand returns one of them per content.
        /// </summary>
        public static UtilityLauncherCommandBuilder CreateAnalyzerSfpBuilder()
        {
            return new UtilityLauncherCommandBuilder()
                .WithUniqueId(RFCommandsDomainId, "LaunchAnalyzerSoftFrontPanelCommand")
                .WithLabelTitle(LocalizedStrings.Analyzer_SoftFrontPanel)
                .WithRequiredKeywords(OSInformation.WindowsKeyword)
                .WithArgumentSelector(GetSoftFrontPanelArguments);
        }

        public static readonly ICommandEx RFmxSfpCommand = CreateAnalyzerSfpBuilder()
            .WithRegistryPath(RFmxKey)
            .ToCommand();

        public static readonly ICommandEx InstrumentStudioAnalyzerCommand = CreateAnalyzerSfpBuilder()
            .WithRegistryPath(InstrumentStudioKey)
            .ToCommand();

        /// <summary>
        /// The only analyzer launcher with a not-installed help id and an executable name. It is
        /// also the fallback that is returned without any executable check.
        /// </summary>
        public static readonly ICommandEx RFSALegacySfpCommand = CreateAnalyzerSfpBuilder()
            .WithNotInstalledHelpId(RFCommandsDomainId, "AnalyzerSoftFrontPanelNotInstalled") // the help id to show when not installed
            .WithRegistryPath(RFSAKey) // the registry key to look for install status and exe path
            .WithWindowsExecutableName(RFSAExecutablePath) // the name of the exe in the SFP directory
            .ToCommand();

        /// <summary>
        /// Same pattern as CreateAnalyzerSfpBuilder: a fresh builder with the shared generator id,
        /// label, Windows keyword and device argument.
        /// </summary>
        public static UtilityLauncherCommandBuilder CreateGeneratorSfpBuilder()
        {
            return new UtilityLauncherCommandBuilder()
                .WithUniqueId(RFCommandsDomainId, "LaunchGeneratorSoftFrontPanelCommand")
                .WithLabelTitle(LocalizedStrings.Generator_SoftFrontPanel)
                .WithRequiredKeywords(OSInformation.WindowsKeyword)
                .WithArgumentSelector(GetSoftFrontPanelArguments);
        }

        public static readonly ICommandEx InstrumentStudioGeneratorCommand = CreateGeneratorSfpBuilder()
            .WithRegistryPath(InstrumentStudioKey)
            .ToCommand();

        public static readonly ICommandEx RFSGLegacySfpCommand = CreateGeneratorSfpBuilder()
            .WithNotInstalledHelpId(RFCommandsDomainId, "SignalGeneratorSoftFrontPanelNotInstalled") // the help id to show when not installed
            .WithRegistryPath(RFSGKey) // the registry key to look for install status and exe path
            .WithWindowsExecutableName(RFSGExecutablePath) // the name of the exe in the SFP directory
            .ToCommand();

        /// <summary>
        /// Built directly rather than from either factory, with its own unique id and label.
        /// </summary>
        public static readonly ICommandEx InstrumentStudioCombinedSfpCommand = new UtilityLauncherCommandBuilder()
            .WithUniqueId(RFCommandsDomainId, "LaunchInstrumentStudioCommand")
            .WithLabelTitle(LocalizedStrings.CommonSoftFrontPanel)
            .WithRequiredKeywords(OSInformation.WindowsKeyword)
            .WithRegistryPath(InstrumentStudioKey)
            .WithArgumentSelector(GetSoftFrontPanelArguments)
            .ToCommand();

        /// <summary>
        /// Checks the launchers in priority order. First comes RFmxSfpCommand, when content's
        /// IsRFmxSfpSupported is true and its executable exists. Next comes the analyzer launcher,
        /// when IsInstrumentStudioSupported is true with its executable present or when the
        /// internals model matches a listed prefix. Otherwise the legacy command is returned.
        /// </summary>
        internal static ICommandEx GetAnalyzerSoftFrontPanelCommand(ISystemModelContent content)
        {
            if (SupportsSfpCommand(content, RFmxSfpCommand, RFSymbols.IsRFmxSfpSupported))
            {
                return RFmxSfpCommand;
            }

            if (SupportsSfpCommand(content, InstrumentStudioAnalyzerCommand, RFSymbols.IsInstrumentStudioSupported) ||
                InternalsSupportsInstrumentStudioAnalyzerCommand(content))
            {
                return InstrumentStudioAnalyzerCommand;
            }

            return RFSALegacySfpCommand;
        }

        /// <summary>
        /// Same rule with two choices: the generator launcher when the support flag is true and its
        /// executable exists, otherwise the legacy generator command.
        /// </summary>
        internal static ICommandEx GetGeneratorSoftFrontPanelCommand(ISystemModelContent content)
        {
            return SupportsSfpCommand(content, InstrumentStudioGeneratorCommand, RFSymbols.IsInstrumentStudioSupported)
                ? InstrumentStudioGeneratorCommand
                : RFSGLegacySfpCommand;
        }

        /// <summary>
        /// The action discards the returned task through IgnoreAwait, so the command returns as
        /// soon as the self-test has started and does not wait for it to finish.
        /// </summary>
        public static ICommandEx BuildVerifyAssociationsCommand(IReadOnlyList<DynamicPropertySymbol<string>> symbols)
        {
            return new ContentActionCommandBuilder()
                .WithLabelTitle(LocalizedStrings.VerifyAssociationsCommand)
                .WithUniqueId(RFCommandsDomainId, "VerifyAssociations")
                .WithCommandAction((c, s) => VerifyAssociationsAsync(c, s, symbols).IgnoreAwait())
                .ToCommand();
        }

        /// <summary>
        /// Does nothing when no matching discovery content is found, and the stored verification
        /// result is then left unchanged.
        /// </summary>
        private static async Task VerifyAssociationsAsync(ISystemModelContent diagramContent, DocumentEditSite site, IReadOnlyList<DynamicPropertySymbol<string>> symbols)
        {
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(diagramContent);
            if (discoveryContent is not null)
            {
                // Only the quick self-test mode is requested.
                const SupportedDeviceSelfTestModes testModes = SupportedDeviceSelfTestModes.QuickTest;
                var alias = discoveryContent.GetValueOrProvidedSymbolDefault(DiscoverySymbols.HardwareAlias);

                // All three dialog titles are formatted with the hardware alias in the current
                // culture.
                var dialogTitle = string.Format(CultureInfo.CurrentCulture, LocalizedStrings.RFCommands_SelfTestProgressDialogTitle, alias);
                var successTitle = string.Format(CultureInfo.CurrentCulture, LocalizedStrings.RFCommands_SelfTestSuccessDialogTitle, alias);
                var failureTitle = string.Format(CultureInfo.CurrentCulture, LocalizedStrings.RFCommands_SelfTestFailureDialogTitle, alias);
                
                // Association values are read from the discovery content's internals, not from the
                // diagram content passed in.
                var internals = InternalsHelper.GetInternalsIfDefined(discoveryContent);

                // Add the symbols to verify
                var extraSymbols = symbols.ToDictionary(x => x.Name, x => (object)internals.GetValue(x));

                // The awaited result decides which message is stored below.
                var result = await TroubleshootingCommands.PerformSelfTestAsync(discoveryContent, site, testModes, dialogTitle, successTitle, failureTitle, extraSymbols);

                // Set the last verification result symbols
                RFSymbolUtilities.SetLastAssociationVerificationResult(diagramContent, GetVerificationResultMessage(result));
            }
        }

        private static string GetVerificationResultMessage(DeploymentResult result)
        {
            // For example, a result with Failed false yields VerificationSuccess, and any failed
            // result yields VerificationFailure.
            return !result.Failed ? LocalizedStrings.VerificationSuccess : LocalizedStrings.VerificationFailure;
        }

        /// <summary>
        /// The &amp;&amp; short-circuits, so the executable lookup on the host runs only when the
        /// flag on content is true.
        /// </summary>
        private static bool SupportsSfpCommand(ISystemModelContent content, ICommandEx command, DynamicPropertySymbol<bool> symbol)
        {
            return content.CheckValueIsTrue(symbol) && ExecutableExists(content, command);
        }

        /// <summary>
        /// All four conditions must hold, checked left to right. Content supplies a list of
        /// model-name prefixes and internals supplies the model name. For example, a list ["AB-12"]
        /// and model "AB-1234" match, but the command is still rejected if its executable is
        /// missing.
        /// </summary>
        private static bool InternalsSupportsInstrumentStudioAnalyzerCommand(ISystemModelContent content)
        {
            var internals = InternalsHelper.GetInternalsIfDefined(content);
            return content.TryGetValue(RFSymbols.InternalsModelsThatSupportInstrumentStudio, out IReadOnlyList<string> modelsThatSupportInstrumentStudio) &&
                   internals.TryGetValue(Symbols.ModelName, out string model) &&
                   modelsThatSupportInstrumentStudio.Any(m => model.StartsWith(m)) &&
                   ExecutableExists(content, InstrumentStudioAnalyzerCommand);
        }

        /// <summary>
        /// Takes the first UtilityLauncher service the command exposes. First throws if there is
        /// none, so this method is only passed commands built with UtilityLauncherCommandBuilder.
        /// </summary>
        private static bool ExecutableExists(ISystemModelContent content, ICommandEx command)
        {
            return command.QueryService<UtilityLauncher>().First().ExecutableExists(content.Curator.Host);
        }

        /// <summary>
        /// Returns an empty string when no hardware alias is set, so the panel starts without a
        /// device argument. An alias "Dev1" gives "/device:Dev1", formatted with the invariant
        /// culture so the argument does not depend on the user's locale.
        /// </summary>
        private static string GetSoftFrontPanelArguments(ISystemModelContent content)
        {
            string arguments = string.Empty;
            if(content.TryGetValue(DiscoverySymbols.HardwareAlias, out string hardwareAlias))
            {
                arguments = string.Format(CultureInfo.InvariantCulture, "/device:{0}", hardwareAlias);
            }

            return arguments;
        }

        /// <summary>
        /// True only when pinout information exists for content's help id.
        /// PossibleAssociationsCommand uses this to hide itself.
        /// </summary>
        private static bool HasRequiredContextHelp(ISystemModelContent content)
        {
            return HelpCommonHelpers.GetPinoutInformation(
                content.GetValue(RFSymbols.AssociationsHelpId), null, content.Curator.Host) != null;
        }

        /// <summary>
        /// Opens at most one help window per title. Titles are built from the hardware alias, so if
        /// a window for this alias is already open it is brought to the front and no new one is
        /// created.
        /// </summary>
        private static void LaunchAssociationsHelpWindow(ISystemModelContent content, DocumentEditSite site)
        {
            var helpId = content.GetValue(RFSymbols.AssociationsHelpId);
            var alias = content.GetValue(DiscoverySymbols.HardwareAlias);
            var windowTitle = string.Format(CultureInfo.CurrentCulture, LocalizedStrings.AssociationsWindowTitle, alias);
            if (WindowUtilities.BringWindowToForeground<ContextHelpPinoutWindow>(windowTitle))
            {
                return;
            }

            var siteParentWindow = site.RootVisual.Window;
            // The window size is derived from the help id, the host and the current size of the
            // editor's parent window.
            var dimensions = ContextHelpPinoutWindow.GetPinoutWindowDimensions(
                    helpId,
                    content.Curator.Host,
                    siteParentWindow.Width,
                    siteParentWindow.Height);
            var serviceContext = new DefaultContextHelpInfoService(helpId, null, false);
            var contextHelpWindow = new ContextHelpPinoutWindow(content.Curator.Host, serviceContext);
            contextHelpWindow.Title = windowTitle;
            contextHelpWindow.Width = dimensions.Width;
            contextHelpWindow.Height = dimensions.Height;
            // Making the editor window the owner ties the help window to it, and Show opens it
            // without blocking the editor.
            contextHelpWindow.Owner = siteParentWindow;
            contextHelpWindow.Show();
        }

        /// <summary>
        /// Hidden whenever HasRequiredContextHelp is false, even though
        /// AddHardwareAssociationCommands adds it for any content that has a help id value set.
        /// </summary>
        public static readonly ICommandEx PossibleAssociationsCommand = new ContentActionCommandBuilder()
            .WithUniqueId(RFCommandsDomainId, "AssociationsCommand")
            .WithLabelTitle(LocalizedStrings.AvailableAssociationsCommandLabel)
            .WithCommandAction(LaunchAssociationsHelpWindow)
            .AsHiddenWhen(c => !HasRequiredContextHelp(c))
            .WithLargeImageSource(_genericDeviceLarge.Value)
            .ToCommand();
    }
}
