using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5601
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5601DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5601DisplayInfo),
        galleryKey: "NIPXIe5601",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Downconverter_40x40.xml",
        ParentCategory = typeof(PxiSpectrumAndSignalAnalyzersPaletteCategory),
        Weight = 0.0)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Palette_Voltage40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/PartsView_GenericImage32x32.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/IconView_GenericImage.xml")]
    public class NIPXIe5601DisplayInfo : ICatalogMetadataAddendum<NIPXIe5601CatalogItem>
    {
    }
}
