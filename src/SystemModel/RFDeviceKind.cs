using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF NI device Modules.
    /// </summary>
    [ExportKind(typeof(RFDeviceKind))]
    public class RFDeviceKind : DeviceKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFDeviceKind", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
