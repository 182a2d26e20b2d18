using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all composite signal analyzers with a DAQmx component.
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerCompositePxiModuleDAQmxKind))]
    public class RFSignalAnalyzerCompositePxiModuleDAQmxKind : RFSignalAnalyzerPxiModuleDAQmxKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerCompositePxiModuleDAQmx", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
