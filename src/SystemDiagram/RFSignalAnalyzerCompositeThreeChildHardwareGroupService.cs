/*
 * Builds the hardware group for a three-child signal analyzer composite. It resolves the internals
 * the same way as the four-child service, and uses the same group name and id. It then adds
 * localized digitizer, LO and RF conditioner choices as children, each with an icon path resolved
 * from the passed content. Unlike the four-child service, it has no IF conditioner child.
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
    public class RFSignalAnalyzerCompositeThreeChildHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            // A non-null discovery match wins. Otherwise the given content supplies the symbol
            // values.
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            var internals = InternalsHelper.GetInternalsIfDefined((discoveryContent != null) ? discoveryContent
                                                   : content);
            var group = new SystemHardwareCustomGroup(internals.GetValueOrProvidedSymbolDefault<string>(Symbols.ModelName), RFConstants.RFSignalAnalyzerUniqueId);
            var loIconPath = IconPathProvider.GetIconPath(content, "NIPXI5650", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
            var digitizerIconPath = IconPathProvider.GetIconPath(content, "NIPXI5122", "http://www.ni.com/Scope.SystemDesign.plugin/SystemModel");
            // The RF conditioner icon here uses a different model string from the one the
            // four-child service uses for its RF conditioner.
            var rfConditionerIconPath = IconPathProvider.GetIconPath(content, "NIPXIe5698", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");

            var digitizer = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedDigitizer), true);
            var lo = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedLO), true);
            var rfConditioner = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedRFConditioner), true);
            // Children are added in the order digitizer, LO, RF conditioner. Each device choice is
            // paired with the icon path for its role.
            group.AddContent(digitizer, digitizerIconPath);
            group.AddContent(lo, loIconPath);
            group.AddContent(rfConditioner, rfConditionerIconPath);
            return group;
        }
    }
}
