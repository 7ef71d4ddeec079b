// Stand-in for the LightSwitch server runtime (Microsoft.LightSwitch.*), which no registry serves: data
// workspaces, data services, entity sets and entities, the user code hooks, and the implementation that runs a
// data service on a WCF RIA domain service.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data.EntityClient;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Reflection;
using System.ServiceModel.DomainServices.Server;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Server;

namespace Microsoft.LightSwitch
{
    public interface IDataWorkspace
    {
    }

    public interface IDataService
    {
        DataServiceDetails Details { get; }

        void SaveChanges();
    }

    /// <summary>
    /// Handed to the entity set validate hook; the stand-in's hooks report no results.
    /// </summary>
    public sealed class EntitySetValidationResultsBuilder
    {
    }

    public sealed class EntityValidationResultsBuilder
    {
    }

    public sealed class QueryExecutingDescriptor
    {
    }

    public sealed class QueryExecutedDescriptor
    {
    }

    public sealed class QueryExecuteFailedDescriptor
    {
    }
}

namespace Microsoft.LightSwitch.Internal
{
    public interface IEntityImplementation
    {
        IEntityImplementationHost Host { get; }

        void Initialize(IEntityImplementationHost host);
    }

    public interface IEntityImplementationHost
    {
        void RaisePropertyChanged(string propertyName);
    }

    public interface ITypeMappingProvider
    {
        Type GetImplementationType(Type definitionType);
    }

    public interface IDataServiceFactory
    {
        IDataService CreateDataService(Type dataServiceType);

        IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService);
    }

    /// <summary>
    /// Runs a data service on its store: reads the records of an entity type, deletes a record.
    /// </summary>
    public interface IDataServiceImplementation
    {
        IEnumerable<IEntityImplementation> Query(Type entityType);

        void Delete(IEntityImplementation entity);
    }

    /// <summary>
    /// An entity as the runtime sees it, whatever its generated type.
    /// </summary>
    internal interface IEntityObject
    {
        IEntityImplementation Implementation { get; set; }

        void Delete();
    }

    internal static class TypeMapping
    {
        public static Type GetImplementationType(Type definitionType)
        {
            return ServerApplicationHost.Container.GetExportedValues<ITypeMappingProvider>().Select(p => p.GetImplementationType(definitionType)).First(t => t != null);
        }

        /// <summary>
        /// The key of an entity type: the property that its implementation entity marks as the entity key.
        /// </summary>
        public static string KeyName(Type definitionType)
        {
            return GetImplementationType(definitionType).GetProperties()
                .Single(p => p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), true).Cast<EdmScalarPropertyAttribute>().Any(a => a.EntityKeyProperty))
                .Name;
        }
    }
}

namespace Microsoft.LightSwitch.Framework
{
    /// <summary>
    /// The records of one entity set, read from the data service's implementation each time it is enumerated.
    /// </summary>
    public sealed class EntitySet<TEntity> : IEnumerable<TEntity> where TEntity : class
    {
        internal static Func<EntitySet<TEntity>, TEntity> CreateNew;

        internal EntitySet(IDataService dataService, string name)
        {
            GeneratedDetails.Register(typeof(TEntity));
            Details = new EntitySetDetails(dataService, name);
        }

        public EntitySetDetails Details { get; private set; }

        public IEnumerator<TEntity> GetEnumerator()
        {
            DataServiceDetails service = Details.DataService.Details;
            return service.Query(() => service.Read(this)).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal TEntity Wrap(IEntityImplementation implementation)
        {
            TEntity entity = CreateNew(this);
            ((IEntityObject)entity).Implementation = implementation;
            return entity;
        }
    }
}

namespace Microsoft.LightSwitch.Framework.Base
{
    public abstract class DataWorkspace<TDataWorkspace, TDetails> : IDataWorkspace
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails>, new()
    {
        protected DataWorkspace()
        {
            Details = new TDetails();
            Details.DataWorkspace = this;
        }

        public TDetails Details { get; private set; }
    }

    public abstract class DataService<TDataService, TDetails> : IDataService
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
    {
        protected DataService()
        {
            Details = new TDetails();
            Details.Service = this;
        }

        public TDetails Details { get; private set; }

        public IDataWorkspace DataWorkspace
        {
            get { return Details.DataWorkspace; }
        }

        DataServiceDetails IDataService.Details
        {
            get { return Details; }
        }

        /// <summary>
        /// Hands the records deleted since the last save to the implementation.
        /// </summary>
        public void SaveChanges()
        {
            Details.SaveChanges();
        }
    }

    public abstract class EntityObject<TEntity, TDetails> : IEntityObject where TEntity : class
    {
        protected EntityObject(EntitySet<TEntity> entitySet)
        {
            EntitySet = entitySet;
        }

        public TDetails Details { get; internal set; }

        internal EntitySet<TEntity> EntitySet { get; private set; }

        IEntityImplementation IEntityObject.Implementation { get; set; }

