using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of RF Rmm Connector Port.
    /// </summary>
    [ExportKind(typeof(RFRmmConnectorPortKind))]
    public class RFRmmConnectorPortKind : ConnectorPortKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFRmmConnectorPort", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
