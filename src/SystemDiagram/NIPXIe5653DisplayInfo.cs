/*
 * Supplies catalog, palette, diagram-icon and context-help metadata for NIPXIe5653CatalogItem
 * through attributes on a member-less class. It implements
 * Source.ICatalogMetadataAddendum<NIPXIe5653CatalogItem>. All data governing the entry's display
 * lives in the attribute arguments.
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
    /// LOModule images are used at 16x16 for the small icon, 24x24 for the parts view, and 40x40
    /// for search, icon view and palette. Weight 0.06 opens the 0.06, 0.07, 0.08 run used by the
    /// three LOModule entries under PxiRFSignalGeneratorsPaletteCategory.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5653DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5653DisplayInfo),
    "NIPXIe5653",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/LOModule_40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.06)]
    [WithContextHelpMetadata("PXIe-5653", "Model")]
    public class NIPXIe5653DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5653CatalogItem>
    {
    }
}