        /// <summary>
        /// Marks the record deleted; the data service's SaveChanges deletes it.
        /// </summary>
        public void Delete()
        {
            EntitySet.Details.DataService.Details.Delete(EntitySet.Details.Name, this);
        }
    }
}

namespace Microsoft.LightSwitch.Details.Framework.Server
{
    internal interface IEntitySetHooks
    {
        bool CanRead(IDataService dataService);

        bool CanDelete(IDataService dataService);

        void Deleting(IDataService dataService, object entity);

        void Deleted(IDataService dataService, object entity);

        void Validate(IDataService dataService, object entity, EntitySetValidationResultsBuilder results);
    }

    internal interface IOperationHooks
    {
        bool CanExecute(IDataService dataService, bool result);

        void Executing(IDataService dataService, object[] args);

        void Executed(IDataService dataService, object[] args);

        void Failed(IDataService dataService, object[] args, Exception exception);
    }

    internal interface IQueryHooks
    {
        void Executing(IDataService dataService, QueryExecutingDescriptor descriptor);

        void Executed(IDataService dataService, QueryExecutedDescriptor descriptor);

        void Failed(IDataService dataService, QueryExecuteFailedDescriptor descriptor);
    }

    /// <summary>
    /// The hooks that a data service's user code class registers, by the service's type and the member's name.
    /// </summary>
    internal static class Hooks
    {
        private static readonly Dictionary<string, object> entries = new Dictionary<string, object>();

        public static void Register(Type dataServiceType, string name, object entry)
        {
            lock (entries)
            {
                entries[dataServiceType.FullName + "/" + name] = entry;
            }
        }

        public static T Find<T>(IDataService dataService, string name)
        {
            GeneratedDetails.Register(dataService.GetType());
            lock (entries)
            {
                return (T)entries[dataService.GetType().FullName + "/" + name];
            }
        }
    }

    /// <summary>
    /// The hooks of one entity set. The stand-in serves reading and deleting: the insert and update hooks and
    /// the filter have no step to run at.
    /// </summary>
    public sealed class EntitySetEntry<TDataService, TEntity> : IEntitySetHooks
    {
        private readonly Func<TDataService, bool> canDelete;
        private readonly Func<TDataService, bool> canRead;
        private readonly Action<TDataService, TEntity> deleting;
        private readonly Action<TDataService, TEntity> deleted;
        private readonly Action<TDataService, TEntity, EntitySetValidationResultsBuilder> validate;

        public EntitySetEntry(string name, Func<TDataService, bool> canInsert, Func<TDataService, bool> canUpdate,
            Func<TDataService, bool> canDelete, Func<TDataService, bool> canRead,
            Action<TDataService, TEntity> inserting, Action<TDataService, TEntity> inserted,
            Action<TDataService, TEntity> updating, Action<TDataService, TEntity> updated,
            Action<TDataService, TEntity> deleting, Action<TDataService, TEntity> deleted,
            Action<TDataService, TEntity, EntitySetValidationResultsBuilder> validate, Delegate filter)
        {
            this.canDelete = canDelete;
            this.canRead = canRead;
            this.deleting = deleting;
            this.deleted = deleted;
            this.validate = validate;
            Hooks.Register(typeof(TDataService), name, this);
        }

        bool IEntitySetHooks.CanRead(IDataService dataService)
        {
            return canRead((TDataService)dataService);
        }

        bool IEntitySetHooks.CanDelete(IDataService dataService)
        {
            return canDelete((TDataService)dataService);
        }

        void IEntitySetHooks.Deleting(IDataService dataService, object entity)
        {
            deleting((TDataService)dataService, (TEntity)entity);
        }

        void IEntitySetHooks.Deleted(IDataService dataService, object entity)
        {
            deleted((TDataService)dataService, (TEntity)entity);
        }

        void IEntitySetHooks.Validate(IDataService dataService, object entity, EntitySetValidationResultsBuilder results)
        {
            validate((TDataService)dataService, (TEntity)entity, results);
        }
    }

    public sealed class OperationEntry<TDataService> : IOperationHooks
    {
        private readonly Func<TDataService, bool, bool> canExecute;
        private readonly Action<TDataService, object[]> executing;
        private readonly Action<TDataService, object[]> executed;
        private readonly Action<TDataService, object[], Exception> failed;

        public OperationEntry(string name, Func<TDataService, bool, bool> canExecute, Action<TDataService, object[]> executing,
            Action<TDataService, object[]> executed, Action<TDataService, object[], Exception> failed)
        {
            this.canExecute = canExecute;
            this.executing = executing;
            this.executed = executed;
            this.failed = failed;
            Hooks.Register(typeof(TDataService), name, this);
        }

        bool IOperationHooks.CanExecute(IDataService dataService, bool result)
        {
            return canExecute((TDataService)dataService, result);
        }

        void IOperationHooks.Executing(IDataService dataService, object[] args)
        {
            executing((TDataService)dataService, args);
        }

        void IOperationHooks.Executed(IDataService dataService, object[] args)
        {
            executed((TDataService)dataService, args);
        }

