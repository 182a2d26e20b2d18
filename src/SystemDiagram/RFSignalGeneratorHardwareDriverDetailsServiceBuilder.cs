/*
 * Registers, per RF signal generator kind, the hardware driver packages that kind requires, a
 * command-content service and a configuration-state error detector. Build makes one
 * RegisterService<TService, TKind> call for each pairing. Several service instances are registered
 * against two kinds, so those kinds receive the same object.
 */
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using System.ComponentModel.Composition;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.RF.SystemDesign.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// CreationPolicy.Shared makes MEF create a single builder instance per container. The
    /// ProcessServiceBuilder attribute keys this builder to the RF system model's parsable
    /// namespace name.
    /// </summary>
    [PartCreationPolicy(CreationPolicy.Shared)]
    [ProcessServiceBuilder(RFSystemModelNamespaceSchema.ParsableNamespaceName)]
    public class RFSignalGeneratorHardwareDriverDetailsServiceBuilder : IProcessServiceBuilder
    {
        public void Build(IProcessServiceBuilderHelper helper)
        {
            // The plain signal generator kind requires two packages: the store package and the
            // Linux package.
            helper.RegisterService<RequiredSoftwareService, RFSignalGeneratorKind>(new SimpleRequiredSoftwareService(
                new HardwareDriverPackageInfo[]
                {
                    RFPackageData.SignalGeneratorStorePackage,
                    RFPackageData.SignalGeneratorLinuxPackage}));
            // The atomic PXI module kind keeps the store package but swaps the Linux package for
            // the analog runtime package.
            helper.RegisterService<RequiredSoftwareService, RFSignalGeneratorPxiModuleAtomicKind>(new SimpleRequiredSoftwareService(
                new HardwareDriverPackageInfo[]
                {
                    RFPackageData.SignalGeneratorStorePackage,
                    RFPackageData.SignalGeneratorAnalogRuntimePackage}));
            // This one four-package instance is registered for both the DAQmx kind and the
            // must-be-child kind, so editing the list changes the requirements of both.
            var daqmxPackages = new SimpleRequiredSoftwareService(
                new HardwareDriverPackageInfo[]
                {
                    RFPackageData.SignalGeneratorStorePackage,
                    RFPackageData.SignalGeneratorLinuxPackage,
                    RFPackageData.SignalGeneratorLinuxDAQmxPackage,
                    RFPackageData.SignalGeneratorDAQmxRuntimePackage});
            helper.RegisterService<RequiredSoftwareService, RFSignalGeneratorPxiModuleDAQmxKind>(daqmxPackages);
            helper.RegisterService<RequiredSoftwareService, RFSignalGeneratorPxiModuleMustBeChildKind>(daqmxPackages);
            // A single command-content instance serves
            // RFSignalGeneratorCompositePxiModuleAtomicKind and
            // RFSignalGeneratorPxiModuleDAQmxKind.
            var compositeCommandContentService = new RFSignalGeneratorCompositeCommandContentService();
            helper.RegisterService<CommandContentService, RFSignalGeneratorCompositePxiModuleAtomicKind>(compositeCommandContentService);
            helper.RegisterService<CommandContentService, RFSignalGeneratorPxiModuleDAQmxKind>(compositeCommandContentService);
            // One warning checker, built with the composite configuration error message, is
            // registered as the ErrorDetector for both composite kinds.
            var compositeConfigurationStateChecker = new CompositeConfigurationStateWarningChecker(RFCompilerErrorMessages.CompositeConfigurationErrorMessage);
            helper.RegisterService<ErrorDetector, RFSignalGeneratorCompositePxiModuleAtomicKind>(compositeConfigurationStateChecker);
            helper.RegisterService<ErrorDetector, RFSignalGeneratorCompositePxiModuleDAQmxKind>(compositeConfigurationStateChecker);
        }
    }
}
