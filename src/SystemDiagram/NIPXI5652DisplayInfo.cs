/*
 * Attaches catalog, palette, diagram-icon and context-help metadata to NIPXI5652CatalogItem
 * through attributes only. The class implements
 * Source.ICatalogMetadataAddendum<NIPXI5652CatalogItem> but declares no members, so every value
 * lives in the attribute arguments. Changing how this item appears means editing those arguments.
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
    /// Icon paths are pack URIs into the plugin assembly's Resources/NineGridImages folder. The
    /// search, small and palette icons all reuse the same 40x40 generic image. Weight 0.03 is below
    /// the 0.06 to 0.13 given to the other PxiRFSignalGeneratorsPaletteCategory entries in this
    /// document.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [AddMetadataToCatalog(typeof(NIPXI5652DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXI5652DisplayInfo),
    "NIPXI5652",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
    Weight = 0.03)]
    [WithContextHelpMetadata("PXI-5652", "Model")]
    public class NIPXI5652DisplayInfo : Source.ICatalogMetadataAddendum<NIPXI5652CatalogItem>
    {
    }
}
