/*
 * Supplies catalog, palette and diagram-icon metadata for NIPXIe5543CatalogItem through attributes
 * on a member-less class. The class implements
 * Source.ICatalogMetadataAddendum<NIPXIe5543CatalogItem>. Unlike most entries in this document, it
 * carries no WithContextHelpMetadata attribute and does not import the MetaDiagram.SourceModel
 * namespace.
 */
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using Source = NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Switch-module images come in three sizes: 16x16 for the small icon, 24x24 for the parts
    /// view, and 40x40 for search, icon view and palette. Weight 0.0 is set under
    /// PxiSwitchesPaletteCategory, the only entry in that category here.
    /// </summary>
    [WithDiagramIconsMetadata(SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml")]
    [AddMetadataToCatalog(typeof(NIPXIe5543DisplayInfo))]
    [WithPaletteDisplayInfoMetadata(typeof(NIPXIe5543DisplayInfo),
    "NIPXIe5543", SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml",
    ParentCategory = typeof(PxiSwitchesPaletteCategory), Weight = 0.0)]
    public class NIPXIe5543DisplayInfo : Source.ICatalogMetadataAddendum<NIPXIe5543CatalogItem>
    {}
}
