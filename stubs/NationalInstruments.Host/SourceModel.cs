// Stand-in for the host framework's source model (kinds, symbols, model content, catalog
// export attributes). The real host program is not to be had; this holds only what the plug-in,
// the shell and the tests call.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Host;
using NationalInstruments.SourceModel.Persistence;
using NationalInstruments.SystemModel;
using XNamespace = System.Xml.Linq.XNamespace;

namespace NationalInstruments.SourceModel
{
    /// <summary>Name of a kind; equal names are the same instance.</summary>
    public sealed class KindName
    {
        private static readonly ConcurrentDictionary<(string, string), KindName> _names = new();

        private KindName(string localName, string namespaceName)
        {
            LocalName = localName;
            NamespaceName = namespaceName;
        }

        public string LocalName { get; }

        public string NamespaceName { get; }

        public static KindName Get(string localName, string namespaceName) =>
            _names.GetOrAdd((localName, namespaceName), key => new KindName(key.Item1, key.Item2));

        public override string ToString() => LocalName;
    }

    /// <summary>Exports a kind class; its hierarchy is its C# inheritance.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportKindAttribute : Attribute
    {
        public ExportKindAttribute(Type kindType) => KindType = kindType;

        public Type KindType { get; }

        public bool IsAbstract { get; set; }
    }

    /// <summary>A typed property that model content can hold.</summary>
    public abstract class DynamicPropertySymbol
    {
        protected DynamicPropertySymbol(string name, XNamespace xmlNamespace)
        {
            Name = name;
            Namespace = xmlNamespace;
        }

        public string Name { get; }

        public XNamespace Namespace { get; }

        public bool IsPersistent { get; protected set; } = true;

        public bool IsSemantic { get; protected set; } = true;

        public abstract Type ValueType { get; }

        public abstract object DefaultValueObject { get; }

        public static DynamicPropertySymbol<T>.Builder CreateBuilder<T>(string name, XNamespace xmlNamespace) =>
            new DynamicPropertySymbol<T>.Builder(new DynamicPropertySymbol<T>(name, xmlNamespace));

        internal abstract bool ValuesEqual(object first, object second);

        public override string ToString() => Name;
    }

    public sealed class DynamicPropertySymbol<T> : DynamicPropertySymbol
    {
        internal DynamicPropertySymbol(string name, XNamespace xmlNamespace)
            : base(name, xmlNamespace)
        {
        }

        public T DefaultValue { get; private set; }

        public IEqualityComparer<T> EqualityComparer { get; private set; } = EqualityComparer<T>.Default;

        public PropertySerializer<T> Serializer { get; private set; }

        public override Type ValueType => typeof(T);

        public override object DefaultValueObject => DefaultValue;

        internal override bool ValuesEqual(object first, object second) =>
            first is T a && second is T b ? EqualityComparer.Equals(a, b) : Equals(first, second);

        public sealed class Builder
        {
            private readonly DynamicPropertySymbol<T> _symbol;

            internal Builder(DynamicPropertySymbol<T> symbol) => _symbol = symbol;

            public Builder WithDefaultValue(T value)
            {
                _symbol.DefaultValue = value;
                return this;
            }

            public Builder WithEqualityComparer(IEqualityComparer<T> comparer)
            {
                _symbol.EqualityComparer = comparer;
                return this;
            }

            public Builder WithSerializer(PropertySerializer<T> serializer)
            {
                _symbol.Serializer = serializer;
                return this;
            }

            public Builder AsNonPersistent()
            {
                _symbol.IsPersistent = false;
                return this;
            }

            public Builder AsNonSemantic()
            {
                _symbol.IsSemantic = false;
                return this;
            }

            public DynamicPropertySymbol<T> ToSymbol() => _symbol;
        }
    }

    /// <summary>Model content: a process, a port, a channel.</summary>
    public interface ISystemModelContent
    {
        ISystemModelContent Parent { get; }

        IEnumerable<ISystemModelContent> SelfAndDescendantContent { get; }

        /// <summary>The tree that keeps the content, with its host and catalog.</summary>
        ModelTree Curator { get; }

        ModelTree Tree { get; }

        T GetValue<T>(DynamicPropertySymbol<T> symbol);

        T GetValueOrProvidedSymbolDefault<T>(DynamicPropertySymbol<T> symbol);

        bool TryGetValue<T>(DynamicPropertySymbol<T> symbol, out T value);

        bool IsValueSet<T>(DynamicPropertySymbol<T> symbol);

        void SetValue<T>(DynamicPropertySymbol<T> symbol, T value);
    }

    public interface IProcess : ISystemModelContent
    {
    }

    public interface IPort : ISystemModelContent
    {
        IChannel Channel { get; }
    }

    public interface IChannel : ISystemModelContent
    {
        IEnumerable<IPort> GetPeersOf(IPort port);
    }

    /// <summary>How a content's values and place in the tree are read.</summary>
    public static class SystemModelContentExtensions
    {
        public static bool IsKind<TKind>(this ISystemModelContent content) =>
            content is ModelContent model && model.KindType != null && typeof(TKind).IsAssignableFrom(model.KindType);

        public static IEnumerable<ISystemModelContent> OfKind<TKind>(this IEnumerable<ISystemModelContent> contents) =>
            contents.Where(c => c.IsKind<TKind>());

        public static IEnumerable<IPort> OfKind<TKind>(this IEnumerable<IPort> ports) =>
            ports.Where(p => p.IsKind<TKind>());

        public static bool CheckValueIsTrue(this ISystemModelContent content, DynamicPropertySymbol<bool> symbol) =>
            content.TryGetValue(symbol, out bool value) && value;

