// Stand-in for the outside DynamicInstantiation library of MEF, which no registry serves:
// only the members that TestApp uses.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.ComponentModel.Composition.ReflectionModel;
using System.Linq;
using System.Reflection;

namespace Microsoft.ComponentModel.Composition.DynamicInstantiation
{
    /// <summary>
    /// Creates a new instance of one export's part at each call.
    /// </summary>
    public class PartCreator<T, TMetadata>
    {
        private readonly Func<Export> createExport;
        private readonly Action<Export> releaseExport;

        public PartCreator(ExportDefinition definition, Func<Export> createExport, Action<Export> releaseExport)
        {
            Metadata = AttributedModelServices.GetMetadataView<TMetadata>(definition.Metadata);
            this.createExport = createExport;
            this.releaseExport = releaseExport;
        }

        public TMetadata Metadata { get; private set; }

        public PartLifetime<T> CreatePart()
        {
            return new PartLifetime<T>(createExport(), releaseExport);
        }
    }

    /// <summary>
    /// Disposing releases the instance, which its container then disposes.
    /// </summary>
    public class PartLifetime<T> : IDisposable
    {
        private readonly Export export;
        private readonly Action<Export> releaseExport;

        public PartLifetime(Export export, Action<Export> releaseExport)
        {
            this.export = export;
            this.releaseExport = releaseExport;
        }

        public T ExportedValue
        {
            get { return (T)export.Value; }
        }

        public void Dispose()
        {
            releaseExport(export);
        }
    }

    /// <summary>
    /// Answers an import of PartCreator&lt;T, TMetadata&gt;, one or an array, with one PartCreator per
    /// export of T in SourceProvider; every other import is left to the other providers.
    /// </summary>
    public class DynamicInstantiationExportProvider : ExportProvider
    {
        private static readonly string CreatorContractPrefix = typeof(PartCreator<,>).FullName.Split('`')[0] + "(";

        private ExportProvider sourceProvider;

        /// <summary>
        /// The contract of the parts that each PartCreator contract creates.
        /// </summary>
        private readonly Dictionary<string, string> partContracts = new Dictionary<string, string>();

        public ExportProvider SourceProvider
        {
            get { return sourceProvider; }
            set
            {
                sourceProvider = value;
                sourceProvider.ExportsChanged += OnSourceExportsChanged;
            }
        }

        protected override IEnumerable<Export> GetExportsCore(ImportDefinition definition, AtomicComposition atomicComposition)
        {
            // The queries to SourceProvider come back here, so only PartCreator contracts get an answer.
            if (!definition.ContractName.StartsWith(CreatorContractPrefix))
                return Enumerable.Empty<Export>();

            MemberInfo accessor = ReflectionModelServices.GetImportingMember(definition).GetAccessors()[0];
            Type creatorType = accessor is FieldInfo ? ((FieldInfo)accessor).FieldType : ((MethodInfo)accessor).ReturnType;
            if (creatorType.IsArray)
                creatorType = creatorType.GetElementType();
            Type partType = creatorType.GetGenericArguments()[0];
            var partQuery = new ContractBasedImportDefinition(AttributedModelServices.GetContractName(partType),
                AttributedModelServices.GetTypeIdentity(partType), null, ImportCardinality.ZeroOrMore,
                false, false, CreationPolicy.NonShared);
            partContracts[definition.ContractName] = partQuery.ContractName;

            return SourceProvider.GetExports(partQuery).Select(part => new Export(CreatorDefinition(definition.ContractName), () =>
                Activator.CreateInstance(creatorType, part.Definition,
                    (Func<Export>)(() => SourceProvider.GetExports(partQuery).First(e => e.Definition == part.Definition)),
                    (Action<Export>)((CompositionContainer)SourceProvider).ReleaseExport))).ToList();
        }

        /// <summary>
        /// A PartCreator's contract name is its type identity, which the container matches to the import.
        /// </summary>
        private static ExportDefinition CreatorDefinition(string contractName)
        {
            return new ExportDefinition(contractName, new Dictionary<string, object> {
                { CompositionConstants.ExportTypeIdentityMetadataName, contractName } });
        }

        /// <summary>
        /// Relays a change of the parts' exports as a change of their creators; the container refills
        /// a recomposable import on ExportsChanging.
        /// </summary>
        private void OnSourceExportsChanged(object sender, ExportsChangeEventArgs e)
        {
            var changed = partContracts.Where(p => e.ChangedContractNames.Contains(p.Value))
                .Select(p => CreatorDefinition(p.Key)).ToList();
            if (changed.Count > 0)
                OnExportsChanging(new ExportsChangeEventArgs(changed, Enumerable.Empty<ExportDefinition>(), null));
        }
    }
}