        void IOperationHooks.Failed(IDataService dataService, object[] args, Exception exception)
        {
            failed((TDataService)dataService, args, exception);
        }
    }

    public sealed class QueryEntry<TDataService> : IQueryHooks
    {
        private readonly Action<TDataService, QueryExecutingDescriptor> executing;
        private readonly Action<TDataService, QueryExecutedDescriptor> executed;
        private readonly Action<TDataService, QueryExecuteFailedDescriptor> failed;

        public QueryEntry(Action<TDataService, QueryExecutingDescriptor> executing, Action<TDataService, QueryExecutedDescriptor> executed,
            Action<TDataService, QueryExecuteFailedDescriptor> failed)
        {
            this.executing = executing;
            this.executed = executed;
            this.failed = failed;
            Hooks.Register(typeof(TDataService), "Query", this);
        }

        void IQueryHooks.Executing(IDataService dataService, QueryExecutingDescriptor descriptor)
        {
            executing((TDataService)dataService, descriptor);
        }

        void IQueryHooks.Executed(IDataService dataService, QueryExecutedDescriptor descriptor)
        {
            executed((TDataService)dataService, descriptor);
        }

        void IQueryHooks.Failed(IDataService dataService, QueryExecuteFailedDescriptor descriptor)
        {
            failed((TDataService)dataService, descriptor);
        }
    }
}

namespace Microsoft.LightSwitch.ServerGenerated.Implementation
{
    public abstract class DataServiceFactory : IDataServiceFactory
    {
        protected virtual IDataService CreateDataService(Type dataServiceType)
        {
            throw new NotSupportedException("No data service of type " + dataServiceType + ".");
        }

        protected virtual IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            throw new NotSupportedException("No implementation for the data service " + typeof(TDataService) + ".");
        }

        IDataService IDataServiceFactory.CreateDataService(Type dataServiceType)
        {
            return CreateDataService(dataServiceType);
        }

        IDataServiceImplementation IDataServiceFactory.CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            return CreateDataServiceImplementation(dataService);
        }
    }

    /// <summary>
    /// Runs a data service on a WCF RIA domain service: a read calls the domain service's query operation for
    /// the implementation type's domain type and copies each result into a new implementation entity; a
    /// delete converts the implementation entity and hands it to the domain service's delete operation.
    /// </summary>
    public abstract class RiaDataServiceImplementation<TContext, TDomainService> : IDataServiceImplementation
        where TDomainService : DomainService, new()
    {
        protected RiaDataServiceImplementation(IDataService dataService)
        {
        }

        protected abstract TContext CreateObjectContext();

        protected abstract IEntityImplementation CreateEntityImplementation<T>();

        protected abstract object ConvertEntity(object outerEntity);

        protected abstract void UpdateResult(object outerEntity, object innerResult);

        protected virtual object CreateObject(Type type)
        {
            return Activator.CreateInstance(type);
        }

        protected virtual Type ConvertType(Type outerType)
        {
            return outerType;
        }

        protected string GetEntityConnectionString(string dataSourceName, string metadata, string providerName)
        {
            EntityConnectionStringBuilder builder = new EntityConnectionStringBuilder();
            builder.Metadata = metadata;
            builder.Provider = providerName;
            builder.ProviderConnectionString = ConfigurationManager.ConnectionStrings[dataSourceName].ConnectionString;
            return builder.ToString();
        }

        IEnumerable<IEntityImplementation> IDataServiceImplementation.Query(Type entityType)
        {
            Type implementationType = TypeMapping.GetImplementationType(entityType);
            Type results = typeof(IEnumerable<>).MakeGenericType(ConvertType(implementationType));
            MethodInfo query = Operation(typeof(QueryAttribute), m => results.IsAssignableFrom(m.ReturnType));
            List<IEntityImplementation> entities = new List<IEntityImplementation>();
            // Each read creates a new domain service with its parameterless constructor and
            // invokes the query method by reflection with no arguments; WCF RIA Services creates a
            // domain service through its factory and calls Initialize with a DomainServiceContext
            // before any operation, which this stub never does.
            foreach (object result in (IEnumerable)query.Invoke(new TDomainService(), null))
            {
                object entity = CreateObject(implementationType);
                UpdateResult(entity, result);
                entities.Add((IEntityImplementation)entity);
            }
            return entities;
        }

        void IDataServiceImplementation.Delete(IEntityImplementation entity)
        {
            object record = ConvertEntity(entity);
            MethodInfo delete = Operation(typeof(DeleteAttribute), m => m.GetParameters()[0].ParameterType == record.GetType());
            // The delete operation is likewise invoked directly on a fresh domain service, whereas
            // WCF RIA Services runs delete operations through Submit with a change set.
            delete.Invoke(new TDomainService(), new[] { record });
        }

        private static MethodInfo Operation(Type attribute, Func<MethodInfo, bool> fits)
        {
            return typeof(TDomainService).GetMethods().Single(m => m.IsDefined(attribute, true) && fits(m));
        }
    }
}
