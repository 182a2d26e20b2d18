using System.IO;
using NationalInstruments.Host;
using NationalInstruments.RF.SystemDesign.SystemModel;
using Xunit;

// The host's usage log and windows are process-wide, as the host's are; tests take turns with them.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NationalInstruments.RF.SystemDesign.Plugin.Tests
{
    /// <summary>
    /// Loads the plug-in into the host stand-in as the shell does, and runs the shell's commands.
    /// </summary>
    internal sealed class TestHost
    {
        private readonly StringWriter _output = new StringWriter();

        private TestHost() => Host = new SystemHost(typeof(RFSymbols).Assembly, _output);

        public SystemHost Host { get; }

        public static SystemHost Create() => new TestHost().Host;

        public static TestHost Start() => new TestHost();

        /// <summary>Runs discovery over a discover file with the given lines and returns what it wrote.</summary>
        public string Discover(params string[] lines)
        {
            var file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            return Run("discover " + file);
        }

        /// <summary>Runs the commands and returns what the last one wrote.</summary>
        public string Run(params string[] commands)
        {
            foreach (var command in commands)
            {
                _output.GetStringBuilder().Clear();
                Host.Run(command);
            }
            return _output.ToString();
        }
    }
}
