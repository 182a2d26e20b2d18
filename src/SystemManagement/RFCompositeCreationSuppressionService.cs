/*
 * Suppresses creation of content during discovery for resources tagged as RF signal analyzers or
 * generators whose model number property is zero. It is exported through MEF with a fixed weight.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// The tags in this metadata are the same two that SupportedTags yields.
    /// </summary>
    [Export(typeof(IDiscoveryCreationService<ISystemApiBackEnd>))]
    [ExportMetadata("SupportedTags", new string[]
    {
        RFSystemApiConstants.RFSignalAnalyzerExpertName,
        RFSystemApiConstants.RFSignalGeneratorExpertName
    })]
    internal sealed class RFCompositeCreationSuppressionService : IDiscoveryCreationService<ISystemApiBackEnd>, IWeightedService
    {
        public double GetWeight<T>()
        {
            return 0.9;
        }

        public IEnumerable<string> SupportedTags
        {
            get
            {
                yield return RFSystemApiConstants.RFSignalAnalyzerExpertName;
                yield return RFSystemApiConstants.RFSignalGeneratorExpertName;
            }
        }

        public void CreateContentForResource(ISystemApiBackEnd backEnd, IDiscoveryResource resource, IDiscoveryCreationContext context)
        {
            // This is a direct cast, so a context that does not implement
            // IDiscoveryCreationSuppressor throws InvalidCastException instead of being skipped.
            var suppressor = (IDiscoveryCreationSuppressor)context;
            var props = backEnd.GetBagForResource(resource);
            // Creation is suppressed only when the model number equals zero; any other value sets
            // SuppressCreation to false.
            suppressor.SuppressCreation = props[AttributeTag.ModelNumber] == (SysProperty)0;
        }
    }
}
