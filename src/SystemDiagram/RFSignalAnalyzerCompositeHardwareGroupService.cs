/*
 * Builds the system-diagram group for a composite RF signal analyzer: a titled group with one
 * entry for each hardware facet the analyzer declares. The content is first matched to its
 * discovered device, and that device's composite-facet flags decide which of the digitizer, local
 * oscillator, RF conditioner and IF conditioner entries are added. Each entry pairs a localized
 * associated-resource name, read from the device's internals, with an icon looked up by a model
 * identifier and a plugin namespace. Entries are added in a fixed order: digitizer, LO, RF
 * conditioner, then IF conditioner.
 */
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal class RFSignalAnalyzerCompositeHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            // Facets are read from this discovered entry, while the icons below are still resolved
            // from the original content.
            var discoveredDevice =
                 DiagramDiscoveryUtilities.GetMatchingDiscoveryContentOrSelf(content);
            // The model name and the associated-resource names come from these internals, but the
            // facet flags on the next line come from the discovered device itself.
            var modelOfContent = InternalsHelper.GetInternalsIfDefined(discoveredDevice);
            var facets = discoveredDevice.GetValue(RFSymbols.CompositeFacets);
            // The title is the model name, or the symbol's provided default when unset; the
            // analyzer unique id tags the group.
            var hardwareGroup = new SystemHardwareCustomGroup(modelOfContent.GetValueOrProvidedSymbolDefault(Symbols.ModelName), RFConstants.RFSignalAnalyzerUniqueId);

            // Each facet check is independent. With Digitizer | LocalOscillator (0x05), only the
            // first two blocks run and the group gets two entries; with None (0x0), no block runs.
            if(facets.HasFlag(CompositeFacets.Digitizer))
            {
                // The icon is resolved from the original content, not the discovered device; the
                // digitizer uses a different plugin namespace from the other three facets.
                var digitizerIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXI5122", "http://www.ni.com/Scope.SystemDesign.plugin/SystemModel");
                // The stored digitizer choice is passed through LocalizeNonDeviceChoice to get the
                // name shown in the group.
                var digitizerResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedDigitizer));
                hardwareGroup.AddContent(digitizerResourceName, digitizerIconPath);
            }
            if(facets.HasFlag(CompositeFacets.LocalOscillator))
            {
                var loIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXI5650", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
                var loResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedLO));
                hardwareGroup.AddContent(loResourceName, loIconPath);
            }
            // The RF conditioner bit is 0x08; this block runs alongside the others whenever that
            // bit is present.
            if (facets.HasFlag(CompositeFacets.RFConditioner))
            {
                var rfconditionerIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXIe5693", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
                var rfconditionerResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedRFConditioner));
                hardwareGroup.AddContent(rfconditionerResourceName, rfconditionerIconPath);
            }
            if (facets.HasFlag(CompositeFacets.IntermediateFrequencyConditioner))
            {
                var ifconditionerIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXIe5694", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
                var ifconditionerResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedIFConditioner));
                hardwareGroup.AddContent(ifconditionerResourceName, ifconditionerIconPath);
            }            
            // Returned even when no facet bit is set, in which case the group holds only its
            // title.
            return hardwareGroup;
        }
    }
}
