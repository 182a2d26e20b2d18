/*
 * Registers RF-specific services with the process service builder helper, each one against an RF
 * model kind. Build wires secondary creation services for composite kinds, resource change
 * services, a connection service for RMM kinds, and simulated-creation support. Some instances
 * serve several kinds: one RF resource change service handles three kinds, and one unsupported
 * simulated creation service handles five.
 */
using System.ComponentModel.Composition;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
	/// <summary>
	/// Shared creation policy lets the composition container hand out a single builder instance.
	/// The second attribute ties the builder to the RF system model namespace.
	/// </summary>
	[PartCreationPolicy(CreationPolicy.Shared)]
	[ProcessServiceBuilder(RFSystemModelNamespaceSchema.ParsableNamespaceName)]
	internal sealed class RFSystemManagementProcessServiceBuilder : IProcessServiceBuilder
	{
		/// <summary>
		/// Called to register RF specific behaviors in response to system change operations
		/// </summary>
		public void Build(IProcessServiceBuilderHelper helper)
		{
			// registers composite behavior
			helper.RegisterService<SecondaryCreationService<ISystemApiBackEnd>, RFSignalAnalyzerPxiModuleDAQmxKind>(new RFInternalsAssociationService());
			// The composite analyzer and generator kinds each get their own
			// RFInternalsAssociationService. The VST composite kind uses
			// RFSecondaryCreationService instead.
			helper.RegisterService<SecondaryCreationService<ISystemApiBackEnd>, RFSignalGeneratorCompositePxiModuleDAQmxKind>(new RFInternalsAssociationService());
			helper.RegisterService<SecondaryCreationService<ISystemApiBackEnd>, RFPxiModuleVstCompositeKind>(new RFSecondaryCreationService());

			var rfSystemApiResourceChangeService = new RFSystemApiResourceChangeService();
			// One RFSystemApiResourceChangeService instance is registered for the PXI module kind
			// and both composite internals kinds.
			helper.RegisterSystemApiResourceChangeService<RFPxiModuleKind>(rfSystemApiResourceChangeService);
			helper.RegisterSystemApiResourceChangeService<RFSignalAnalyzerPxiModuleCompositeInternalsKind>(rfSystemApiResourceChangeService);
			helper.RegisterSystemApiResourceChangeService<RFSignalGeneratorPxiModuleCompositeInternalsKind>(rfSystemApiResourceChangeService);
			helper.RegisterSystemApiResourceChangeService<RFRmmKind>(new RFRmmResourceChangeService());
			helper.RegisterSystemApiResourceChangeService<RFUsbDeviceKind>(new RFCommonResourceChangeService());

			helper.RegisterService<IDiscoveryConnectionProcessService<ISystemApiBackEnd>, RFRmmKind>(new RFRmmConnectionService());

			// The generic simulated creation service is built with the PXI chassis kind name and
			// registered for RFPxiModuleKind. RFRmmKind gets its own service.
			var simulatedCreationSupportService = new SimulatedCreationSupportService(PxiChassisKind.Name);
			helper.RegisterService<SimulatedCreationSupportService, RFPxiModuleKind>(simulatedCreationSupportService);
			helper.RegisterService<SimulatedCreationSupportService, RFRmmKind>(new RFRmmSimulatedCreationSupportService());

			var unsupportedSimulatedCreationSupportService = new UnsupportedSimulatedCreationService();
			// These five kinds share one UnsupportedSimulatedCreationService instance, separate
			// from the service registered for RFPxiModuleKind.
			helper.RegisterService<SimulatedCreationSupportService, RFSignalAnalyzerPxiModuleIFDigitizerKind>(unsupportedSimulatedCreationSupportService);
			helper.RegisterService<SimulatedCreationSupportService, RFSignalAnalyzerPxiModule5698Kind>(unsupportedSimulatedCreationSupportService);
			helper.RegisterService<SimulatedCreationSupportService, RFSignalGeneratorCompositePxiModuleAtomicKind>(unsupportedSimulatedCreationSupportService);
			helper.RegisterService<SimulatedCreationSupportService, RFSignalGeneratorPxiModule5696Kind>(unsupportedSimulatedCreationSupportService);
			helper.RegisterService<SimulatedCreationSupportService, RFThirdPartyKind>(unsupportedSimulatedCreationSupportService);
		}
	}
}
