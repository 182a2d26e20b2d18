/*
 * Adds a catalog entry for a Windows PXIe signal generator with hardware detection disallowed. It
 * is exported under the composite atomic signal-generator kind instead of the DAQmx kind. Build
 * creates the module's process with that kind's name and a localized label. It then attaches a
 * help identifier for associations to the process.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SoftFrontPanel.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the NI PXIe-5654 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5654CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5654", 1, 0x1093, 0x76B9), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 3, 0), WithPlatformSupportMetadata(PlatformSupportType.Windows), WithHardwareDetectionMetadata(HardwareDetection.Disallowed)]
    public class NIPXIe5654CatalogItem : ICatalogItemExport<RFSignalGeneratorCompositePxiModuleAtomicKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5654", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // The kind name passed here has to be the composite atomic kind given as the
            // interface's type argument, so that the built module and the export agree.
            var moduleProcess = builder.BuildPxieModule(Name, RFSignalGeneratorCompositePxiModuleAtomicKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSignalGenerator);
            // The help identifier is a fixed string, and it is the only property this item sets on
            // the module.
            builder.SetValue(moduleProcess, RFSymbols.AssociationsHelpId, "PXIe-5654:Associations");
        }
    }
}
