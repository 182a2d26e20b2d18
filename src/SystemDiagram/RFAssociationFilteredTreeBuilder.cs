/*
 * Builds a single-select, flat tree view of the association choices stored in the diagram content,
 * grouping each choice under the chassis of the device it names. Build loads the module-to-chassis
 * map first because FindChassisHardwareAlias reads it during grouping. The same grouping pass also
 * records the item whose raw choice matches the selected association, so Build can preselect it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.SourceModel;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.Controls.Shell;
using NationalInstruments.RF.SystemDesign;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
	internal sealed class RFAssociationFilteredTreeBuilder
	{
		private readonly string _selectedAssociation;
		private readonly DynamicPropertySymbol<IReadOnlyList<string>> _choicesSymbol;
		private readonly ISystemModelContent _diagramContent;
		private readonly bool _localizeNoneAsNotSpecified;
		private IReadOnlyDictionary<string, string> _chassisNamesByModuleName;
		private FilteredTreeViewDataItem<string> _selectedItem;
		private List<FilteredTreeViewDataItem<string>> _items;

		public RFAssociationFilteredTreeBuilder(DynamicPropertySymbol<IReadOnlyList<string>> choicesSymbol, ISystemModelContent diagramContent, string selectedAssociation, bool localizeNoneAsNotSpecified = true)
		{
			_choicesSymbol = choicesSymbol;
			_diagramContent = diagramContent;
			_selectedAssociation = selectedAssociation;
			_localizeNoneAsNotSpecified = localizeNoneAsNotSpecified;
		}

		public FilteredTreeView Build()
		{
			_chassisNamesByModuleName = RFSystemManagementUtilities.GetChassisNameByModuleNameDictionary(_diagramContent.Tree);

			// When the content holds no value for the choices symbol, no items are generated.
			if (_diagramContent.TryGetValue(_choicesSymbol, out IReadOnlyList<string> choices))
			{
				GenerateItemsAndFindSelected(choices);
			}
			var treeView = new FilteredTreeView
			{
				ItemsSource = _items,
				SelectionMode = FilteredTreeView.FilteredTreeViewSelectionMode.Single,
				LayoutMode = FilteredTreeView.FilteredTreeViewLayoutMode.Flat,
				AllNodesExpandedAtStartup = true,
				Height = 300,
				Width = 350,
				ShowGoToTreeItem = false
			};

			// by setting the selectedItems directly, the startup items selected properly
			treeView.SelectedItems.Add(_selectedItem);

			return treeView;
		}

		private void GenerateItemsAndFindSelected(IReadOnlyList<string> choices)
		{
			_items = new List<FilteredTreeViewDataItem<string>>();
			_selectedItem = null;
			// Every choice without a resolvable chassis gets the empty-string key, which sorts
			// first, so keys "", "ChassisA", "ChassisB" list the chassis-less choices before any
			// chassis group.
			var choicesGroupedByChassisAlias = choices.GroupBy(FindChassisHardwareAlias).OrderBy(g => g.Key);

			foreach (var choiceGroup in choicesGroupedByChassisAlias)
			{
				var hardwareAlias = choiceGroup.Key;
				if (string.IsNullOrEmpty(hardwareAlias))
				{
					// these choices have no chassis.  Don't give a hardware alias, we don't want
					// the chassis details to be whatever the first device name we find.  Instead just leave off the chassis
					_items.AddRange(choiceGroup.Select(a => ConstructDataItemAndCheckSelected(a, null)));
				}
				else
				{
					// The chassis node carries no value, and its children are sorted by choice
					// text. Chassis-less choices keep their input order.
					var chassisItem = new FilteredTreeViewDataItem<string>(hardwareAlias, null, null, false);
					var orderedChoices = choiceGroup.OrderBy(c => c);
					foreach (var choice in orderedChoices)
					{
						chassisItem.AddChild(ConstructDataItemAndCheckSelected(choice, hardwareAlias));
					}
					_items.Add(chassisItem);
				}
			}
		}

		private FilteredTreeViewDataItem<string> ConstructDataItemAndCheckSelected(string choice, string chassis)
		{
			// The localized text is shown, while the raw choice is kept as the value and used in
			// the match below. With duplicate choices, the last matching item becomes the
			// selection.
			var item = new FilteredTreeViewDataItem<string>(RFUtilities.LocalizeNonDeviceChoice(choice, _localizeNoneAsNotSpecified), chassis, choice, true);
			if (_selectedAssociation == choice)
			{
				_selectedItem = item;
			}
			return item;
		}

		private string FindChassisHardwareAlias(string choice)
		{
			string deviceName = RFSystemManagementUtilities.GetDeviceNameFromDeviceChoice(choice);
			// A null device name and a device missing from the map both fall through to the empty
			// string.
			if (deviceName is not null && _chassisNamesByModuleName.TryGetValue(deviceName, out string chassisName))
			{
				return chassisName;
			}
			else
			{
				return string.Empty;
			}
		}
	}
}
