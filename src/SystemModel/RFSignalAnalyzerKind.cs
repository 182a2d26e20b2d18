using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all PXI RF SIGNAL ANALYZER Modules.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind" />
    [ExportKind(typeof(RFSignalAnalyzerKind))]
    public class RFSignalAnalyzerKind : RFPxiModuleKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzer", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
