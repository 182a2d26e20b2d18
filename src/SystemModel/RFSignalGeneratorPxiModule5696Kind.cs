using NationalInstruments.SourceModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of 5696 module.
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorPxiModule5696Kind))]
    public class RFSignalGeneratorPxiModule5696Kind : RFSignalGeneratorPxiModuleAtomicKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFPxiModule5696", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
