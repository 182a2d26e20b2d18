using System.ComponentModel.Composition;
using NationalInstruments.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
	#region NIPXIe5633DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5633DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5633DisplayInfo), "NIPXIe5633",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.7)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5633", "Model")]
	public class NIPXIe5633DisplayInfo : ICatalogMetadataAddendum<NIPXIe5633CatalogItem>
	{ }
	#endregion NIPXIe5633DisplayInfo

	#region NIPXIe5644DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5644DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5644DisplayInfo), "NIPXIe5644R",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5644", "Model")]
	public class NIPXIe5644DisplayInfo : ICatalogMetadataAddendum<NIPXIe5644CatalogItem>
	{ }
	#endregion NIPXIe5644DisplayInfo

	#region NIPXIe5645DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5645DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5645DisplayInfo), "NIPXIe5645R",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.1)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5645", "Model")]
	public class NIPXIe5645DisplayInfo : ICatalogMetadataAddendum<NIPXIe5645CatalogItem>
	{ }
	#endregion NIPXIe5645DisplayInfo

	#region NIPXIe5646DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5646DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5646DisplayInfo), "NIPXIe5646R",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.2)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5646", "Model")]
	public class NIPXIe5646DisplayInfo : ICatalogMetadataAddendum<NIPXIe5646CatalogItem>
	{ }
	#endregion NIPXIe5646DisplayInfo

	#region NIPXIe5820DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5820DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5820DisplayInfo), "NIPXIe5820",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.3)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5820", "Model")]
	public class NIPXIe5820DisplayInfo : ICatalogMetadataAddendum<NIPXIe5820CatalogItem>
	{ }
	#endregion NIPXIe5820DisplayInfo

	#region NIPXIe5840DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5840DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5840DisplayInfo), "NIPXIe5840",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.4)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5840", "Model")]
	public class NIPXIe5840DisplayInfo : ICatalogMetadataAddendum<NIPXIe5840CatalogItem>
	{ }
	#endregion NIPXIe5840DisplayInfo

	#region NIPXIe5841DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5841DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5841DisplayInfo), "NIPXIe5841",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.5)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5841", "Model")]
	public class NIPXIe5841DisplayInfo : ICatalogMetadataAddendum<NIPXIe5841CatalogItem>
	{ }
	#endregion NIPXIe5841DisplayInfo

	#region NIPXIe5842DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5842DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5842DisplayInfo), "NIPXIe5842",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.6)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5842", "Model")]
	public class NIPXIe5842DisplayInfo : ICatalogMetadataAddendum<NIPXIe5842CatalogItem>
	{ }
	#endregion NIPXIe5842DisplayInfo

	#region NIPXIe5860DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NIPXIe5860DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NIPXIe5860DisplayInfo), "NIPXIe5860",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_16x16.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0.7)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_24x24.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/VSTModule_40x40.xml")]
	[WithContextHelpMetadata("PXIe-5860", "Model")]
	public class NIPXIe5860DisplayInfo : ICatalogMetadataAddendum<NIPXIe5860CatalogItem>
	{ }
	#endregion NIPXIe5860DisplayInfo

	#region NICAL5501DisplayInfo

	/// <summary>
	/// Display information for system diagram palette and/or "top level item".
	/// </summary>
	[AddMetadataToCatalog(typeof(NICAL5501DisplayInfo))]
	[WithPaletteDisplayInfoMetadata(typeof(NICAL5501DisplayInfo), "NICAL5501",
	SmallIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Calibrate.xml",
	PaletteIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Calibrate.xml",
	ParentCategory = typeof(PxiVectorSignalTransceiversPaletteCategory),
	Weight = 0)]
	[WithDiagramIconsMetadata(
	SearchIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Calibrate.xml",
	PartsViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Calibrate.xml",
	IconViewIconPath = "pack://application:,,,/NationalInstruments.RF.SystemDesign.Plugin;component/Resources/NineGridImages/Calibrate.xml")]
	public class NICAL5501DisplayInfo : ICatalogMetadataAddendum<NICAL5501CatalogItem>
	{ }
	#endregion NICAL5501DisplayInfo
}
