using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5693
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5693DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5693DisplayInfo),
        galleryKey: "NIPXIe5693",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PreselectorModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PreselectorModule_40x40.xml",
        ParentCategory = typeof(PxiRFAmplifiersPaletteCategory),
        Weight = 0.40)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PreselectorModule_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PreselectorModule_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PreselectorModule_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5693", "Model")]
    public class NIPXIe5693DisplayInfo : ICatalogMetadataAddendum<NIPXIe5693CatalogItem>
    {
    }
}
