/*
 * Supplies configuration pane commands for RF devices. These are a status button covering status,
 * IO status and extended status (left out for third-party content), the parent device command, and
 * a resource name row in the device details group. The row is added only when rooted discovery
 * content holds a non-empty resource name. Its text is then filled by the shared command's
 * can-execute handler each time that handler is evaluated against the selection.
 */
#pragma warning disable 0436

using System.Collections.Generic;
using Microsoft.Win32;
using NationalInstruments.Controls.Shell;
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using NationalInstruments.Shell;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.Design;
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.Composition;
using NationalInstruments.RF.SystemDesign;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal sealed class RFCommonCommandContentService : CommandContentService
    {
        #region Command definitions
        /// <summary>
        /// No configure callback is given, so all per-selection work is in UpdateResourceName,
        /// which both decides whether the command is enabled and writes the command's text.
        /// </summary>
        public static readonly ICommandEx ResourceNameCommand = new ShellSelectionRelayCommand(
            configureCommand: null,
            canExecuteHandler: UpdateResourceName)
        {
            LabelTitle = LocalizedStrings.ResourceNameTitle,
            UniqueId = "RF:ResourceName",
            Weight = 0.35,
            MultipleSelectionBehavior = MultipleSelectionSupport.AllowIfSameValue
        };
        #endregion

        protected override void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content)
        {
            using (context.AddConfigurationPaneContent())
            {
                // The flags are OR-ed together so that one status button covers all three monitor
                // kinds.
                MonitorDataTypes monitorDataTypes = MonitorDataTypes.Status |
                                                MonitorDataTypes.IoStatus |
                                                MonitorDataTypes.ExtendedStatus;
                // Third-party kind content skips only the status button; the parent device command
                // and the device details group are still added.
                if (!content.IsKind<RFThirdPartyKind>())
                {
                    SystemDocumentCommands.AddStatusButtonContent(context, content, monitorDataTypes);
                }
                HardwareAssociationCommands.AddParentDeviceCommand(context);
                using (context.AddGroup(DeviceDetailsCommands.Group, CategoryLayoutFactory.ForConfigurationPane))
                {
                    // Skipping the row when discovery content has no name keeps an empty resource
                    // name row out of the pane.
                    if (DiscoveryContentSupportsSymbol(content, RFSymbols.ResourceName))
                    {
                        context.Add(ResourceNameCommand, StaticTextFactory.ForConfigurationPane);
                    }
                }
            }
        }

        /// <summary>
        /// Finds the discovery content that matches the given content and tests the symbol's value
        /// there, so it reads the discovered device and not the content itself.
        /// </summary>
        private bool DiscoveryContentSupportsSymbol(ISystemModelContent content,
                                                    DynamicPropertySymbol<string> dynamicPropertySymbol)
        {
            ISystemModelContent matchingDiscovery = NationalInstruments.SystemManagement.DiagramDiscoveryUtilities.FindMatchingDiscoveryContent(content);
            // A match that is not rooted counts as absent, so the method returns false instead of
            // reading a value from it.
            if (matchingDiscovery.IsRooted())
            {
                // The predicate rejects null and empty values alike, so only a real name makes
                // this true.
                return matchingDiscovery.CheckValue(dynamicPropertySymbol, x => !string.IsNullOrEmpty(x));
            }
            return false;
        }
        /// <summary>
        /// Runs as the can-execute handler and also pushes the resource name into the parameter
        /// text. It returns false when nothing is selected or no discovery content or fallback
        /// exists. The name is read from the discovery match, or from the content when it has none.
        /// </summary>
        private static bool UpdateResourceName(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site)
        {
            var currentContent = selection.GetFirstSelectedSystemModelContent();
            // With an empty selection currentContent is null, the null-conditional call yields
            // null, and the handler returns false.
            var discoveryContent = currentContent?.GetMatchingDiscoveryContentOrSelf();
            if(discoveryContent is null)
            {
                return false;
            }
            string resourceName = discoveryContent.GetValue(RFSymbols.ResourceName);
            // The text is set on every evaluation before true is returned, so the row follows
            // whichever content is selected first at that moment.
            parameter.SetText(resourceName);
            return true;
        }
    }
}
