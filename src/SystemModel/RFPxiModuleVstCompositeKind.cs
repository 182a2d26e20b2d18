using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all Composite RF Pxi VST Module.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind" />
    [ExportKind(typeof(RFPxiModuleVstCompositeKind))]
    public class RFPxiModuleVstCompositeKind : RFPxiModuleVstKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFPxiModuleVstComposite", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
