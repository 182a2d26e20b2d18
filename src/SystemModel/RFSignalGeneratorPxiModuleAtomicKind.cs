using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all Atomic RF Pxi SIGNAL GENERATOR MODULES.
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorPxiModuleAtomicKind))]
    public class RFSignalGeneratorPxiModuleAtomicKind : RFSignalGeneratorKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorPxiModuleAtomic", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
