using System.Linq;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Generates a default HardwareAlias of form rmmN where 0 <![CDATA[<=]]> N
    /// </summary>
    internal sealed class RFRmmHardwareAliasService : HardwareAliasService
    {
        // Start at rmm0.
        private const int StartingModuleNumber = 0;

        /// <summary>
        /// Only modules placed under a parent get an rmmN name; with no parent the base service
        /// picks the default alias.
        /// </summary>
        public override string GetDefaultHardwareAlias(string persistentSystemId, ISystemModelContent catalogItem, ISystemModelContent parent, int slot)
        {
            return parent == null
                       ? base.GetDefaultHardwareAlias(persistentSystemId, catalogItem, parent, slot)
                       : GetName(parent);
        }

        /// <summary>
        /// Chooses the next available name for a hardware alias.
        /// </summary>
        /// <param name="parent">Parent that the hardware alias will be added to.</param>
        private string GetName(ISystemModelContent parent)
        {
            // Counts up from rmm0 and returns the first free name, so gaps are reused: with rmm0
            // and rmm2 taken, the result is rmm1.
            int number = StartingModuleNumber;
            string name = "rmm" + number.ToString();

            while (IsNameTaken(name, parent))
            {
                number++;
                name = "rmm" + number.ToString();
            }

            return name;
        }

        /// <summary>
        /// Tests to see if the given name is in use.
        /// </summary>
        /// <param name="name">Name to check against.</param>
        /// <param name="parent">Parent of the on-diagram hardware being added.</param>
        private bool IsNameTaken(string name, ISystemModelContent parent)
        {
            // Names are unique only among RMMs reachable over the first connected RMM connector
            // port of the parent, not across the whole system.
            var port = parent.GetDescendantConnectedPorts().OfKind<RFRmmConnectorPortKind>().FirstOrDefault();
            if (port == null)
            {
                // With no connected RMM connector port nothing can clash, so rmm0 is always
                // chosen.
                return false;
            }

            // The comparison ignores case, so an existing "RMM0" also blocks rmm0.
            return
                port.Channel.GetPeersOf(port).Select(p => p.GetRootAncestorOrSelf() as ISystemModelContent).OfKind<RFRmmKind>().
                    Any(m => m.CheckValue<string>(DiscoverySymbols.HardwareAlias, n => name.Equals(n, System.StringComparison.InvariantCultureIgnoreCase)));
        }
    }
}
