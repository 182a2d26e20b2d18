/*
 * Builds the command content for a signal generator's configuration pane in the same way as the
 * analyzer service, but uses the generator's soft front panel command from RFCommands.
 */
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Represents commands for pxi signal generator.
    /// </summary>
    internal sealed class RFSignalGeneratorCompositeCommandContentService : CommandContentService
    {
        /// <inheritdoc />
        protected override void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context,
            ISystemModelContent content)
        {
            // Only content outside a remote system gets the soft front panel command, and remote
            // content goes straight to the association commands.
            if (!content.IsContentInRemoteSystem())
            {
                context.CreateSoftFrontPanelCommandContent(new[]
                {
                    RFCommands.GetGeneratorSoftFrontPanelCommand(content)
                });
            }
            // The association commands are added in every case, inside a configuration pane
            // content scope that the using block disposes on exit.
            using (context.AddConfigurationPaneContent())
            {
                RFCommands.AddHardwareAssociationCommands(context, content);
            }
        }
    }
}
