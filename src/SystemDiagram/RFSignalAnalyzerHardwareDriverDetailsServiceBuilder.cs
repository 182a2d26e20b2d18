/*
 * Registers per-kind services for the RF system model namespace: a command content service and an
 * error detector for the DAQmx PXI module kind, and required-software services that list driver
 * packages for the analyzer kind and each PXI module kind.
 */
using System.ComponentModel.Composition;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Registers services for the given kind.
    /// </summary>
    // Kind = NIRF.SystemDesigner/SystemModel
    [ProcessServiceBuilder(RFSystemModelNamespaceSchema.ParsableNamespaceName)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class RFSignalAnalyzerHardwareDriverDetailsServiceBuilder : IProcessServiceBuilder
    {
        /// <inheritdoc />
        public void Build(IProcessServiceBuilderHelper helper)
        {
            // In this builder, only the DAQmx module kind gets the analyzer command content
            // service.
            helper.RegisterService<CommandContentService, RFSignalAnalyzerPxiModuleDAQmxKind>(new RFSignalAnalyzerCompositeCommandContentService());
            // The base analyzer kind needs only the store and Linux packages, and each module set
            // below starts from these two.
            helper.RegisterService<RequiredSoftwareService, RFSignalAnalyzerKind>(new SimpleRequiredSoftwareService(
                RFPackageData.SignalAnalyzerStorePackage,
                RFPackageData.SignalAnalyzerLinuxPackage));

            // IF digitizer modules add the Linux DAQmx package and the IF digitizer runtime
            // package to the base pair.
            var pxiModuleIFDigitizerDriverDependencies = new SimpleRequiredSoftwareService(
                RFPackageData.SignalAnalyzerStorePackage,
                RFPackageData.SignalAnalyzerLinuxPackage,
                RFPackageData.SignalAnalyzerLinuxDAQmxPackage,
                RFPackageData.SignalAnalyzerIFDigitizerRuntimePackage);

            helper.RegisterService<RequiredSoftwareService, RFSignalAnalyzerPxiModuleIFDigitizerKind>(pxiModuleIFDigitizerDriverDependencies);

            var pxiModuleDAQmxDriverDependencies = new SimpleRequiredSoftwareService(
                RFPackageData.SignalAnalyzerStorePackage,
                RFPackageData.SignalAnalyzerLinuxPackage,
                RFPackageData.SignalAnalyzerLinuxDAQmxPackage,
                RFPackageData.SignalAnalyzerDAQmxRuntimePackage);

            // The DAQmx and 5698 module kinds share this one instance, so they report the same
            // package list.
            helper.RegisterService<RequiredSoftwareService, RFSignalAnalyzerPxiModuleDAQmxKind>(pxiModuleDAQmxDriverDependencies);
            helper.RegisterService<RequiredSoftwareService, RFSignalAnalyzerPxiModule5698Kind>(pxiModuleDAQmxDriverDependencies);

            // This set leaves out the Linux DAQmx package and keeps the store, Linux and DAQmx
            // runtime packages.
            var pxiModuleDAQmxWithNoSfpDriverDependencies = new SimpleRequiredSoftwareService(
                RFPackageData.SignalAnalyzerStorePackage,
                RFPackageData.SignalAnalyzerLinuxPackage,
                RFPackageData.SignalAnalyzerDAQmxRuntimePackage);

            helper.RegisterService<RequiredSoftwareService, RFSignalAnalyzerPxiModuleDAQmxNoSFPKind>(pxiModuleDAQmxWithNoSfpDriverDependencies);

            // The checker carries the composite configuration error message and is registered only
            // for the DAQmx module kind.
            var errorDetector = new CompositeConfigurationStateWarningChecker(RFCompilerErrorMessages.CompositeConfigurationErrorMessage);
            helper.RegisterService<ErrorDetector, RFSignalAnalyzerPxiModuleDAQmxKind>(errorDetector);
        }
    }
}
