using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all signal generator DAQmx functions.
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorPxiModuleDAQmxKind))]
    public class RFSignalGeneratorPxiModuleDAQmxKind : RFSignalGeneratorKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorPxiModuleDAQmx", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
