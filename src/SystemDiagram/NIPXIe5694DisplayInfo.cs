using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5694
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5694DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5694DisplayInfo),
        galleryKey: "NIPXIe5694",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IFConditioningModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IFConditioningModule_40x40.xml",
        ParentCategory = typeof(PxiSpectrumAndSignalAnalyzersPaletteCategory),
        Weight = 0.6)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IFConditioningModule_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IFConditioningModule_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IFConditioningModule_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5694", "Model")]
    public class NIPXIe5694DisplayInfo : ICatalogMetadataAddendum<NIPXIe5694CatalogItem>
    {
    }
}
