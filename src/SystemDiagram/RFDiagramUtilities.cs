/*
 * Looks up the parts-view icon for a piece of system model content. When the icon service returns
 * null, it falls back to a fixed unknown-module icon, so callers get a fallback icon instead of
 * null.
 */
using NationalInstruments.RF.SystemDesign.SystemManagement;
using NationalInstruments.RF.SystemDesign.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using System;

namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    ///<summary>
    /// Provides common services no Composite Instruments shown on the system diagram
    ///</summary>
    internal class RFDiagramUtilities
    {
        /// <summary>
        /// Built once from a resource path resolved relative to the assembly of
        /// SystemHardwareCustomGroup. Only GetIconPath reads it, and only when the icon service
        /// yields null.
        /// </summary>
        private static readonly Uri _unknownModuleIconPath =
            ResourceHelpers.MakeResourceUri(typeof(SystemHardwareCustomGroup), "SystemDiagram/Design/Images/PartsView_UnknownModules24x24.xml");
        ///<summary>
        ///GetIconPath
        ///</summary>
        public static Uri GetIconPath(ISystemModelContent content) => SystemDiagramIconService.GetPartsViewIconUriForContent(content) ?? _unknownModuleIconPath;
    }
}
