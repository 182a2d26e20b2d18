using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of IF digitizer modules controlled via their own driver.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFSignalAnalyzerKind" />
    [ExportKind(typeof(RFSignalAnalyzerPxiModuleIFDigitizerKind))]
    public class RFSignalAnalyzerPxiModuleIFDigitizerKind : RFSignalAnalyzerKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerPxiModuleNoDriver", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
