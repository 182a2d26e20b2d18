using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom palette icon for the NI-PXIe-5624
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5624DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5624DisplayInfo),
        galleryKey: "NIPXIe5624",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/ScopeModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/ScopeModule_40x40.xml",
        ParentCategory = typeof(PxiSpectrumAndSignalAnalyzersPaletteCategory),
        Weight = 0.70)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/ScopeModule_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/ScopeModule_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/ScopeModule_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5624", "Model")]
    public class NIPXIe5624DisplayInfo : ICatalogMetadataAddendum<NIPXIe5624CatalogItem>
    {
    }
}
