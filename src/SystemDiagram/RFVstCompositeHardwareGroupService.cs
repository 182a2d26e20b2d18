/*
 * Builds the system-diagram group for a composite VST. Exactly two entries are always added, the
 * RF in LO and the RF out LO, and composite facets are never consulted. Names come from the
 * internals of the matching discovered device, or of the content itself when no match is found,
 * and both entries share the content's parts-view icon.
 */
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal class RFVstCompositeHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            // This lookup has no self-fallback, so the result may be null; the next line handles
            // that case.
            var discoveredDevice = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            // The null-coalescing fallback lets undiscovered content still supply a model name and
            // LO choices.
            var model = InternalsHelper.GetInternalsIfDefined(discoveredDevice ?? content);
            // Tagged with the shared custom-group id rather than an instrument-specific unique id.
            var hardwareGroup = new SystemHardwareCustomGroup(model.GetValueOrProvidedSymbolDefault(Symbols.ModelName), RFConstants.SystemHardwareCustomGroupId);
            //Icon path
            var iconPath = RFDiagramUtilities.GetIconPath(content);
            //Set manually because it is assumed we have an RF In/Out LO if this plugin is implemented
            var inLOResourceName = RFUtilities.LocalizeNonDeviceChoice(model.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedRFInLO));
            // Localized the same way as the RF in LO, from its own associated symbol.
            var outLOResourceName = RFUtilities.LocalizeNonDeviceChoice(model.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedRFOutLO));

            hardwareGroup.AddContent(inLOResourceName, iconPath);
            // This is the same icon Uri as the RF in entry, since no per-LO icon is looked up.
            hardwareGroup.AddContent(outLOResourceName, iconPath);
            return hardwareGroup;
        }
    }
}
