/*
 * Builds the hardware group shown for a four-child signal analyzer composite. It reads symbol
 * values from the composite's internals, and names the group from the model name symbol tagged
 * with the signal analyzer unique id. It then reads the four associated-device choices, localizes
 * them, and adds each one as a child together with an icon path. The four choices are the
 * digitizer, LO, RF conditioner and IF conditioner.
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
    public class RFSignalAnalyzerCompositeFourChildHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            // Internals come from the matching discovery content when one is found. When the
            // result is null, they fall back to the passed content itself.
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            var internals = InternalsHelper.GetInternalsIfDefined((discoveryContent != null) ? discoveryContent
                                                   : content);
            var group = new SystemHardwareCustomGroup(internals.GetValueOrProvidedSymbolDefault<string>(Symbols.ModelName), RFConstants.RFSignalAnalyzerUniqueId);
            // Icon paths are resolved against the passed content rather than the discovery match,
            // so they do not depend on whether discovery found anything.
            var loIconPath = IconPathProvider.GetIconPath(content, "NIPXI5650", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
            var digitizerIconPath = IconPathProvider.GetIconPath(content, "NIPXI5122", "http://www.ni.com/Scope.SystemDesign.plugin/SystemModel");
            var rfConditionerIconPath = IconPathProvider.GetIconPath(content, "NIPXIe5693", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
            var customChildIconPath = IconPathProvider.GetIconPath(content, "NIPXIe5694", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");

            // Every child in this method passes true as the second argument. Only the one-child
            // generator service passes false.
            var digitizer = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedDigitizer), true);
            var lo = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedLO), true);
            var rfConditioner = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedRFConditioner), true);
            var ifConditioner = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedIFConditioner), true);

            group.AddContent(digitizer, digitizerIconPath);
            group.AddContent(lo, loIconPath);
            group.AddContent(rfConditioner, rfConditionerIconPath);
            // The IF conditioner child is paired with the icon path resolved for the custom child
            // model, not with a path of its own.
            group.AddContent(ifConditioner, customChildIconPath);
            return group;
        }
    }
}
