using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Xml.Linq;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SystemModel;


namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Provides the namespace and symbol classes for NI RF devices.
    /// </summary>
    [ExportSymbols(RFSystemModelNamespaceSchema.ParsableNamespaceName)]
    public sealed class RFSymbols : SymbolsExport
    {
        /// <summary>
        /// The XML namespace for the symbol class.
        /// </summary>
        private static readonly XNamespace _xmlNamespace = RFSystemModelNamespaceSchema.ParsableNamespaceName;

        /// <summary>
        /// Indicates the activated features of an RF instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<int>> ActivatedFeatureIds = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<int>>("Process.ActivatedFeatureIds", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<int>.Default)
                                .AsNonSemantic()
                                .ToSymbol();

        /// <summary>
        /// Short names of features, corresponding to FeatureIds
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> ActivatedFeatureNames = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("ActivatedFeatureNames", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates whether the instrument supports feature activation.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> SupportsFeatureActivation = DynamicPropertySymbol.CreateBuilder<bool>("Process.SupportsFeatureActivation", _xmlNamespace)
                                .AsNonSemantic()
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the RF in local oscillator resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedRFInLO = DynamicPropertySymbol.CreateBuilder<string>("AssociatedRFInLO", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the RF out local oscillator resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedRFOutLO = DynamicPropertySymbol.CreateBuilder<string>("AssociatedRFOutLO", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the LO of FTsSO module resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesLO = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesLO", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the LO2 of FTS resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedLO2 = DynamicPropertySymbol.CreateBuilder<string>("AssociatedLO2", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the LO2 of FTsSO module resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesLO2 = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesLO2", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the Rmm LO resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedRmmLO = DynamicPropertySymbol.CreateBuilder<string>("AssociatedRmmLO", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the Rmm LO resource that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesRmmLO = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesRmmLO", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the remote AWG that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedAWG = DynamicPropertySymbol.CreateBuilder<string>("AssociatedAWG", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the LO (for FTsSO) that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedLO = DynamicPropertySymbol.CreateBuilder<string>("AssociatedLO", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the AE module that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedAE = DynamicPropertySymbol.CreateBuilder<string>("AssociatedAE", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the AWG that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesAWG = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesAWG", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the AE that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesAE = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesAE", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the identity of the composite configuration for Composite instrument. 
        /// </summary>
        public static readonly DynamicPropertySymbol<uint> CompositeConfigurationState = DynamicPropertySymbol.CreateBuilder<uint>("CompositeConfigurationState", _xmlNamespace)
                                .WithDefaultValue(0u)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates which facets exist on the composite instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<CompositeFacets> CompositeFacets = DynamicPropertySymbol.CreateBuilder<CompositeFacets>("CompositeFacets", _xmlNamespace)
                                .WithDefaultValue(SystemModel.CompositeFacets.None)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the Digitizer that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedDigitizer = DynamicPropertySymbol.CreateBuilder<string>("AssociatedDigitizer", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the RF Conditioner that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedRFConditioner = DynamicPropertySymbol.CreateBuilder<string>("AssociatedRFConditioner", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the name of the IF Conditioner that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedIFConditioner = DynamicPropertySymbol.CreateBuilder<string>("AssociatedIFConditioner", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the Digitizer that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesDigitizer = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedDigitizerChoices", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the RF Conditioner that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesRFConditioner = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedRFConditionerChoices", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the IF Conditioner that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesIFConditioner = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedIFConditionerChoices", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();


        /// <summary>
        /// Indicates the name of the switch that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedSwitch = DynamicPropertySymbol.CreateBuilder<string>("AssociatedSwitch", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the switch that is associated with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesSwitch = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesSwitch", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();


        /// <summary>
        /// Indicates the name of the baseband that is associated with the sigma gen instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociatedBaseband = DynamicPropertySymbol.CreateBuilder<string>("AssociatedBaseband", _xmlNamespace)
                                .WithDefaultValue(LocalizedStrings.Unconfigured)
                                .WithSerializer(PropertySerializers.StringSerializer)
                                .ToSymbol();

        /// <summary>
        /// Indicates the valid choices of the baseband that is associated with the sigma gen instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> AssociatedChoicesBaseband = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("AssociatedChoicesBaseband", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates whether the instrument supports the RFmx soft front panel.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> IsRFmxSfpSupported = DynamicPropertySymbol.CreateBuilder<bool>("IsRFmxSfpSupported", _xmlNamespace)
                                .WithDefaultValue(false)
                                .WithSerializer(PropertySerializers.BooleanSerializer)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates whether the instrument supports Instrument Studio.
        /// </summary>
        public static readonly DynamicPropertySymbol<bool> IsInstrumentStudioSupported = DynamicPropertySymbol.CreateBuilder<bool>("IsInstrumentStudioSupported", _xmlNamespace)
                                .WithDefaultValue(false)
                                .WithSerializer(PropertySerializers.BooleanSerializer)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the instrument models that supports Instrument Studio.
        /// </summary>
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> InternalsModelsThatSupportInstrumentStudio = DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("InternalModelsThatSupportInstrumentStudio", _xmlNamespace)
                                .WithEqualityComparer(ListEqualityComparer<string>.Default)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// For instruments that have different associations, indicates the key to use to look up the associations that apply for the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> AssociationsHelpId = DynamicPropertySymbol.CreateBuilder<string>("AssociationsHelpId", _xmlNamespace)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the resource name that is used to communicate with the instrument.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> ResourceName = DynamicPropertySymbol.CreateBuilder<string>("Process.ResourceName", _xmlNamespace)
                                .AsNonPersistent()
                                .ToSymbol();

        /// <summary>
        /// Indicates the time the last association verification was done.
        /// </summary>
        public static readonly DynamicPropertySymbol<System.DateTime> LastAssociationVerificationTime = DynamicPropertySymbol.CreateBuilder<System.DateTime>("Process.LastAssociationVerificationTime", _xmlNamespace)
                                .AsNonPersistent()
                                .ToSymbol();
    
        /// <summary>
        /// Indicates the result of the last association verification operation.
        /// </summary>
        public static readonly DynamicPropertySymbol<string> LastAssociationVerificationStatus = DynamicPropertySymbol.CreateBuilder<string>("Process.LastAssociationVerificationResult", _xmlNamespace)
                                .AsNonPersistent()
                                .ToSymbol();
    }

    /// <summary>
    /// Groups the writes that record or clear the outcome of an association check, so callers need
    /// not manage transactions themselves.
    /// </summary>
    internal static class RFSymbolUtilities
    {
        /// <summary>
        /// Sets the last association verification result.
        /// </summary>
        /// <param name="content"></param>
        /// <param name="result"></param>
        public static void SetLastAssociationVerificationResult(ISystemModelContent content, string result)
        {
            // The facade is looked up from the content on every call rather than cached, so each
            // call acts on whichever system model currently owns the content.
            IFacade systemModelFacade = content.FindSystemModelFacade();
            // Both values are written inside one non-user transaction, so the time and the status
            // change together as a single step. Because they share one transaction, the time and
            // status are never seen out of step with each other.
            using (var transaction = systemModelFacade.TransactionManager.BeginTransaction("Update last association verification status", TransactionPurpose.NonUser))
            {
                // The local clock is used, not UTC, so the stored time matches what the user sees
                // on this machine. Both symbols are non-persistent, so this pair lives only for
                // the session and is not written to the saved file.
                systemModelFacade.SetValue(content, RFSymbols.LastAssociationVerificationTime, System.DateTime.Now);
                // The result string is stored exactly as given; an empty or null result is not
                // checked here and is recorded as is.
                systemModelFacade.SetValue(content, RFSymbols.LastAssociationVerificationStatus, result);
                // Without this commit, disposing the transaction at the end of the using block
                // leaves neither value applied.
                transaction.Commit();
            }
        }

        /// <summary>
        ///  Clears the last association verification result.
        /// </summary>
        /// <param name="content"></param>
        public static void ClearLastAssociationVerificationResult(ISystemModelContent content)
        {
            // Clearing uses the same transaction name as setting, so both operations look alike
            // wherever that name is shown.
            IFacade systemModelFacade = content.FindSystemModelFacade();
            // Resetting goes back to the catalog value rather than writing a blank, so a cleared
            // item shows whatever default its catalog entry defines. The cast to ISystemFacade
            // assumes the facade found for this content implements it; if not, the cast throws
            // before anything is reset.
            using (var transaction = systemModelFacade.TransactionManager.BeginTransaction("Update last association verification status", TransactionPurpose.NonUser))
            {
                ((ISystemFacade)systemModelFacade).ResetToCatalogValue(content, RFSymbols.LastAssociationVerificationTime);
                ((ISystemFacade)systemModelFacade).ResetToCatalogValue(content, RFSymbols.LastAssociationVerificationStatus);
                // As with setting, both resets take effect only when this commit runs.
                transaction.Commit();
            }
        }
    }
}
