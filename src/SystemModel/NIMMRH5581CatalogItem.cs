using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.SystemManagement;
using System.Xml.Linq;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Class for catalog item for RF.NIMMRH5581
    /// </summary>
    [ExportItemToCatalog(typeof(NIMMRH5581CatalogItem))]
    [WithPlatformSupportMetadata(PlatformSupportType.Desktop)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI mmRH-5581", 13, 0x1093, 0x7A52)] //Device ID 13, Vendor ID 0x1093, Product ID = 0x7A52 (31314)
    [WithHardwareDetectionMetadata(HardwareDetection.NICatalog)]
    [WithAccessoryMetadata("NIPXIe3622", "NIPXIe3623")]
    public class NIMMRH5581CatalogItem : ICatalogItemExport<RFRmmKind>
    {
        /// <summary>
        /// The Qname of the process described by this catalog item.
        /// </summary>
        public static readonly XName Name = XName.Get(LocalName, SystemDesignerNamespace.XmlNamespace);
        /// <summary>
        /// The localname of the process described by this catalog item.
        /// </summary>
        private const string LocalName = "NIMMRH5581";

        /// <summary>
        /// Builds the process for NIMMRH5581.
        /// </summary>
        /// <param name="builder">The builder to use to build the 
        /// item's data.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var hardwareHelper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            // The root is a remote measurement module kind with the localized remote measurement
            // module name. The last argument is passed as null.
            var root = hardwareHelper.CreateRoot(RFRmmKind.Name,
              LocalizedStrings.RemoteMeasurementModuleName, LocalName, null);
            // The hardware alias is set to read-only, so the user cannot rename this head in the
            // design.
            builder.SetValue(root, DiscoverySymbols.IsHardwareAliasReadOnly, true);

            var connectorHelper = builder.GetHighLevelHelper<IConnectorHighLevelHelper>();
            // The single port is an input of the remote measurement connector kind. This is the
            // side a host module's cable attaches to.
            connectorHelper.AddConnector(root, RFRmmConnectorCatalogItem.Name,
              LocalizedStrings.DigitalIOPortConnectorName, ConnectorDirection.Input);
        }
    }
}
