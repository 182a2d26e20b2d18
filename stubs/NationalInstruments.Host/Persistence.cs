// Stand-in for the host framework's persistence: namespace schemas, exported symbols, property
// serializers and the facade whose transactions write model values.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using NationalInstruments.Host;
using NationalInstruments.SourceModel;

namespace NationalInstruments.SourceModel.Persistence
{
    /// <summary>Describes the namespace that a plug-in's kinds and symbols live in.</summary>
    public abstract class NamespaceSchema
    {
        protected NamespaceSchema(Assembly assembly) => Assembly = assembly;

        public Assembly Assembly { get; }

        public Version Version { get; protected set; }

        public Version OldestCompatibleVersion { get; protected set; }

        public abstract string FeatureSetName { get; }

        public abstract string NamespaceName { get; }
    }

    /// <summary>Exports a namespace schema under the namespace it declares.</summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ParsableNamespaceSchemaAttribute : ExportAttribute
    {
        public ParsableNamespaceSchemaAttribute(string namespaceName, string version)
            : base(typeof(NamespaceSchema))
        {
            NamespaceName = namespaceName;
            Version = version;
        }

        public string NamespaceName { get; }

        public string Version { get; }
    }

    public static class SchemaVersionExtensions
    {
        /// <summary>Reads a version such as "5.1.0f0": major, minor and fix, then a phase letter and its build.</summary>
        public static Version Parse(this string version)
        {
            int phase = version.IndexOfAny("abdf".ToCharArray());
            var numbers = version.Substring(0, phase).Split('.').Select(int.Parse).ToArray();
            return new Version(numbers[0], numbers[1], numbers[2], int.Parse(version.Substring(phase + 1)));
        }
    }

    /// <summary>Marks a class whose static symbol fields belong to a namespace.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ExportSymbolsAttribute : Attribute
    {
        public ExportSymbolsAttribute(string namespaceName) => NamespaceName = namespaceName;

        public string NamespaceName { get; }
    }

    public abstract class SymbolsExport
    {
    }

    public sealed class PropertySerializer<T>
    {
        public PropertySerializer(Func<T, string> serialize, Func<string, T> deserialize)
        {
            Serialize = serialize;
            Deserialize = deserialize;
        }

        public Func<T, string> Serialize { get; }

        public Func<string, T> Deserialize { get; }
    }

    public static class PropertySerializers
    {
        public static readonly PropertySerializer<string> StringSerializer = new PropertySerializer<string>(v => v, s => s);

        public static readonly PropertySerializer<bool> BooleanSerializer = new PropertySerializer<bool>(v => v ? "true" : "false", bool.Parse);
    }

    /// <summary>Compares lists item by item.</summary>
    public sealed class ListEqualityComparer<T> : IEqualityComparer<IReadOnlyList<T>>
    {
        public static readonly ListEqualityComparer<T> Default = new ListEqualityComparer<T>();

        public bool Equals(IReadOnlyList<T> x, IReadOnlyList<T> y) => x == null ? y == null : y != null && x.SequenceEqual(y);

        public int GetHashCode(IReadOnlyList<T> list) => list?.Count ?? 0;
    }

    public enum TransactionPurpose
    {
        User,
        NonUser,
    }

    public interface IFacade
    {
        TransactionManager TransactionManager { get; }

        void SetValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value);
    }

    public interface ISystemFacade : IFacade
    {
        void ResetToCatalogValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol);
    }

    public sealed class TransactionManager
    {
        internal Transaction Current { get; set; }

        public Transaction BeginTransaction(string name, TransactionPurpose purpose) => Current = new Transaction(this);
    }

    /// <summary>Values written in a transaction stay only when it is committed.</summary>
    public sealed class Transaction : IDisposable
    {
        private readonly TransactionManager _manager;
        private readonly List<Action> _undo = new();
        private bool _committed;

        internal Transaction(TransactionManager manager) => _manager = manager;

        internal void Record(Action undo) => _undo.Add(undo);

        public void Commit() => _committed = true;

        public void Dispose()
        {
            if (!_committed)
            {
                _undo.Reverse();
                _undo.ForEach(undo => undo());
            }
            _manager.Current = null;
        }
    }
}

namespace NationalInstruments.Host
{
    using NationalInstruments.SourceModel.Persistence;

    /// <summary>Writes values to the content of one tree, inside the current transaction.</summary>
    public sealed class ModelFacade : ISystemFacade
    {
        public TransactionManager TransactionManager { get; } = new TransactionManager();

        public void SetValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol, T value)
        {
            RecordUndo((ModelContent)content, symbol);
            content.SetValue(symbol, value);
        }

        public void ResetToCatalogValue<T>(ISystemModelContent content, DynamicPropertySymbol<T> symbol)
        {
            RecordUndo((ModelContent)content, symbol);
            ((ModelContent)content).ResetToCatalogValue(symbol);
        }

        private void RecordUndo(ModelContent content, DynamicPropertySymbol symbol)
        {
            bool wasSet = content.TryGetRawValue(symbol, out object old);
            TransactionManager.Current?.Record(() => content.SetRawValue(symbol, wasSet, old));
        }
    }
}
