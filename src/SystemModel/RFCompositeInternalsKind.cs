using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Defines the kind for a RFDeviceModule
    /// </summary>
    [ExportKind(typeof(RFDeviceModuleKind))]
    public class RFDeviceModuleKind : DeviceKind
    {
        /// <summary>
        /// The kind's name
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFDeviceModule", RFSystemModelNamespaceSchema.ParsableNamespaceName);
    }

    /// <summary>
    /// <para>This is a composite internals kind that should be used when the
    /// plugin writer is defining a composite module's internals kind</para>
    /// </summary>
    [ExportKind(typeof(RFPxiModuleCompositeInternalsKind))]
    public class RFPxiModuleCompositeInternalsKind : RFInternalsKind
    {
        /// <summary>
        /// The kind's name. 
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFPxiModuleCompositeInternals", RFSystemModelNamespaceSchema.ParsableNamespaceName); 
    }

    /// <summary>
    /// Defines the kind for a RFSignalGeneratorCompositeOneChildPxiModuleAtomic
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorCompositeOneChildPxiModuleAtomicKind))]
    public class RFSignalGeneratorCompositeOneChildPxiModuleAtomicKind : RFSignalGeneratorPxiModuleAtomicKind
    {
        /// <summary>
        /// The kind's name
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorCompositeOneChildPxiModuleAtomic", RFSystemModelNamespaceSchema.ParsableNamespaceName);
    }

    /// <summary>
    /// Defines the kind for a RFSignalGeneratorCompositeTwoChildPxiModuleDAQmx
    /// </summary>
    [ExportKind(typeof(RFSignalGeneratorCompositeTwoChildPxiModuleDAQmxKind))]
    public class RFSignalGeneratorCompositeTwoChildPxiModuleDAQmxKind : RFSignalGeneratorPxiModuleDAQmxKind
    {
        /// <summary>
        /// The kind's name
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalGeneratorCompositeTwoChildPxiModuleDAQmx", RFSystemModelNamespaceSchema.ParsableNamespaceName);
    }

    /// <summary>
    /// Defines the kind for a RFSignalAnalyzerCompositeTwoChildPxiModuleDAQmxKind
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerCompositeTwoChildPxiModuleDAQmxKind))]
    public class RFSignalAnalyzerCompositeTwoChildPxiModuleDAQmxKind : RFSignalAnalyzerPxiModuleDAQmxKind
    {
        /// <summary>
        /// The kind's name
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerCompositeTwoChildPxiModuleDAQmx", RFSystemModelNamespaceSchema.ParsableNamespaceName);
    }

    /// <summary>
    /// Defines the kind for a RFSignalAnalyzerCompositeThreeChildPxiModuleDAQmxKind
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerCompositeThreeChildPxiModuleDAQmxKind))]
    public class RFSignalAnalyzerCompositeThreeChildPxiModuleDAQmxKind : RFSignalAnalyzerPxiModuleDAQmxKind
    {
        /// <summary>
        /// The kind's name
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerCompositeThreeChildPxiModuleDAQmx", RFSystemModelNamespaceSchema.ParsableNamespaceName);
    }

    /// <summary>
    /// Defines the kind for a RFSignalAnalyzerCompositeFourChildPxiModuleDAQmxKind
    /// </summary>
    [ExportKind(typeof(RFSignalAnalyzerCompositeFourChildPxiModuleDAQmxKind))]
    public class RFSignalAnalyzerCompositeFourChildPxiModuleDAQmxKind : RFSignalAnalyzerPxiModuleDAQmxKind
    {
        /// <summary>
        /// The kind's name
        /// </summary>
        public static readonly KindName Name = KindName.Get("RF.RFSignalAnalyzerCompositeFourChildPxiModuleDAQmx", RFSystemModelNamespaceSchema.ParsableNamespaceName);
    }
}
