using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Class for catalog item for RF.NIRMM5544
    /// </summary>
    [ExportItemToCatalog(typeof(NIRMM5544CatalogItem))]
    [WithPlatformSupportMetadata(PlatformSupportType.Desktop)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI RMM-5544", 13, 0x1093, 0x7AED)] //Device ID 13, Vendor ID 0x1093, Product ID = 0x7AED (31469)
    [WithHardwareDetectionMetadata(HardwareDetection.NICatalog)]
    [WithAccessoryMetadata("NIPXIe5842")]
    public class NIRMM5544CatalogItem : ICatalogItemExport<RFRmmKind>
    {
        /// <summary>
        /// The Qname of the process described by this catalog item.
        /// </summary>
        public static readonly XName Name = XName.Get(LocalName, SystemDesignerNamespace.XmlNamespace);
        /// <summary>
        /// The localname of the process described by this catalog item.
        /// </summary>
        private const string LocalName = "NIRMM5544";

        /// <summary>
        /// Builds the process for NIRMM5544.
        /// </summary>
        /// <param name="builder">The builder to use to build the 
        /// item's data.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            var hardwareHelper = builder.GetHighLevelHelper<IDeviceHighLevelHelper>();
            // Same kind as the mmRH heads, but shown with the localized port module name instead
            // of the remote measurement module name. The last argument is passed as null.
            var root = hardwareHelper.CreateRoot(RFRmmKind.Name,
              LocalizedStrings.PortModule, LocalName, null);
            // The hardware alias is set to read-only, so the user cannot rename this module in the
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
