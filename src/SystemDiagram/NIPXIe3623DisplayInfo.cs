/*
 * Declares catalog, palette, diagram-icon and context-help metadata for NIPXIe3623CatalogItem
 * purely through attributes. The class implements
 * Source.ICatalogMetadataAddendum<NIPXIe3623CatalogItem> and has no members, so the attribute
 * arguments below are the whole of its content.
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
    /// Weight 0.03 is the highest of the three PxiVectorSignalTransceiversPaletteCategory weights
    /// here; the other two are 0.01 and 0.02. As in those entries, the voltage image serves the
    /// small, palette and search icons. The parts view and icon view use generic images.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe3623DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe3623DisplayInfo), "NIPXIe3623",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory), Weight = 0.03)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [WithContextHelpMetadata("PXIe-5832", "Model")]
    public class NIPXIe3623DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe3623CatalogItem>
    { }
}
