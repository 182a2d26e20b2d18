/*
 * Supplies catalog, palette, diagram-icon and context-help metadata for NIPXIe3621CatalogItem
 * through attributes on an empty class. The class implements
 * Source.ICatalogMetadataAddendum<NIPXIe3621CatalogItem> and declares nothing itself. Every value
 * that governs the item's display sits in the attribute arguments below.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.MetaDiagram.SourceModel;
using Source = NationalInstruments.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Weight 0.01 is the lowest of the three PxiVectorSignalTransceiversPaletteCategory entries
    /// here; the NIPXIe3622 and NIPXIe3623 entries use 0.02 and 0.03. The small, palette and search
    /// icons use the voltage image. The parts view and icon view keep the generic images.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe3621DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe3621DisplayInfo), "NIPXIe3621",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory), Weight = 0.01)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [WithContextHelpMetadata("PXIe-5830", "Model")]
    public class NIPXIe3621DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe3621CatalogItem>
    { }
}
