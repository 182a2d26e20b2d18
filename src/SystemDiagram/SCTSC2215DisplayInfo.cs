/*
 * Attaches catalog, palette, diagram-icon and context-help metadata to SctSC2215CatalogItem
 * through attributes only. The class implements
 * Source.ICatalogMetadataAddendum<SctSC2215CatalogItem> and declares no members. Every value that
 * shapes the entry lives in the attribute arguments.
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
    /// The generic images fill every icon slot, with one 40x40 image used for search, small and
    /// palette. Weight 0.1 under PxiRFAmplifiersPaletteCategory is the same value set on the
    /// NIPXIe5696 and SctSC2250 entries.
    /// </summary>
    [AddMetadataToCatalog(typeof(SctSC2215DisplayInfo))]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [WithPaletteDisplayInfoMetadata(typeof(SctSC2215DisplayInfo), "SctSC2215",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
        ParentCategory = typeof(PxiRFAmplifiersPaletteCategory), Weight = 0.1)]
    [WithContextHelpMetadata("SCT-SC2215", "Model")]
    public class SctSC2215DisplayInfo : Source.ICatalogMetadataAddendum<SctSC2215CatalogItem>
    {}
}
