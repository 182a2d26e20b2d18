using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF Pxi Switch Modules.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind"/>
    [ExportKind(typeof(RFSwitchKind))]
    public class RFSwitchKind : RFPxiModuleKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSwitch", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
