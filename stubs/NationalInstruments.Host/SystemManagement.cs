// Stand-in for the host framework's system management: discovery symbols, driver package
// requirements, process service builders, error detectors, simulated creation and the utilities
// that match diagram content with discovered content.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Xml.Linq;
using Microsoft.Win32;
using NationalInstruments.Host;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.SystemManagement
{
    public static class DiscoverySymbols
    {
        private static readonly XNamespace _xmlNamespace = "http://www.ni.com/SystemManagement";

        public static readonly DynamicPropertySymbol<DiscoveryAddress> DiscoveryAddress = DynamicPropertySymbol.CreateBuilder<DiscoveryAddress>("DiscoveryAddress", _xmlNamespace).AsNonPersistent().ToSymbol();

        public static readonly DynamicPropertySymbol<string> HardwareAlias = DynamicPropertySymbol.CreateBuilder<string>("HardwareAlias", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<bool> IsHardwareAliasReadOnly = DynamicPropertySymbol.CreateBuilder<bool>("IsHardwareAliasReadOnly", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<bool> IsSimulated = DynamicPropertySymbol.CreateBuilder<bool>("IsSimulated", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<int> SupportedResetModes = DynamicPropertySymbol.CreateBuilder<int>("SupportedResetModes", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<int> SupportedSelfTestModes = DynamicPropertySymbol.CreateBuilder<int>("SupportedSelfTestModes", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<bool> SupportsExport = DynamicPropertySymbol.CreateBuilder<bool>("SupportsExport", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<bool> SupportsSelfCalibration = DynamicPropertySymbol.CreateBuilder<bool>("SupportsSelfCalibration", _xmlNamespace).ToSymbol();
    }

    public static class SystemControllerSymbols
    {
        private static readonly XNamespace _xmlNamespace = "http://www.ni.com/SystemManagement/SystemController";

        public static readonly DynamicPropertySymbol<IHardwareAssociationTracker> HardwareAssociationTracker = DynamicPropertySymbol.CreateBuilder<IHardwareAssociationTracker>("HardwareAssociationTracker", _xmlNamespace).AsNonPersistent().ToSymbol();
    }

    /// <summary>The unique name of a discovered item.</summary>
    public sealed class DiscoveryAddress
    {
        public DiscoveryAddress(string itemUniqueName) => ItemUniqueName = itemUniqueName;

        public string ItemUniqueName { get; }

        public override string ToString() => ItemUniqueName;
    }

    public interface IErrorReporter
    {
        void SetWarningOnResource(ISystemModelContent content, CommonModel.MessageDescriptor message);
    }

    public interface IHardwareAssociationTracker
    {
        bool TryGetParent(string childAlias, out DiscoveryAddress parentAddress);
    }

    /// <summary>The Windows registry as the host reads it.</summary>
    public interface IRegistry
    {
        /// <summary>
        /// In this stub, SystemHost answers from its in-memory table and ignores hive and view,
        /// whereas in the Windows registry the hive and view choose which tree is searched.
        /// </summary>
        object ReadValue(RegistryHive hive, RegistryView view, string key, string valueName);
    }

    [Flags]
    public enum PlatformSupportType
    {
        Windows = 0x1,
        Linux = 0x2,
        LinuxRT = 0x4,
        PcBased = 0x8,
        Desktop = 0x10,
        RealTimeSystem = 0x20,
        NotSupportedOnMacOS = 0x40,
        NotSupportedOnPAC = 0x80,
    }

    public enum HardwareDetection
    {
        NICatalog,
        None,
        ExplicitSystemRequired,
        Disallowed,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithHardwareIdentifierMetadataAttribute : Attribute
    {
        public WithHardwareIdentifierMetadataAttribute(string manufacturer, string model, int deviceId, int vendorId, int productId, params int[] additionalProductIds)
            : this(deviceId, vendorId, productId, additionalProductIds)
        {
            Manufacturer = manufacturer;
            Model = model;
        }

        public WithHardwareIdentifierMetadataAttribute(int deviceId, int vendorId, int productId, params int[] additionalProductIds)
        {
            DeviceId = deviceId;
            VendorId = vendorId;
            ProductIds = new[] { productId }.Concat(additionalProductIds).ToArray();
        }

        public string Manufacturer { get; }

        public string Model { get; }

        public int DeviceId { get; }

        public int VendorId { get; }

        public IReadOnlyList<int> ProductIds { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithHardwareDetectionMetadataAttribute : Attribute
    {
        public WithHardwareDetectionMetadataAttribute(HardwareDetection detection) => Detection = detection;

        public HardwareDetection Detection { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithPlatformSupportMetadataAttribute : Attribute
    {
        public WithPlatformSupportMetadataAttribute(PlatformSupportType platforms) => Platforms = platforms;

        public PlatformSupportType Platforms { get; }
    }

    public sealed class HardwareDriverPackageInfo
    {
        private HardwareDriverPackageInfo(string packageName, string displayName)
        {
            PackageName = packageName;
            DisplayName = displayName;
        }

        public string PackageName { get; }

        public string DisplayName { get; }

        public bool IsRequired { get; private set; }

        public string MinimumRequiredVersion { get; private set; }

        public PlatformSupportType SupportedPlatforms { get; private set; }

        public static Builder CreateBuilder(string packageName, string displayName) => new Builder(new HardwareDriverPackageInfo(packageName, displayName));

        public sealed class Builder
        {
            private readonly HardwareDriverPackageInfo _info;

            internal Builder(HardwareDriverPackageInfo info) => _info = info;

            public Builder AsRequired(bool required)
            {
                _info.IsRequired = required;
                return this;
            }

            public Builder WithMinimumRequiredVersion(string version)
            {
                _info.MinimumRequiredVersion = version;
                return this;
            }

            public Builder WithSupportedPlatforms(PlatformSupportType platforms)
            {
                _info.SupportedPlatforms = platforms;
                return this;
            }

            public HardwareDriverPackageInfo Build() => _info;
        }
    }

    /// <summary>The driver software a kind needs.</summary>
    public abstract class RequiredSoftwareService
    {
        public abstract IReadOnlyList<HardwareDriverPackageInfo> RequiredPackages { get; }
    }

    public class SimpleRequiredSoftwareService : RequiredSoftwareService
    {
        private readonly HardwareDriverPackageInfo[] _packages;

        public SimpleRequiredSoftwareService(params HardwareDriverPackageInfo[] packages) => _packages = packages;

        public override IReadOnlyList<HardwareDriverPackageInfo> RequiredPackages => _packages;
    }

    /// <summary>Checks a process and reports what is wrong with it.</summary>
    public abstract class ErrorDetector
    {
        public void Check(IProcess process, IErrorReporter reporter) => CheckCore(process, reporter);

        protected abstract void CheckCore(IProcess process, IErrorReporter reporter);
    }

    public interface IProcessServiceBuilder
    {
        void Build(IProcessServiceBuilderHelper helper);
    }

    /// <summary>Registers services by service type and kind.</summary>
    public interface IProcessServiceBuilderHelper
    {
        void RegisterService<TService, TKind>(TService service);

        void RegisterSystemApiResourceChangeService<TKind>(SystemApiResourceChangeService service);

        /// <summary>Makes ports of the kind selectable, so they can be connected on the diagram.</summary>
        void RegisterSelectablePortContentServices<TKind>();
    }

    /// <summary>Exports a process service builder for the kinds of a schema namespace.</summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ProcessServiceBuilderAttribute : ExportAttribute
    {
        public ProcessServiceBuilderAttribute(string namespaceName)
            : base(typeof(IProcessServiceBuilder))
        {
            NamespaceName = namespaceName;
        }

        public string NamespaceName { get; }
    }

    /// <summary>Tells whether a catalog item can be created simulated under a parent.</summary>
    public class SimulatedCreationSupportService
    {
        private readonly KindName _parentKind;
        private readonly IReadOnlyList<XName> _catalogNames;

        public SimulatedCreationSupportService(KindName parentKind)
            : this(parentKind, Array.Empty<XName>())
        {
        }

        public SimulatedCreationSupportService(KindName parentKind, IEnumerable<XName> catalogNames)
        {
            _parentKind = parentKind;
            _catalogNames = catalogNames.ToArray();
        }

        /// <summary>Supported under a parent of the parent kind, for the listed items when there is a list.</summary>
        public virtual bool SupportsCreateUnderParent(XName catalogName, ISystemModelContent parent) =>
            parent is ModelContent model && Kinds.IsOfKind(model.KindType, _parentKind) &&
            (_catalogNames.Count == 0 || _catalogNames.Contains(catalogName));
    }

    public class UnsupportedSimulatedCreationService : SimulatedCreationSupportService
    {
        public UnsupportedSimulatedCreationService()
            : base(null)
        {
        }

        public override bool SupportsCreateUnderParent(XName catalogName, ISystemModelContent parent) => false;
    }

    public static class InternalsHelper
    {
        /// <summary>The internals process of the content when it has one, else the content itself.</summary>
        public static ISystemModelContent GetInternalsIfDefined(this ISystemModelContent content) =>
            content?.SelfAndDescendantContent.FirstOrDefault(c => c.Parent == content && c.CheckValueIsTrue(Symbols.IsInternals)) ?? content;
    }

    public static class DiagramDiscoveryUtilities
    {
        /// <summary>The discovered content that the content stands for, or null.</summary>
        public static ISystemModelContent FindMatchingDiscoveryContent(ISystemModelContent content) =>
            content?.Curator?.Host is SystemHost host ? host.FindMatch((ModelContent)content) : null;

        public static ISystemModelContent GetMatchingDiscoveryContentOrSelf(this ISystemModelContent content) =>
            FindMatchingDiscoveryContent(content) ?? content;
    }

    public static class DiscoveryUtilities
    {
        public static bool IsContentInRemoteSystem(this ISystemModelContent content) =>
            content.GetMatchingDiscoveryContentOrSelf().Curator.IsRemote;
    }
}

namespace NationalInstruments.DynamicProperties
{
    public static class CalibrationSymbols
    {
        private static readonly XNamespace _xmlNamespace = "http://www.ni.com/SystemManagement/Calibration";

        public static readonly DynamicPropertySymbol<bool> HasLongDuration = DynamicPropertySymbol.CreateBuilder<bool>("HasLongDuration", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<int> WarmUpDurationMinutes = DynamicPropertySymbol.CreateBuilder<int>("WarmUpDurationMinutes", _xmlNamespace).ToSymbol();
    }
}
