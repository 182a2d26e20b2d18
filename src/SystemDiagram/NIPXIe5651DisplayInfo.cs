/*
 * Provides catalog, palette, diagram-icon and context-help metadata for NIPXIe5651CatalogItem via
 * attributes on an empty class. Implementing
 * Source.ICatalogMetadataAddendum<NIPXIe5651CatalogItem> is the class's only contract. Every
 * displayed value comes from the attribute arguments.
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
    /// The generic 40x40 image fills the search, small and palette icon slots, and generic images
    /// fill the parts and icon views. Weight 0.12 falls between the 0.11 and 0.13 set for the
    /// neighbouring PxiRFSignalGeneratorsPaletteCategory entries NIPXIe5650 and NIPXIe5652.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5651DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5651DisplayInfo),
    "NIPXIe5651",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.12)]
    [WithContextHelpMetadata("PXIe-5651", "Model")]
    public class NIPXIe5651DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5651CatalogItem>
    {
    }
}
