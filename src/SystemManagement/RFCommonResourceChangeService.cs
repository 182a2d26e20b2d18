/*
 * Updates a content's ResourceName from a discovery property bag, using the item name reported by
 * the "ni-rio" or "ni-visa" expert. It returns false for every deployment change mode and writes
 * nothing back into bags when a change is applied.
 */
using System;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using System.Linq;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// A special resource change service that can be used to update a resource-level dependency on other hardware models
    /// </summary>
    public class RFCommonResourceChangeService : SystemApiResourceChangeService
    {
        /// <summary>
        /// These two keys are the only expert names that can supply a resource name; entries from
        /// other experts are ignored.
        /// </summary>
        private const String RioExpertName = "ni-rio";
        private const String VisaExpertName = "ni-visa";
        
        /// <inheritdoc />
        protected override void UpdateContentFromBag(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context)
        {
            // If both experts appear, the one enumerated first wins.
            var resource = bag.GetItemNamesByExpert()
                .Where(e => e.Key == RioExpertName || e.Key == VisaExpertName)
                .Select(x => x.Value)
                .FirstOrDefault();

            // With neither expert present, FirstOrDefault gives null and ResourceName keeps its
            // existing value.
            if (resource != null)
            {
                context.SetValue(content, RFSymbols.ResourceName, resource);
            }
        }

        /// <inheritdoc />
        protected override bool SupportsChangeModeForDeployment(ResourceChangeMode mode)
        {
            // No mode is supported, regardless of its value.
            return false;
        }

        /// <inheritdoc />
        protected override void ApplyChangeToBag(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context)
        {
        }
    }
}
