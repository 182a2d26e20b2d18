using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all Composite RF Pxi SIGNAL GENERATOR Modules.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFSignalGeneratorKind" />
    [ExportKind(typeof(RFSignalGeneratorPxiModuleMustBeChildKind))]
    public class RFSignalGeneratorPxiModuleMustBeChildKind : RFSignalGeneratorKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorPxiModuleMustBeChild", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
