// Stand-in for the host framework's system API: attribute tags, property bags and the discovery
// services and contexts through which discovered resources update the model.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using NationalInstruments.SourceModel;

namespace NationalInstruments.SystemApi
{
    public enum PropertyType
    {
        String,
        Int32,
        Boolean,
    }

    public enum SystemApiBusType
    {
        Link = 13,
    }

    /// <summary>Identifies a property of a discovered resource.</summary>
    public sealed class AttributeTag
    {
        public AttributeTag(int id, PropertyType type)
        {
            Id = id;
            Type = type;
        }

        public int Id { get; }

        public PropertyType Type { get; }

        public static readonly AttributeTag ModelName = new AttributeTag(1, PropertyType.String);
        public static readonly AttributeTag ModelNumber = new AttributeTag(2, PropertyType.Int32);
        public static readonly AttributeTag SlotNumber = new AttributeTag(3, PropertyType.Int32);
        public static readonly AttributeTag ConnectsToLinkName = new AttributeTag(4, PropertyType.String);
        public static readonly AttributeTag ProvidesBusType = new AttributeTag(5, PropertyType.Int32);
        public static readonly AttributeTag ProvidesLinkName = new AttributeTag(6, PropertyType.String);
        public static readonly AttributeTag ActivatedFeatureCount = new AttributeTag(7, PropertyType.Int32);
        public static readonly AttributeTag ActivatedFeatureID = new AttributeTag(8, PropertyType.Int32);
        public static readonly AttributeTag ActivatedFeatureName = new AttributeTag(9, PropertyType.String);
        public static readonly AttributeTag SupportDeviceResetModes = new AttributeTag(10, PropertyType.Int32);
        public static readonly AttributeTag SupportFeatureActivation = new AttributeTag(11, PropertyType.Boolean);
        public static readonly AttributeTag SupportSelfTestModes = new AttributeTag(12, PropertyType.Int32);

        public override bool Equals(object obj) => obj is AttributeTag other && other.Id == Id;

        public override int GetHashCode() => Id;
    }

    /// <summary>One property value of a resource.</summary>
    public readonly struct SysProperty
    {
        private SysProperty(object value) => Value = value;

        public object Value { get; }

        public static implicit operator SysProperty(string value) => new SysProperty(value);

        public static implicit operator SysProperty(int value) => new SysProperty(value);

        public static implicit operator SysProperty(uint value) => new SysProperty(value);

        public static implicit operator SysProperty(bool value) => new SysProperty(value);

        public static explicit operator string(SysProperty property) => Convert.ToString(property.Value, CultureInfo.InvariantCulture);

        public static explicit operator int(SysProperty property) => (int)property.ToInteger();

        public static explicit operator uint(SysProperty property) => (uint)property.ToInteger();

        public static explicit operator bool(SysProperty property) =>
            property.Value is bool b ? b : property.Value is string s && !int.TryParse(s, out _) ? bool.Parse(s) : property.ToInteger() != 0;

        public static bool operator ==(SysProperty first, SysProperty second) => first.Equals(second);

        public static bool operator !=(SysProperty first, SysProperty second) => !first.Equals(second);

        public T To<T>() =>
            typeof(T) == typeof(string) ? (T)(object)(string)this :
            typeof(T) == typeof(int) ? (T)(object)(int)this :
            typeof(T) == typeof(uint) ? (T)(object)(uint)this :
            typeof(T) == typeof(bool) ? (T)(object)(bool)this : (T)Value;

        /// <summary>Reads whole numbers, also from their text in decimal or 0x hexadecimal.</summary>
        private long ToInteger()
        {
            if (Value is string text)
            {
                text = text.Trim();
                return text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                    ? long.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture)
                    : long.Parse(text, CultureInfo.InvariantCulture);
            }
            return Convert.ToInt64(Value, CultureInfo.InvariantCulture);
        }

        public override bool Equals(object obj) =>
            obj is SysProperty other && (Equals(Value, other.Value) ||
            (Value is int or uint && other.Value is int or uint && ToInteger() == other.ToInteger()));

        public override int GetHashCode() => Value?.GetHashCode() ?? 0;

