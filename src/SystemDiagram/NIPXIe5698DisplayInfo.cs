using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5698
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5698DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5698DisplayInfo),
        galleryKey: "NIPXIe5698",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_40x40.xml",
        ParentCategory = typeof(PxiRFAmplifiersPaletteCategory),
        Weight = 0.5)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/AmplifierModule_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5698", "Model")]
    public class NIPXIe5698DisplayInfo : ICatalogMetadataAddendum<NIPXIe5698CatalogItem>
    {
    }
}
