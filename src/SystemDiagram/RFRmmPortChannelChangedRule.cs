using System.ComponentModel.Composition;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemDiagram.SourceModel;
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// A rule that shows a RMM in the diagram when its connector port is connected to a rooted channel,
    /// and hides it otherwise.
    /// </summary>
    [Export(typeof(FilteredRule))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    internal sealed class RFRmmPortChannelChangedRule : PortChannelChangedRuleBase
    {
        /// <inheritdoc/>
        protected override void OnPortChannelChanged(IPort port, IChannel newChannel)
        {
            // The rule fires for every port channel change; only RMM connector ports drive
            // visibility.
            if (!port.IsKind<RFRmmConnectorPortKind>())
            {
                return;
            }

            ((ISystemModelContent)port.Parent).SetValue(SystemDocumentSymbols.ShowInDiagram, newChannel.IsRooted());
        }
    }
}
