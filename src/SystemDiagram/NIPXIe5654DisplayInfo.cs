/*
 * Attaches catalog, palette, diagram-icon and context-help metadata to NIPXIe5654CatalogItem
 * purely through attributes. The class implements
 * Source.ICatalogMetadataAddendum<NIPXIe5654CatalogItem> with an empty body. Changing this entry
 * means editing the attribute arguments.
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
    /// This entry shares the LOModule image set with NIPXIe5653 and NIPXIe5655: 16x16 small, 24x24
    /// parts view, and 40x40 elsewhere. Weight 0.07 sits between their 0.06 and 0.08 under
    /// PxiRFSignalGeneratorsPaletteCategory.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5654DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5654DisplayInfo),
    "NIPXIe5654",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.07)]
    [WithContextHelpMetadata("PXIe-5654", "Model")]
    public class NIPXIe5654DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5654CatalogItem>
    {
    }
}
