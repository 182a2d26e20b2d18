/*
 * Declares palette and catalog display metadata for remote measurement modules. It defines a
 * category under the PXI wireless design and test category, six catalog addenda placed in that
 * category, and a display info for the RMM connector. Each addendum links itself to its catalog
 * item type through the generic interface. Its attributes supply palette, search, parts view and
 * icon view icons, a palette weight and a context help key. All classes have empty bodies, so
 * everything they contribute is carried in their attributes.
 */
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using System.Xml.Linq;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
  /// <summary>
  /// Exports the category with the display resource key RemoteMeasurementModulesCategory, a palette
  /// icon taken from the 40x40 mmWave resource, and weight 0.868 inside its parent category.
  /// </summary>
  [ExportPaletteCategory(typeof(RFRemoteMeasurementModulesPaletteCategory))]
  [WithPaletteDisplayInfoMetadata(typeof(RFRemoteMeasurementModulesPaletteCategory), "RemoteMeasurementModulesCategory",
    ParentCategory = typeof(PxiWirelessDesignAndTestPaletteCategory),
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    Weight = 0.868)]
  public class RFRemoteMeasurementModulesPaletteCategory : IPaletteCategoryExport
  {
    /// <summary>
    /// The category's qualified XML name, built by XName.Get from a local name and a namespace. Two
    /// XNames are equal only when both parts match.
    /// </summary>
    public static readonly XName Name = XName.Get("RemoteMeasurementModules", "http://www.ni.com/SystemDesigner/Pxi");
  }

  /// <summary>
  /// The mmRH-5581 addendum uses the mmWave images in all four icon slots, with 16x16 small, 24x24
  /// parts view and 40x40 for the rest. Across the six addenda the weights rise by 0.01, from 0.9
  /// here to 0.95 for RMM-5585, so each child of the category has a distinct weight.
  /// </summary>
  [AddMetadataToCatalog(typeof(NIMMRH5581DisplayInfo))]
  [WithPaletteDisplayInfoMetadata(typeof(NIMMRH5581DisplayInfo), "NIMMRH5581",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    ParentCategory = typeof(RFRemoteMeasurementModulesPaletteCategory), Weight = 0.9)]
  [WithDiagramIconsMetadata(                     
    SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml")]
  [WithContextHelpMetadata("mmRH-5581", "Model")]
  public class NIMMRH5581DisplayInfo : ICatalogMetadataAddendum<NIMMRH5581CatalogItem>
  {
  }

  /// <summary>
  /// Same icon set as the 5581 entry; only the resource key, the help key, the catalog item type
  /// and the weight 0.91 differ.
  /// </summary>
  [AddMetadataToCatalog(typeof(NIMMRH5582DisplayInfo))]
  [WithPaletteDisplayInfoMetadata(typeof(NIMMRH5582DisplayInfo), "NIMMRH5582",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    ParentCategory = typeof(RFRemoteMeasurementModulesPaletteCategory), Weight = 0.91)]
  [WithDiagramIconsMetadata(
    SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml")]
  [WithContextHelpMetadata("mmRH-5582", "Model")]
  public class NIMMRH5582DisplayInfo : ICatalogMetadataAddendum<NIMMRH5582CatalogItem>
  {
  }

  /// <summary>
  /// Same icon set again, with weight 0.92 and the mmRH-5584 help key.
  /// </summary>
  [AddMetadataToCatalog(typeof(NIMMRH5584DisplayInfo))]
  [WithPaletteDisplayInfoMetadata(typeof(NIMMRH5584DisplayInfo), "NIMMRH5584",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    ParentCategory = typeof(RFRemoteMeasurementModulesPaletteCategory), Weight = 0.92)]
  [WithDiagramIconsMetadata(
    SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml")]
  [WithContextHelpMetadata("mmRH-5584", "Model")]
  public class NIMMRH5584DisplayInfo : ICatalogMetadataAddendum<NIMMRH5584CatalogItem>
  {
  }

  /// <summary>
  /// RMM-5544 uses the SwitchModule images rather than the mmWave ones, in the same 16x16, 24x24
  /// and 40x40 sizes.
  /// </summary>
  [AddMetadataToCatalog(typeof(NIRMM5544DisplayInfo))]
  [WithPaletteDisplayInfoMetadata(typeof(NIRMM5544DisplayInfo), "NIRMM5544",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml",
    ParentCategory = typeof(RFRemoteMeasurementModulesPaletteCategory), Weight = 0.93)]
  [WithDiagramIconsMetadata(
    SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml")]
  [WithContextHelpMetadata("RMM-5544", "Model")]
  public class NIRMM5544DisplayInfo : ICatalogMetadataAddendum<NIRMM5544CatalogItem>
  {
  }

  /// <summary>
  /// Same SwitchModule images as RMM-5544, with weight 0.94 and the RMM-5546 help key.
  /// </summary>
  [AddMetadataToCatalog(typeof(NIRMM5546DisplayInfo))]
  [WithPaletteDisplayInfoMetadata(typeof(NIRMM5546DisplayInfo), "NIRMM5546",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml",
    ParentCategory = typeof(RFRemoteMeasurementModulesPaletteCategory), Weight = 0.94)]
  [WithDiagramIconsMetadata(
    SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/SwitchModule_40x40.xml")]
  [WithContextHelpMetadata("RMM-5546", "Model")]
  public class NIRMM5546DisplayInfo : ICatalogMetadataAddendum<NIRMM5546CatalogItem>
  {
  }

  /// <summary>
  /// RMM-5585 goes back to the mmWave images and takes the highest weight of the group, 0.95.
  /// </summary>
  [AddMetadataToCatalog(typeof(NIRMM5585DisplayInfo))]
  [WithPaletteDisplayInfoMetadata(typeof(NIRMM5585DisplayInfo), "NIRMM5585",
    SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_16x16.xml",
    PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    ParentCategory = typeof(RFRemoteMeasurementModulesPaletteCategory), Weight = 0.95)]
  [WithDiagramIconsMetadata(
    SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml",
    PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_24x24.xml",
    IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/mmWave_40x40.xml")]
  [WithContextHelpMetadata("RMM-5585", "Model")]
  public class NIRMM5585DisplayInfo : ICatalogMetadataAddendum<NIRMM5585CatalogItem>
  {
  }

  /// <summary>
  /// Unlike the addenda, the connector's display info is exported directly with a display name
  /// resource key. All four icon slots point to the same 16x16 connector image, and the weight is
  /// 0.1.
  /// </summary>
  [ExportDisplayInfo(typeof(RFRmmConnectorDisplayInfo), typeof(RFRmmConnectorCatalogItem),
                        DisplayNameResourceKey = "RmmConnector",
                        IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/RmmConnector_16x16.xml",
                        PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/RmmConnector_16x16.xml",
                        SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/RmmConnector_16x16.xml",
                        PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/RmmConnector_16x16.xml", Weight = 0.1)]
public class RFRmmConnectorDisplayInfo : DisplayInfoExport<NotInPaletteCategory>
  {
  }
}
