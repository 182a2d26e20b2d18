/*
 * Adds a catalog entry for a switch module on a PXIe peripheral connector, limited to Windows,
 * whose metadata disallows hardware detection. Build is one call. It gives the builder the static
 * Name, the switch kind's name and a localized switch-module label.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the NI PXIe-5543 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5543CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5543", 1, 0x1093, 0x7AE3), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows), WithHardwareDetectionMetadata(HardwareDetection.Disallowed)]
    public class NIPXIe5543CatalogItem : ICatalogItemExport<RFSwitchKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5543", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // No property is set after this call, so the process it returns is not kept; the kind
            // passed here is the same RFSwitchKind named as the interface's type argument.
            builder.BuildPxieModule(Name, RFSwitchKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSwitchModule);
        }
    }
}
