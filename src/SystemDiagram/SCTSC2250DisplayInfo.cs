/*
 * Supplies catalog, palette, diagram-icon and context-help metadata for SctSC2250CatalogItem
 * through attributes on an empty class. Implementing
 * Source.ICatalogMetadataAddendum<SctSC2250CatalogItem> is its only contract. All display data
 * sits in the attribute arguments below.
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
    /// Icon choices match the SctSC2215 entry: generic images throughout, with one 40x40 image for
    /// search, small and palette. Weight 0.1 under PxiRFAmplifiersPaletteCategory equals the weight
    /// of the other two amplifier entries here.
    /// </summary>
    [AddMetadataToCatalog(typeof(SctSC2250DisplayInfo))]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    [WithPaletteDisplayInfoMetadata(typeof(SctSC2250DisplayInfo), "SctSC2250",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_GenericImage40x40.xml",
        ParentCategory = typeof(PxiRFAmplifiersPaletteCategory), Weight = 0.1)]
    [WithContextHelpMetadata("SCT-SC2250", "Model")]
    public class SctSC2250DisplayInfo : Source.ICatalogMetadataAddendum<SctSC2250CatalogItem>
    {}
}
