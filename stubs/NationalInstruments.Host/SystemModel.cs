// Stand-in for the host framework's system model: base kinds, model symbols, catalog export
// attributes and the high-level helpers a catalog item builds its model with.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.SourceModel;

namespace NationalInstruments.SystemModel
{
    public class DeviceKind
    {
    }

    public class CableKind
    {
    }

    public class ConnectorKind
    {
    }

    public class ConnectorPortKind
    {
    }

    public static class Symbols
    {
        private static readonly XNamespace _xmlNamespace = "http://www.ni.com/SystemModel";

        public static readonly DynamicPropertySymbol<string> AliasName = DynamicPropertySymbol.CreateBuilder<string>("AliasName", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<string> DefaultAliasName = DynamicPropertySymbol.CreateBuilder<string>("DefaultAliasName", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<bool> IsInternals = DynamicPropertySymbol.CreateBuilder<bool>("IsInternals", _xmlNamespace).ToSymbol();

        public static readonly DynamicPropertySymbol<string> ModelName = DynamicPropertySymbol.CreateBuilder<string>("ModelName", _xmlNamespace).ToSymbol();
    }

    public enum ConnectorDirection
    {
        Bidirectional,
        Input,
        Output,
    }

    public enum CatalogAccessModifier
    {
        Public,
        Internal,
    }

    public interface IDeviceHighLevelHelper
    {
        IProcess CreateRoot(KindName kindName, string hardwareName, string name, string description = null);
    }

    public interface IConnectorHighLevelHelper
    {
        /// <summary>Creates a connector whose ports are of <paramref name="portKind"/> and take cables of <paramref name="cableKind"/>.</summary>
        ISystemModelContent CreateRoot(KindName connectorKind, KindName portKind, KindName cableKind, string name);

        /// <summary>Gives the device a connector of the catalog item <paramref name="connectorCatalogName"/> and its port.</summary>
        void AddConnector(IProcess device, XName connectorCatalogName, string name, ConnectorDirection direction = ConnectorDirection.Bidirectional);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportItemToCatalogAttribute : Attribute
    {
        public ExportItemToCatalogAttribute(Type catalogItemType) => CatalogItemType = catalogItemType;

        public Type CatalogItemType { get; }

        public CatalogAccessModifier AccessModifier { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithAccessoryMetadataAttribute : Attribute
    {
        public WithAccessoryMetadataAttribute(params string[] accessoryTags) => AccessoryTags = accessoryTags;

        /// <summary>The catalog local names of the items this one is an accessory of.</summary>
        public IReadOnlyList<string> AccessoryTags { get; }
    }

    public sealed class AccessoryMetadata
    {
        private AccessoryMetadata(IReadOnlyList<string> tags) => AccessoryTags = tags;

        public IReadOnlyList<string> AccessoryTags { get; }

        /// <summary>The accessory metadata among a catalog item's metadata, or null.</summary>
        public static AccessoryMetadata GetFrom(IEnumerable<Attribute> metadata)
        {
            var attribute = metadata?.OfType<WithAccessoryMetadataAttribute>().FirstOrDefault();
            return attribute == null ? null : new AccessoryMetadata(attribute.AccessoryTags);
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithCableMetadataAttribute : Attribute
    {
        public WithCableMetadataAttribute(string cableType) => CableType = cableType;

        public string CableType { get; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class WithConnectorMetadataAttribute : Attribute
    {
        public WithConnectorMetadataAttribute(Type portKind) => PortKind = portKind;

        public Type PortKind { get; }
    }
}
