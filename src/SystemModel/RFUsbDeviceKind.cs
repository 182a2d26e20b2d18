using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all RF USB device Modules.
    /// </summary>
    [ExportKind(typeof(RFUsbDeviceKind))]
    public class RFUsbDeviceKind : RFDeviceKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFUsbDeviceKind", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
