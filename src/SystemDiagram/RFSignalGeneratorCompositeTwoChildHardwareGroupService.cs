/*
 * Builds the hardware group for a two-child signal generator composite. It resolves internals from
 * the discovery match or the given content, and names the group from the model name symbol with
 * the signal generator unique id. It then adds the localized AWG and LO choices as children, each
 * with an icon path resolved from the passed content.
 */
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Overrides the CustomSystemHardwareGroupService to construct a SystemHardwareGroup for RFSignalGenerator composites
    /// </summary>
    public class RFSignalGeneratorCompositeTwoChildHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            // When discovery returns null, the passed content is used for the internals instead.
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            var internals = InternalsHelper.GetInternalsIfDefined((discoveryContent != null) ? discoveryContent
                                                   : content);
            var group = new SystemHardwareCustomGroup(internals.GetValueOrProvidedSymbolDefault<string>(Symbols.ModelName), RFConstants.RFSignalGeneratorUniqueId);
            // The AWG icon is looked up under a different namespace string from the LO icon on the
            // next line.
            var awgIconPath = IconPathProvider.GetIconPath(content, "NIPXIe5450", "http://www.ni.com/Fgen.SystemDesign.plugin/SystemModel");
            var loIconPath = IconPathProvider.GetIconPath(content, "NIPXI5650", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");

            var awg = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedAWG), true);
            var lo = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedLO), true);
            // The AWG child is added before the LO child.
            group.AddContent(awg, awgIconPath);
            group.AddContent(lo, loIconPath);
            return group;
        }
    }
}
