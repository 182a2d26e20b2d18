// Stand-in for the host framework's help, troubleshooting, images, windows, feature toggles and
// message resources. A window is not drawn: showing it records it. The device is a stand-in: its
// self-test passes unless its discovered resource says selftest=fail.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Threading.Tasks;
using NationalInstruments.Composition;
using NationalInstruments.Host;
using NationalInstruments.Shell;
using NationalInstruments.SourceModel;

namespace NationalInstruments.ContextualHelp
{
    public static class HelpCommonHelpers
    {
        /// <summary>The host's pinout content for the help id, or null.</summary>
        public static string GetPinoutInformation(string helpId, object helpContext, ICompositionHost host) =>
            helpId != null && ((SystemHost)host).PinoutTopics.TryGetValue(helpId, out var pinout) ? pinout : null;
    }

    public sealed class DefaultContextHelpInfoService
    {
        public DefaultContextHelpInfoService(string helpId, object helpContext, bool isModelHelp) => HelpId = helpId;

        public string HelpId { get; }
    }

    /// <summary>A window that shows a help topic's pinout.</summary>
    public sealed class ContextHelpPinoutWindow : System.Windows.Window
    {
        public ContextHelpPinoutWindow(ICompositionHost host, DefaultContextHelpInfoService helpInfo) =>
            Content = HelpCommonHelpers.GetPinoutInformation(helpInfo.HelpId, null, host);

        public string Content { get; }

        /// <summary>Half the parent's width; tall enough for the pinout's lines, within the parent's height.</summary>
        public static (double Width, double Height) GetPinoutWindowDimensions(string helpId, ICompositionHost host, double parentWidth, double parentHeight)
        {
            var lines = (HelpCommonHelpers.GetPinoutInformation(helpId, null, host) ?? string.Empty).Split('\n').Length;
            return (parentWidth / 2, Math.Min(parentHeight, 200 + 20 * lines));
        }
    }

    public static class WindowUtilities
    {
        /// <summary>Brings the open window of the type with the title forward; false when there is none.</summary>
        public static bool BringWindowToForeground<TWindow>(string title) where TWindow : System.Windows.Window
        {
            var window = System.Windows.Window.OpenWindows.OfType<TWindow>().FirstOrDefault(w => w.Title == title);
            window?.Activate();
            return window != null;
        }
    }
}

namespace NationalInstruments.HardwareInstallation
{
    [Flags]
    public enum SupportedDeviceSelfTestModes
    {
        QuickTest = 0x1,
    }

    public sealed class DeploymentResult
    {
        public DeploymentResult(bool failed) => Failed = failed;

        public bool Failed { get; }
    }

    public static class TroubleshootingCommands
    {
        /// <summary>Runs the device's self-test, telling its progress and result with the given titles.</summary>
        public static Task<DeploymentResult> PerformSelfTestAsync(ISystemModelContent content, DocumentEditSite site, SupportedDeviceSelfTestModes modes,
            string progressTitle, string successTitle, string failureTitle, IDictionary<string, object> extraSymbols)
        {
            var host = (SystemHost)content.Curator.Host;
            host.Report(progressTitle);
            foreach (var symbol in extraSymbols)
            {
                host.Report($"  {symbol.Key} = {symbol.Value}");
            }
            bool failed = host.SelfTestFails(content);
            host.Report(failed ? failureTitle : successTitle);
            return Task.FromResult(new DeploymentResult(failed));
        }
    }
}

namespace NationalInstruments.Core.ResourceManagement
{
    using NationalInstruments.Core;
    using NationalInstruments.SystemDiagram.SourceModel;

    public enum NineGridRasterizationSize
    {
        Size16,
        Size32,
    }

    /// <summary>An image of the plug-in's resources, made when it is first read.</summary>
    public sealed class LazyRasterImage
    {
        private readonly Lazy<PlatformImage> _image;

        public LazyRasterImage(Type resourceOwner, string folder, string fileName, NineGridRasterizationSize size) =>
            _image = new Lazy<PlatformImage>(() => new PlatformImage(resourceOwner.MakeResourceUri(folder + "/" + fileName)));

