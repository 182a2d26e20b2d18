using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all composite 5842 DAQmx.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind" />
    [ExportKind(typeof(RFPxiModuleVstComposite5842Kind))]
    public class RFPxiModuleVstComposite5842Kind : RFPxiModuleVstCompositeKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFPxiModuleVstComposite5842", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
