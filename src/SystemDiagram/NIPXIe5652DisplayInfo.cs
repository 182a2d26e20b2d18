/*
 * Declares catalog, palette, diagram-icon and context-help metadata for NIPXIe5652CatalogItem
 * entirely through attributes. The class implements
 * Source.ICatalogMetadataAddendum<NIPXIe5652CatalogItem> and holds no members. Edits to its
 * appearance go into the attribute arguments below.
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
    /// The icons are the same generic NineGridImages set used by the other generic signal-generator
    /// entries. Weight 0.13 is the largest value given to any PxiRFSignalGeneratorsPaletteCategory
    /// entry in this document; the others range from 0.03 to 0.12.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5652DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5652DisplayInfo),
    "NIPXIe5652",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.13)]
    [WithContextHelpMetadata("PXIe-5652", "Model")]
    public class NIPXIe5652DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5652CatalogItem>
    {
    }
}
