// Stand-in for the host program: the configuration pane of a selection, rendered as text, and
// the commands run from it (choose, verify, help, launch).
using System;
using System.Collections.Generic;
using System.Linq;
using NationalInstruments.Controls.Shell;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.MetaDiagram.Design;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemDiagram.Design;

namespace NationalInstruments.Host
{
    public sealed partial class SystemHost
    {
        /// <summary>
        /// The host's own groups, then every command content service along each selected content's
        /// kind chain, most derived first, then the push command content exports.
        /// </summary>
        private PaneContext BuildPane(IReadOnlyList<ModelContent> selection)
        {
            var context = new PaneContext(selection);
            using (context.AddConfigurationPaneContent())
            {
                using (context.AddGroup(UseHardwareCommands.Group))
                {
                    context.Add(UseHardwareCommands.FindExamples);
                }
                context.AddGroup(DeviceDetailsCommands.Group).Dispose();
            }
            foreach (var content in selection)
            {
                foreach (var (_, service) in ServicesAlongChain<CommandContentService>(content.KindType))
                {
                    service.CreateConfigurationPaneCommandContent(context, content);
                }
            }
            foreach (var push in _container.GetExports<PushCommandContent, IDictionary<string, object>>())
            {
                if (!push.Metadata.TryGetValue("Keyword", out var keyword) || Keywords.Contains((string)keyword))
                {
                    if (selection.Count == 1)
                    {
                        push.Value.CreateCommandContentForElement(context);
                    }
                    else
                    {
                        push.Value.CreateCommandContentForSelection(context);
                    }
                }
            }
            return context;
        }

        private void ShowPane(IReadOnlyList<ModelContent> selection)
        {
            var pane = BuildPane(selection);
            Report($"pane of {string.Join(", ", selection)}");
            foreach (var launcher in pane.Launchers)
            {
                ReportCommand(launcher, null, selection, "  launcher ");
            }
            foreach (var item in pane.Root.Items)
            {
                ReportItem(item, selection, "  ");
            }
        }

        private void ReportItem(PaneItem item, IReadOnlyList<ModelContent> selection, string indent)
        {
            if (!item.IsGroup)
            {
                ReportCommand(item.Command, item.Factory, selection, indent);
            }
            else if (item.Items.Count > 0)
            {
                Report($"{indent}group {item.Command.LabelTitle}");
                item.Items.ForEach(child => ReportItem(child, selection, indent + "  "));
            }
        }

        private void ReportCommand(ICommandEx command, object factory, IReadOnlyList<ModelContent> selection, string prefix)
        {
            var state = Evaluate((ShellRelayCommand)command, selection, out var parameter);
            var value = (parameter as ValueCommandParameter)?.Value;
            var launcher = command.QueryService<UtilityLauncher>().FirstOrDefault();
            var indent = new string(' ', prefix.Length + 2);
            var text = parameter.Text?.Replace(Environment.NewLine, Environment.NewLine + (command.LabelTitle == null ? prefix : indent));
            Report(prefix + command.LabelTitle +
                   (string.IsNullOrEmpty(text) ? string.Empty : (command.LabelTitle == null ? text : ": " + text)) +
                   (value == null ? string.Empty : ": " + FormatValue(value)) +
                   (launcher == null ? string.Empty : $" executable={launcher.GetExecutablePath(this) ?? "not installed"} arguments={launcher.GetArguments(selection.FirstOrDefault())}") +
                   (parameter.Parameter == null ? string.Empty : $" executable={(string.IsNullOrEmpty(parameter.Parameter as string) ? "not installed" : parameter.Parameter)}") +
                   (string.IsNullOrEmpty((parameter as ValueCommandParameter)?.State) ? string.Empty : " [error]") +
                   (state == null ? string.Empty : $" [{state}]"));
            if (parameter is ChoiceCommandParameter { Choices: not null } choices)
            {
                Report($"{indent}choices: {string.Join(" | ", choices.Choices.Select(c => c.DisplayName))}");
            }
            if ((factory as FixedSizeButtonFactory)?.CreatePresentation(command, parameter) is FilteredTreeView { ItemsSource: not null } tree)
            {
                ReportTree(tree.ItemsSource.OfType<FilteredTreeViewDataItem<string>>(), tree, indent);
            }
        }

        private void ReportTree(IEnumerable<FilteredTreeViewDataItem<string>> items, FilteredTreeView tree, string indent)
        {
            foreach (var item in items)
            {
                Report($"{indent}{(item.IsSelectable ? "- " : "+ ")}{item.DisplayName}{(tree.SelectedItems.Contains(item) ? " (selected)" : string.Empty)}");
                ReportTree(item.Children, tree, indent + "  ");
            }
        }

        /// <summary>Makes the command's parameter for the selection: null when it can run, else why not.</summary>
        private string Evaluate(ShellRelayCommand command, IReadOnlyList<ModelContent> selection, out ICommandParameter parameter)
        {
            parameter = command.CreateParameter();
            if (!command.RequiredKeywords.All(Keywords.Contains) || (selection.Count > 0 && command.HiddenWhen?.Invoke(selection[0]) == true))
            {
                return "hidden";
            }
            bool canExecute = command.CanExecute(parameter, selection, this, Site);
            if (selection.Count > 1 && command.MultipleSelectionBehavior == MultipleSelectionSupport.AllowIfSameValue &&
                selection.Select(content => { Evaluate(command, new[] { content }, out var single); return single.Text; }).Distinct().Count() > 1)
            {
                return "hidden";
            }
            return canExecute ? null : "disabled";
        }

