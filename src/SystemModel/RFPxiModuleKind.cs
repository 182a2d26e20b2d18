using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF Pxi Modules.
    /// </summary>
    /// <seealso cref="NationalInstruments.Pxi.SystemModel.PxiModuleKind" />
    [ExportKind(typeof(RFPxiModuleKind))]
    public class RFPxiModuleKind : PxiModuleKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFPxiModule", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
