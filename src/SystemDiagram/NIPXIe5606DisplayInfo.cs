using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5606
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5606DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5606DisplayInfo),
        galleryKey: "NIPXIe5606",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml",
        ParentCategory = typeof(PxiSpectrumAndSignalAnalyzersPaletteCategory),
        Weight = 0.30)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5606", "Model")]
    public class NIPXIe5606DisplayInfo : ICatalogMetadataAddendum<NIPXIe5606CatalogItem>
    {
    }
}
