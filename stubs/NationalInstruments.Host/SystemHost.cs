// Stand-in for the host program: it loads the plug-in assembly, composes its exports, builds its
// catalog, registers its services, keeps the system and discovery trees and runs the typed
// commands of the shell. The real host program is not to be had.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Win32;
using NationalInstruments.CommonModel;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Host
{
    public sealed partial class SystemHost : ICompositionHost, IRegistry
    {
        private readonly TextWriter _output;
        private readonly CompositionContainer _container;
        private readonly Dictionary<KindName, Type> _kinds = new();
        private readonly List<(Type Service, Type Kind, object Instance)> _registrations = new();
        private readonly HashSet<Type> _selectablePortKinds = new();
        /// <summary>
        /// Stands in for the Windows registry, unlike a real registry read: entries are keyed by
        /// registry key and value name joined with "|", compared ignoring case, and only the
        /// shell's registry command fills them, always under the value name Path.
        /// </summary>
        private readonly Dictionary<string, object> _registry = new(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, IStringResourceProvider> _messageProviders;
        private readonly List<FilteredRule> _rules;
        private readonly Type[] _types;

        public SystemHost(Assembly plugin, TextWriter output)
        {
            _output = output;
            var assemblies = new[] { plugin, typeof(SystemHost).Assembly };
            _types = assemblies.SelectMany(a => a.GetTypes()).ToArray();
            foreach (var kind in _types.Where(t => t.IsDefined(typeof(ExportKindAttribute), false)))
            {
                _kinds[Kinds.NameOf(kind)] = kind;
            }
            _container = new CompositionContainer(new AggregateCatalog(assemblies.Select(a => new AssemblyCatalog(a))));
            Schemas = _container.GetExportedValues<NamespaceSchema>().ToList();
            Symbols = _types.Where(t => t.IsDefined(typeof(ExportSymbolsAttribute), false))
                .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Select(f => f.GetValue(null)).OfType<DynamicPropertySymbol>().ToList();
            LoadCatalog();
            var registrar = new ServiceRegistrar(this);
            foreach (var builder in _container.GetExports<IProcessServiceBuilder, IDictionary<string, object>>())
            {
                // A builder is called only for a namespace that a loaded schema declares.
                if (Schemas.Any(s => s.NamespaceName == (string)builder.Metadata["NamespaceName"]))
                {
                    builder.Value.Build(registrar);
                }
            }
            Toggles = _types.Where(t => t.IsDefined(typeof(ExportFeatureTogglesAttribute), false))
                .SelectMany(t => t.GetCustomAttributes<ExposeFeatureToggleAttribute>()).ToList();
            foreach (var toggle in Toggles.Where(t => t.Readiness == CodeReadiness.Release))
            {
                FeatureToggleValueCache.EnabledKeys.Add(toggle.Key);
            }
            _messageProviders = _container.GetExports<IStringResourceProvider, IDictionary<string, object>>()
                .ToDictionary(e => (string)e.Metadata["ResourceDictionary"], e => e.Value);
            _rules = _container.GetExportedValues<FilteredRule>().ToList();
            SystemTree = new ModelTree(this, "System", false);
            DiscoveryTree = new ModelTree(this, "Discovery", true);
            MainWindow = new System.Windows.Window { Title = "System Designer", Width = 1280, Height = 800 };
            Site = new DocumentEditSite(MainWindow);
            UserActionUsageEvent.UserActionLogged += ReportUserAction;
        }

        /// <summary>The keywords of this host: it stands in for a Windows program with a studio window.</summary>
        public IReadOnlyCollection<string> Keywords { get; } = new[] { OSInformation.WindowsKeyword, "StudioWindow" };

        public IReadOnlyList<NamespaceSchema> Schemas { get; }

        public IReadOnlyList<DynamicPropertySymbol> Symbols { get; }

        public IReadOnlyList<ExposeFeatureToggleAttribute> Toggles { get; }

        public Catalog Catalog { get; } = new Catalog();

        public ModelTree SystemTree { get; }

        public ModelTree DiscoveryTree { get; private set; }

        public System.Windows.Window MainWindow { get; }

        public DocumentEditSite Site { get; }

        /// <summary>The pinout content of each help topic the host has.</summary>
        public IDictionary<string, string> PinoutTopics { get; } = new Dictionary<string, string>();

        public Type KindType(KindName kind) => kind != null && _kinds.TryGetValue(kind, out var type) ? type : null;

        public void Report(string line) => _output.WriteLine(line);

        public T GetSharedExportedValue<T>() => this is T self ? self : _container.GetExportedValue<T>();

        /// <summary>The in-memory registry that the shell fills.</summary>
        public object ReadValue(RegistryHive hive, RegistryView view, string key, string valueName) =>
            _registry.TryGetValue(key + "|" + valueName, out var value) ? value : null;

        /// <summary>The registrations of the service type along the kind's chain, most derived kind first.</summary>
        public IEnumerable<(Type Kind, T Service)> ServicesAlongChain<T>(Type kindType) =>
            RegistrationsAlongChain(typeof(T), kindType).Select(r => (r.Kind, (T)r.Instance));

        private IEnumerable<(Type Service, Type Kind, object Instance)> RegistrationsAlongChain(Type serviceType, Type kindType) =>
            Kinds.Chain(kindType).SelectMany(kind => _registrations.Where(r => r.Service == serviceType && r.Kind == kind));

        /// <summary>The registration for the kind, else for its nearest base kind.</summary>
        public T Resolve<T>(Type kindType) where T : class => ServicesAlongChain<T>(kindType).Select(r => r.Service).FirstOrDefault();

        public string MessageText(MessageDescriptor message) =>
            _messageProviders.TryGetValue(message.ResourceDictionary, out var provider)
                ? provider.Descriptions.GetString(message.MessageKey, CultureInfo.CurrentUICulture)
                : message.MessageKey;

        /// <summary>Runs one typed command of the shell.</summary>
        public void Run(string line)
        {
            var words = Regex.Matches(line, "\"([^\"]*)\"|(\\S+)").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
            if (words.Count == 0 || words[0].StartsWith("#", StringComparison.Ordinal))
            {
                return;
            }
            string Rest(int from) => string.Join(" ", words.Skip(from));
            try
            {
                switch (words[0])
                {
                    case "palette": ShowPalette(); break;
                    case "catalog": ShowCatalog(words.Count > 1 ? words[1] : null); break;
                    case "services": ShowServices(words[1]); break;
                    case "toggles": ShowToggles(); break;
                    case "registry": _registry[words[1] + "|Path"] = Rest(2); break;
                    case "helptopic": PinoutTopics[words[1]] = words.Count > 2 ? Rest(2) : "Pinout of " + words[1]; break;
                    case "add": Add(words.Skip(1).ToList()); break;
                    case "discover": Discover(File.Exists(words[1]) ? File.ReadAllLines(words[1]) : throw new HostCommandException($"no discover file {words[1]}")); break;
                    case "connect": Connect(Find(words[1]), Find(words[2])); ReportRow(Find(words[1])); break;
                    case "disconnect": Disconnect(Find(words[1])); break;
                    case "pane": ShowPane(words.Skip(1).Select(Find).ToList()); break;
                    case "choose": Choose(Find(words[1]), words[2], Rest(3)); break;
                    case "verify": RunPaneCommand(Find(words[1]), ":VerifyAssociations"); break;
                    case "help": RunPaneCommand(Find(words[1]), ":AssociationsCommand"); ShowWindows(); break;
                    case "launch": Launch(Find(words[1]), Rest(2)); break;
                    case "deploy": Deploy(Find(words[1]), Enum.TryParse<ResourceChangeMode>(words[2], true, out var mode) ? mode : throw new HostCommandException($"no deploy mode {words[2]}")); break;
                    case "group": ShowGroup(Find(words[1])); break;
                    case "warnings": ShowWarnings(); break;
                    case "windows": ShowWindows(); break;
                    default: Report($"unknown command: {words[0]}"); break;
                }
            }
            catch (HostCommandException e)
            {
                Report(e.Message);
            }
        }

        private ModelContent Find(string alias) =>
            SystemTree.FindByAlias(alias) ?? DiscoveryTree.FindByAlias(alias) ?? throw new HostCommandException($"no hardware with alias {alias}");

        private void LoadCatalog()
        {
            foreach (var type in _types)
            {
                var export = type.GetCustomAttribute<ExportItemToCatalogAttribute>();
                if (export == null)
                {
                    continue;
                }
                var kindType = type.GetInterfaces().First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICatalogItemExport<>)).GetGenericArguments()[0];
                var name = (XName)type.GetField("Name", BindingFlags.Public | BindingFlags.Static).GetValue(null);
                var entry = new CatalogEntry(this, type, name, kindType, export.AccessModifier == CatalogAccessModifier.Internal);
                entry.Metadata.AddRange(type.GetCustomAttributes().Where(a => a is not ExportItemToCatalogAttribute));
                Catalog.Add(entry);
            }
            foreach (var addendum in _types.Where(t => t.IsDefined(typeof(AddMetadataToCatalogAttribute), false)))
            {
                var itemType = addendum.GetInterfaces().First(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(ICatalogMetadataAddendum<>)).GetGenericArguments()[0];
                Catalog.FindByType(itemType).Metadata.AddRange(addendum.GetCustomAttributes().Where(a => a is not AddMetadataToCatalogAttribute));
            }
            foreach (var displayInfo in _types.Select(t => t.GetCustomAttribute<ExportDisplayInfoAttribute>()).Where(a => a != null))
            {
                Catalog.FindByType(displayInfo.CatalogItemType).Metadata.Add(displayInfo);
            }
        }

        /// <summary>The text of a resource key, from the resources of the assembly that names it.</summary>
        private static string Localize(Type owner, string key) =>
            owner.Assembly.GetManifestResourceNames().Where(n => n.EndsWith(".resources", StringComparison.Ordinal))
                .Select(n => new ResourceManager(n.Substring(0, n.Length - ".resources".Length), owner.Assembly).GetString(key, CultureInfo.CurrentUICulture))
                .FirstOrDefault(text => text != null) ?? key;

        private void ShowPalette()
        {
            foreach (var category in _types.Where(t => t.IsDefined(typeof(ExportPaletteCategoryAttribute), false)))
            {
                var info = category.GetCustomAttribute<WithPaletteDisplayInfoMetadataAttribute>();
                Report($"category {category.Name} \"{Localize(category, info.GalleryKey)}\" parent={info.ParentCategory?.Name} weight={info.Weight} icon={info.PaletteIconPath}");
            }
            var items = Catalog.Entries.Select(e => (Entry: e, Info: e.Find<WithPaletteDisplayInfoMetadataAttribute>())).Where(x => x.Info != null);
            foreach (var (entry, info) in items.OrderBy(x => x.Info.ParentCategory.Name).ThenBy(x => x.Info.Weight))
            {
                var icons = entry.Find<WithDiagramIconsMetadataAttribute>();
                var help = entry.Find<WithContextHelpMetadataAttribute>();
                Report($"item {entry.Name.LocalName} \"{Localize(info.OwnerType, info.GalleryKey)}\" category={info.ParentCategory.Name} weight={info.Weight}" +
                       $" small={info.SmallIconPath} palette={info.PaletteIconPath} search={icons?.SearchIconPath} parts={icons?.PartsViewIconPath}" +
                       $" iconview={icons?.IconViewIconPath} help={(help == null ? "none" : help.HelpTopic + " (" + help.HelpCategory + ")")}");
            }
            foreach (var entry in Catalog.Entries.Where(e => e.Find<ExportDisplayInfoAttribute>() != null))
            {
                var info = entry.Find<ExportDisplayInfoAttribute>();
                bool outOfPalette = info.DisplayInfoType.BaseType?.GetGenericArguments().FirstOrDefault() == typeof(NotInPaletteCategory);
                Report($"{(outOfPalette ? "not in palette" : "item")} {entry.Name.LocalName} \"{Localize(info.DisplayInfoType, info.DisplayNameResourceKey)}\" weight={info.Weight}" +
                       $" small={info.SmallIconPath} palette={info.PaletteIconPath} parts={info.PartsViewIconPath} iconview={info.IconViewIconPath}");
            }
        }

        private void ShowCatalog(string name)
        {
            var entries = name == null ? Catalog.Entries : new[] { Catalog.FindByLocalName(name) ?? throw new HostCommandException($"no catalog item {name}") };
            foreach (var entry in entries)
            {
                Report($"{entry.Name.LocalName} kind={string.Join(" > ", Kinds.Chain(entry.KindType).Select(t => t.Name))}{(entry.IsInternal ? " internal" : string.Empty)}");
                foreach (var metadata in entry.Metadata)
                {
                    Report("  " + Describe(metadata));
                }
                ReportContent(entry.Model, "  ");
            }
        }

        private static string Describe(Attribute metadata) => metadata switch
        {
            WithHardwareIdentifierMetadataAttribute id => $"hardware: {id.Manufacturer} {id.Model} device {id.DeviceId} vendor 0x{id.VendorId:X} products {string.Join(",", id.ProductIds.Select(p => "0x" + p.ToString("X", CultureInfo.InvariantCulture)))}",
            WithModuleMetadataAttribute module => $"module: {module.SlotConnectorType.Name} slots {module.SlotCount} offset {module.FirstSlotOffset}",
            WithPlatformSupportMetadataAttribute platforms => $"platforms: {platforms.Platforms}",
            WithHardwareDetectionMetadataAttribute detection => $"detection: {detection.Detection}",
            WithAccessoryMetadataAttribute accessory => $"accessory of: {string.Join(", ", accessory.AccessoryTags)}",
            WithCableMetadataAttribute cable => $"cable: {cable.CableType}",
            WithConnectorMetadataAttribute connector => $"connector ports: {connector.PortKind.Name}",
            WithContextHelpMetadataAttribute help => $"help: {help.HelpTopic} ({help.HelpCategory})",
            WithPaletteDisplayInfoMetadataAttribute palette => $"palette: {palette.GalleryKey} in {palette.ParentCategory?.Name} weight {palette.Weight}",
            WithDiagramIconsMetadataAttribute icons => $"parts view icon: {icons.PartsViewIconPath}",
            _ => metadata.GetType().Name.Replace("Attribute", string.Empty),
        };

        /// <summary>Writes the content and its descendants with every value set on them.</summary>
        public void ReportContent(ModelContent content, string indent)
        {
            var extra = content switch
            {
                PortContent port => $" port of {port.Connector?.Name}{(port.Channel == null ? string.Empty : " on " + port.Channel.Name)}",
                ConnectorContent connector => $" {connector.Direction} ports={connector.PortKind} cables={connector.CableKind}",
                ChannelContent channel => $" connects {string.Join(", ", channel.Ports.Select(p => p.ParentContent + "." + p.Name))}",
                _ => content.DisplayName == null ? string.Empty : $" \"{content.DisplayName}\" {content.Form}",
            };
            Report($"{indent}{(content.Alias == null ? string.Empty : content.Alias + ": ")}{content.Name} [{content.Kind?.LocalName ?? "-"}]{extra}");
            foreach (var value in content.Values.OrderBy(v => v.Key.Name, StringComparer.Ordinal))
            {
                Report($"{indent}    {value.Key.Name} = {FormatValue(value.Value)}");
            }
            foreach (var child in content.Children)
            {
                ReportContent(child, indent + "  ");
            }
        }

        public static string FormatValue(object value) => value switch
        {
            null => "null",
            string text => text,
            IEnumerable list => "[" + string.Join(", ", list.Cast<object>().Select(FormatValue)) + "]",
            IFormattable formattable => formattable.ToString(null, CultureInfo.InvariantCulture),
            _ => value.ToString(),
        };

        /// <summary>The services of the item's kind, then those of the kinds of its ports.</summary>
        private void ShowServices(string name)
        {
            var entry = Catalog.FindByLocalName(name) ?? throw new HostCommandException($"no catalog item {name}");
            ShowServices(name, entry.KindType);
            foreach (var port in entry.Model.SelfAndDescendants.OfType<PortContent>())
            {
                ShowServices($"port {port.Name}", port.KindType);
            }
        }

        private void ShowServices(string name, Type kindType)
        {
            Report($"{name} kind={string.Join(" > ", Kinds.Chain(kindType).Select(t => t.Name))}");
            foreach (var serviceType in _registrations.Select(r => r.Service).Distinct())
            {
                var registrations = RegistrationsAlongChain(serviceType, kindType).ToList();
                foreach (var (service, kind, instance) in registrations)
                {
                    // Command content services all contribute; of the others the nearest registration applies.
                    bool applies = serviceType == typeof(MetaDiagram.Design.CommandContentService) || ReferenceEquals(instance, registrations[0].Instance);
                    Report($"{ServiceName(service)}: {instance.GetType().Name} for {kind.Name}{(applies ? string.Empty : " (overridden)")}");
                    if (applies && instance is RequiredSoftwareService software)
                    {
                        foreach (var package in software.RequiredPackages)
                        {
                            Report($"  package {package.PackageName} \"{package.DisplayName}\" minimum={package.MinimumRequiredVersion ?? "any"} platforms={package.SupportedPlatforms} required={package.IsRequired}");
                        }
                    }
                    if (applies && instance is ISystemHardwareContentService content)
                    {
                        Report($"  hides slot number: {content.HideSlotNumberInRowView}");
                    }
                }
            }
            foreach (var kind in Kinds.Chain(kindType).Where(_selectablePortKinds.Contains))
            {
                Report($"selectable ports: {kind.Name}");
            }
        }

        private static string ServiceName(Type service) => service.IsGenericType ? service.Name.Split('`')[0] : service.Name;

        private void ShowToggles()
        {
            foreach (var toggle in Toggles)
            {
                Report($"{toggle.Key} category={toggle.Category} readiness={toggle.Readiness} enabled={FeatureToggleValueCache.EnabledKeys.Contains(toggle.Key)} \"{toggle.Description}\"");
            }
        }

        private void ReportUserAction(UserActionMetadata action) =>
            Report($"usage: {action.ActionId} source={action.Source} location={action.Location} " +
                   string.Join(" ", action.CustomMetadata.Select(m => $"{m.Key}={FormatValue(m.Value)}")));

        private sealed class ServiceRegistrar : IProcessServiceBuilderHelper
        {
            private readonly SystemHost _host;

            public ServiceRegistrar(SystemHost host) => _host = host;

            public void RegisterService<TService, TKind>(TService service) => _host._registrations.Add((typeof(TService), typeof(TKind), service));

            public void RegisterSystemApiResourceChangeService<TKind>(SystemApiResourceChangeService service) =>
                RegisterService<SystemApiResourceChangeService, TKind>(service);

            public void RegisterSelectablePortContentServices<TKind>() => _host._selectablePortKinds.Add(typeof(TKind));
        }
    }

    /// <summary>A command that cannot run as typed; its message is shown.</summary>
    public sealed class HostCommandException : Exception
    {
        public HostCommandException(string message)
            : base(message)
        {
        }
    }
}
