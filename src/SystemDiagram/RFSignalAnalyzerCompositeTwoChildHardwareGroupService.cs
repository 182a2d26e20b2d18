/*
 * Builds the hardware group for a two-child signal analyzer composite. It names the group from the
 * model name symbol of the resolved internals and tags it with the signal analyzer unique id. Only
 * the localized digitizer and LO choices are added as children.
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
    /// Overrides the CustomSystemHardwareGroupService to construct a SystemHardwareGroup for RFSignalAnalyzer composites
    /// </summary>
    public class RFSignalAnalyzerCompositeTwoChildHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            // Symbol values are taken from the discovery match if there is one, and otherwise from
            // the passed content.
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            var internals = InternalsHelper.GetInternalsIfDefined((discoveryContent != null) ? discoveryContent
                                                   : content);
            var group = new SystemHardwareCustomGroup(internals.GetValueOrProvidedSymbolDefault<string>(Symbols.ModelName), RFConstants.RFSignalAnalyzerUniqueId);
            // This LO icon lookup passes a different namespace string from the LO lookups in the
            // other services, so it may resolve to a different icon.
            var loIconPath = IconPathProvider.GetIconPath(content, "NIPXI5650", "http://www.ni.com/RFSG.SystemDesign.plugin/SystemModel");
            var digitizerIconPath = IconPathProvider.GetIconPath(content, "NIPXI5122", "http://www.ni.com/Scope.SystemDesign.plugin/SystemModel");

            var digitizer = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedDigitizer), true);
            var lo = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedLO), true);
            // The digitizer is added before the LO.
            group.AddContent(digitizer, digitizerIconPath);
            group.AddContent(lo, loIconPath);
            return group;
        }
    }
}
