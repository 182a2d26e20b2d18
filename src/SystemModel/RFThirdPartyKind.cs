using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF Pxi Third Party Modules.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind" />
    [ExportKind(typeof(RFThirdPartyKind))]
    public class RFThirdPartyKind : RFPxiModuleKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFThirdParty", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
