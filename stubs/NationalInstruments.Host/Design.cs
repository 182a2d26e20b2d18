// Stand-in for the host framework's design layer: command builders, utility launchers, the
// configuration pane's own groups and commands, presentation factories and palette categories.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.Host;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.Design
{
    /// <summary>Builds a command that shows a content's value as text.</summary>
    public sealed class TextCommandBuilder
    {
        private string _labelTitle;
        private string _uniqueId;
        private string _defaultValue;
        private double _weight;
        private bool _nullOrEmptyAsNotFound;
        private Func<ISystemModelContent, ISystemModelContent> _contentSelector;
        private Func<ISystemModelContent, string> _readText;

        public TextCommandBuilder WithLabelTitle(string labelTitle)
        {
            _labelTitle = labelTitle;
            return this;
        }

        public TextCommandBuilder WithUniqueId(string domain, string id)
        {
            _uniqueId = domain + ":" + id;
            return this;
        }

        public TextCommandBuilder WithDefaultValue(string defaultValue)
        {
            _defaultValue = defaultValue;
            return this;
        }

        public TextCommandBuilder WithNullOrEmptyStringAsNotFound()
        {
            _nullOrEmptyAsNotFound = true;
            return this;
        }

        public TextCommandBuilder WithWeight(double weight)
        {
            _weight = weight;
            return this;
        }

        /// <summary>Reads the value from the content that the selector picks for the selected one.</summary>
        public TextCommandBuilder WithContentSelector(Func<ISystemModelContent, ISystemModelContent> contentSelector)
        {
            _contentSelector = contentSelector;
            return this;
        }

        public TextCommandBuilder WithReadOnlySymbol<T>(DynamicPropertySymbol<T> symbol, Func<T, string> format = null)
        {
            _readText = content => content != null && content.TryGetValue(symbol, out T value)
                ? (format != null ? format(value) : Convert.ToString(value, CultureInfo.CurrentCulture))
                : null;
            return this;
        }

        public ICommandEx ToCommand() =>
            new ShellSelectionRelayCommand(null, (parameter, selection, host, site) =>
            {
                var content = selection.GetFirstSelectedSystemModelContent();
                content = _contentSelector != null ? _contentSelector(content) : content;
                var text = _readText?.Invoke(content);
                parameter.SetText(text == null || (_nullOrEmptyAsNotFound && text.Length == 0) ? _defaultValue ?? string.Empty : text);
                return true;
            })
            {
                LabelTitle = _labelTitle,
                UniqueId = _uniqueId,
                Weight = _weight,
            };
    }

    /// <summary>Builds a command that acts on the selected content.</summary>
    public sealed class ContentActionCommandBuilder
    {
        private string _labelTitle;
        private string _uniqueId;
        private Action<ISystemModelContent, DocumentEditSite> _action;
        private Func<ISystemModelContent, bool> _hiddenWhen;
        private PlatformImage _largeImage;

        public ContentActionCommandBuilder WithLabelTitle(string labelTitle)
        {
            _labelTitle = labelTitle;
            return this;
        }

        public ContentActionCommandBuilder WithUniqueId(string domain, string id)
        {
            _uniqueId = domain + ":" + id;
            return this;
        }

        public ContentActionCommandBuilder WithCommandAction(Action<ISystemModelContent, DocumentEditSite> action)
        {
            _action = action;
            return this;
        }

        public ContentActionCommandBuilder AsHiddenWhen(Func<ISystemModelContent, bool> hiddenWhen)
        {
            _hiddenWhen = hiddenWhen;
            return this;
        }

        public ContentActionCommandBuilder WithLargeImageSource(PlatformImage image)
        {
            _largeImage = image;
            return this;
        }

        public ICommandEx ToCommand() =>
            new ShellSelectionRelayCommand((parameter, selection, host, site) => _action(selection.GetFirstSelectedSystemModelContent(), site), null)
            {
                LabelTitle = _labelTitle,
                UniqueId = _uniqueId,
                HiddenWhen = _hiddenWhen,
                LargeImageSource = _largeImage,
            };
    }

    /// <summary>Starts an installed utility whose folder the registry names.</summary>
    public sealed class UtilityLauncher
    {
        private readonly Func<ISystemModelContent, string> _argumentSelector;

        internal UtilityLauncher(string registryPath, string windowsExecutableName, string notInstalledHelpId, Func<ISystemModelContent, string> argumentSelector)
        {
            RegistryPath = registryPath;
            WindowsExecutableName = windowsExecutableName;
            NotInstalledHelpId = notInstalledHelpId;
            _argumentSelector = argumentSelector;
        }

        public string RegistryPath { get; }

        public string WindowsExecutableName { get; }

        public string NotInstalledHelpId { get; }

        /// <summary>The registry key's Path, joined with the executable name when there is one.</summary>
        public string GetExecutablePath(ICompositionHost host)
        {
            var path = host.GetSharedExportedValue<IRegistry>().ReadValue(RegistryHive.LocalMachine, RegistryView.Registry64, RegistryPath, "Path") as string;
            return string.IsNullOrEmpty(path) || WindowsExecutableName == null ? path : Path.Combine(path, WindowsExecutableName);
        }

        public bool ExecutableExists(ICompositionHost host) => File.Exists(GetExecutablePath(host) ?? string.Empty);

        public string GetArguments(ISystemModelContent content) => _argumentSelector?.Invoke(content) ?? string.Empty;

        public void Launch(ISystemModelContent content, ICompositionHost host) =>
            new ProcessStartInfo(GetExecutablePath(host), GetArguments(content)) { UseShellExecute = false }.StartProcess();
    }

    public sealed class UtilityLauncherCommandBuilder
    {
        private string _labelTitle;
        private string _uniqueId;
        private string[] _requiredKeywords = Array.Empty<string>();
        private Func<ISystemModelContent, string> _argumentSelector;
        private string _registryPath;
        private string _notInstalledHelpId;
        private string _windowsExecutableName;

        public UtilityLauncherCommandBuilder WithUniqueId(string domain, string id)
        {
            _uniqueId = domain + ":" + id;
            return this;
        }

        public UtilityLauncherCommandBuilder WithLabelTitle(string labelTitle)
        {
            _labelTitle = labelTitle;
            return this;
        }

        public UtilityLauncherCommandBuilder WithRequiredKeywords(params string[] keywords)
        {
            _requiredKeywords = keywords;
            return this;
        }

        public UtilityLauncherCommandBuilder WithArgumentSelector(Func<ISystemModelContent, string> argumentSelector)
        {
            _argumentSelector = argumentSelector;
            return this;
        }

        public UtilityLauncherCommandBuilder WithRegistryPath(string registryPath)
        {
            _registryPath = registryPath;
            return this;
        }

        public UtilityLauncherCommandBuilder WithNotInstalledHelpId(string domain, string id)
        {
            _notInstalledHelpId = domain + ":" + id;
            return this;
        }

        public UtilityLauncherCommandBuilder WithWindowsExecutableName(string executableName)
        {
            _windowsExecutableName = executableName;
            return this;
        }

        public ICommandEx ToCommand()
        {
            var launcher = new UtilityLauncher(_registryPath, _windowsExecutableName, _notInstalledHelpId, _argumentSelector);
            var command = new ShellSelectionRelayCommand(
                (parameter, selection, host, site) => launcher.Launch(selection.GetFirstSelectedSystemModelContent(), host),
                (parameter, selection, host, site) => launcher.ExecutableExists(host))
            {
                LabelTitle = _labelTitle,
                UniqueId = _uniqueId,
                RequiredKeywords = _requiredKeywords,
            };
            command.Services.Add(launcher);
            return command;
        }
    }

    /// <summary>Shows a command as a button; it may present its parameter in a view of its own.</summary>
    public class FixedSizeButtonFactory
    {
        public static readonly FixedSizeButtonFactory ForConfigurationPane = new FixedSizeButtonFactory();

        public System.Windows.HorizontalAlignment HorizontalAlign { get; set; }

        /// <summary>The view of the parameter that the button opens, or null.</summary>
        public virtual object CreatePresentation(ICommandEx command, ICommandParameter parameter) => null;
    }

    public sealed class StaticTextFactory
    {
        public static readonly StaticTextFactory ForConfigurationPane = new StaticTextFactory();
    }

    public sealed class CategoryLayoutFactory
    {
        public static readonly CategoryLayoutFactory ForConfigurationPane = new CategoryLayoutFactory();
    }

    [Flags]
    public enum MonitorDataTypes
    {
        Status = 0x1,
        IoStatus = 0x2,
        ExtendedStatus = 0x4,
    }

    public static class ContextHelpHelper
    {
        public static string CreateCommandHelpId(string domain, string name) => domain + ":" + name;
    }

    public static class DeviceDetailsCommands
    {
        public static readonly ICommandEx Group = new ShellRelayCommand { LabelTitle = "Device Details", UniqueId = "DeviceDetails:Group" };
    }

    public static class HardwareAssociationCommands
    {
        public static readonly ICommandEx Group = new ShellRelayCommand { LabelTitle = "Hardware Association", UniqueId = "HardwareAssociation:Group" };

        public static readonly StaticTextFactory WrappedStaticTextFactory = new StaticTextFactory();

        /// <summary>The device that the discovered system's association tracker names as the parent.</summary>
        private static readonly ICommandEx ParentDeviceCommand = new ShellSelectionRelayCommand(null, (parameter, selection, host, site) =>
        {
            var content = selection.GetFirstSelectedSystemModelContent()?.GetMatchingDiscoveryContentOrSelf();
            var tracker = ((SystemHost)host).AssociationTracker;
            if (content == null || tracker == null || !tracker.TryGetParent(content.GetValue(DiscoverySymbols.HardwareAlias) ?? string.Empty, out var parent))
            {
                return false;
            }
            parameter.SetText(parent.ItemUniqueName);
            return true;
        })
        {
            LabelTitle = "Parent Device",
            UniqueId = "HardwareAssociation:ParentDevice",
            MultipleSelectionBehavior = MultipleSelectionSupport.AllowIfSameValue,
        };

        public static void AddParentDeviceCommand(ICommandPresentationContext context) => context.Add(ParentDeviceCommand, WrappedStaticTextFactory);
    }
}

