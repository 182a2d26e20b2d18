using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF NI Remote Measurement modules.
    /// </summary>
    [ExportKind(typeof(RFRmmKind))]
    public class RFRmmKind : DeviceKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFRmm", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
