using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Provides custom display info for the NI-PXIe-5611
    /// </summary>
    [AddMetadataToCatalog(typeof(NIPXIe5611DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5611DisplayInfo),
        galleryKey: "NIPXIe5611",
        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/UpconverterModule_16x16.xml",
        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/UpconverterModule_40x40.xml",
        ParentCategory = typeof(PxiRFSignalGeneratorsPaletteCategory),
        Weight = 0.09)]
    [WithDiagramIconsMetadata(
        SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/UpconverterModule_40x40.xml",
        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/UpconverterModule_24x24.xml",
        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/UpconverterModule_40x40.xml")]
    [WithContextHelpMetadata("PXIe-5611", "Model")]
    public class NIPXIe5611DisplayInfo : ICatalogMetadataAddendum<NIPXIe5611CatalogItem>
    {
    }
}
