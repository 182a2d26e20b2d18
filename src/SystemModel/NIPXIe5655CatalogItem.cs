/*
 * Adds a catalog entry for a PXIe signal generator exported under a must-be-child kind, with
 * hardware detection disallowed and no platform-support attribute. Build is a single call that
 * creates the module from the static Name, that kind's name and a localized signal-generator
 * label.
 */
using System.Xml.Linq;
using NationalInstruments.DynamicProperties;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Catalog item for the NI PXIe-5655 module.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5655CatalogItem)), WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5655", 1, 0x1093, 0x79CC), WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0), WithHardwareDetectionMetadata(HardwareDetection.Disallowed)]
    public class NIPXIe5655CatalogItem : ICatalogItemExport<RFSignalGeneratorPxiModuleMustBeChildKind>
    {
        /// <summary>
        /// An <see cref="XName"/> for the item.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5655", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc />
        public void Build(ICatalogItemBuilder builder)
        {
            // No property follows, so the returned process is dropped; the kind passed here is the
            // same one named in the interface's type argument.
            builder.BuildPxieModule(Name, RFSignalGeneratorPxiModuleMustBeChildKind.Name, NationalInstruments.RF.SystemDesign.Resources.LocalizedStrings.PxiSignalGenerator);
        }
    }
}
