namespace NationalInstruments.RF.SystemDesign.SystemDiagram
{
    /// <summary>
    /// Keys shared by the diagram's commands and their views.
    /// </summary>
    internal static class RFDiagramSharedStrings
    {
        /// <summary>
        /// The parameter state of a port selector whose association is in error.
        /// </summary>
        public const string SinglePortSelectorErrorKey = "SinglePortSelectorError";
    }
}
