using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;
using NationalInstruments.Pxi.SystemModel;
using System.Xml.Linq;
using NationalInstruments.SystemManagement;
using NationalInstruments.RF.SystemDesign.Resources;

namespace NationalInstruments.RF.SystemDesign.SystemModel
{
    /// <summary>
    /// Provides utilities for building common models and catalog items.
    /// </summary>
    internal static class ModuleBuilderUtilities
    {
        #region Public Methods

        /// <summary>
        /// Builds the PXI(e) Module.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="catalogName"> The catalog name.</param>
        /// <param name="kindName"> The kind name.</param>
        /// <param name="hardwareName"> The hardware name.</param>
        /// <returns>The process representing the root of the model.</returns>
        public static IProcess BuildPxieModule(this ICatalogItemBuilder builder, XName catalogName, KindName kindName, string hardwareName)
        {
            // The catalog entry's local name is passed to the builder as the module's name, so
            // renaming a catalog entry also changes the name the built module carries.
            IProcess root = builder.BuildPxieModule(kindName, hardwareName, catalogName.LocalName);

            // Must run after the root exists. Every module built here gets the same defaults: its
            // hardware name as the default alias, and module-level reset and self-test as the only
            // supported modes.
            SetCommonValues(builder, hardwareName, root);
            
            return root;
        }

        /// <summary>
        /// Builds the Pxi Signal Generator.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="catalogName"> The catalog name.</param>
        /// <returns>The process representing the root of the model.</returns>
        public static IProcess BuildPxiSignalGenerator(this ICatalogItemBuilder builder, XName catalogName)
        {
            // Unlike the other builders, this uses the PXI (not PXIe) builder with a fixed kind
            // and the localized signal generator name, so the caller supplies only the catalog
            // name.
            IProcess root = builder.BuildPxi1Module(RFSignalGeneratorPxiModuleDAQmxKind.Name, LocalizedStrings.PxiSignalGenerator, catalogName.LocalName);

            SetCommonValues(builder, LocalizedStrings.PxiSignalGenerator, root);

            return root;
        }

        /// <summary>
        /// Builds the PxieDownconverter PXI(e) Module.
        /// </summary>
        /// <param name="builder">The builder.</param>
        /// <param name="catalogName"> The catalog name.</param>
        /// <param name="kindName"> The kind name.</param>
        /// <returns>The process representing the root of the model.</returns>
        public static IProcess BuildPxieDownConverter(ICatalogItemBuilder builder, XName catalogName, KindName kindName)
        {
            // Reuses the generic PXIe build so the common values are set before the internals are
            // attached.
            IProcess root = BuildPxieModule(builder, catalogName, kindName, LocalizedStrings.PxiSignalDownconverter);

            // Attaches signal analyzer composite internals even though the module is a
            // downconverter; the kind comes from the generic argument, not from the root's kind.
            CreateInternalsAssociationProcess<RFSignalAnalyzerPxiModuleCompositeInternalsKind>(builder, root, "DownConverterInternals");

            return root;
        }

        /// <summary>
        /// Creates an internals association process of the given type, and associates the 
        /// provided root with the internals.
        /// </summary>
        public static void CreateInternalsAssociationProcess<T>(ICatalogItemBuilder builder, IProcess root, string name)
            where T : RFInternalsKind
        {
            var hardwareHelper = builder.GetHighLevelHelper<IModuleHighLevelHelper>();
            // The internals are created orphaned and only become part of the model once attached
            // to the root on the next line; without that call they belong to no module.
            var internalsProcess = builder.CreateOrphanedProcess<T>(name);
            hardwareHelper.AddInternalsProcess(root, internalsProcess);
            // Marks the internals as exportable. It is set on the internals process, not on the
            // root.
            builder.SetValue(internalsProcess, DiscoverySymbols.SupportsExport, true);
        }

        private static void SetCommonValues(ICatalogItemBuilder builder, string hardwareName, IProcess root)
        {
            builder.SetValue(root, Symbols.DefaultAliasName, hardwareName);
            builder.SetValue(root, DiscoverySymbols.SupportedResetModes, (int)ResetMode.Module);
            builder.SetValue(root, DiscoverySymbols.SupportedSelfTestModes, (int)SelfTestMode.Module);
        }
        #endregion

        /// <summary>
        /// Contains the model names of the RFSA internals cards that support Instrument Studio.
        /// </summary>
        public static string[] RFSAInternalsModelsThatSupportInstrumentStudio = new string[] {
            "NI PXIe-5663",     //5663
            "NI PXIe-5665",     //5665
            "NI PXIe-5668R"};   //5668R
    }
}