        public PlatformImage Value => _image.Value;
    }
}

namespace NationalInstruments.FeatureToggles
{
    public enum CodeReadiness
    {
        Incomplete,
        Release,
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportFeatureTogglesAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class ExposeFeatureToggleAttribute : Attribute
    {
        public ExposeFeatureToggleAttribute(string category, string description, string key, CodeReadiness readiness, string[] tags)
        {
            Category = category;
            Description = description;
            Key = key;
            Readiness = readiness;
        }

        public string Category { get; }

        public string Description { get; }

        public string Key { get; }

        public CodeReadiness Readiness { get; }
    }

    /// <summary>A toggle's state; a toggle is on when its code is ready for release.</summary>
    public sealed class FeatureToggleValueCache
    {
        internal static readonly HashSet<string> EnabledKeys = new();

        internal FeatureToggleValueCache(string key) => Key = key;

        public string Key { get; }

        public bool IsEnabled => EnabledKeys.Contains(Key);
    }

    public abstract class FeatureTogglesProvider<T>
    {
        protected static FeatureToggleValueCache CreateFeatureToggleValueCache(string key) => new FeatureToggleValueCache(key);
    }
}

namespace NationalInstruments.CommonModel
{
    /// <summary>Gives the text of the messages exported under a resource dictionary.</summary>
    public interface IStringResourceProvider
    {
        ResourceManager Descriptions { get; }

        ResourceManager AttributeTitles { get; }

        Func<string, object, string> AttributeValuesTranslator { get; }
    }

    public sealed class MessageDescriptor
    {
        public MessageDescriptor(string resourceDictionary, string messageKey)
        {
            ResourceDictionary = resourceDictionary;
            MessageKey = messageKey;
        }

        public string ResourceDictionary { get; }

        public string MessageKey { get; }
    }
}

namespace NationalInstruments.SoftFrontPanel.SystemModel
{
    public static class SoftFrontPanelSymbols
    {
        public static readonly DynamicPropertySymbol<IReadOnlyList<string>> SupportedSoftFrontPanels =
            DynamicPropertySymbol.CreateBuilder<IReadOnlyList<string>>("SupportedSoftFrontPanels", "http://www.ni.com/SoftFrontPanel").ToSymbol();
    }
}

namespace Foundation
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class PreserveAttribute : Attribute
    {
        public bool AllMembers { get; set; }
    }
}

namespace System.Windows
{
    public enum HorizontalAlignment
    {
        Left,
        Center,
        Right,
        Stretch,
    }

    public enum Visibility
    {
        Visible,
        Hidden,
        Collapsed,
    }

    public readonly struct Thickness
    {
        /// <summary>
        /// Unlike WPF's Thickness, which also takes four separate lengths and lets each side be
        /// set, this stub has only the uniform constructor and read-only sides.
        /// </summary>
        public Thickness(double uniformLength) => Left = Top = Right = Bottom = uniformLength;

        public double Left { get; }

        public double Top { get; }

        public double Right { get; }

        public double Bottom { get; }
    }

    /// <summary>A window; showing it records it with its title, size and owner.</summary>
    public class Window
    {
        internal static readonly List<Window> OpenWindows = new();

        public string Title { get; set; }

        public double Width { get; set; }

        public double Height { get; set; }

        public Window Owner { get; set; }

        public bool IsActive { get; private set; }

        /// <summary>
        /// Unlike WPF, where Show draws the window, this stub only adds it to OpenWindows and
        /// activates it, and a shown window is never taken off that list.
        /// </summary>
        public void Show()
        {
            OpenWindows.Add(this);
            Activate();
        }

        /// <summary>
        /// Unlike WPF, whose Activate returns a bool saying whether the window was activated, this
        /// returns nothing. It clears IsActive on every recorded window and then sets it on this
        /// one, even if this window was never shown.
        /// </summary>
        public void Activate()
        {
            OpenWindows.ForEach(w => w.IsActive = false);
            IsActive = true;
        }
    }
}
