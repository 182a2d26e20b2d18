using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF 564x VST PXIe Module.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind" />
    [ExportKind(typeof(RFPxiModuleVst564xKind))]
    public class RFPxiModuleVst564xKind : RFPxiModuleVstKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFPxiModuleVst564x", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
