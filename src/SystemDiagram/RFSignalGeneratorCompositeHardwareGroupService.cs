/*
 * Builds the system-diagram group for a composite RF signal generator. It follows the same path as
 * the analyzer: the matching discovered device supplies the facet flags, its internals supply the
 * title and names, and each set flag adds one entry. The entries are the AWG, the local oscillator
 * and the amplitude extender, checked in that order.
 */
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal class RFSignalGeneratorCompositeHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            var discoveredDevice =
                 DiagramDiscoveryUtilities.GetMatchingDiscoveryContentOrSelf(content);
            var modelOfContent = InternalsHelper.GetInternalsIfDefined(discoveredDevice);
            var facets = discoveredDevice.GetValue(RFSymbols.CompositeFacets);
            // The title is the model name or the symbol's default; the generator unique id tags
            // the group.
            var hardwareGroup = new SystemHardwareCustomGroup(modelOfContent.GetValueOrProvidedSymbolDefault(Symbols.ModelName), RFConstants.RFSignalGeneratorUniqueId);

            // The AWG bit is 0x02. For example, ArbitraryWaveformGenerator | AmplitudeExtender
            // (0x22) adds the AWG entry and the AE entry but no LO entry.
            if (facets.HasFlag(CompositeFacets.ArbitraryWaveformGenerator))
            {
                var awgIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXIe5450", "http://www.ni.com/Fgen.SystemDesign.plugin/SystemModel");
                var awgResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedAWG));
                hardwareGroup.AddContent(awgResourceName, awgIconPath);
            }
            if(facets.HasFlag(CompositeFacets.LocalOscillator))
            {
                var loIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXI5650", "http://www.ni.com/RF.SystemDesign.plugin/SystemModel");
                var loResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedLO));
                hardwareGroup.AddContent(loResourceName, loIconPath);
            }
            if (facets.HasFlag(CompositeFacets.AmplitudeExtender))
            {
                // The AE icon uses a namespace that differs from the one used for the LO.
                var aeIconPath = IconPathProvider
                    .GetIconPath(content, "NIPXIe5696", "http://www.ni.com/ni.RF.SystemDesign/SystemModel");
                // This is the only call in these groups that passes false as a second argument to
                // LocalizeNonDeviceChoice, so the AE name is localized differently from the
                // others.
                var aeResourceName = RFUtilities.LocalizeNonDeviceChoice(modelOfContent.GetValueOrProvidedSymbolDefault(RFSymbols.AssociatedAE), false);
                hardwareGroup.AddContent(aeResourceName, aeIconPath);
            }
            // With no facet bits set, the group is returned holding only its title.
            return hardwareGroup;
        }
    }
}
