using NationalInstruments.SourceModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of all signal generator S&amp;A internals
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorPxiModuleCompositeInternalsKind))]
    public class RFSignalGeneratorPxiModuleCompositeInternalsKind : RFInternalsKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorPxiModuleCompositeInternals", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
