/*
 * Registers RF services for each device kind through the helper. It binds required driver package
 * sets to switch, USB, third-party, and several VST and RMM kinds. It then adds an error detector
 * and command content services, custom hardware group services for composite analyzer, generator
 * and VST kinds, and RMM port, alias and hardware content services. Several instances are shared
 * between kinds, so one package set or one command content service can back more than one kind.
 * RFPxiModuleKind and RFUsbDeviceKind each receive two command content registrations.
 */
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using System.ComponentModel.Composition;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// A shared creation policy gives one builder instance per container, and the
    /// ProcessServiceBuilder attribute ties the builder to the RF system model's parsable
    /// namespace.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ProcessServiceBuilder(RFSystemModelNamespaceSchema.ParsableNamespaceName)]
    public class RFHardwareDriverServiceBuilder : IProcessServiceBuilder
    {
        /// <summary>
        /// Each RegisterService&lt;TService, TKind&gt; call binds one service instance to one kind.
        /// The type arguments, not the variable names, decide which kind a set applies to.
        /// </summary>
        public void Build(IProcessServiceBuilderHelper helper)
        {
            #region Switch hw driver package requirements
            // Switch kind content requires the switch store package and the switch Linux package.
            SimpleRequiredSoftwareService switchSoftwarePackage = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[]
              {
                RFPackageData.SwitchStorePackage, RFPackageData.SwitchLinuxPackage
              });
            helper.RegisterService<RequiredSoftwareService, RFSwitchKind>(switchSoftwarePackage);
            #endregion switch hw driver requirements

            #region USB hw driver package requirements
            // USB device kind content requires only the vector calibration store package.
            SimpleRequiredSoftwareService usbSoftwarePackages = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[]
              {
                  RFPackageData.VectorCalibrationStorePackage
              });
            helper.RegisterService<RequiredSoftwareService, RFUsbDeviceKind>(usbSoftwarePackages);
            #endregion setup USB hw driver package requirements

            #region Third party hardware driver package
            // Third-party kind content requires the SignalCraft driver plus the signal analyzer
            // store and Linux packages.
            SimpleRequiredSoftwareService thirdPartySoftwarePackages = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[]
            {   RFPackageData.SignalCraft2250DriverPackage, RFPackageData.SignalAnalyzerStorePackage, RFPackageData.SignalAnalyzerLinuxPackage
            });
            helper.RegisterService<RequiredSoftwareService, RFThirdPartyKind>(thirdPartySoftwarePackages);
            #endregion Third party hardware driver package

            #region PXI-5661 hw driver package requirements
            // Lists the analyzer and generator store and Linux packages plus the VST2 runtime.
            SimpleRequiredSoftwareService pxi5661SoftwarePackages = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[]
              {
                RFPackageData.SignalAnalyzerStorePackage, RFPackageData.SignalAnalyzerLinuxPackage,
                RFPackageData.SignalGeneratorStorePackage, RFPackageData.SignalGeneratorLinuxPackage,
                RFPackageData.SignalAnalyzerGeneratorVst2RuntimePackage
              });
            helper.RegisterService<RequiredSoftwareService, RFPxiModuleVstKind>(pxi5661SoftwarePackages);
            // The same instance serves both the VST kind and the RMM kind, so a change to this
            // array affects both kinds.
            helper.RegisterService<RequiredSoftwareService, RFRmmKind>(pxi5661SoftwarePackages);
            #endregion setup PXI-5661 hw driver package requirements

            #region PXIe-5842 driver package requirements
            // Differs from the set above only in its runtime package, which is the 5842
            // analyzer-generator runtime.
            SimpleRequiredSoftwareService pxie5842SoftwarePackages = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[]
            {
                RFPackageData.SignalAnalyzerStorePackage, RFPackageData.SignalAnalyzerLinuxPackage,
                RFPackageData.SignalGeneratorStorePackage, RFPackageData.SignalGeneratorLinuxPackage,
                RFPackageData.SignalAnalyzerGenerator5842RuntimePackage
            });
            helper.RegisterService<RequiredSoftwareService, RFPxiModuleVstComposite5842Kind>(pxie5842SoftwarePackages);
            #endregion PXIe-5842 package driver requirements

            #region Other (PXIe-5644, PXIe-5840) VST's driver package requirements
            // Instead of one combined runtime, this set adds separate 564x runtime packages for
            // the analyzer and the generator.
            SimpleRequiredSoftwareService pxiNon5661VstSoftwarePackages = new SimpleRequiredSoftwareService(new HardwareDriverPackageInfo[]
              {
                RFPackageData.SignalAnalyzerStorePackage, RFPackageData.SignalAnalyzerLinuxPackage,
                RFPackageData.SignalGeneratorStorePackage, RFPackageData.SignalGeneratorLinuxPackage,
                RFPackageData.SignalAnalyzerVst564xRuntimePackage,
                RFPackageData.SignalGeneratorVst564xRuntimePackage
              });
            helper.RegisterService<RequiredSoftwareService, RFPxiModuleVst564xKind>(pxiNon5661VstSoftwarePackages);
            #endregion setup hw driver package requirements

            #region Register command content and error detector
            // The warning checker is built with the composite configuration message and is
            // registered as an error detector for the VST kind only.
            var compositeConfigurationStateChecker = new CompositeConfigurationStateWarningChecker(RFCompilerErrorMessages.CompositeConfigurationErrorMessage);
            helper.RegisterService<ErrorDetector, RFPxiModuleVstKind>(compositeConfigurationStateChecker);
            // The composite command content is given only to the VST kind. The one common service
            // instance below is shared by the PXI module and USB kinds.
            helper.RegisterService<CommandContentService, RFPxiModuleVstKind>(new RFCompositeCommandContentService());
            var rfCommonCommandContentService = new RFCommonCommandContentService();
            helper.RegisterService<CommandContentService, RFPxiModuleKind>(rfCommonCommandContentService);
            helper.RegisterService<CommandContentService, RFUsbDeviceKind>(rfCommonCommandContentService);
            // A second command content service registered for the same two kinds as the common
            // service.
            var removeFindExamplesCommandContentService = new RemoveFindExamplesCommandContentService();
            helper.RegisterService<CommandContentService, RFPxiModuleKind>(removeFindExamplesCommandContentService);
            helper.RegisterService<CommandContentService, RFUsbDeviceKind>(removeFindExamplesCommandContentService);
            #endregion Register command content and error detector

            #region Register hardware groups
            // Each composite kind gets the diagram group of the devices associated with it.
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalAnalyzerCompositePxiModuleDAQmxKind>(new RFSignalAnalyzerCompositeHardwareGroupService());
            // The generator composite group service is used for both the DAQmx and Atomic
            // generator composite kinds, each with its own new instance.
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalGeneratorCompositePxiModuleDAQmxKind>(new RFSignalGeneratorCompositeHardwareGroupService());
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalGeneratorCompositePxiModuleAtomicKind>(new RFSignalGeneratorCompositeHardwareGroupService());
            helper.RegisterService<CustomSystemHardwareGroupService, RFPxiModuleVstCompositeKind>(new RFVstCompositeHardwareGroupService());
            // The two-, three- and four-child analyzer composites and the one- and two-child
            // generator composites each get a group service matching their child count.
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalAnalyzerCompositeTwoChildPxiModuleDAQmxKind>(new RFSignalAnalyzerCompositeTwoChildHardwareGroupService());
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalAnalyzerCompositeThreeChildPxiModuleDAQmxKind>(new RFSignalAnalyzerCompositeThreeChildHardwareGroupService());
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalAnalyzerCompositeFourChildPxiModuleDAQmxKind>(new RFSignalAnalyzerCompositeFourChildHardwareGroupService());
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalGeneratorCompositeOneChildPxiModuleAtomicKind>(new RFSignalGeneratorCompositeOneChildHardwareGroupService());
            helper.RegisterService<CustomSystemHardwareGroupService, RFSignalGeneratorCompositeTwoChildPxiModuleDAQmxKind>(new RFSignalGeneratorCompositeTwoChildHardwareGroupService());
            #endregion Register hardware groups

            // The RMM connector port kind gets selectable port content services, and the RMM kind
            // gets its alias service and hardware content service.
            helper.RegisterSelectablePortContentServices<RFRmmConnectorPortKind>();
            helper.RegisterService<HardwareAliasService,RFRmmKind>(new RFRmmHardwareAliasService());
            helper.RegisterService<ISystemHardwareContentService, RFRmmKind>(new RFRmmHardwareContentService());
        }
    }
}
