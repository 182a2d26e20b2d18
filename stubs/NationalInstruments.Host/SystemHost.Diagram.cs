// Stand-in for the host program: the diagram commands (add, connect, disconnect, group, warnings,
// deploy, windows) and the rules that run when a port's channel changes.
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.CommonModel;
using NationalInstruments.MetaDiagram.SourceModel;
using NationalInstruments.Pxi.SystemModel;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemApi;
using NationalInstruments.SystemApi.SystemManagement;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.Host
{
    public sealed partial class SystemHost
    {
        /// <summary>add NAME [ALIAS] [under ALIAS] [simulated]</summary>
        private void Add(List<string> words)
        {
            var entry = Catalog.FindByLocalName(words[0]);
            if (entry == null || entry.IsInternal)
            {
                throw new HostCommandException($"no catalog item {words[0]} to add");
            }
            bool simulated = words.Remove("simulated");
            ModelContent parent = null;
            int under = words.IndexOf("under");
            if (under >= 0)
            {
                parent = Find(words[under + 1]);
                words.RemoveRange(under, 2);
            }
            if (simulated && (parent == null || Resolve<SimulatedCreationSupportService>(entry.KindType)?.SupportsCreateUnderParent(entry.Name, parent) != true))
            {
                throw new HostCommandException($"{entry.Name.LocalName} cannot be created simulated{(parent == null ? string.Empty : " under " + parent)}");
            }
            var content = entry.Model.Clone();
            // A module goes into its parent's slots; other hardware stays on its own and is cabled to the parent.
            bool isModule = entry.Find<WithModuleMetadataAttribute>() != null && parent != null;
            if (isModule)
            {
                content.Slot = parent.Children.Where(c => c.Slot > 0).Select(c => c.Slot + (Catalog.Find(c.CatalogName)?.Find<WithModuleMetadataAttribute>()?.SlotCount ?? 1)).DefaultIfEmpty(2).Max();
                parent.AddChild(content);
            }
            else
            {
                SystemTree.Add(content);
            }
            var alias = words.Count > 1 ? words[1]
                : (Resolve<HardwareAliasService>(entry.KindType) ?? new HardwareAliasService()).GetDefaultHardwareAlias(SystemTree.Name, content, parent, content.Slot);
            content.SetValue(DiscoverySymbols.HardwareAlias, alias);
            if (simulated)
            {
                content.SetValue(DiscoverySymbols.IsSimulated, true);
            }
            if (parent != null && !isModule)
            {
                try
                {
                    Connect(content, parent);
                }
                catch (HostCommandException)
                {
                    SystemTree.Remove(content);
                    throw;
                }
            }
            ReportRow(content);
        }

        private void ReportRow(ModelContent content)
        {
            bool hideSlot = Resolve<ISystemHardwareContentService>(content.KindType)?.HideSlotNumberInRowView == true;
            var place = content.ParentContent != null ? $" in {content.ParentContent}" : string.Empty;
            var cables = content.SelfAndDescendants.OfType<PortContent>().Where(p => p.Channel != null)
                .Select(p => $" cabled to {string.Join(", ", p.Channel.GetPeersOf(p).Select(peer => peer.GetCatalogItemContent()))}");
            Report($"{content} {content.CatalogName?.LocalName} [{content.Kind}]{place}{(hideSlot ? string.Empty : " slot " + content.Slot)}{string.Concat(cables)}" +
                   $"{(content.CheckValueIsTrue(DiscoverySymbols.IsSimulated) ? " simulated" : string.Empty)} {(content.GetValue(SystemDocumentSymbols.ShowInDiagram) ? "shown" : "hidden")}");
        }

        /// <summary>Cables the first free selectable port of one to the port of the same kind of the other.</summary>
        private void Connect(ModelContent first, ModelContent second)
        {
            var firstPort = SelectablePorts(first).FirstOrDefault(p => p.Channel == null) ?? throw new HostCommandException($"{first} has no free port to connect");
            var secondPort = SelectablePorts(second).FirstOrDefault(p => p.Kind == firstPort.Kind) ?? throw new HostCommandException($"{second} has no {firstPort.Kind} port");
            var channel = secondPort.Channel ?? new ChannelContent(firstPort.Connector.CableKind, KindType(firstPort.Connector.CableKind), $"{second}-{first}");
            if (secondPort.Channel == null)
            {
                Plug(secondPort, channel);
            }
            Plug(firstPort, channel);
        }

        private IEnumerable<PortContent> SelectablePorts(ModelContent content) =>
            content.SelfAndDescendants.OfType<PortContent>().Where(p => _selectablePortKinds.Any(k => k.IsAssignableFrom(p.KindType)));

        private void Disconnect(ModelContent content)
        {
            foreach (var port in content.SelfAndDescendants.OfType<PortContent>().Where(p => p.Channel != null).ToList())
            {
                port.Channel.Ports.Remove(port);
                port.Channel = null;
                RunRules(port, null);
            }
            ReportRow(content);
        }

        /// <summary>Puts the port on the channel, which joins the port's tree when it is new.</summary>
        internal void Plug(PortContent port, ChannelContent channel)
        {
            if (channel.Tree == null)
            {
                port.Tree.Add(channel);
            }
            channel.Ports.Add(port);
            port.Channel = channel;
            RunRules(port, channel);
        }

        private void RunRules(PortContent port, ChannelContent channel) => _rules.ForEach(rule => rule.PortChannelChanged(port, channel));

        private void ShowGroup(ModelContent content)
        {
            var service = Resolve<CustomSystemHardwareGroupService>(content.KindType) ?? throw new HostCommandException($"{content} has no hardware group");
            var group = service.GetCustomGroup(content);
            Report($"group \"{group.Name}\" id={group.UniqueId}");
            foreach (var (name, iconPath) in group.Contents)
            {
                Report($"  {name} icon={iconPath?.ToString() ?? "none"}");
            }
        }

        private void ShowWarnings()
        {
            var reporter = new WarningReporter(this);
            foreach (var content in SystemTree.AllContent.ToList())
            {
                Resolve<ErrorDetector>(content.KindType)?.Check(content, reporter);
            }
            if (reporter.Count == 0)
            {
                Report("no warnings");
            }
        }

        private void ShowWindows()
        {
            foreach (var window in System.Windows.Window.OpenWindows.Where(w => w.Owner == MainWindow))
            {
                Report($"window \"{window.Title}\" {window.Width}x{window.Height} owner=\"{window.Owner?.Title}\"{(window.IsActive ? " foreground" : string.Empty)}");
            }
        }

        /// <summary>Asks the resource change service of the content, and of its internals, to write the content's changes to a bag.</summary>
        private void Deploy(ModelContent content, ResourceChangeMode mode)
        {
            foreach (var part in new[] { content, (ModelContent)content.GetInternalsIfDefined() }.Distinct())
            {
                var service = Resolve<SystemApiResourceChangeService>(part.KindType);
                if (service == null)
                {
                    continue;
                }
                if (!service.SupportsDeployment(mode))
                {
                    Report($"{part.Name}: {mode} is not supported");
                    continue;
                }
                var discovered = FindMatch(part);
                var changes = part.Values
                    .Where(v => discovered == null || !discovered.TryGetRawValue(v.Key, out var old) || !v.Key.ValuesEqual(v.Value, old))
                    .Select(v => new ResourceChangeDescriptor.SymbolChange(v.Key, v.Value)).ToList();
                var bag = new PropertyBag();
                service.ApplyChange(_backEnd, new ResourceChangeDescriptor(mode, part, changes), bag, _discoveryContext);
                Report($"{part.Name}: {mode} writes {bag.Tags.Count()} properties");
                foreach (var tag in bag.Tags)
                {
                    Report($"  {TagName(tag)} = {bag[tag]}");
                }
            }
        }

        private sealed class WarningReporter : IErrorReporter
        {
            private readonly SystemHost _host;

            public WarningReporter(SystemHost host) => _host = host;

            public int Count { get; private set; }

            public void SetWarningOnResource(ISystemModelContent content, MessageDescriptor message)
            {
                Count++;
                _host.Report($"warning on {content}: {_host.MessageText(message)}");
            }
        }
    }
}
