// Stand-in for the host framework's PXI model: module and chassis kinds, module metadata, slot
// connectors and the PXI chassis catalog item that modules are added under.
using System;
using NationalInstruments.SourceModel;
using NationalInstruments.SystemModel;

namespace NationalInstruments.Pxi.SystemModel
{
    public class PxiModuleKind : DeviceKind
    {
    }

    /// <summary>The kind of a function inside a module, such as a composite's internals.</summary>
    public class ModuleFunctionKind
    {
    }

    [ExportKind(typeof(PxiChassisKind))]
    public class PxiChassisKind : DeviceKind
    {
        public static readonly KindName Name = KindName.Get("PxiChassis", "http://www.ni.com/SystemDesigner/Pxi");
    }

    public enum ResetMode
    {
        None = 0,
        Module = 1,
    }

    public enum SelfTestMode
    {
        None = 0,
        Module = 1,
    }

    public interface IModuleHighLevelHelper
    {
        void AddInternalsProcess(IProcess module, IProcess internals);
    }

    /// <summary>The chassis slot connector a module plugs into, and how many slots it takes.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithModuleMetadataAttribute : Attribute
    {
        public WithModuleMetadataAttribute(Type slotConnectorType, int slotCount, int firstSlotOffset = 0)
        {
            SlotConnectorType = slotConnectorType;
            SlotCount = slotCount;
            FirstSlotOffset = firstSlotOffset;
        }

        public Type SlotConnectorType { get; }

        public int SlotCount { get; }

        public int FirstSlotOffset { get; }
    }

    /// <summary>A PXI Express peripheral slot.</summary>
    public sealed class PxiePeripheralConnectorCatalogItem
    {
    }

    /// <summary>A PXI hybrid slot.</summary>
    public sealed class PxiHybridConnectorCatalogItem
    {
    }

    /// <summary>A PXI chassis that modules are added under.</summary>
    [ExportItemToCatalog(typeof(PxiChassisCatalogItem))]
    public sealed class PxiChassisCatalogItem : ICatalogItemExport<PxiChassisKind>
    {
        public static readonly System.Xml.Linq.XName Name = System.Xml.Linq.XName.Get("PXIeChassis", "http://www.ni.com/SystemDesigner/Pxi");

        public void Build(ICatalogItemBuilder builder)
        {
            var chassis = builder.GetHighLevelHelper<IDeviceHighLevelHelper>().CreateRoot(PxiChassisKind.Name, "PXI Express Chassis", Name.LocalName);
            builder.SetValue(chassis, Symbols.DefaultAliasName, "PXI");
        }
    }
}
