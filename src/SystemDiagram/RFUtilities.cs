/*
 * Shared helpers for the RF system diagram: icon lookup with a fallback image, and localized
 * display text for placeholder choices.
 */
using NationalInstruments.RF.SystemDesign.Resources;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using System;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    internal class RFUtilities
    {
        /// <summary>
        /// Fallback icon used when the icon service has no parts-view icon for the content.
        /// </summary>
        private static readonly Uri _unknownModuleIconPath = typeof(SystemHardwareCustomGroup).MakeResourceUri("SystemDiagram/Design/Images/PartsView_UnknownModules24x24.xml");

        /// <summary>
        /// Never returns null: a null from the icon service is replaced by the unknown-modules
        /// icon.
        /// </summary>
        public static Uri GetIconPath(ISystemModelContent content)
        {
            return SystemDiagramIconService.GetPartsViewIconUriForContent(content) ?? _unknownModuleIconPath;
        }

        /// <summary>
        /// Matches are exact and case-sensitive, and choice must not be null because Equals is
        /// called on it. "&lt;None&gt;" maps to Not_Specified by default, or to None when
        /// mapNoneToNotSpecified is false; "&lt;Not Specified&gt;" and "&lt;External&gt;" map to
        /// their localized text. Any other string, such as a device name, is returned unchanged.
        /// </summary>
        public static string LocalizeNonDeviceChoice(string choice, bool mapNoneToNotSpecified = true)
        {
            if (choice.Equals("<None>"))
            {
                return mapNoneToNotSpecified ? LocalizedStrings.Not_Specified : LocalizedStrings.None;
            }

            if (choice.Equals("<Not Specified>"))
            {
                return LocalizedStrings.Not_Specified;
            }

            if (choice.Equals("<External>"))
            {
                return LocalizedStrings.External;
            }

            return choice;
        }
    }
}
