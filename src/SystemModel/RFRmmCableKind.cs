using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of RF RMM Cable.
    /// </summary>
    [ExportKind(typeof(RFRmmCableKind))]
    public class RFRmmCableKind : CableKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFRmmCable", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
