/*
 * Holds fixed string identifiers for a custom hardware group and for signal generator and analyzer
 * entries.
 */
namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    static class RFConstants
    {
        public const string SystemHardwareCustomGroupId = "RFCustomUniqueId";
        public const string RFSignalGeneratorUniqueId = "RFSignalGeneratorCustomUniqueId";
        public const string RFSignalAnalyzerUniqueId = "RFSingalAnalyzerCustomUniqueId";
    }
}
