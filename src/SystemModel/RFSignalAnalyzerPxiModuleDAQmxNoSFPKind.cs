using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all signal analyzer modules that have no SFP connection.
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerPxiModuleDAQmxNoSFPKind))]
    public class RFSignalAnalyzerPxiModuleDAQmxNoSFPKind : RFSignalAnalyzerKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerPxiModuleDAQmxNoSFP", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
