using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all signal analyzer Composite internals.
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerPxiModuleCompositeInternalsKind))]
    public class RFSignalAnalyzerPxiModuleCompositeInternalsKind : RFInternalsKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerPxiModuleCompositeInternals", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
