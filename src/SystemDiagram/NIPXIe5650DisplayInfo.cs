/*
 * Attaches catalog, palette, diagram-icon and context-help metadata to NIPXIe5650CatalogItem
 * through attributes alone. The class implements
 * Source.ICatalogMetadataAddendum<NIPXIe5650CatalogItem> and declares no members. Any change to
 * this entry's display must be made in the attribute arguments.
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
    /// All icons point to generic NineGridImages resources, with one 40x40 image shared by the
    /// search, small and palette slots. Weight 0.11 sits under
    /// PxiRFSignalGeneratorsPaletteCategory. It is the first of a 0.11, 0.12, 0.13 sequence used by
    /// the NIPXIe5650, NIPXIe5651 and NIPXIe5652 entries.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5650DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5650DisplayInfo),
    "NIPXIe5650",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.11)]
    [WithContextHelpMetadata("PXIe-5650", "Model")]
    public class NIPXIe5650DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5650CatalogItem>
    {
    }
}
