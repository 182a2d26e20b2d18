/*
 * Declares catalog, palette, diagram-icon and context-help metadata for NIPXIe5696CatalogItem
 * through attributes. The class implements Source.ICatalogMetadataAddendum<NIPXIe5696CatalogItem>
 * and declares no members. The attribute arguments below are its entire content.
 */
using Source = NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// AmplifierModule images are used at 16x16 for the small icon, 24x24 for the parts view, and
    /// 40x40 for palette, search and icon view. Weight 0.1 under PxiRFAmplifiersPaletteCategory
    /// equals the weight set on both SctSC entries in this document.
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5696DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5696DisplayInfo), "NIPXIe5696",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_40x40.xml",
        ParentCategory = typeof(PxiRFAmplifiersPaletteCategory), Weight = 0.1)]
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5696", "Model")]
    public class NIPXIe5696DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5696CatalogItem>
    { }
}
