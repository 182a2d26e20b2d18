using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all composite signal generators with a DAQmx component.
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorCompositePxiModuleDAQmxKind))]
    public class RFSignalGeneratorCompositePxiModuleDAQmxKind : RFSignalGeneratorPxiModuleDAQmxKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorCompositePxiModuleDAQmx", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