        private (ShellRelayCommand Command, ICommandParameter Parameter) FindRunnable(ModelContent content, Func<ShellRelayCommand, bool> match, string what)
        {
            var pane = BuildPane(new[] { content });
            var command = pane.AllCommands().OfType<ShellRelayCommand>().FirstOrDefault(match) ?? throw new HostCommandException($"the pane of {content} has no {what}");
            var state = Evaluate(command, new[] { content }, out var parameter);
            return state == null ? (command, parameter) : throw new HostCommandException($"{command.LabelTitle} is {state}");
        }

        private void Run(ShellRelayCommand command, ICommandParameter parameter, ModelContent content) =>
            command.Execute(parameter, new[] { content }, this, Site);

        /// <summary>Runs the association command with the label with one of its choices.</summary>
        private void Choose(ModelContent content, string label, string choice)
        {
            var (command, parameter) = FindRunnable(content, c => c.LabelTitle == label && c.CreateParameter() is ChoiceCommandParameter, $"association {label}");
            var chosen = ((ChoiceCommandParameter)parameter).Choices.FirstOrDefault(c => Equals(c.Value, choice) || c.DisplayName == choice)
                ?? throw new HostCommandException($"{choice} is not a choice of {command.LabelTitle}");
            ((ValueCommandParameter)parameter).Value = chosen.Value;
            Run(command, parameter, content);
            Report($"{content}: {command.LabelTitle} = {chosen.Value}");
        }

        private void RunPaneCommand(ModelContent content, string uniqueIdEnd)
        {
            var (command, parameter) = FindRunnable(content, c => c.UniqueId?.EndsWith(uniqueIdEnd, StringComparison.Ordinal) == true, uniqueIdEnd.TrimStart(':'));
            Run(command, parameter, content);
        }

        /// <summary>Runs the launcher with the label; of several, the last one that can run.</summary>
        private void Launch(ModelContent content, string label)
        {
            var pane = BuildPane(new[] { content });
            foreach (var launcher in pane.Launchers.OfType<ShellRelayCommand>().Where(c => c.LabelTitle == label).Reverse())
            {
                if (Evaluate(launcher, new[] { content }, out var parameter) == null)
                {
                    Run(launcher, parameter, content);
                    Report($"launched {label}");
                    return;
                }
            }
            throw new HostCommandException($"no launcher {label} can run for {content}");
        }

        internal sealed class PaneItem
        {
            public PaneItem(ICommandEx command, object factory, bool isGroup)
            {
                Command = command;
                Factory = factory;
                IsGroup = isGroup;
            }

            public ICommandEx Command { get; }

            public object Factory { get; }

            public bool IsGroup { get; }

            public List<PaneItem> Items { get; } = new();
        }

        /// <summary>The pane being built: groups of commands, and the soft front panel launchers.</summary>
        internal sealed class PaneContext : ICommandPresentationContext
        {
            private readonly IReadOnlyList<ModelContent> _selection;
            private PaneItem _current;

            public PaneContext(IReadOnlyList<ModelContent> selection)
            {
                _selection = selection;
                _current = Root;
            }

            public PaneItem Root { get; } = new PaneItem(null, null, true);

            public List<ICommandEx> Launchers { get; } = new();

            public IEnumerable<IViewModel> Selection => _selection;

            public IEnumerable<ICommandEx> AllCommands() => Launchers.Concat(Flatten(Root));

            public IDisposable AddConfigurationPaneContent() => Open(Root);

            public IDisposable AddGroup(ICommandEx group, object layoutFactory = null)
            {
                var item = _current.Items.FirstOrDefault(i => Same(i.Command, group));
                if (item == null)
                {
                    item = new PaneItem(group, layoutFactory, true);
                    _current.Items.Add(item);
                }
                return Open(item);
            }

            public void Add(ICommandEx command, object visualFactory = null)
            {
                if (!_current.Items.Any(i => Same(i.Command, command)))
                {
                    _current.Items.Add(new PaneItem(command, visualFactory, false));
                }
            }

            public void Remove(ICommandEx command) => _current.Items.RemoveAll(i => Same(i.Command, command));

            public void CreateSoftFrontPanelCommandContent(params ICommandEx[] commands) => Launchers.AddRange(commands.Where(c => !Launchers.Contains(c)));

            private static IEnumerable<ICommandEx> Flatten(PaneItem item) =>
                item.Items.SelectMany(i => i.IsGroup ? Flatten(i) : new[] { i.Command });

            private static bool Same(ICommandEx first, ICommandEx second) =>
                ReferenceEquals(first, second) || (first.UniqueId != null && first.UniqueId == second.UniqueId);

            private IDisposable Open(PaneItem item)
            {
                var previous = _current;
                _current = item;
                return new Scope(() => _current = previous);
            }

            private sealed class Scope : IDisposable
            {
                private readonly Action _close;

                public Scope(Action close) => _close = close;

                public void Dispose() => _close();
            }
        }
    }
}
