/*
 * Builds the custom hardware group for a composite LO item, named after the item's ModelName and
 * holding two entries, its associated RF-in LO and RF-out LO choices, each shown with the item's
 * icon. Values are read from the internals of the matching discovery content when one is found,
 * otherwise from the item's own internals.
 */
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Composite LO custom hardware group service.
    /// </summary>
    public class RFVstLOCompositeCustomHardwareGroupService : CustomSystemHardwareGroupService
    {
        /// <inheritdoc />
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            var matchingDiscoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            // When no matching discovery content exists, the given content's own internals are
            // used instead.
            var internalsModel = (matchingDiscoveryContent ?? content).GetInternalsIfDefined();
            var group = new SystemHardwareCustomGroup(internalsModel.GetValueOrProvidedSymbolDefault(Symbols.ModelName), RFConstants.SystemHardwareCustomGroupId);
            var iconPath = RFUtilities.GetIconPath(content);

            // Both the RF-in and RF-out values pass through the same localization with
            // mapNoneToNotSpecified set, so they display alike.
            var rfIn = RFUtilities.LocalizeNonDeviceChoice(internalsModel.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedRFInLO), mapNoneToNotSpecified: true);
            var rfOut = RFUtilities.LocalizeNonDeviceChoice(internalsModel.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedRFOutLO), mapNoneToNotSpecified: true);

            // RF in is added before RF out, and both entries share the single icon path taken from
            // the original content.
            group.AddContent(rfIn, iconPath);
            group.AddContent(rfOut, iconPath);

            return group;
        }
    }
}