namespace NationalInstruments.MetaDiagram.Design
{
    /// <summary>Adds a kind's commands to the configuration pane.</summary>
    public abstract class CommandContentService
    {
        public void CreateConfigurationPaneCommandContent(ICommandPresentationContext context, ISystemModelContent content) =>
            CreateConfigurationPaneCommandContentCore(context, content);

        protected abstract void CreateConfigurationPaneCommandContentCore(ICommandPresentationContext context, ISystemModelContent content);
    }
}

namespace NationalInstruments.SystemDiagram.Design
{
    using NationalInstruments.Design;

    public static class SystemDiagramCommandHelpers
    {
        public static readonly StaticTextFactory StaticTextWrapWithOverflowFactory = new StaticTextFactory();
    }

    public static class UseHardwareCommands
    {
        public static readonly ICommandEx Group = new ShellRelayCommand { LabelTitle = "Use Hardware", UniqueId = "UseHardware:Group" };

        public static readonly ICommandEx FindExamples = new ShellRelayCommand { LabelTitle = "Find Examples", UniqueId = "UseHardware:FindExamples" };
    }

    public static class SystemDocumentCommands
    {
        /// <summary>Adds the status button, which monitors the given data of the device.</summary>
        public static void AddStatusButtonContent(ICommandPresentationContext context, ISystemModelContent content, MonitorDataTypes monitorDataTypes) =>
            context.Add(new ShellSelectionRelayCommand(null, (parameter, selection, host, site) =>
            {
                parameter.SetText(monitorDataTypes.ToString());
                return true;
            })
            {
                LabelTitle = "Status",
                UniqueId = "SystemDocument:StatusButton",
            });
    }

