// Stand-in for the host framework's command infrastructure: commands, their parameters, the
// configuration pane's presentation context and the usage log. Commands are evaluated for a
// selection and executed for real; nothing is drawn.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;

namespace NationalInstruments.Core
{
    /// <summary>An item of a selection; its model is the selected content.</summary>
    public interface IViewModel
    {
        object Model { get; }
    }

    public interface ICommandEx
    {
        string UniqueId { get; }

        string LabelTitle { get; }

        double Weight { get; }

        IEnumerable<T> QueryService<T>();
    }

    public interface ICommandParameter
    {
        /// <summary>The value the command was given with SetParameter.</summary>
        object Parameter { get; }

        string Text { get; }

        void SetText(string text);
    }

    /// <summary>Where content services put their configuration-pane commands.</summary>
    public interface ICommandPresentationContext
    {
        IEnumerable<IViewModel> Selection { get; }

        IDisposable AddConfigurationPaneContent();

        /// <summary>Opens the group, creating it when it is not there yet.</summary>
        IDisposable AddGroup(ICommandEx group, object layoutFactory = null);

        void Add(ICommandEx command, object visualFactory = null);

        void Remove(ICommandEx command);

        void CreateSoftFrontPanelCommandContent(params ICommandEx[] commands);
    }

    public class ChoiceCommandParameter : ICommandParameter
    {
        public object Parameter { get; set; }

        public string Text { get; private set; }

        public IList<ChoiceCommandParameterChoice> Choices { get; set; }

        public object Chosen { get; set; }

        public void SetText(string text) => Text = text;
    }

    public sealed class ChoiceCommandParameterChoice
    {
        public ChoiceCommandParameterChoice(object value, PlatformImage image, string displayName)
        {
            Value = value;
            DisplayName = displayName;
        }

        public object Value { get; }

        public string DisplayName { get; }
    }

    /// <summary>A parameter holding a value and a state, telling listeners of their changes.</summary>
    public class ValueCommandParameter : ChoiceCommandParameter, INotifyPropertyChanged
    {
        private object _value;
        private string _state = string.Empty;

        public event PropertyChangedEventHandler PropertyChanged;

        public object Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        public string State
        {
            get => _state;
            set
            {
                _state = value;
                OnPropertyChanged(nameof(State));
            }
        }

        public virtual void Reset()
        {
            Value = null;
            State = string.Empty;
            Choices = null;
        }

        protected virtual void OnPropertyChanged(string propertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

    public sealed class PlatformImage
    {
        public PlatformImage(Uri source) => Source = source;

        public static readonly PlatformImage NullImage = new PlatformImage(null);

        public Uri Source { get; }
    }

    public static class OSInformation
    {
        public const string WindowsKeyword = "Windows";
    }

    public enum MultipleSelectionSupport
    {
        SupportsCommonOnly,
        AllowIfSameValue,
    }

    public interface IWeightedService
    {
        double GetWeight<T>();
    }

    public static class EnumerableExtensions
    {
        public static bool HasExactly<T>(this IEnumerable<T> items, int count) => items.Take(count + 1).Count() == count;

        public static IEnumerable<T> ToEnumerable<T>(this T item) => new[] { item };

        public static IEnumerable<ISystemModelContent> GetSelectedSystemModelContents(this IEnumerable<IViewModel> selection) =>
            selection.Select(v => v.Model).OfType<ISystemModelContent>();

        public static ISystemModelContent GetFirstSelectedSystemModelContent(this IEnumerable<IViewModel> selection) =>
            selection.GetSelectedSystemModelContents().FirstOrDefault();
    }

    public static class TaskAwaitExtensions
    {
        /// <summary>Lets the task run on; a fault is written to the trace.</summary>
        public static void IgnoreAwait(this Task task) =>
            task.ContinueWith(t => Trace.WriteLine(t.Exception), TaskContinuationOptions.OnlyOnFaulted);
    }

    public static class ProcessExtensions
    {
        public static Process StartProcess(this ProcessStartInfo info) => Process.Start(info);
    }

    public enum CommandSourceType
    {
        Other,
    }

    /// <summary>What a user did, with its details.</summary>
    public sealed class UserActionMetadata
    {
        internal UserActionMetadata(string actionId, CommandSourceType source, string location)
        {
            ActionId = actionId;
            Source = source;
            Location = location;
        }

        public string ActionId { get; }

        public CommandSourceType Source { get; }

        public string Location { get; }

        public IDictionary<string, object> CustomMetadata { get; } = new Dictionary<string, object>();

        public void AddCustomMetadata(string key, object value) => CustomMetadata[key] = value;
    }

    public static class UserActionMetadataHelper
    {
        public static UserActionMetadata Create(string actionId, CommandSourceType source, string location) => new UserActionMetadata(actionId, source, location);
    }

    /// <summary>The usage log; the host listens to it.</summary>
    public static class UserActionUsageEvent
    {
        public static event Action<UserActionMetadata> UserActionLogged;

        public static void LogUserAction(UserActionMetadata metadata) => UserActionLogged?.Invoke(metadata);
    }
}

namespace NationalInstruments.Core.IO
{
    public static class LongPath
    {
        public static string Combine(string first, string second) => System.IO.Path.Combine(first, second);
    }

