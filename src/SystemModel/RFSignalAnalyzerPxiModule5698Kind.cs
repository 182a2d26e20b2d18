using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of 5698 module
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerPxiModule5698Kind))]
    public class RFSignalAnalyzerPxiModule5698Kind : RFSignalAnalyzerKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerPxiModule5698", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
