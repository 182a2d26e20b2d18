using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5603
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5603DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5603DisplayInfo),
        galleryKey: "NIPXIe5603",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml",
        ParentCategory = typeof(PxiSpectrumAndSignalAnalyzersPaletteCategory),
        Weight = 0.1)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5603", "Model")]
    public class NIPXIe5603DisplayInfo : ICatalogMetadataAddendum<NIPXIe5603CatalogItem>
    {
    }
}
