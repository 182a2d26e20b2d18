/*
 * Raises a warning on a process resource when a uint symbol read from its system model content is
 * nonzero. The content comes from the matching discovery content when one exists, and otherwise
 * from the process itself.
 */
using NationalInstruments.CommonModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal class CompositeConfigurationStateWarningChecker : ErrorDetector
    {
        readonly MessageDescriptor _messageDescriptor;

        internal CompositeConfigurationStateWarningChecker(MessageDescriptor messageDescriptor)
        {
            _messageDescriptor = messageDescriptor;
        }

        protected override void CheckCore(IProcess process, IErrorReporter reporter)
        {
            // The discovery content is tried first so the state it reports wins over the process's
            // own values; with no match the process is read directly.
            ISystemModelContent discoContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(process) ?? process;

            // Any nonzero value triggers the warning, for example 1 or 4; zero or an unset symbol
            // (the symbol's provided default) does not.
            if (InternalsHelper.GetInternalsIfDefined(discoContent).GetValueOrProvidedSymbolDefault<uint>(RFSymbols.CompositeConfigurationState) != 0)
            {
                reporter.SetWarningOnResource(process, _messageDescriptor);
            }
        }
    }
}
