using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Builds the command that picks the device associated with a composite instrument. Its
    /// parameter is an <see cref="RFAssociationCommandParameter"/>.
    /// </summary>
    internal sealed class RFAssociationCommandBuilder
    {
        private string _labelTitle;
        private string _uniqueId;
        private DynamicPropertySymbol<string> _associatedDeviceSymbol;
        private DynamicPropertySymbol<IReadOnlyList<string>> _choicesSymbol;
        private bool _required;
        private IReadOnlyList<ConfigurationState> _errorStates = new ConfigurationState[0];

        public RFAssociationCommandBuilder WithLabelTitle(string labelTitle)
        {
            _labelTitle = labelTitle;
            return this;
        }

        public RFAssociationCommandBuilder WithUniqueId(string domain, string id)
        {
            _uniqueId = domain + ":" + id;
            return this;
        }

        public RFAssociationCommandBuilder WithAssociatedDeviceSymbol(DynamicPropertySymbol<string> associatedDeviceSymbol)
        {
            _associatedDeviceSymbol = associatedDeviceSymbol;
            return this;
        }

        /// <summary>
        /// Takes the choices from the symbol. A required association shows "&lt;None&gt;" as Not Specified.
        /// </summary>
        public RFAssociationCommandBuilder WithChoicesFromSymbol(DynamicPropertySymbol<IReadOnlyList<string>> choicesSymbol, bool required)
        {
            _choicesSymbol = choicesSymbol;
            _required = required;
            return this;
        }

        /// <summary>
        /// The composite configuration states that mark this association as wrong.
        /// </summary>
        public RFAssociationCommandBuilder WithErrorStates(IReadOnlyList<ConfigurationState> errorStates)
        {
            _errorStates = errorStates;
            return this;
        }

        public ICommandEx ToCommand() => new ShellSelectionRelayCommand(Choose, UpdateParameter)
        {
            LabelTitle = _labelTitle,
            UniqueId = _uniqueId,
            ParameterFactory = () => new RFAssociationCommandParameter(),
        };

        /// <summary>
        /// Fills the choices from the matching discovery content and shows the current association,
        /// its error and its tree of choices. The command can run only for content that is matched.
        /// </summary>
        private bool UpdateParameter(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var associationParameter = (RFAssociationCommandParameter)parameter;
            var content = selection.GetFirstSelectedSystemModelContent();
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            if (discoveryContent == null)
            {
                return false;
            }
            var internals = InternalsHelper.GetInternalsIfDefined(content);
            bool canChoose = RFCompositeCommandContentServiceUtilities.UpdateChoices(associationParameter, _associatedDeviceSymbol, _choicesSymbol, null, content, discoveryContent, _required);
            associationParameter.Association = internals.GetValueOrProvidedSymbolDefault(_associatedDeviceSymbol);
            var state = (ConfigurationState)InternalsHelper.GetInternalsIfDefined(discoveryContent).GetValueOrProvidedSymbolDefault(RFSymbols.CompositeConfigurationState);
            associationParameter.HasError = _errorStates.Contains(state);
            associationParameter.LocalizeNoneAsNotSpecified = _required;
            associationParameter.TreeBuilder = new RFAssociationFilteredTreeBuilder(_choicesSymbol, internals, associationParameter.Association, _required);
            return canChoose;
        }

        /// <summary>
        /// Writes the chosen association in one transaction, then clears the last verification.
        /// </summary>
        private void Choose(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var content = selection.GetFirstSelectedSystemModelContent();
            var internals = InternalsHelper.GetInternalsIfDefined(content);
            IFacade systemModelFacade = internals.FindSystemModelFacade();
            using (var transaction = systemModelFacade.TransactionManager.BeginTransaction("Associate " + _labelTitle, TransactionPurpose.User))
            {
                systemModelFacade.SetValue(internals, _associatedDeviceSymbol, ((RFAssociationCommandParameter)parameter).Association);
                transaction.Commit();
            }
            RFSymbolUtilities.ClearLastAssociationVerificationResult(content);
        }
    }

    /// <summary>
    /// Shows an association command as a button that opens the tree of its choices.
    /// </summary>
    internal sealed class RFAssociationButtonFactory : FixedSizeButtonFactory
    {
        public static new readonly RFAssociationButtonFactory ForConfigurationPane = new RFAssociationButtonFactory();

        public override object CreatePresentation(ICommandEx command, ICommandParameter parameter)
        {
            return (parameter as RFAssociationCommandParameter)?.TreeBuilder?.Build();
        }
    }
}