        public static bool CheckValue<T>(this ISystemModelContent content, DynamicPropertySymbol<T> symbol, Func<T, bool> predicate) =>
            content.TryGetValue(symbol, out T value) && predicate(value);

        /// <summary>True when the content sits in a tree; null is not rooted.</summary>
        public static bool IsRooted(this ISystemModelContent content) =>
            content is ModelContent model && model.Tree != null && model.Tree.AllContent.Contains(model);

        public static ISystemModelContent GetRootAncestorOrSelf(this ISystemModelContent content)
        {
            while (content.Parent != null)
            {
                content = content.Parent;
            }
            return content;
        }

        /// <summary>The ports below the content that are on a channel.</summary>
        public static IEnumerable<IPort> GetDescendantConnectedPorts(this ISystemModelContent content) =>
            content.SelfAndDescendantContent.OfType<IPort>().Where(p => p.Channel != null);

        public static System.Xml.Linq.XName GetCatalogItemName(this ISystemModelContent content) => content.GetCatalogItemContent().CatalogName;

        /// <summary>The nearest ancestor-or-self that a catalog item made.</summary>
        internal static ModelContent GetCatalogItemContent(this ISystemModelContent content)
        {
            var item = (ModelContent)content;
            while (item.CatalogName == null && item.ParentContent != null)
            {
                item = item.ParentContent;
            }
            return item;
        }

        public static string GetModelName(this ISystemModelContent content) =>
            content.TryGetValue(Symbols.ModelName, out string model) ? model : ((ModelContent)content).DisplayName;

        public static IFacade FindSystemModelFacade(this ISystemModelContent content) => content.Curator.Facade;

        public static MatchState GetMatchState(this ISystemModelContent content) =>
            content.Curator.Host is SystemHost host && host.FindMatch((ModelContent)content) != null ? MatchState.Matched : MatchState.Unmatched;

        public static bool IsMatchedAny(this MatchState state) => state != MatchState.Unmatched;

        /// <summary>Deployment goes to content that a discovered system holds.</summary>
        public static bool CanPerformDeploymentOperationForContent(this ISystemModelContent content) =>
            content.IsRooted() && content.Curator.IsDiscovery;
    }

    public enum MatchState
    {
        Unmatched,
        Matched,
    }

    /// <summary>Builds one catalog item's model.</summary>
    public interface ICatalogItemBuilder
    {
        T GetHighLevelHelper<T>() where T : class;

        void SetValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value);

        IProcess BuildPxieModule(KindName kindName, string hardwareName, string name);

        IProcess BuildPxi1Module(KindName kindName, string hardwareName, string name);

        IProcess BuildUsbDevice(KindName kindName, string hardwareName, string name);

        IProcess CreateOrphanedProcess<TKind>(string name);

        ISystemModelContent CreateCatalogItem(string name);

        IChannel CreateRootChannel<TKind>(ISystemModelContent catalogItem, string name);
    }

    public interface ICatalogItemExport
    {
        void Build(ICatalogItemBuilder builder);
    }

    /// <summary>A catalog item whose model root is of kind <typeparamref name="TKind"/>.</summary>
    public interface ICatalogItemExport<TKind> : ICatalogItemExport
    {
    }

    /// <summary>Adds display metadata to the catalog item <typeparamref name="TCatalogItem"/>.</summary>
    public interface ICatalogMetadataAddendum<TCatalogItem>
    {
    }

    public interface IPaletteCategoryExport
    {
    }

    /// <summary>Display info of an item kept in the palette category <typeparamref name="TCategory"/>.</summary>
    public abstract class DisplayInfoExport<TCategory>
    {
    }

    /// <summary>The category of items that are kept out of the palette.</summary>
    public sealed class NotInPaletteCategory : IPaletteCategoryExport
    {
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddMetadataToCatalogAttribute : Attribute
    {
        public AddMetadataToCatalogAttribute(Type addendumType) => AddendumType = addendumType;

        public Type AddendumType { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportPaletteCategoryAttribute : Attribute
    {
        public ExportPaletteCategoryAttribute(Type categoryType) => CategoryType = categoryType;

        public Type CategoryType { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithPaletteDisplayInfoMetadataAttribute : Attribute
    {
        public WithPaletteDisplayInfoMetadataAttribute(Type ownerType, string galleryKey)
        {
            OwnerType = ownerType;
            GalleryKey = galleryKey;
        }

        public Type OwnerType { get; }

        /// <summary>The resource key of the display name.</summary>
        public string GalleryKey { get; }

        public string SmallIconPath { get; set; }

        public string PaletteIconPath { get; set; }

        public Type ParentCategory { get; set; }

        public double Weight { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithDiagramIconsMetadataAttribute : Attribute
    {
        public string SearchIconPath { get; set; }

        public string PartsViewIconPath { get; set; }

        public string IconViewIconPath { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithContextHelpMetadataAttribute : Attribute
    {
        public WithContextHelpMetadataAttribute(string helpTopic, string helpCategory)
        {
            HelpTopic = helpTopic;
            HelpCategory = helpCategory;
        }

        public string HelpTopic { get; }

        public string HelpCategory { get; }
    }

    /// <summary>Display info for a catalog item that has no palette addendum.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportDisplayInfoAttribute : Attribute
    {
        public ExportDisplayInfoAttribute(Type displayInfoType, Type catalogItemType)
        {
            DisplayInfoType = displayInfoType;
            CatalogItemType = catalogItemType;
        }

        public Type DisplayInfoType { get; }

        public Type CatalogItemType { get; }

        public string DisplayNameResourceKey { get; set; }

        public string IconViewIconPath { get; set; }

        public string PartsViewIconPath { get; set; }

        public string SmallIconPath { get; set; }

        public string PaletteIconPath { get; set; }

        public double Weight { get; set; }
    }
}
