/*
 * Gives NIPXIe3622CatalogItem its catalog, palette, diagram-icon and context-help metadata through
 * attributes. The class implements Source.ICatalogMetadataAddendum<NIPXIe3622CatalogItem> with an
 * empty body. All display data therefore lives in the attribute arguments, and editing them is the
 * only way to change this entry.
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
    /// Weight 0.02 places this entry between the 0.01 and 0.03 used by the other two
    /// PxiVectorSignalTransceiversPaletteCategory entries in this document. The voltage image
    /// serves the small, palette and search icons. The parts-view and icon-view images stay
    /// generic.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe3622DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe3622DisplayInfo), "NIPXIe3622",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory), Weight = 0.02)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [WithContextHelpMetadata("PXIe-5831", "Model")]
    public class NIPXIe3622DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe3622CatalogItem>
    { }
}
