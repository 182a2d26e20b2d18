// Stand-in for the host program: discovery of the resources a discover file describes, the system
// API back end over them, the contexts the discovery services are given, and the match between
// the system tree and the discovered one. The devices themselves are stand-ins.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using NationalInstruments.Core;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.Host
{
    public sealed partial class SystemHost
    {
        private SystemApiBackEnd _backEnd = new SystemApiBackEnd(Array.Empty<DiscoveryResource>());
        private DiscoveryContext _discoveryContext;
        private Dictionary<int, string> _tagNames;

        /// <summary>The association tracker the discovered system's controller keeps.</summary>
        public IHardwareAssociationTracker AssociationTracker =>
            _discoveryContext?.GetAssociatedContentForResource(_backEnd.SystemResource)?.GetValue(SystemControllerSymbols.HardwareAssociationTracker);

        /// <summary>The discovered content the content stands for: by alias, then by name below it.</summary>
        public ModelContent FindMatch(ModelContent content)
        {
            if (content.Tree == DiscoveryTree || content.Tree != SystemTree)
            {
                return content.Tree == DiscoveryTree ? content : null;
            }
            var path = new Stack<string>();
            var top = content;
            while (top.Alias == null && top.ParentContent != null)
            {
                path.Push(top.Name);
                top = top.ParentContent;
            }
            var match = top.Alias == null ? null : DiscoveryTree.FindByAlias(top.Alias);
            while (match != null && path.Count > 0)
            {
                var name = path.Pop();
                match = match.Children.FirstOrDefault(c => c.Name == name);
            }
            return match;
        }

        /// <summary>The device stand-in's self-test fails when its discovered resource says selftest=fail.</summary>
        public bool SelfTestFails(ISystemModelContent content) =>
            _discoveryContext?.GetAssociatedResourceForContent(content.GetRootAncestorOrSelf()) is DiscoveryResource { SelfTestFails: true };

        private string TagName(AttributeTag tag) => TagNames.TryGetValue(tag.Id, out var name) ? name : tag.Id.ToString(CultureInfo.InvariantCulture);

        /// <summary>The names of the attribute tags the host and the plug-in declare.</summary>
        private Dictionary<int, string> TagNames => _tagNames ??= _types
            .SelectMany(t => t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Where(f => f.FieldType == typeof(AttributeTag)))
            .GroupBy(f => ((AttributeTag)f.GetValue(null)).Id)
            .ToDictionary(g => g.Key, g => string.Join("/", g.Select(f => f.DeclaringType == typeof(AttributeTag) ? f.Name : f.DeclaringType.Name + "." + f.Name)));

        /// <summary>Runs discovery over the resources of a discover file, then shows the discovered tree.</summary>
        private void Discover(IEnumerable<string> lines)
        {
            var resources = ParseResources(lines, out bool remote);
            DiscoveryTree = new ModelTree(this, "Discovery", true) { IsRemote = remote };
            var backEnd = new SystemApiBackEnd(resources);
            var context = new DiscoveryContext(this);
            var controller = new ModelContent(null, null, "SystemController");
            DiscoveryTree.Add(controller);
            context.Associate(backEnd.SystemResource, controller);
            var creationServices = _container.GetExports<IDiscoveryCreationService<ISystemApiBackEnd>, IDictionary<string, object>>().ToList();
            foreach (var resource in resources)
            {
                bool suppressed = false;
                foreach (var service in creationServices.Where(s => ((string[])s.Metadata["SupportedTags"]).Intersect(resource.Experts).Any())
                             .OrderByDescending(s => (s.Value as IWeightedService)?.GetWeight<ISystemApiBackEnd>() ?? 0))
                {
                    context.SuppressCreation = false;
                    service.Value.CreateContentForResource(backEnd, resource, context);
                    suppressed |= context.SuppressCreation;
                }
                var entry = Catalog.Entries.FirstOrDefault(e => e.Find<WithHardwareIdentifierMetadataAttribute>()?.ProductIds.Contains(resource.Bag.GetPropertyOrDefault(AttributeTag.ModelNumber, -1)) == true);
                if (suppressed || entry == null)
                {
                    Report($"{resource.Name}: {(suppressed ? "creation suppressed" : "no catalog item")}");
                    continue;
                }
                var content = entry.Model.Clone();
                content.SetValue(DiscoverySymbols.HardwareAlias, resource.Name);
                content.SetValue(DiscoverySymbols.DiscoveryAddress, new DiscoveryAddress(resource.Name));
                DiscoveryTree.Add(content);
                context.Associate(resource, content);
            }
            _backEnd = backEnd;
            _discoveryContext = context;
            foreach (var (resource, content) in context.Associations.ToList())
            {
                Resolve<SecondaryCreationService<ISystemApiBackEnd>>(content.KindType)?.CreateContentForResource(backEnd, resource, context);
            }
            foreach (var (resource, content) in context.Associations.ToList())
            {
                Resolve<SystemApiResourceChangeService>(content.KindType)?.UpdateContent(backEnd, content, resource.Bag, context);
            }
            foreach (var (resource, content) in context.Associations.Where(a => a.Resource.SymbolValues.Count > 0))
            {
                foreach (var (name, value) in resource.SymbolValues)
                {
                    var symbol = Symbols.FirstOrDefault(s => s.Name == name) ?? throw new HostCommandException($"no exported symbol {name}");
                    content.SetRawValue(symbol, true, ParseValue(symbol.ValueType, value));
                }
            }
            foreach (var (resource, content) in context.Associations.ToList())
            {
                Resolve<IDiscoveryConnectionProcessService<ISystemApiBackEnd>>(content.KindType)?.ConnectContent(content, backEnd, context);
            }
            // The system shows what was discovered: matching content takes the discovered values, the rest is added.
            foreach (var discovered in DiscoveryTree.Contents.Where(c => c.Alias != null))
            {
                var match = SystemTree.FindByAlias(discovered.Alias);
                if (match == null)
                {
                    SystemTree.Add(discovered.Clone());
                }
                else
                {
                    CopyValues(discovered, match);
                }
            }
            foreach (var content in DiscoveryTree.Contents)
            {
                ReportContent(content, string.Empty);
            }
        }

        private static void CopyValues(ModelContent from, ModelContent to)
        {
            foreach (var value in from.Values)
            {
                to.SetRawValue(value.Key, true, value.Value);
            }
            foreach (var child in from.Children)
            {
                var match = to.Children.FirstOrDefault(c => c.Name == child.Name);
                if (match != null)
                {
                    CopyValues(child, match);
                }
            }
        }

        /// <summary>Reads the resource blocks of a discover file.</summary>
        private List<DiscoveryResource> ParseResources(IEnumerable<string> lines, out bool remote)
        {
            var resources = new List<DiscoveryResource>();
            remote = false;
            foreach (var line in lines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#", StringComparison.Ordinal)))
            {
                var current = resources.LastOrDefault();
                if (line == "system remote")
                {
                    remote = true;
                }
                else if (line.StartsWith("resource ", StringComparison.Ordinal))
                {
                    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
                    var resource = new DiscoveryResource(words[1]);
                    foreach (var (key, value) in words.Skip(2).Select(w => w.Split('=', 2)).Select(kv => (kv[0], kv.Length > 1 ? kv[1] : string.Empty)))
                    {
                        resource.Read(key, value);
                    }
                    resources.Add(resource);
                }
                else if (current == null)
                {
                    throw new HostCommandException($"a discover file starts its blocks with 'resource NAME': {line}");
                }
                else if (line.StartsWith("symbol ", StringComparison.Ordinal))
                {
                    var assignment = line.Substring("symbol ".Length).Split('=', 2);
                    current.SymbolValues.Add((assignment[0].Trim(), assignment[1].Trim()));
                }
                else if (line.Contains('=', StringComparison.Ordinal) && !line.StartsWith("selftest", StringComparison.Ordinal))
                {
                    var assignment = line.Split('=', 2);
                    var tagName = assignment[0].Trim();
                    var tag = int.TryParse(tagName, out int id) ? new AttributeTag(id, PropertyType.String)
                        : typeof(AttributeTag).GetField(tagName, BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as AttributeTag
                          ?? throw new HostCommandException($"no attribute tag {tagName}");
                    current.Bag.Add(tag, ParseTagValue(tag, assignment[1].Trim()));
                }
                else
                {
                    var assignment = line.Split('=', 2);
                    current.Read(assignment[0], assignment.Length > 1 ? assignment[1] : string.Empty);
                }
            }
            return resources;
        }

        private static SysProperty ParseTagValue(AttributeTag tag, string text) => tag.Type switch
        {
            PropertyType.Int32 => ((SysProperty)text).To<int>(),
            PropertyType.Boolean => bool.Parse(text),
            _ => text,
        };

        /// <summary>A symbol's value from its text: enumerations take their member names, lists are comma-separated.</summary>
        private static object ParseValue(Type type, string text) =>
            type.IsEnum ? Enum.Parse(type, text) :
            type == typeof(IReadOnlyList<string>) ? text.Split(',', StringSplitOptions.TrimEntries | StringSplitOptions.RemoveEmptyEntries) :
            Convert.ChangeType(text, type, CultureInfo.InvariantCulture);

        /// <summary>A resource of the discover file: its experts, its link parent, its property bag.</summary>
        internal sealed class DiscoveryResource : IDiscoveryResource
        {
            public DiscoveryResource(string name) => Name = name;

            public string Name { get; }

            public List<string> Experts { get; } = new();

            public string LinkParentName { get; private set; }

            public bool SelfTestFails { get; private set; }

            public PropertyBag Bag { get; } = new();

            public List<(string Name, string Value)> SymbolValues { get; } = new();

            public void Read(string key, string value)
            {
                switch (key)
                {
                    case "expert":
                        Experts.AddRange(value.Split(','));
                        Experts.ForEach(expert => Bag.AddItemName(expert, Name));
                        break;
                    case "link": LinkParentName = value; break;
                    case "selftest": SelfTestFails = value == "fail"; break;
                    default: throw new HostCommandException($"unknown resource setting {key}");
                }
            }

            public override string ToString() => Name;
        }

        internal sealed class SystemApiBackEnd : ISystemApiBackEnd
        {
            private readonly IReadOnlyList<DiscoveryResource> _resources;

            public SystemApiBackEnd(IReadOnlyList<DiscoveryResource> resources) => _resources = resources;

            public IDiscoveryResource SystemResource { get; } = new DiscoveryResource("System");

            public IDiscoveryResource GetLinkParentForResource(IDiscoveryResource resource) =>
                _resources.FirstOrDefault(r => r.Name == ((DiscoveryResource)resource)?.LinkParentName);

            public IReadOnlyPropertyBag GetBagForResource(IDiscoveryResource resource) => ((DiscoveryResource)resource).Bag;

            public IEnumerable<IDiscoveryResource> GetResourcesWhere(Func<IReadOnlyPropertyBag, bool> predicate) => _resources.Where(r => predicate(r.Bag));
        }

        /// <summary>Keeps which content each resource stands for; it is every context discovery passes.</summary>
        internal sealed class DiscoveryContext : IDiscoveryCreationContext, IDiscoveryCreationSuppressor, IDiscoverySecondaryCreationContext,
            IDiscoveryConnectionContext, IDiscoveryModificationContext, IResourceChangeContext
        {
            private readonly SystemHost _host;

            public DiscoveryContext(SystemHost host) => _host = host;

            public List<(DiscoveryResource Resource, ModelContent Content)> Associations { get; } = new();

            public bool SuppressCreation { get; set; }

            public void Associate(IDiscoveryResource resource, ModelContent content) => Associations.Add(((DiscoveryResource)resource, content));

            public ISystemModelContent GetAssociatedContentForResource(IDiscoveryResource resource) =>
                Associations.FirstOrDefault(a => a.Resource == resource && resource != null).Content;

            public IDiscoveryResource GetAssociatedResourceForContent(ISystemModelContent content) =>
                Associations.FirstOrDefault(a => a.Content == content).Resource;

            public bool IsContentAssociated(ISystemModelContent content) => Associations.Any(a => a.Content == content);

            public void AssociateResourceWithExistingContent(IDiscoveryResource resource, ISystemModelContent content, string name)
            {
                Associate(resource, (ModelContent)content);
                _host.Report($"{resource}: associated with {name}");
            }

            public void SetValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value) => content.SetValue(symbol, value);

            /// <summary>Cables the two ports with a cable of the catalog item, named as given.</summary>
            public void ConnectPorts(string cableName, XName cableCatalogName, IPort first, IPort second)
            {
                var cable = (ChannelContent)_host.Catalog.Find(cableCatalogName).Model.Children.OfType<ChannelContent>().First().Clone();
                cable.Name = cableName;
                _host.Plug((PortContent)first, cable);
                _host.Plug((PortContent)second, cable);
            }
        }
    }
}