        public override string ToString() => (string)this;
    }

    public interface IReadOnlyPropertyBag
    {
        SysProperty this[AttributeTag tag] { get; }

        bool ContainsProperty(AttributeTag tag);

        T GetPropertyOrDefault<T>(AttributeTag tag, T defaultValue);

        /// <summary>The resource's item name under each expert that knows it, highest weight first.</summary>
        IEnumerable<KeyValuePair<string, string>> GetItemNamesByExpert();

        string GetItemNameForHighestWeightedExpert(params string[] experts);
    }

    /// <summary>The properties of a resource; a tag may hold a list of values.</summary>
    public class PropertyBag : IReadOnlyPropertyBag
    {
        private readonly Dictionary<AttributeTag, List<SysProperty>> _values = new();
        private readonly List<KeyValuePair<string, string>> _itemNamesByExpert = new();

        public SysProperty this[AttributeTag tag]
        {
            get => _values.TryGetValue(tag, out var values) ? values[0] : default;
            set => _values[tag] = new List<SysProperty> { value };
        }

        public IEnumerable<AttributeTag> Tags => _values.Keys;

        public IReadOnlyList<SysProperty> GetValues(AttributeTag tag) =>
            _values.TryGetValue(tag, out var values) ? values : Array.Empty<SysProperty>();

        public void Add(AttributeTag tag, SysProperty value)
        {
            if (!_values.TryGetValue(tag, out var values))
            {
                _values[tag] = values = new List<SysProperty>();
            }
            values.Add(value);
        }

        public void AddItemName(string expert, string itemName) => _itemNamesByExpert.Add(new KeyValuePair<string, string>(expert, itemName));

        public bool ContainsProperty(AttributeTag tag) => _values.ContainsKey(tag);

        public T GetPropertyOrDefault<T>(AttributeTag tag, T defaultValue) => ContainsProperty(tag) ? this[tag].To<T>() : defaultValue;

        public IEnumerable<KeyValuePair<string, string>> GetItemNamesByExpert() => _itemNamesByExpert;

        public string GetItemNameForHighestWeightedExpert(params string[] experts) =>
            _itemNamesByExpert.Where(e => experts.Contains(e.Key)).Select(e => e.Value).FirstOrDefault();
    }
}

namespace NationalInstruments.SystemApi.SystemManagement
{
    public interface IDiscoveryResource
    {
    }

    public interface ISystemApiBackEnd
    {
        IDiscoveryResource SystemResource { get; }

        IDiscoveryResource GetLinkParentForResource(IDiscoveryResource resource);

        IReadOnlyPropertyBag GetBagForResource(IDiscoveryResource resource);

        IEnumerable<IDiscoveryResource> GetResourcesWhere(Func<IReadOnlyPropertyBag, bool> predicate);
    }

    /// <summary>Creates model content for discovered resources that carry one of its tags.</summary>
    public interface IDiscoveryCreationService<TBackEnd>
    {
        IEnumerable<string> SupportedTags { get; }

        void CreateContentForResource(TBackEnd backEnd, IDiscoveryResource resource, IDiscoveryCreationContext context);
    }

    public interface IDiscoveryCreationContext
    {
    }

    public interface IDiscoveryCreationSuppressor
    {
        bool SuppressCreation { get; set; }
    }

    public interface IDiscoverySecondaryCreationContext
    {
        ISystemModelContent GetAssociatedContentForResource(IDiscoveryResource resource);

        bool IsContentAssociated(ISystemModelContent content);

        void AssociateResourceWithExistingContent(IDiscoveryResource resource, ISystemModelContent content, string name);
    }

    /// <summary>Runs after content is created, for the resources whose content is of its kind.</summary>
    public abstract class SecondaryCreationService<TBackEnd>
    {
        public abstract void CreateContentForResource(TBackEnd backEnd, IDiscoveryResource resource, IDiscoverySecondaryCreationContext context);
    }

    public interface IDiscoveryConnectionContext
    {
        IDiscoveryResource GetAssociatedResourceForContent(ISystemModelContent content);

        ISystemModelContent GetAssociatedContentForResource(IDiscoveryResource resource);

        void ConnectPorts(string cableName, XName cableCatalogName, IPort first, IPort second);
    }

    public interface IDiscoveryConnectionProcessService<TBackEnd>
    {
        void ConnectContent(ISystemModelContent content, TBackEnd backEnd, IDiscoveryConnectionContext context);
    }

