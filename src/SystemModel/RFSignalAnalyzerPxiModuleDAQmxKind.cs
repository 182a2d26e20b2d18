using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all signal analyzer DAQmx functions.
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerPxiModuleDAQmxKind))]
    public class RFSignalAnalyzerPxiModuleDAQmxKind : RFSignalAnalyzerKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerPxiModuleDAQmx", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
