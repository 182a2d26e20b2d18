/*
 * Registers a USB calibration accessory in the system-model catalog. The attributes supply export,
 * detection, hardware-identifier and platform metadata, and Build creates the device entry and
 * then sets values on it.
 */
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;
using System.Xml.Linq;
using NationalInstruments.RF.SystemDesign.Resources;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// The cataglog entry for NI-CAL-5501.
    /// </summary>
    [ExportItemToCatalog(typeof(NICAL5501CatalogItem))]
    [WithHardwareDetectionMetadata(HardwareDetection.ExplicitSystemRequired)]
    [WithHardwareIdentifierMetadata("National Instruments", "NI CAL-5501", 2, 14627, 31416)]
    [WithPlatformSupportMetadata(PlatformSupportType.RealTimeSystem)]
    public class NICAL5501CatalogItem : ICatalogItemExport<RFUsbDeviceKind>
    {
        /// <summary>
        /// String identifier for the "NICAL5501" instrument type name.
        /// </summary>
        public static readonly XName Name = XName.Get("NICAL5501", RFSystemModelNamespaceSchema.ParsableNamespaceName);

        /// <inheritdoc/>
        public void Build(ICatalogItemBuilder builder)
        {
            // The returned process is the handle that each later SetValue writes to, so it must be
            // built first. The entry is keyed by Name.LocalName rather than by the full XName.
            var process = builder.BuildUsbDevice(RFUsbDeviceKind.Name, LocalizedStrings.NICAL5501, Name.LocalName);
            // This alias is a separate localized string from the display name passed when the
            // device was built.
            builder.SetValue(process, NationalInstruments.SystemModel.Symbols.AliasName, LocalizedStrings.CalibrationAccessory);
            // The self-test mode value is stored as given on the same process.
            builder.SetValue(process, DiscoverySymbols.SupportedSelfTestModes, 1);
        }
    }
}
