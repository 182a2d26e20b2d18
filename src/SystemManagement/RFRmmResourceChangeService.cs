/*
 * Handles resource changes for RMM content. Only online changes are supported, and bags from
 * discovery leave content unchanged. When the hardware alias changes, the slot number is rewritten
 * from the new alias's trailing digits.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    internal sealed class RFRmmResourceChangeService : SystemApiResourceChangeService
    {
        protected override void UpdateContentFromBag(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context)
        {
        }

        protected override bool SupportsChangeModeForDeployment(ResourceChangeMode mode)
        {
            return mode == ResourceChangeMode.Online;
        }

        protected override void ApplyChangeToBag(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context)
        {
            // Updates slot
            var aliasDiff = changeDescriptor.SymbolChanges.FirstOrDefault(x => ReferenceEquals(x.Symbol, DiscoverySymbols.HardwareAlias));
            // The slot is read from the trailing digits of the new alias. When the alias did not
            // change, the slot is left as it is.
            if (aliasDiff != null)
            {
                int slotValue = GetNumberFromNameOrZero(aliasDiff.TargetValue as string);
                bag[AttributeTag.SlotNumber] = (SysProperty)slotValue;
            }
        }

        private int GetNumberFromNameOrZero(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return 0;
            }
            int i;
            // The loop walks backward while characters are digits, so i stops at the start of the
            // trailing digit run; for "Slot12", i ends at 4 and "12" parses to 12.
            for (i = name.Length; i > 0 && char.IsDigit(name[i - 1]); i--) ;
            // No trailing digits (i equals the length) or a digit run too large for int both give
            // 0.
            return (i < name.Length && int.TryParse(name.AsSpan(i), out int number)) ? number : 0;
        }
    }
}
