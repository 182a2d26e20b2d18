// Stand-in for the host program's own model: content and its trees, the catalog and the builder
// that makes each catalog item's model. The real host program is not to be had.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NationalInstruments.Core;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Host
{
    /// <summary>Reads kinds: their names and their chain of base kinds.</summary>
    public static class Kinds
    {
        /// <summary>The kind class's own Name field, or null.</summary>
        public static KindName NameOf(Type kindType) =>
            kindType?.GetField("Name", BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly)?.GetValue(null) as KindName;

        public static IEnumerable<Type> Chain(Type kindType)
        {
            for (var type = kindType; type != null && type != typeof(object); type = type.BaseType)
            {
                yield return type;
            }
        }

        public static bool IsOfKind(Type kindType, KindName kindName) => kindName != null && Chain(kindType).Any(t => NameOf(t) == kindName);
    }

    /// <summary>A process of the model, and the base of ports and channels.</summary>
    public class ModelContent : IProcess, IViewModel
    {
        private readonly Dictionary<DynamicPropertySymbol, object> _values = new();
        private readonly List<ModelContent> _children = new();
        private Dictionary<DynamicPropertySymbol, object> _catalogValues = new();

        public ModelContent(KindName kind, Type kindType, string name)
        {
            Kind = kind;
            KindType = kindType;
            Name = name;
        }

        public KindName Kind { get; }

        public Type KindType { get; }

        public string Name { get; set; }

        /// <summary>The hardware name the catalog item gives it.</summary>
        public string DisplayName { get; set; }

        /// <summary>How it is built: a PXIe module, a USB device, ...</summary>
        public string Form { get; set; }

        public XName CatalogName { get; set; }

        public int Slot { get; set; }

        public ModelContent ParentContent { get; private set; }

        public IReadOnlyList<ModelContent> Children => _children;

        public ModelTree Tree { get; private set; }

        public ModelTree Curator => Tree;

        public ISystemModelContent Parent => ParentContent;

        public IEnumerable<ModelContent> SelfAndDescendants => new[] { this }.Concat(_children.SelectMany(c => c.SelfAndDescendants));

        public IEnumerable<ISystemModelContent> SelfAndDescendantContent => SelfAndDescendants;

        public IEnumerable<KeyValuePair<DynamicPropertySymbol, object>> Values => _values;

        public string Alias => GetValue(DiscoverySymbols.HardwareAlias);

        object IViewModel.Model => this;

        public T GetValue<T>(DynamicPropertySymbol<T> symbol) => _values.TryGetValue(symbol, out var value) ? (T)value : symbol.DefaultValue;

        public T GetValueOrProvidedSymbolDefault<T>(DynamicPropertySymbol<T> symbol) => GetValue(symbol);

        public bool TryGetValue<T>(DynamicPropertySymbol<T> symbol, out T value)
        {
            bool found = _values.TryGetValue(symbol, out var stored);
            value = found ? (T)stored : default;
            return found;
        }

        public bool IsValueSet<T>(DynamicPropertySymbol<T> symbol) => _values.ContainsKey(symbol);

        public void SetValue<T>(DynamicPropertySymbol<T> symbol, T value) => _values[symbol] = value;

        public bool TryGetRawValue(DynamicPropertySymbol symbol, out object value) => _values.TryGetValue(symbol, out value);

        public void SetRawValue(DynamicPropertySymbol symbol, bool isSet, object value)
        {
            if (isSet)
            {
                _values[symbol] = value;
            }
            else
            {
                _values.Remove(symbol);
            }
        }

        /// <summary>Gives the symbol back the value the catalog item set, or none.</summary>
        public void ResetToCatalogValue(DynamicPropertySymbol symbol) =>
            SetRawValue(symbol, _catalogValues.TryGetValue(symbol, out var value), value);

        public void AddChild(ModelContent child)
        {
            child.ParentContent = this;
            child.SetTree(Tree);
            _children.Add(child);
        }

        internal void SetTree(ModelTree tree)
        {
            foreach (var content in SelfAndDescendants)
            {
                content.Tree = tree;
            }
        }

        /// <summary>A copy with the same values, which become its catalog values; ports are not on a channel.</summary>
        public ModelContent Clone()
        {
            var map = new Dictionary<ModelContent, ModelContent>();
            var copy = CloneTree(map);
            foreach (var port in copy.SelfAndDescendants.OfType<PortContent>())
            {
                port.Connector = port.Connector == null ? null : (ConnectorContent)map[port.Connector];
            }
            return copy;
        }

        private ModelContent CloneTree(Dictionary<ModelContent, ModelContent> map)
        {
            var copy = CreateCopy();
            copy.DisplayName = DisplayName;
            copy.Form = Form;
            copy.CatalogName = CatalogName;
            foreach (var value in _values)
            {
                copy._values[value.Key] = value.Value;
            }
            copy._catalogValues = new Dictionary<DynamicPropertySymbol, object>(_values);
            map[this] = copy;
            foreach (var child in _children)
            {
                copy.AddChild(child.CloneTree(map));
            }
            return copy;
        }

        protected virtual ModelContent CreateCopy() => new ModelContent(Kind, KindType, Name);

        public override string ToString() => Alias ?? Name;
    }

    /// <summary>A connector on a device: the kind of its ports and of the cables it takes.</summary>
    public sealed class ConnectorContent : ModelContent
    {
        public ConnectorContent(KindName kind, Type kindType, string name, KindName portKind, KindName cableKind)
            : base(kind, kindType, name)
        {
            PortKind = portKind;
            CableKind = cableKind;
        }

        public KindName PortKind { get; }

        public KindName CableKind { get; }

        public ConnectorDirection Direction { get; set; }

        protected override ModelContent CreateCopy() => new ConnectorContent(Kind, KindType, Name, PortKind, CableKind) { Direction = Direction };
    }

    /// <summary>A device's port; its connector tells its direction.</summary>
    public sealed class PortContent : ModelContent, IPort
    {
        public PortContent(KindName kind, Type kindType, string name)
            : base(kind, kindType, name)
        {
        }

        public ConnectorContent Connector { get; set; }

        public ChannelContent Channel { get; set; }

        IChannel IPort.Channel => Channel;

        protected override ModelContent CreateCopy() => new PortContent(Kind, KindType, Name) { Connector = Connector };
    }

    /// <summary>A cable; the ports on it are its peers.</summary>
    public sealed class ChannelContent : ModelContent, IChannel
    {
        public ChannelContent(KindName kind, Type kindType, string name)
            : base(kind, kindType, name)
        {
        }

        public List<PortContent> Ports { get; } = new();

        public IEnumerable<IPort> GetPeersOf(IPort port) => Ports.Where(p => p != port);

        protected override ModelContent CreateCopy() => new ChannelContent(Kind, KindType, Name);
    }

    public sealed class CatalogEntry
    {
        private readonly SystemHost _host;
        private ModelContent _model;

        internal CatalogEntry(SystemHost host, Type itemType, XName name, Type kindType, bool isInternal)
        {
            _host = host;
            ItemType = itemType;
            Name = name;
            KindType = kindType;
            IsInternal = isInternal;
        }

        public Type ItemType { get; }

        public XName Name { get; }

        public Type KindType { get; }

        public bool IsInternal { get; }

        /// <summary>The item's metadata attributes, those of its display info after its own.</summary>
        public List<Attribute> Metadata { get; } = new();

        public T Find<T>() where T : Attribute => Metadata.OfType<T>().FirstOrDefault();

        /// <summary>The model the catalog item builds, made when first asked for.</summary>
        public ModelContent Model => _model ??= BuildModel();

        private ModelContent BuildModel()
        {
            var builder = new CatalogItemBuilder(_host);
            ((ICatalogItemExport)Activator.CreateInstance(ItemType, nonPublic: true)).Build(builder);
            builder.Root.CatalogName = Name;
            return builder.Root;
        }
    }

    public sealed class Catalog
    {
        private readonly Dictionary<XName, CatalogEntry> _entries = new();

        public IEnumerable<CatalogEntry> Entries => _entries.Values;

        internal void Add(CatalogEntry entry) => _entries[entry.Name] = entry;

        public CatalogEntry Find(XName name) => name != null && _entries.TryGetValue(name, out var entry) ? entry : null;

        public CatalogEntry FindByLocalName(string localName) => _entries.Values.FirstOrDefault(e => e.Name.LocalName == localName);

        public CatalogEntry FindByType(Type itemType) => _entries.Values.FirstOrDefault(e => e.ItemType == itemType);

        public IReadOnlyList<Attribute> GetMetadata(XName name) => Find(name)?.Metadata;

        public Uri GetPartsViewIcon(XName name)
        {
            var entry = Find(name);
            var path = entry?.Find<WithDiagramIconsMetadataAttribute>()?.PartsViewIconPath ?? entry?.Find<ExportDisplayInfoAttribute>()?.PartsViewIconPath;
            return path == null ? null : SystemDiagram.SourceModel.ResourceHelpers.MakePackUri(path);
        }
    }

    /// <summary>Makes a catalog item's model as its Build describes it.</summary>
    internal sealed class CatalogItemBuilder : ICatalogItemBuilder, IDeviceHighLevelHelper, IConnectorHighLevelHelper, IModuleHighLevelHelper
    {
        private readonly SystemHost _host;

        public CatalogItemBuilder(SystemHost host) => _host = host;

        public ModelContent Root { get; private set; }

        public T GetHighLevelHelper<T>() where T : class => this as T;

        public void SetValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value) => content.SetValue(symbol, value);

        public IProcess BuildPxieModule(KindName kindName, string hardwareName, string name) => CreateRootProcess(kindName, hardwareName, name, "PXIe module");

        public IProcess BuildPxi1Module(KindName kindName, string hardwareName, string name) => CreateRootProcess(kindName, hardwareName, name, "PXI module");

        public IProcess BuildUsbDevice(KindName kindName, string hardwareName, string name) => CreateRootProcess(kindName, hardwareName, name, "USB device");

        public IProcess CreateRoot(KindName kindName, string hardwareName, string name, string description = null) => CreateRootProcess(kindName, hardwareName, name, "device");

        public IProcess CreateOrphanedProcess<TKind>(string name) => new ModelContent(Kinds.NameOf(typeof(TKind)), typeof(TKind), name);

        public ISystemModelContent CreateCatalogItem(string name) => Root = new ModelContent(null, null, name);

        public IChannel CreateRootChannel<TKind>(ISystemModelContent catalogItem, string name)
        {
            var channel = new ChannelContent(Kinds.NameOf(typeof(TKind)), typeof(TKind), name);
            ((ModelContent)catalogItem).AddChild(channel);
            return channel;
        }

        public ISystemModelContent CreateRoot(KindName connectorKind, KindName portKind, KindName cableKind, string name) =>
            Root = new ConnectorContent(connectorKind, _host.KindType(connectorKind), name, portKind, cableKind);

        public void AddConnector(IProcess device, XName connectorCatalogName, string name, ConnectorDirection direction = ConnectorDirection.Bidirectional)
        {
            var connector = (ConnectorContent)_host.Catalog.Find(connectorCatalogName).Model.Clone();
            connector.Name = name;
            connector.Direction = direction;
            ((ModelContent)device).AddChild(connector);
            ((ModelContent)device).AddChild(new PortContent(connector.PortKind, _host.KindType(connector.PortKind), name) { Connector = connector });
        }

        public void AddInternalsProcess(IProcess module, IProcess internals)
        {
            internals.SetValue(Symbols.IsInternals, true);
            ((ModelContent)module).AddChild((ModelContent)internals);
        }

        private IProcess CreateRootProcess(KindName kindName, string hardwareName, string name, string form) =>
            Root = new ModelContent(kindName, _host.KindType(kindName), name) { DisplayName = hardwareName, Form = form };
    }
}

namespace NationalInstruments.SourceModel
{
    using NationalInstruments.Host;

    /// <summary>A tree of content: the system being designed, or the discovered one.</summary>
    public sealed class ModelTree
    {
        private readonly List<ModelContent> _contents = new();

        public ModelTree(SystemHost host, string name, bool isDiscovery)
        {
            Host = host;
            Name = name;
            IsDiscovery = isDiscovery;
        }

        public SystemHost Host { get; }

        public Catalog Catalog => Host.Catalog;

        public ModelFacade Facade { get; } = new ModelFacade();

        public string Name { get; }

        public bool IsDiscovery { get; }

        public bool IsRemote { get; set; }

        public IReadOnlyList<ModelContent> Contents => _contents;

        public IEnumerable<ModelContent> AllContent => _contents.SelectMany(c => c.SelfAndDescendants);

        public void Add(ModelContent content)
        {
            content.SetTree(this);
            _contents.Add(content);
        }

        public void Remove(ModelContent content) => _contents.Remove(content);

        public ModelContent FindByAlias(string alias) => AllContent.FirstOrDefault(c => c.Alias == alias);
    }
}
