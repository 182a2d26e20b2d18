namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Exposes constant values recognized by the plugin.
    /// </summary>
    public static class RFConstants
    {
        /// <summary>
        /// Represents the expert name of the <see cref="RFSignalAnalyzer" />.
        /// </summary>
        public const string RFSignalAnalyzerExpertName = "ni-rfsa";

        /// <summary>
        /// Represents the expert name of the <see cref="RFSignalGenerator" />.
        /// </summary>
        public const string RFSignalGeneratorExpertName = "ni-rfsg";
    }
}
