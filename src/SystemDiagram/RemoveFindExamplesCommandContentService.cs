using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// This command content service removes the "Find Examples" command for the hardware block on the configuration pane, since we don't support to download any example for the RFHB.
    /// </summary>
    /// <seealso cref="NationalInstruments.MetaDiagram.Design.CommandContentService" />
    internal sealed class RemoveFindExamplesCommandContentService : CommandContentService
    {
        /// <summary>
        /// Runs for every configuration pane build; only a single selection is handled, so
        /// multi-selection or empty selection leaves the pane's commands untouched.
        /// </summary>
        protected override void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content)
        {
            if (context.Selection.HasExactly(1))
            {
                // The scopes are nested so the removal targets the Find Examples command inside
                // the hardware group of the configuration pane, not elsewhere.
                using (context.AddConfigurationPaneContent())
                {
                    using (context.AddGroup(UseHardwareCommands.Group))
                    {
                        context.Remove(UseHardwareCommands.FindExamples);
                    }
                }
            }
        }
    }
}
