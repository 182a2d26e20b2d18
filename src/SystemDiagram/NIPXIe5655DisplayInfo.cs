/*
 * Provides catalog, palette, diagram-icon and context-help metadata for NIPXIe5655CatalogItem via
 * attributes on an empty class. Its only contract is
 * Source.ICatalogMetadataAddendum<NIPXIe5655CatalogItem>. Every displayed value comes from the
 * attribute arguments.
 */
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using Source = NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// LOModule images appear at three sizes here, as in the two other LOModule entries. Weight
    /// 0.08 is the highest of the 0.06, 0.07, 0.08 run those three entries use under
    /// PxiRFSignalGeneratorsPaletteCategory.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5655DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5655DisplayInfo),
    "NIPXIe5655",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.08)]
    [WithContextHelpMetadata("PXIe-5655", "Model")]
    public class NIPXIe5655DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5655CatalogItem>
    {
    }
}
