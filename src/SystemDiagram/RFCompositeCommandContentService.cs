/*
 * Builds the configuration pane for composite RF modules. Soft front panel entries come first,
 * then the hardware association commands, then an activated options group listing feature names
 * when the content supports feature activation. Soft front panel entries are made only for content
 * outside a remote system. When both the analyzer and the generator resolve to the
 * InstrumentStudio commands, one combined command replaces the pair.
 */
#pragma warning disable 0436

using System;
using Microsoft.Win32;
using NationalInstruments.Controls.Shell;
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.Shell;
using TypeConverterAttribute = System.ComponentModel.TypeConverterAttribute;
using StringConverter = System.ComponentModel.StringConverter;
using NationalInstruments.Composition;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal sealed class RFCompositeCommandContentService : CommandContentService
    {
        #region Command definitions
        /// <summary>
        /// A label-only command that serves as the header of the activated features group. Its help
        /// ID is composed from the class name and the field name.
        /// </summary>
        public static readonly ICommandEx ActivatedOptionsHeader = new ShellRelayCommand
        {
            LabelTitle = LocalizedStrings.ActivatedOptionsHeader,
            UniqueId = ContextHelpHelper.CreateCommandHelpId(nameof(RFCompositeCommandContentService), nameof(ActivatedOptionsHeader)),
            Weight = 0.7
        };

        /// <summary>
        /// Joins the activated feature names with newlines, so the two names A and B become A,
        /// newline, B. WithDefaultValue supplies the NoFeatures text, and null or empty joined text
        /// is flagged as not found.
        /// </summary>
        public static readonly ICommandEx ActivatedFeaturesList = new TextCommandBuilder()
            .WithDefaultValue(LocalizedStrings.NoFeatures)
            .WithNullOrEmptyStringAsNotFound()
            .WithReadOnlySymbol(RFSymbols.ActivatedFeatureNames, x => string.Join(Environment.NewLine, x))
            .WithUniqueId(nameof(RFCompositeCommandContentService), nameof(ActivatedFeaturesList))
            .WithWeight(0.8)
            .ToCommand();

        #endregion

        protected override void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content)
        {
            // Soft front panel entries are created before, and outside, the configuration pane
            // scope.
            AddSfpContent(context, content);
            
            using (context.AddConfigurationPaneContent())
            {
                RFCommands.AddHardwareAssociationCommands(context, content);

                // The device details and activated options groups are added only when
                // SupportsFeatureActivation is true.
                if (content.CheckValueIsTrue(RFSymbols.SupportsFeatureActivation))
                {
                    using (context.AddGroup(DeviceDetailsCommands.Group))
                    {
                        using (context.AddGroup(ActivatedOptionsHeader))
                        {
                            // The wrap-with-overflow static text factory fits the
                            // newline-separated list.
                            context.Add(ActivatedFeaturesList, SystemDiagramCommandHelpers.StaticTextWrapWithOverflowFactory);
                        }
                    }
                }
            }
        }
        private void AddSfpContent(ICommandPresentationContext context, ISystemModelContent content)
        {
            // Content in a remote system gets no soft front panel entries at all.
            if (!DiscoveryUtilities.IsContentInRemoteSystem(content))
            {
                var analyzerCommand = RFCommands.GetAnalyzerSoftFrontPanelCommand(content);
                var generatorCommand = RFCommands.GetGeneratorSoftFrontPanelCommand(content);
                // One combined entry is shown only when both commands are the InstrumentStudio
                // ones. If just one of them is, each command is added on its own.
                if (ShouldUseInstrumentStudio(analyzerCommand, generatorCommand))
                {
                    context.CreateSoftFrontPanelCommandContent(RFCommands.InstrumentStudioCombinedSfpCommand);
                }
                else
                {
                    context.CreateSoftFrontPanelCommandContent(analyzerCommand);
                    context.CreateSoftFrontPanelCommandContent(generatorCommand);
                }
            } 
            
        }
        private bool ShouldUseInstrumentStudio(ICommandEx analyzerCommand, ICommandEx generatorCommand)
        {
            // Both operands are typed as an interface, so == compares references and matches only
            // those exact static command instances.
            return analyzerCommand == RFCommands.InstrumentStudioAnalyzerCommand && generatorCommand == RFCommands.InstrumentStudioGeneratorCommand;
        }
    }
}
