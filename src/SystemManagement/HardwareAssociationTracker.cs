using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using System;
using System.Collections.Generic;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
    /// <summary>
    /// Maps each child device name to the parent address that last claimed it. A parent slot is
    /// keyed by the parent's unique name plus the symbol name, and each slot holds at most one
    /// child.
    /// </summary>
    internal sealed class HardwareAssociationTracker : IHardwareAssociationTracker
    {
        private readonly Dictionary<string, DiscoveryAddress> _parentsByChild = new Dictionary<string, DiscoveryAddress>();
        private readonly Dictionary<string, string> _childrenByFullAssociation = new Dictionary<string, string>();
        public void SetAssociation(DiscoveryAddress parentAddress, string deviceChoice, DynamicPropertySymbol<string> symbol)
        {
            // The key is a plain concatenation with no separator. Parent "A" with symbol "BC" and
            // parent "AB" with symbol "C" therefore both produce "ABC".
            string fullAssociationValue = parentAddress.ItemUniqueName + symbol.Name;
            string deviceName = RFSystemManagementUtilities.GetDeviceNameFromDeviceChoice(deviceChoice);

            //Remove associations
            // Any child previously recorded for this slot is cleared first, so setting an empty
            // choice simply removes the association.
            if (_childrenByFullAssociation.TryGetValue(fullAssociationValue, out string oldChildAssociation))
            {
                // Remove old parent/child mapping.
                // If we've already replaced this child with another parent in a different call, we want to leave it alone.
                // The reverse entry is dropped only when it still points at this exact parent
                // instance. If another slot has claimed the child since, that newer claim is kept.
                if (_parentsByChild.TryGetValue(oldChildAssociation, out DiscoveryAddress currentParent) && ReferenceEquals(currentParent, parentAddress))
                    _parentsByChild.Remove(oldChildAssociation);
                _childrenByFullAssociation.Remove(fullAssociationValue);
            }

            //Add associations
            if (!String.IsNullOrEmpty(deviceName) && parentAddress != null)
            {
                // Assigning a child here overwrites any earlier parent for it. The other parent's
                // slot entry stays in place, which is why the reference check above is needed.
                _parentsByChild[deviceName] = parentAddress;
                _childrenByFullAssociation[fullAssociationValue] = deviceName;
            }
        }

        /// <summary>
        /// Returns false when the alias has no recorded parent.
        /// </summary>
        public bool TryGetParent(string childAlias, out DiscoveryAddress parentAddress)
        {
            return _parentsByChild.TryGetValue(childAlias, out parentAddress);
        }
    }
}
