using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all PXI RF SIGNAL GENERATOR Modules.
    /// </summary>
    /// <seealso cref="NationalInstruments.RF.SystemDesign.SystemModel.RFPxiModuleKind" />
    [ExportKind(typeof(RFSignalGeneratorKind))]
    public class RFSignalGeneratorKind : RFPxiModuleKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGenerator", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
