namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// The XML namespace of the plug-in's model: its kinds and catalog items are named in it.
    /// </summary>
    internal static class SystemDesignerNamespace
    {
        /// <summary>
        /// The namespace the RF System Model schema declares.
        /// </summary>
        public const string XmlNamespace = RFSystemModelNamespaceSchema.ParsableNamespaceName;
    }
}