    public sealed class PxiRFAmplifiersPaletteCategory : IPaletteCategoryExport
    {
    }

    public sealed class PxiRFSignalGeneratorsPaletteCategory : IPaletteCategoryExport
    {
    }

    public sealed class PxiSpectrumAndSignalAnalyzersPaletteCategory : IPaletteCategoryExport
    {
    }

    public sealed class PxiSwitchesPaletteCategory : IPaletteCategoryExport
    {
    }

    public sealed class PxiVectorSignalTransceiversPaletteCategory : IPaletteCategoryExport
    {
    }

    public sealed class PxiWirelessDesignAndTestPaletteCategory : IPaletteCategoryExport
    {
    }
}

namespace NationalInstruments.Controls.Shell
{
    /// <summary>A tree of items to pick from; it is not drawn, its items are listed.</summary>
    public sealed class FilteredTreeView
    {
        public enum FilteredTreeViewSelectionMode
        {
            Single,
            Multiple,
        }

        public enum FilteredTreeViewLayoutMode
        {
            Flat,
            Hierarchical,
        }

        public System.Collections.IEnumerable ItemsSource { get; set; }

        public FilteredTreeViewSelectionMode SelectionMode { get; set; }

        public FilteredTreeViewLayoutMode LayoutMode { get; set; }

        public bool AllNodesExpandedAtStartup { get; set; }

        public double Height { get; set; }

        public double Width { get; set; }

        public bool ShowGoToTreeItem { get; set; }

        public IList<object> SelectedItems { get; } = new List<object>();
    }

    public sealed class FilteredTreeViewDataItem<T>
    {
        private readonly List<FilteredTreeViewDataItem<T>> _children = new();

        public FilteredTreeViewDataItem(string displayName, string groupName, T value, bool isSelectable)
        {
            DisplayName = displayName;
            GroupName = groupName;
            Value = value;
            IsSelectable = isSelectable;
        }

        public string DisplayName { get; }

        public string GroupName { get; }

        public T Value { get; }

        public bool IsSelectable { get; }

        public IReadOnlyList<FilteredTreeViewDataItem<T>> Children => _children;

        public void AddChild(FilteredTreeViewDataItem<T> child) => _children.Add(child);
    }
}
