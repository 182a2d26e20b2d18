// Stand-in for the host framework's system diagram: document symbols, model rules, default
// hardware aliases, hardware groups and the icons that the catalog's display info names.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.Host;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.SystemModel;

namespace NationalInstruments.MetaDiagram.SourceModel
{
    public static class SystemDocumentSymbols
    {
        public static readonly DynamicPropertySymbol<bool> ShowInDiagram =
            DynamicPropertySymbol.CreateBuilder<bool>("ShowInDiagram", "http://www.ni.com/SystemDocument").WithDefaultValue(true).ToSymbol();
    }

    /// <summary>A rule the host runs when the model changes.</summary>
    public abstract class FilteredRule
    {
        public virtual void PortChannelChanged(IPort port, IChannel newChannel)
        {
        }
    }

    public abstract class PortChannelChangedRuleBase : FilteredRule
    {
        public sealed override void PortChannelChanged(IPort port, IChannel newChannel) =>
            OnPortChannelChanged(port, newChannel);

        protected abstract void OnPortChannelChanged(IPort port, IChannel newChannel);
    }
}

namespace NationalInstruments.SystemDiagram.SourceModel
{
    /// <summary>Gives new diagram hardware its default alias.</summary>
    public class HardwareAliasService
    {
        /// <summary>
        /// In a chassis the alias names the chassis and the slot ("PXI1Slot2"); elsewhere it is the
        /// item's default alias, without spaces, with the first number that no other item of the
        /// system holds.
        /// </summary>
        public virtual string GetDefaultHardwareAlias(string persistentSystemId, ISystemModelContent catalogItem, ISystemModelContent parent, int slot)
        {
            if (parent != null && parent.IsKind<PxiChassisKind>())
            {
                return parent.GetValue(DiscoverySymbols.HardwareAlias) + "Slot" + slot;
            }
            var baseName = (catalogItem.GetValue(Symbols.DefaultAliasName) ?? catalogItem.GetCatalogItemName().LocalName).Replace(" ", string.Empty);
            var taken = catalogItem.Curator.AllContent.Select(c => c.GetValue(DiscoverySymbols.HardwareAlias)).ToHashSet();
            return Enumerable.Range(1, int.MaxValue - 1).Select(n => baseName + n).First(name => !taken.Contains(name));
        }
    }

    public interface ISystemHardwareContentService
    {
        bool HideSlotNumberInRowView { get; }
    }

    public class SystemHardwareChassisLiveContentService : ISystemHardwareContentService
    {
        public virtual bool HideSlotNumberInRowView => false;
    }

    /// <summary>A named group of entries that the diagram shows for a content.</summary>
    public sealed class SystemHardwareCustomGroup
    {
        private readonly List<(string Name, Uri IconPath)> _contents = new();

        public SystemHardwareCustomGroup(string name, string uniqueId)
        {
            Name = name;
            UniqueId = uniqueId;
        }

        public string Name { get; }

        public string UniqueId { get; }

        public IReadOnlyList<(string Name, Uri IconPath)> Contents => _contents;

        public void AddContent(string name, Uri iconPath) => _contents.Add((name, iconPath));
    }

    public abstract class CustomSystemHardwareGroupService
    {
        public abstract SystemHardwareCustomGroup GetCustomGroup(ISystemModelContent content);
    }

    public static class ResourceHelpers
    {
        static ResourceHelpers()
        {
            // The host reads resource paths as pack URIs; the scheme is registered as the host's UI framework does.
            if (!UriParser.IsKnownScheme("pack"))
            {
                UriParser.Register(new GenericUriParser(GenericUriParserOptions.GenericAuthority), "pack", -1);
            }
        }

        /// <summary>The pack URI of a resource of the type's assembly.</summary>
        public static Uri MakeResourceUri(this Type type, string relativePath) =>
            MakePackUri($"pack://application:,,,/{type.Assembly.GetName().Name};component/{relativePath}");

        public static Uri MakePackUri(string path) => new Uri(path);
    }

    public static class IconPathProvider
    {
        /// <summary>The parts-view icon of the named catalog item, or null when the catalog has no such item.</summary>
        public static Uri GetIconPath(ISystemModelContent content, string catalogLocalName, string catalogNamespace) =>
            content.Curator.Catalog.GetPartsViewIcon(XName.Get(catalogLocalName, catalogNamespace));
    }

    public static class SystemDiagramIconService
    {
        public static Uri GetPartsViewIconUriForContent(ISystemModelContent content) =>
            content.Curator.Catalog.GetPartsViewIcon(content.GetCatalogItemName());
    }
}
