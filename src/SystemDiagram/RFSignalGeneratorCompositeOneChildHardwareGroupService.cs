/*
 * Builds the hardware group for a one-child signal generator composite. The group is named from
 * the model name symbol and tagged with the signal generator unique id, not the analyzer id. Its
 * single child is the localized AE choice, shown with one icon path resolved from the passed
 * content.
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
    public class RFSignalGeneratorCompositeOneChildHardwareGroupService : CustomSystemHardwareGroupService
    {
        public override SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content)
        {
            var discoveryContent = DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            // The discovery match is preferred when it is non-null. Otherwise the internals are
            // read from the given content.
            var internals = InternalsHelper.GetInternalsIfDefined((discoveryContent != null) ? discoveryContent
                                                   : content);

            var group = new SystemHardwareCustomGroup(internals.GetValueOrProvidedSymbolDefault<string>(Symbols.ModelName), RFConstants.RFSignalGeneratorUniqueId);
            var customChildIconPath = IconPathProvider.GetIconPath(content, "NIPXIe5696", "http://www.ni.com/ni.RF.SystemDesign/SystemModel");

            // This is the only call in these services that passes false as the second argument to
            // LocalizeNonDeviceChoice.
            var ae = RFUtilities.LocalizeNonDeviceChoice(internals.GetValueOrProvidedSymbolDefault<string>(RFSymbols.AssociatedAE), false);
            group.AddContent(ae, customChildIconPath);
            return group;
        }
    }
}