    public static class LongPathFile
    {
        public static bool Exists(string path) => System.IO.File.Exists(path);
    }
}

namespace NationalInstruments.Composition
{
    public interface ICompositionHost
    {
        T GetSharedExportedValue<T>();
    }

    /// <summary>Binds an export to a host keyword; it applies only where the host has that keyword.</summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BindsToKeywordAttribute : Attribute
    {
        public BindsToKeywordAttribute(string keyword) => Keyword = keyword;

        public string Keyword { get; }
    }
}

namespace NationalInstruments.Shell
{
    /// <summary>Where a command runs: the editor and its window.</summary>
    public sealed class DocumentEditSite
    {
        public DocumentEditSite(System.Windows.Window window) => RootVisual = new RootVisualElement(window);

        public RootVisualElement RootVisual { get; }

        public sealed class RootVisualElement
        {
            internal RootVisualElement(System.Windows.Window window) => Window = window;

            public System.Windows.Window Window { get; }
        }
    }

    /// <summary>A command that relays execution and availability to handlers.</summary>
    public class ShellRelayCommand : ICommandEx
    {
        private readonly Action<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite> _execute;
        private readonly Func<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite, bool> _canExecute;

        public ShellRelayCommand()
        {
        }

        public ShellRelayCommand(
            Action<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite> execute,
            Func<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite, bool> canExecute)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public string UniqueId { get; set; }

        public string LabelTitle { get; set; }

        public double Weight { get; set; }

        public string UIType { get; set; }

        public IEnumerable<string> RequiredKeywords { get; set; } = Array.Empty<string>();

        public MultipleSelectionSupport MultipleSelectionBehavior { get; set; }

        /// <summary>Content for which the command is hidden.</summary>
        public Func<ISystemModelContent, bool> HiddenWhen { get; set; }

        /// <summary>Makes the parameter the command is evaluated and executed with.</summary>
        public Func<ICommandParameter> ParameterFactory { get; set; }

        public IList<object> Services { get; } = new List<object>();

        public PlatformImage LargeImageSource { get; set; }

        protected object FixedParameter { get; set; }

        public IEnumerable<T> QueryService<T>() => Services.OfType<T>();

        public ICommandParameter CreateParameter()
        {
            var parameter = (ChoiceCommandParameter)(ParameterFactory?.Invoke() ?? new ValueCommandParameter());
            parameter.Parameter = FixedParameter;
            return parameter;
        }

        public bool CanExecute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site) =>
            _canExecute == null || _canExecute(parameter, selection, host, site);

        public void Execute(ICommandParameter parameter, IEnumerable<IViewModel> selection, ICompositionHost host, DocumentEditSite site) =>
            _execute?.Invoke(parameter, selection, host, site);

        public override string ToString() => LabelTitle ?? UniqueId;
    }

    /// <summary>A relay command over the selection; it can be given a parameter of its own.</summary>
    public class ShellSelectionRelayCommand : ShellRelayCommand
    {
        public ShellSelectionRelayCommand(
            Action<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite> configureCommand,
            Func<ICommandParameter, IEnumerable<IViewModel>, ICompositionHost, DocumentEditSite, bool> canExecuteHandler)
            : base(configureCommand, canExecuteHandler)
        {
        }

        /// <summary>A copy of the command that passes <paramref name="parameter"/> to its handlers.</summary>
        public ShellSelectionRelayCommand SetParameter(object parameter)
        {
            var copy = (ShellSelectionRelayCommand)MemberwiseClone();
            copy.FixedParameter = parameter;
            return copy;
        }
    }

    /// <summary>Adds commands for whole selections.</summary>
    public abstract class PushCommandContent
    {
        public virtual void CreateCommandContentForElement(ICommandPresentationContext context)
        {
        }

        public virtual void CreateCommandContentForSelection(ICommandPresentationContext context)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportPushCommandContentAttribute : ExportAttribute
    {
        public ExportPushCommandContentAttribute()
            : base(typeof(PushCommandContent))
        {
        }
    }
}
