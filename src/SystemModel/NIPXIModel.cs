using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SoftFrontPanel.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Represents the catalog item for the NIRMM5546 port module
    /// </summary>
    [ExportItemToCatalog(typeof(NIRMM5546CatalogItem))]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnPAC)]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI RMM-5546", 13, 0x1093, 0x7B06)]
    [WithAccessoryMetadata("NIPXIe5842")]
    public class NIRMM5546CatalogItem : ICatalogItemExport<RFRmmKind>
    {
        /// <summary>
        /// Used as both the XML local name and the catalog identifier given to CreateRoot.
        /// </summary>
        private const string LocalName = "NIRMM5546";
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get(LocalName, RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // Both remote modules share RFRmmKind and differ only in their display string and the
            // identifiers in their attributes. Keep their Build bodies in step with each other.
            var root = builder.GetHighLevelHelper<IDeviceHighLevelHelper>().CreateRoot(RFRmmKind.Name, LocalizedStrings.PortModule, LocalName);

            // Made read-only because these modules are not detected, as the HardwareDetection.None
            // attribute shows. The alias must stay as the catalog assigns it.
            builder.SetValue(root, DiscoverySymbols.IsHardwareAliasReadOnly, true);

            // The connector is added by RFRmmConnectorCatalogItem.Name, so the connector's XML
            // name must stay stable or the link to that catalog item breaks.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>().AddConnector(root, RFRmmConnectorCatalogItem.Name, LocalizedStrings.DigitalIOPortConnectorName);
        }
    }

    /// <summary>
    /// Represents the catalog item for the NIRMM5585 remote measurement module
    /// </summary>
    [ExportItemToCatalog(typeof(NIRMM5585CatalogItem))]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnPAC)]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI RMM-5585", 13, 0x1093, 0x7AEE)]
    [WithAccessoryMetadata("NIPXIe5842")]
    public class NIRMM5585CatalogItem : ICatalogItemExport<RFRmmKind>
    {
        private const string LocalName = "NIRMM5585";
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get(LocalName, RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // Same structure as the RMM-5546; only the display string differs.
            var root = builder.GetHighLevelHelper<IDeviceHighLevelHelper>().CreateRoot(RFRmmKind.Name, LocalizedStrings.RemoteMeasurementModuleName, LocalName);

            // The alias is fixed for the same reason as on the port module: these modules are not
            // detected.
            builder.SetValue(root, DiscoverySymbols.IsHardwareAliasReadOnly, true);
            
            // Uses the same connector item and display name as the port module.
            builder.GetHighLevelHelper<IConnectorHighLevelHelper>().AddConnector(root, RFRmmConnectorCatalogItem.Name, LocalizedStrings.DigitalIOPortConnectorName);
        }
    }

    /// <summary>
    /// Represents the catalog item for the RFRmmConnector lower level connector
    /// </summary>
    [ExportItemToCatalog(typeof(RFRmmConnectorCatalogItem), AccessModifier = CatalogAccessModifier.Internal)]
    [WithConnectorMetadata(typeof(RFRmmConnectorPortKind))]
    public class RFRmmConnectorCatalogItem : ICatalogItemExport<RFRmmConnectorKind>
    {
        private const string LocalName = "RFRmmConnector";
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get(LocalName, RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The connector ties together its port kind and the cable kind, so the cable item must
            // be exported under RFRmmCableKind for the link to resolve.
            var connector = builder.GetHighLevelHelper<IConnectorHighLevelHelper>().CreateRoot(RFRmmConnectorKind.Name, RFRmmConnectorPortKind.Name, RFRmmCableKind.Name, LocalName);
            // The alias matches the name the modules pass to AddConnector, so both read the same
            // on screen.
            builder.SetValue(connector, Symbols.AliasName, LocalizedStrings.DigitalIOPortConnectorName);
            // Hidden from the diagram. The connector exists only to carry the cable link and is
            // exported as internal.
            builder.SetValue(connector, SystemDocumentSymbols.ShowInDiagram, false);
        }
    }

    /// <summary>
    /// Represents the catalog item for the RFRmmCable lower level cable
    /// </summary>
    [ExportItemToCatalog(typeof(RFRmmCableCatalogItem), AccessModifier = CatalogAccessModifier.Internal)]
    [WithCableMetadata("USB Cable")]
    public class RFRmmCableCatalogItem : ICatalogItemExport<RFRmmCableKind>
    {
        private const string LocalName = "RFRmmCable";
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get(LocalName, "http://www.ni.com/SystemDesigner/Common/SystemModel");

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The cable has no device helper, so it is built as a bare catalog item with one root
            // channel of the cable kind.
            var cableCatalogItem = builder.CreateCatalogItem(LocalName);
            var cable = builder.CreateRootChannel<RFRmmCableKind>(cableCatalogItem, LocalName);
            builder.SetValue(cable, Symbols.AliasName, LocalizedStrings.DigitalIOCableName);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5601 RF downconverter
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5601CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5601", 1, 0x1093, 0x7332)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1)]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnMacOS)]
    // This allows the PXIe-5601 to be added in a PXIe chassis.
    public class NIPXIe5601CatalogItem : ICatalogItemExport<RFSignalAnalyzerCompositePxiModuleDAQmxKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5601", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The RFSA family shares this block: soft front panel, no self-calibration, an
            // associations help ID, RFmx panel support and the internals models list. Keep the
            // five values together so the downconverters stay alike; only the help ID differs per
            // model.
            IProcess module = ModuleBuilderUtilities.BuildPxieDownConverter(builder, Name, RFSignalAnalyzerCompositePxiModuleDAQmxKind.Name);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5601:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            builder.SetValue(module, RFSymbols.InternalsModelsThatSupportInstrumentStudio, ModuleBuilderUtilities.RFSAInternalsModelsThatSupportInstrumentStudio);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5603 Dual RF downconverter
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5603CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5603", 1, 0x1093, 0x7495)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 2)]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnMacOS)]
    // This allows the PXIe-5603 to be added in a PXIe chassis.
    public class NIPXIe5603CatalogItem : ICatalogItemExport<RFSignalAnalyzerCompositePxiModuleDAQmxKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5603", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // Same build as the PXIe-5601; it differs only in the help ID and in the slot count
            // given in its attributes.
            IProcess module = ModuleBuilderUtilities.BuildPxieDownConverter(builder, Name, RFSignalAnalyzerCompositePxiModuleDAQmxKind.Name);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5603:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            builder.SetValue(module, RFSymbols.InternalsModelsThatSupportInstrumentStudio, ModuleBuilderUtilities.RFSAInternalsModelsThatSupportInstrumentStudio);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5605 RF downconverter
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5605CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5605", 1, 0x1093, 0x7497)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 4)]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnMacOS)]
    // This allows the PXIe-5605 to be added in a PXIe chassis.
    public class NIPXIe5605CatalogItem : ICatalogItemExport<RFSignalAnalyzerCompositePxiModuleDAQmxKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5605", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The slot count in WithModuleMetadata is 4 for this model and the PXIe-5606, 2 for
            // the PXIe-5603 and 1 for the rest. Build does not set it, so changing the slot use
            // means editing the attribute.
            IProcess module = ModuleBuilderUtilities.BuildPxieDownConverter(builder, Name, RFSignalAnalyzerCompositePxiModuleDAQmxKind.Name);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5605:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            builder.SetValue(module, RFSymbols.InternalsModelsThatSupportInstrumentStudio, ModuleBuilderUtilities.RFSAInternalsModelsThatSupportInstrumentStudio);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5606 RF downconverter
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5606CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5606", 1, 0x1093, 0x762EC4C4, 0x762E)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 4)]
    // This allows the PXIe-5606 to be added in a PXIe chassis.
    public class NIPXIe5606CatalogItem : ICatalogItemExport<RFSignalAnalyzerCompositePxiModuleDAQmxKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5606", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // Unlike the other downconverters this entry carries no platform support attribute, so
            // it keeps whatever the catalog defaults to. Its hardware identifier also passes one
            // more numeric value than the others.
            IProcess module = ModuleBuilderUtilities.BuildPxieDownConverter(builder, Name, RFSignalAnalyzerCompositePxiModuleDAQmxKind.Name);
            builder.SetValue(module, SoftFrontPanelSymbols.SupportedSoftFrontPanels, new string[] { "NationalInstruments.InstrumentFramework.RFSigAn" });
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5606:Associations");
            builder.SetValue(module, RFSymbols.IsRFmxSfpSupported, true);
            builder.SetValue(module, RFSymbols.InternalsModelsThatSupportInstrumentStudio, ModuleBuilderUtilities.RFSAInternalsModelsThatSupportInstrumentStudio);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5624 Dual IF digitizer
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5624CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5624", 1, 0x1093, 0x773E)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1)]
    // This allows the PXIe-5624 to be added in a PXIe chassis.
    public class NIPXIe5624CatalogItem : ICatalogItemExport<RFSignalAnalyzerPxiModuleIFDigitizerKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5624", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The digitizer is the only chassis module here that reports self-calibration support
            // as true, and it sets its supported reset modes to 0. It sets no soft front panel or
            // help ID, unlike the downconverters.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFSignalAnalyzerPxiModuleIFDigitizerKind.Name, LocalizedStrings.PxiIFDigitizer);
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, true);
            builder.SetValue(module, DiscoverySymbols.SupportedResetModes, 0);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5693 preselector
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5693CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5693", 1, 0x1093, 0x75A2C4C4, 0x75A2)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1)]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnMacOS)]
    // This allows the PXIe-5693 to be added in a PXIe chassis.
    public class NIPXIe5693CatalogItem : ICatalogItemExport<RFSignalAnalyzerPxiModuleDAQmxNoSFPKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5693", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // This kind is the "NoSFP" variant, so no soft front panel list is set here, and only
            // self-calibration is switched off.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFSignalAnalyzerPxiModuleDAQmxNoSFPKind.Name, LocalizedStrings.PxiPreselector);
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5694 amplifier
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5694CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5694", 1, 0x1093, 0x75A3C4C4, 0x75A3)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1)]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnMacOS)]
    // This allows the PXIe-5694 to be added in a PXIe chassis.
    public class NIPXIe5694CatalogItem : ICatalogItemExport<RFSignalAnalyzerPxiModuleDAQmxNoSFPKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5694", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // Shares the NoSFP kind with the preselector but uses its own display string; the
            // display string is the only difference between the two builds.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFSignalAnalyzerPxiModuleDAQmxNoSFPKind.Name, LocalizedStrings.PxiIFConditioningModule);
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }

    /// <summary>
    /// Represents the catalog item for the NI PXIe-5698 amplifier
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5698CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5698", 1, 0x1093, 0x77E5)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1)]
    // This allows the PXIe-5698 to be added in a PXIe chassis.
    public class NIPXIe5698CatalogItem : ICatalogItemExport<RFSignalAnalyzerPxiModule5698Kind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5698", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The amplifier has its own module kind, unlike the other single-slot modules, so any
            // kind-specific behaviour lives with that kind and not in this builder.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFSignalAnalyzerPxiModule5698Kind.Name, LocalizedStrings.PxiAmplifier);
            builder.SetValue(module, DiscoverySymbols.SupportsSelfCalibration, false);
        }
    }

    /// <summary>
    /// Represents the catalog item for NI PXIe-5611 RF upconverter
    /// </summary>
    [ExportItemToCatalog(typeof(NIPXIe5611CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.None)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI PXIe-5611", 1, 0x1093, 0x7288)]
    [WithModuleMetadata(typeof(PxiePeripheralConnectorCatalogItem), 1)]
    [WithPlatformSupportMetadata(PlatformSupportType.NotSupportedOnPAC)]
    // This item is not supported on PAC because it has a dependency on PXIe-5646.
    // PXIe-5646 is not supported on PAC.
    // This allows PXIe-5611 to be added to a PXIe chassis.
    public class NIPXIe5611CatalogItem : ICatalogItemExport<RFSignalGeneratorCompositePxiModuleDAQmxKind>
    {
        /// <summary>
        /// The XML name of the element.
        /// </summary>
        public static readonly XName Name = XName.Get("NIPXIe5611", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // Built with BuildPxieModule rather than BuildPxieDownConverter, so none of the RFSA
            // soft front panel or calibration settings apply. Self-calibration support is left at
            // whatever that helper sets.
            IProcess module = ModuleBuilderUtilities.BuildPxieModule(builder, Name, RFSignalGeneratorCompositePxiModuleDAQmxKind.Name, LocalizedStrings.PxiIQModulator);
            // The internals association is created right after the module so the help ID set next
            // belongs to a module that already has its "UpConverterInternals" child. This is the
            // only upconverter entry here built with an internals process, so dropping it leaves
            // the module with no internals.
            ModuleBuilderUtilities.CreateInternalsAssociationProcess<RFSignalGeneratorPxiModuleCompositeInternalsKind>(builder, module, "UpConverterInternals");
            builder.SetValue(module, RFSymbols.AssociationsHelpId, "PXIe-5611:Associations");
        }
    }
}
