/*
 * Copies discovery data for RF resources between property bags and system model content, in both
 * directions. UpdateContentFromBag reads bag attributes into symbols on the content: twelve
 * selected-association tags, the model name, a warning code, comma-separated choice lists, feature
 * activation and self-test and reset support, and a resource name taken from one of two experts.
 * ApplyChangeToBag writes the same twelve selected-association symbols from a change descriptor
 * back into the bag. Each association read also records the selection in a hardware association
 * tracker kept on the controller content. The tracker is created on first use and is then shared
 * by every resource updated under that controller.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System;
using System.Collections.Generic;
using static NationalInstruments.SystemApi.SystemManagement.SystemApiModificationServiceContextExtensions;
using static NationalInstruments.SystemManagement.DiscoverySymbols;
using static NationalInstruments.RF.SystemDesign.SystemModel.RFSymbols;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemManagement
{
	/// <summary>
	/// Defines a system API resource change service for RF resources.
	/// </summary>
	public class RFSystemApiResourceChangeService : SystemApiResourceChangeService
	{
		/// <summary>
		/// A single cached separator array, so each call to String.Split does not allocate a new
		/// one.
		/// </summary>
		private static readonly char[] _commaSeparator = new[] { ',' };
		/// <summary>
		/// Expert names, passed in this order to GetItemNameForHighestWeightedExpert when the
		/// resource name is chosen.
		/// </summary>
		private const string RioExpertName = "ni-rio";
		private const string VisaExpertName = "ni-visa";

		/// <inheritdoc />
		protected override void UpdateContentFromBag(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context)
		{
			// The controller is the content linked to the back end's system resource. When it is
			// null, the association symbols below are still updated but no tracker is touched.
			ISystemModelContent controller = context.GetAssociatedContentForResource(backEnd.SystemResource);

			// Each call copies one selected-association tag into its symbol. When the bag has that
			// tag and a controller exists, it also records the association in the controller's
			// tracker.
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedAE, AssociatedAE, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedAWG, AssociatedAWG, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedDigitizer, AssociatedDigitizer, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedLO, AssociatedLO, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedRFConditioner, AssociatedRFConditioner, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedIFConditioner, AssociatedIFConditioner, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedRFInLO, AssociatedRFInLO, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedRFOutLO, AssociatedRFOutLO, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedLO2, AssociatedLO2, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedRmmLO, AssociatedRmmLO, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedSwitch, AssociatedSwitch, content, controller);
			UpdateAssociationSymbolFromBag(context, bag, RFCustomTags.AssociatedSelectedBaseband, AssociatedBaseband, content, controller);

			context.UpdateSymbolFromBag(bag, AttributeTag.ModelName, NationalInstruments.SystemModel.Symbols.ModelName, content);
			// The warning code is cast to uint before it is stored as CompositeConfigurationState.
			context.UpdateSymbolFromBag(bag, RFCustomTags.CompositeWarningCode, CompositeConfigurationState, content, x => (uint)x);

			// Choice lists arrive as one comma-delimited string and are stored as a list of names,
			// split by SplitCommaDelimitedString.
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesAE, AssociatedChoicesAE, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesAWG, AssociatedChoicesAWG, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesDigitizer, AssociatedChoicesDigitizer, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesLO, AssociatedChoicesLO, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesLO2, AssociatedChoicesLO2, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesRmmLO, AssociatedChoicesRmmLO, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesRFConditioner, AssociatedChoicesRFConditioner, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesIFConditioner, AssociatedChoicesIFConditioner, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesSwitch, AssociatedChoicesSwitch, content, SplitCommaDelimitedString);
			context.UpdateSymbolFromBag(bag, RFCustomTags.AssociatedChoicesBaseband, AssociatedChoicesBaseband, content, SplitCommaDelimitedString);

			context.UpdateSymbolFromBag(bag, AttributeTag.SupportFeatureActivation, SupportsFeatureActivation, content);
			// Names and IDs both use ActivatedFeatureCount as their count tag, so the two lists
			// are read against the same count.
			context.UpdateSymbolFromBag(bag, AttributeTag.ActivatedFeatureName, AttributeTag.ActivatedFeatureCount, ActivatedFeatureNames, content, x => (string)x);
			context.UpdateSymbolFromBag(bag, AttributeTag.ActivatedFeatureID, AttributeTag.ActivatedFeatureCount, ActivatedFeatureIds, content, x => (int)x);
			context.UpdateSymbolFromBag(bag, AttributeTag.SupportSelfTestModes, SupportedSelfTestModes, content);
			context.UpdateSymbolFromBag(bag, AttributeTag.SupportDeviceResetModes, SupportedResetModes, content);

			// This returns the item name of whichever of the two experts has the highest weight.
			// On null, ResourceName is left unchanged.
			var expertName = bag.GetItemNameForHighestWeightedExpert(RioExpertName, VisaExpertName);

			if (expertName != null)
			{
				context.SetValue(content, RFSymbols.ResourceName, expertName);
			}
		}

		/// <summary>
		/// Splits on commas and drops empty entries without trimming. For example, "A,,B" gives
		/// ["A","B"], "A, B" gives ["A"," B"], and an empty string gives an empty list.
		/// </summary>
		private IReadOnlyList<string> SplitCommaDelimitedString(SysProperty property)
		{
			return ((string)property).Split(_commaSeparator, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <inheritdoc />
		protected override bool SupportsChangeModeForDeployment(ResourceChangeMode mode)
		{
			// Only Add and AddOrEdit are reported as supported for deployment; every other mode
			// returns false.
			return mode == ResourceChangeMode.Add
				|| mode == ResourceChangeMode.AddOrEdit;
		}

		/// <inheritdoc />
		protected override void ApplyChangeToBag(ISystemApiBackEnd backEnd,
			ResourceChangeDescriptor changeDescriptor,
			PropertyBag bag,
			IResourceChangeContext context)
		{
			// applyAllSettings is true only in AddOrEdit mode and is passed to every update below.
			// The identity conversion stores each symbol value in the bag unchanged.
			var applyAllSettings = changeDescriptor.Mode == ResourceChangeMode.AddOrEdit;
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedAE, AssociatedAE, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedAWG, AssociatedAWG, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedDigitizer, AssociatedDigitizer, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedLO, AssociatedLO, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedRFConditioner, AssociatedRFConditioner, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedIFConditioner, AssociatedIFConditioner, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedRFInLO, AssociatedRFInLO, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedRFOutLO, AssociatedRFOutLO, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedLO2, AssociatedLO2, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedRmmLO, AssociatedRmmLO, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedSwitch, AssociatedSwitch, changeDescriptor, x => x, applyAllSettings);
			bag.UpdateBagFromChangeDescriptor(RFCustomTags.AssociatedSelectedBaseband, AssociatedBaseband, changeDescriptor, x => x, applyAllSettings);
		}

		private static void UpdateAssociationSymbolFromBag(IDiscoveryModificationContext context, IReadOnlyPropertyBag bag, AttributeTag tagId, DynamicPropertySymbol<string> symbol, ISystemModelContent content, ISystemModelContent controller)
		{
			// The symbol is updated before the checks below, so it changes even when no
			// association is recorded.
			context.UpdateSymbolFromBag(bag, tagId, symbol, content);

			// Without a controller there is no tracker to hold the association. Without the tag
			// there is no value to record.
			if (controller == null || !bag.ContainsProperty(tagId))
			{
				return;
			}
			// Content marked as internals is replaced by its parent, so the association is keyed
			// on the enclosing content's discovery address and not on the internals node.
			if (content.CheckValueIsTrue(NationalInstruments.SystemModel.Symbols.IsInternals))
			{
				content = content.Parent;
			}

			// The tracker is created once and stored on the controller through the context. Later
			// calls for other tags and resources then reuse the same instance.
			if (!controller.TryGetValue(SystemControllerSymbols.HardwareAssociationTracker, out IHardwareAssociationTracker tracker))
			{
				tracker = new HardwareAssociationTracker();
				context.SetValue(controller, SystemControllerSymbols.HardwareAssociationTracker, tracker);
			}

			// The association is keyed by this discovery address and stores the tag's string value
			// together with the symbol that identifies which association it is.
			DiscoveryAddress address = content.GetValue(DiscoverySymbols.DiscoveryAddress);
			((HardwareAssociationTracker)tracker).SetAssociation(address, (string)bag[tagId], symbol);
		}
	}
}
