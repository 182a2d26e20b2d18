using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of RF Rmm Connector.
    /// </summary>
    [ExportKind(typeof(RFRmmConnectorKind))]
    public class RFRmmConnectorKind : ConnectorKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFRmmConnector", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
