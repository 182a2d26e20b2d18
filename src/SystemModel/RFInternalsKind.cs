using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.Pxi.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Kind of RF Internals Function.
    /// </summary>
    [ExportKind(typeof(RFInternalsKind), IsAbstract = true)]
    public class RFInternalsKind : ModuleFunctionKind
    {
        #region Public fields

        /// <summary>
        /// Kind name of the class.
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFInternals", SystemDesignerNamespace.XmlNamespace);
        #endregion
    }
}
