using Foundation;
using NationalInstruments.DynamicProperties;
using NationalInstruments.SourceModel.Persistence;
using System.ComponentModel.Composition;
using NationalInstruments.RF.SystemDesign.Resources;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// The schema for the RF System Model namespace.
    /// </summary>
    [Preserve(AllMembers = true)]
    [ParsableNamespaceSchemaAttribute(RFSystemModelNamespaceSchema.ParsableNamespaceName, CurrentVersion)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public sealed class RFSystemModelNamespaceSchema : NamespaceSchema
    {
        /// <summary>
        /// The parsable name of the RF System Model namespace.
        /// </summary>
        public const string ParsableNamespaceName = "http://www.ni.com/NIRF.SystemDesigner/SystemModel";
        /// <summary>
        /// This string is parsed into both the current version and the oldest compatible version.
        /// Raising it therefore also raises the oldest version that will load, so files saved under
        /// an earlier schema version stop being treated as compatible.
        /// </summary>
        private const string CurrentVersion = "5.1.0f0";

        /// <summary>
        /// Gets an instance of the class <see cref="RFSystemModelNamespaceSchema"/>
        /// </summary>
        public RFSystemModelNamespaceSchema()
            : base(typeof(RFSystemModelNamespaceSchema).Assembly)
        {
            // The same constant feeds the attribute above and these two properties, so all three
            // always agree.
            Version = CurrentVersion.Parse();
            OldestCompatibleVersion = CurrentVersion.Parse();
        }

        /// <inheritdoc/>
        public override string FeatureSetName
        {
            // The feature set name comes from localized resources, so the shown text follows the
            // UI language while the namespace name stays fixed.
            get { return LocalizedStrings.NIRFSystemDesignerSystemModelFeatureName; }
        }

        /// <inheritdoc/>
        public override string NamespaceName
        {
            // The namespace URI is the key for every symbol and catalog name in this assembly.
            // Changing it would break the match with element names already stored in saved files.
            get { return ParsableNamespaceName; }
        }
    }
}
