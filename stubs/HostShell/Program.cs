// Stand-in for the host program's console: it reads the host's typed commands, one per line, from
// the file named on the command line or from standard input, and runs them on the loaded plug-in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using NationalInstruments.Host;

var host = new SystemHost(Assembly.Load("NationalInstruments.RF.SystemDesign.Plugin"), Console.Out);
IEnumerable<string> lines = args.Length > 0 ? File.ReadLines(args[0]) : ReadStandardInput();
foreach (var line in lines)
{
    if (!string.IsNullOrWhiteSpace(line) && !line.TrimStart().StartsWith("#", StringComparison.Ordinal))
    {
        Console.WriteLine("> " + line.Trim());
        host.Run(line);
    }
}

static IEnumerable<string> ReadStandardInput()
{
    for (var line = Console.ReadLine(); line != null; line = Console.ReadLine())
    {
        yield return line;
    }
}