    public interface IDiscoveryModificationContext
    {
        ISystemModelContent GetAssociatedContentForResource(IDiscoveryResource resource);

        void SetValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value);
    }

    public interface IResourceChangeContext
    {
    }

    public enum ResourceChangeMode
    {
        Add,
        AddOrEdit,
        Edit,
        Online,
    }

    /// <summary>What deploying a content changes on its resource.</summary>
    public sealed class ResourceChangeDescriptor
    {
        public ResourceChangeDescriptor(ResourceChangeMode mode, ISystemModelContent content, IReadOnlyList<SymbolChange> symbolChanges)
        {
            Mode = mode;
            Content = content;
            SymbolChanges = symbolChanges;
        }

        public ResourceChangeMode Mode { get; }

        public ISystemModelContent Content { get; }

        public IReadOnlyList<SymbolChange> SymbolChanges { get; }

        public sealed class SymbolChange
        {
            public SymbolChange(DynamicPropertySymbol symbol, object targetValue)
            {
                Symbol = symbol;
                TargetValue = targetValue;
            }

            public DynamicPropertySymbol Symbol { get; }

            public object TargetValue { get; }
        }
    }

    /// <summary>Keeps a kind's content and its resource's property bag in step.</summary>
    public abstract class SystemApiResourceChangeService
    {
        public void UpdateContent(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context) =>
            UpdateContentFromBag(backEnd, content, bag, context);

        public bool SupportsDeployment(ResourceChangeMode mode) => SupportsChangeModeForDeployment(mode);

        public void ApplyChange(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context) =>
            ApplyChangeToBag(backEnd, changeDescriptor, bag, context);

        protected abstract void UpdateContentFromBag(ISystemApiBackEnd backEnd, ISystemModelContent content, IReadOnlyPropertyBag bag, IDiscoveryModificationContext context);

        protected abstract bool SupportsChangeModeForDeployment(ResourceChangeMode mode);

        protected abstract void ApplyChangeToBag(ISystemApiBackEnd backEnd, ResourceChangeDescriptor changeDescriptor, PropertyBag bag, IResourceChangeContext context);
    }

    public static class SystemApiModificationServiceContextExtensions
    {
        /// <summary>Sets the symbol from the tag's value when the bag holds the tag.</summary>
        public static void UpdateSymbolFromBag<T>(this IDiscoveryModificationContext context, IReadOnlyPropertyBag bag, AttributeTag tag, DynamicPropertySymbol<T> symbol, ISystemModelContent content, Func<SysProperty, T> convert = null)
        {
            if (bag.ContainsProperty(tag))
            {
                context.SetValue(content, symbol, convert != null ? convert(bag[tag]) : bag[tag].To<T>());
            }
        }

        /// <summary>Sets a list symbol from as many of the tag's values as the count tag gives.</summary>
        public static void UpdateSymbolFromBag<T>(this IDiscoveryModificationContext context, IReadOnlyPropertyBag bag, AttributeTag itemTag, AttributeTag countTag, DynamicPropertySymbol<IReadOnlyList<T>> symbol, ISystemModelContent content, Func<SysProperty, T> convert)
        {
            if (bag.ContainsProperty(countTag) && bag is PropertyBag propertyBag)
            {
                var items = propertyBag.GetValues(itemTag).Take((int)bag[countTag]).Select(convert).ToArray();
                context.SetValue<IReadOnlyList<T>>(content, symbol, items);
            }
        }

        /// <summary>Writes the symbol's target value to the bag when it changed, or its value when all settings apply.</summary>
        public static void UpdateBagFromChangeDescriptor<T>(this PropertyBag bag, AttributeTag tag, DynamicPropertySymbol<T> symbol, ResourceChangeDescriptor changeDescriptor, Func<T, SysProperty> convert, bool applyAllSettings)
        {
            var change = changeDescriptor.SymbolChanges.FirstOrDefault(c => ReferenceEquals(c.Symbol, symbol));
            if (change != null)
            {
                bag[tag] = convert((T)change.TargetValue);
            }
            else if (applyAllSettings)
            {
                bag[tag] = convert(changeDescriptor.Content.GetValue(symbol));
            }
        }
    }
}
