/*
 * Registers ten PXIe module types in the system-model catalog, one class per module. Each class is
 * exported through its own ExportItemToCatalog attribute and carries attributes with hardware
 * identifier, module and sometimes platform metadata. Its Build method lets the catalog builder
 * create the module's model. Build first creates the base module with
 * ModuleBuilderUtilities.BuildPxieModule, then writes per-module values onto the returned IProcess
 * through builder.SetValue, and two items also add a connector. The classes share no state; they
 * differ only in attribute arguments, kind, localized string and which symbols they write.
 */
using NationalInstruments.DynamicProperties;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SoftFrontPanel.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.ComponentModel.Composition;
using System.Xml.Linq;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// ExportItemToCatalog names the class itself, as every class here does, so a copied class must
    /// update this type or it exports the wrong item. The ICatalogItemExport type argument is the
    /// module kind, and it must match the kind name that Build passes to BuildPxieModule.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe3623CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-3623", 1, 4243, 31397)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    public class NIPXIe3623CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe3623", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // BuildPxieModule must run before any SetValue, because every later call writes onto
            // the IProcess it returns. RFPxiModuleVstKind.Name here matches the class's generic
            // argument.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVectorSignalUpDownConverter);
            // SupportedSoftFrontPanels takes an array of framework identifiers. This pair is the
            // one most items use; NIPXIe5633CatalogItem lists a single different entry, and the
            // three 564x items list only the first of the pair.
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            // SupportedSelfTestModes is written only here and in NIPXIe5842CatalogItem, with the
            // same value; every other item leaves it unset.
            builder.SetValue(module, DiscoverySymbols.SupportedSelfTestModes, 3);
            // Self-calibration is marked unsupported here and in NIPXIe5633CatalogItem; the other
            // eight items set it to true.
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
            // The associations help id is the item's model string followed by ":Associations", so
            // a copied class needs its own model string here.
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-3623:Associations");
            // IsInstrumentStudioSupported is set true by seven items; the three 564x-kind items do
            // not write it.
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            // IsRFmxSfpSupported is set true by every item in this file.
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            // Adds an input connector of the RFRmmConnectorCatalogItem type, labeled with the
            // localized digital control port string, through the connector high-level helper. Only
            // this item and NIPXIe5842CatalogItem add one, and both do it after every SetValue.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>().AddConnector(module, RFRmmConnectorCatalogItem.Name, LocalizedStrings.DigitalControlPortConnector, ConnectorDirection.Input);
        }
    }

    /// <summary>
    /// PcBased alone is given here. The three 564x items and NIPXIe5840CatalogItem combine PcBased
    /// with LinuxRT, while NIPXIe3623CatalogItem, NIPXIe5820CatalogItem, NIPXIe5841CatalogItem,
    /// NIPXIe5842CatalogItem and NIPXIe5860CatalogItem carry no platform attribute.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5633CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5633", 1, 4243, 31432)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.PcBased)]
    public class NIPXIe5633CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    { 

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5633", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Uses the same VST kind as NIPXIe3623CatalogItem, but passes PxiVectorNetworkAnalyzer
            // as the localized string instead of PxiVst or PxiVectorSignalUpDownConverter.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVectorNetworkAnalyzer);
            // This is the only item whose soft front panel list holds the Vna entry, and it holds
            // nothing else.
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.Vna" });
            // Like NIPXIe3623CatalogItem, this item marks self-calibration unsupported. Unlike it,
            // it writes no SupportedSelfTestModes value and adds no connector.
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5633:Associations");
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            // No calibration duration symbols are written here; only NIPXIe5840CatalogItem,
            // NIPXIe5841CatalogItem and NIPXIe5842CatalogItem write them.
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
        }
    }

    /// <summary>
    /// This is the first of three items built on RFPxiModuleVst564xKind. Their Build bodies write
    /// the same values apart from Name and the help id. The attributes differ in hardware
    /// identifier arguments, and NIPXIe5645CatalogItem alone uses 4 rather than 3 in
    /// WithModuleMetadata.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5644CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5644R", 1, 4243, 30163)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 3, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.PcBased | PlatformSupportType.LinuxRT)]
    public class NIPXIe5644CatalogItem : ICatalogItemExport<RFPxiModuleVst564xKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5644", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // The 564x kind name passed here must stay in step with the RFPxiModuleVst564xKind
            // type argument on the class.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVst564xKind.Name, LocalizedStrings.PxiVst);
            // Lists only the RFSigAn front panel, while the VST-kind items other than
            // NIPXIe5633CatalogItem also list RFSigGen.
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            // Self-calibration is supported. This Build writes no IsInstrumentStudioSupported
            // value, unlike the VST-kind items.
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5644:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
        }
    }

    /// <summary>
    /// Shares the 564x kind and the same platform attribute with NIPXIe5644CatalogItem and
    /// NIPXIe5646CatalogItem.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5645CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5645R", 1, 4243, 30190)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 4, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.PcBased | PlatformSupportType.LinuxRT)]
    public class NIPXIe5645CatalogItem : ICatalogItemExport<RFPxiModuleVst564xKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5645", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Same kind and localized string as the other 564x items; only Name differs in this
            // call.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVst564xKind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            // Each 564x item needs its own help id string even though the rest of Build is
            // identical.
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5645:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
        }
    }

    /// <summary>
    /// Third 564x item; its WithModuleMetadata arguments equal those of NIPXIe5644CatalogItem.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5646CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5646R", 1, 4243, 30411)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 3, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.PcBased | PlatformSupportType.LinuxRT)]
    public class NIPXIe5646CatalogItem : ICatalogItemExport<RFPxiModuleVst564xKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5646", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Name differs from the other 564x items, so the module this creates is distinct in
            // the catalog even though the kind and string match.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVst564xKind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5646:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
        }
    }

    /// <summary>
    /// Here and on NIPXIe5840CatalogItem, the hardware identifier attribute ends with two numeric
    /// values instead of one; keep both when editing either attribute.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5820CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5820", 1, 4243, 30754, 30758)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    public class NIPXIe5820CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5820", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Uses the plain VST kind with the PxiVst string, the same pair NIPXIe5840CatalogItem
            // and NIPXIe5860CatalogItem pass.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5820:Associations");
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            // Writes no calibration duration symbols, which is where this item differs from
            // NIPXIe5840CatalogItem.
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
        }
    }

    /// <summary>
    /// Same symbols as NIPXIe5820CatalogItem plus the two calibration duration values, and it also
    /// carries the PcBased and LinuxRT platform attribute.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5840CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5840", 1, 4243, 30768, 31222)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    [WithPlatformSupportMetadata(PlatformSupportType.PcBased | PlatformSupportType.LinuxRT)]
    public class NIPXIe5840CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5840", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5840:Associations");
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            // HasLongDuration and WarmUpDurationMinutes are written as a pair here, in
            // NIPXIe5841CatalogItem and in NIPXIe5842CatalogItem, after the other symbols in each.
            // The warm-up value is 30 in all three.
            builder.SetValue(module, CalibrationSymbols.HasLongDuration, true);
            builder.SetValue(module, CalibrationSymbols.WarmUpDurationMinutes, 30);
        }
    }

    /// <summary>
    /// This is the only item using RFPxiModuleVstCompositeKind. NIPXIe5842CatalogItem uses its own
    /// RFPxiModuleVstComposite5842Kind rather than sharing this kind.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5841CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5841", 1, 4243, 31121)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    public class NIPXIe5841CatalogItem : ICatalogItemExport<RFPxiModuleVstCompositeKind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5841", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // The composite kind name passed here must match the class's
            // RFPxiModuleVstCompositeKind type argument.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstCompositeKind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5841:Associations");
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            // Writes the same calibration pair as NIPXIe5840CatalogItem, with the same 30-minute
            // warm-up.
            builder.SetValue(module, CalibrationSymbols.HasLongDuration, true);
            builder.SetValue(module, CalibrationSymbols.WarmUpDurationMinutes, 30);
        }
    }

    /// <summary>
    /// This item writes more symbols than any other. It joins the self-test value and connector of
    /// NIPXIe3623CatalogItem with the calibration pair of NIPXIe5840CatalogItem and
    /// NIPXIe5841CatalogItem, while keeping self-calibration true.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5842CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5842", 1, 4243, 31413)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 3, 0)]
    public class NIPXIe5842CatalogItem : ICatalogItemExport<RFPxiModuleVstComposite5842Kind>
    {

        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5842", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // The kind name is RFPxiModuleVstComposite5842Kind.Name, matching the class's type
            // argument rather than the shared composite kind.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstComposite5842Kind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            // Same SupportedSelfTestModes value as NIPXIe3623CatalogItem; no other item writes
            // this symbol.
            builder.SetValue(module, DiscoverySymbols.SupportedSelfTestModes, 3);
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5842:Associations");
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            builder.SetValue(module, CalibrationSymbols.HasLongDuration, true);
            builder.SetValue(module, CalibrationSymbols.WarmUpDurationMinutes, 30);
            // The connector is added last, after every SetValue on the module, in the same order
            // as in NIPXIe3623CatalogItem.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>().AddConnector(module, RFRmmConnectorCatalogItem.Name, LocalizedStrings.DigitalControlPortConnector, ConnectorDirection.Input);
        }
    }

    /// <summary>
    /// NIPXIe5860CatalogItem writes the same symbols as NIPXIe5820CatalogItem. It differs only in
    /// the hardware identifier attribute, which has one trailing value, and in Name and help id.
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5860CatalogItem))]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5860", 1, 4243, 31475)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2, 0)]
    public class NIPXIe5860CatalogItem : ICatalogItemExport<RFPxiModuleVstKind>
    {
        /// <summary>
        /// SourceModel name for catalog item type.
        /// </summary>
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("NIPXIe5860", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <summary>
        /// Builder for catalog item.
        /// </summary>
        /// <param name="builder">Catalog item builder.</param>
        public void Build(ICatalogItemBuilder builder)
        {
            // Plain VST kind with the PxiVst string, as in NIPXIe5820CatalogItem and
            // NIPXIe5840CatalogItem.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFPxiModuleVstKind.Name, LocalizedStrings.PxiVst);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn", "NationalInstruments.InstrumentFramework.RFSigGen" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            // Help id follows the same model-string-plus-":Associations" form as every other item.
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5860:Associations");
            builder.SetValue(module, RFSymbols.IsInstrumentStudioSupported, true);
            // Build ends here with no calibration pair and no connector, matching
            // NIPXIe5820CatalogItem.
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
        }
    }
}
