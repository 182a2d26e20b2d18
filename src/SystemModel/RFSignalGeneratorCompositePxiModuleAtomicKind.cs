using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all composite signal generators with verification.
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorCompositePxiModuleAtomicKind))]
    public class RFSignalGeneratorCompositePxiModuleAtomicKind : RFSignalGeneratorPxiModuleAtomicKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorCompositePxiModuleAtomic", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
