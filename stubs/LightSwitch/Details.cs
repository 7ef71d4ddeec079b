// Stand-in for the LightSwitch server runtime (Microsoft.LightSwitch.*), which no registry serves: the details
// framework behind the generated classes. Each generated details object keeps its members in generated
// backing fields, which the framework reaches through the entries' stubs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Details.Framework.Server;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Server;

namespace Microsoft.LightSwitch.Details.Framework.Base
{
    public delegate void DetailsStub<TDetails, TData>(DetailsCallback<TDetails, TData> callback, TDetails details, object state);

    public delegate void DetailsCallback<TDetails, TData>(TDetails details, ref TData data, object state);

    /// <summary>
    /// The generated classes register their entries and hooks in the type initializer of their nested
    /// DetailsClass; this runs it.
    /// </summary>
    internal static class GeneratedDetails
    {
        public static void Register(Type owner)
        {
            RuntimeHelpers.RunClassConstructor(owner.GetNestedType("DetailsClass", BindingFlags.Public | BindingFlags.NonPublic).TypeHandle);
        }
    }

    public abstract class DetailsEntry
    {
        internal abstract object GetItem(object details);
    }

    /// <summary>
    /// Base of the generated property and method sets: an item is the member that its entry keeps in the
    /// details.
    /// </summary>
    public abstract class DetailsSet
    {
        internal object Details;

        internal static TSet Create<TSet>(object details) where TSet : DetailsSet, new()
        {
            TSet set = new TSet();
            set.Details = details;
            return set;
        }

        protected object GetItem(DetailsEntry entry)
        {
            return entry.GetItem(Details);
        }
    }

    /// <summary>
    /// A member of generated details (a data service, an entity set, a query, a stored value). Each details
    /// object creates its own on first use and keeps it in the member's generated backing field.
    /// </summary>
    public abstract class DetailsMember<TDetails, TMember> where TMember : DetailsMember<TDetails, TMember>, new()
    {
        internal TDetails Details;
        internal Entry MemberEntry;

        public struct Data
        {
            internal TMember Member;
        }

        public class Entry : DetailsEntry
        {
            private readonly DetailsStub<TDetails, Data> stub;

            public Entry(string name, DetailsStub<TDetails, Data> stub)
            {
                Name = name;
                this.stub = stub;
            }

            internal string Name { get; private set; }

            internal TMember GetMember(TDetails details)
            {
                TMember member = null;
                stub(delegate(TDetails owner, ref Data data, object state)
                {
                    if (data.Member == null)
                    {
                        data.Member = new TMember { Details = owner, MemberEntry = this };
                    }
                    member = data.Member;
                }, details, null);
                return member;
            }

            internal override object GetItem(object details)
            {
                return GetMember((TDetails)details);
            }
        }
    }

    public abstract class ApplicationDetails<TApplication, TDetails>
    {
        private static Entry entry;

        public static void Initialize(TApplication application)
        {
            RuntimeHelpers.RunClassConstructor(typeof(TDetails).TypeHandle);
            entry.Initialized(application);
        }

        public class Entry
        {
            internal readonly Action<TApplication> Initialized;

            public Entry(Action<TApplication> initialized)
            {
                Initialized = initialized;
                entry = this;
            }
        }
    }

    public abstract class DataWorkspaceDetails
    {
        internal IDataWorkspace DataWorkspace;
    }

    public abstract class DataWorkspaceDetails<TDataWorkspace, TDetails> : DataWorkspaceDetails
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails>, new()
    {
        public static TDataService GetValue<TDataService>(TDataWorkspace dataWorkspace, DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService>.Entry entry)
            where TDataService : class, IDataService
        {
            return entry.GetMember(dataWorkspace.Details).Value;
        }
    }

    public abstract class DataWorkspaceDetails<TDataWorkspace, TDetails, TPropertySet> : DataWorkspaceDetails<TDataWorkspace, TDetails>
        where TDataWorkspace : DataWorkspace<TDataWorkspace, TDetails>
        where TDetails : DataWorkspaceDetails<TDataWorkspace, TDetails>, new()
        where TPropertySet : DataWorkspacePropertySet<TDataWorkspace, TDetails>, new()
    {
        private TPropertySet properties;

        public TPropertySet Properties
        {
            get { return properties ?? (properties = DetailsSet.Create<TPropertySet>(this)); }
        }
    }

    public abstract class DataWorkspacePropertySet<TDataWorkspace, TDetails> : DetailsSet
    {
    }

    /// <summary>
    /// A data service's state: its workspace, its implementation, the records deleted since the last save;
    /// and the rules that reading, querying and saving follow, with the user code hooks called at each step.
    /// </summary>
    public abstract class DataServiceDetails
    {
        private readonly List<KeyValuePair<string, IEntityObject>> deleted = new List<KeyValuePair<string, IEntityObject>>();
        internal IDataService Service;
        internal IDataServiceImplementation Implementation;

        public IDataWorkspace DataWorkspace { get; internal set; }

        internal List<TEntity> Read<TEntity>(EntitySet<TEntity> entitySet) where TEntity : class
        {
            if (!Hooks.Find<IEntitySetHooks>(Service, entitySet.Details.Name).CanRead(Service))
            {
                throw new UnauthorizedAccessException("Reading " + entitySet.Details.Name + " is not allowed.");
            }
            return Implementation.Query(typeof(TEntity)).Select(entitySet.Wrap).ToList();
        }

        internal T Query<T>(Func<T> query)
        {
            IQueryHooks hooks = Hooks.Find<IQueryHooks>(Service, "Query");
            hooks.Executing(Service, new QueryExecutingDescriptor());
            T result;
            try
            {
                result = query();
            }
            catch (Exception)
            {
                hooks.Failed(Service, new QueryExecuteFailedDescriptor());
                throw;
            }
            hooks.Executed(Service, new QueryExecutedDescriptor());
            return result;
        }

        internal void Delete(string entitySetName, IEntityObject entity)
        {
            deleted.Add(new KeyValuePair<string, IEntityObject>(entitySetName, entity));
        }

        internal void SaveChanges()
        {
            IOperationHooks hooks = Hooks.Find<IOperationHooks>(Service, "SaveChanges");
            object[] args = new object[0];
            if (!hooks.CanExecute(Service, true))
            {
                throw new UnauthorizedAccessException("Saving changes is not allowed.");
            }
            hooks.Executing(Service, args);
            try
            {
                foreach (KeyValuePair<string, IEntityObject> change in deleted)
                {
                    IEntitySetHooks entitySet = Hooks.Find<IEntitySetHooks>(Service, change.Key);
                    if (!entitySet.CanDelete(Service))
                    {
                        throw new UnauthorizedAccessException("Deleting from " + change.Key + " is not allowed.");
                    }
                    // The results builder is dropped after the hook, so a validation result never
                    // stops the delete in this stub, unlike LightSwitch, which refuses to save
                    // while validation reports errors.
                    entitySet.Validate(Service, change.Value, new EntitySetValidationResultsBuilder());
                    entitySet.Deleting(Service, change.Value);
                    Implementation.Delete(change.Value.Implementation);
                    entitySet.Deleted(Service, change.Value);
                }
                deleted.Clear();
            }
            catch (Exception ex)
            {
                hooks.Failed(Service, args, ex);
                throw;
            }
            hooks.Executed(Service, args);
        }
    }

    public abstract class DataServiceDetails<TDataService, TDetails> : DataServiceDetails
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
    {
        public static EntitySet<TEntity> GetValue<TEntity>(TDataService dataService, DataServiceEntitySetProperty<TDataService, TDetails, TEntity>.Entry entry)
            where TEntity : class
        {
            return entry.GetMember(dataService.Details).Value;
        }
    }

    public abstract class DataServiceDetails<TDataService, TDetails, TPropertySet, TMethodSet> : DataServiceDetails<TDataService, TDetails>
        where TDataService : DataService<TDataService, TDetails>
        where TDetails : DataServiceDetails<TDataService, TDetails>, new()
        where TPropertySet : DataServicePropertySet<TDataService, TDetails>, new()
        where TMethodSet : DataServiceMethodSet<TDataService, TDetails>, new()
    {
        private TPropertySet properties;
        private TMethodSet methods;

        public TPropertySet Properties
        {
            get { return properties ?? (properties = DetailsSet.Create<TPropertySet>(this)); }
        }

        public TMethodSet Methods
        {
            get { return methods ?? (methods = DetailsSet.Create<TMethodSet>(this)); }
        }
    }

    public abstract class DataServicePropertySet<TDataService, TDetails> : DetailsSet
    {
    }

    public abstract class DataServiceMethodSet<TDataService, TDetails> : DetailsSet
    {
    }

    public sealed class EntitySetDetails
    {
        internal EntitySetDetails(IDataService dataService, string name)
        {
            DataService = dataService;
            Name = name;
        }

        public IDataService DataService { get; private set; }

        public string Name { get; private set; }
    }

    /// <summary>
    /// An entity's details: its entity set, and its implementation entity, through which its values are
    /// read and written.
    /// </summary>
    public abstract class EntityDetails<TEntity, TDetails, TImplementation, TPropertySet, TCommandSet, TMethodSet>
        where TEntity : EntityObject<TEntity, TDetails>
        where TDetails : EntityDetails<TEntity, TDetails, TImplementation, TPropertySet, TCommandSet, TMethodSet>, new()
        where TImplementation : class
        where TPropertySet : EntityPropertySet<TEntity, TDetails>, new()
        where TCommandSet : new()
        where TMethodSet : new()
    {
        private TEntity entity;
        private readonly TCommandSet commands = new TCommandSet();
        private readonly TMethodSet methods = new TMethodSet();
        private TPropertySet properties;

        public static void Initialize(TEntity entity)
        {
            TDetails details = new TDetails();
            details.entity = entity;
            entity.Details = details;
        }

        public static T GetValue<T>(TEntity entity, EntityStorageProperty<TEntity, TDetails, T>.Entry entry)
        {
            return entry.GetImplementationValue(entity.Details);
        }

        public static void SetValue<T>(TEntity entity, EntityStorageProperty<TEntity, TDetails, T>.Entry entry, T value)
        {
            entry.SetImplementationValue(entity.Details, value);
            entry.OnValueChanged(entity);
        }

        public EntitySet<TEntity> EntitySet
        {
            get { return entity.EntitySet; }
        }

        public TImplementation ImplementationEntity
        {
            get { return (TImplementation)((IEntityObject)entity).Implementation; }
        }

        public TPropertySet Properties
        {
            get { return properties ?? (properties = DetailsSet.Create<TPropertySet>(this)); }
        }

        public TCommandSet Commands
        {
            get { return commands; }
        }

        public TMethodSet Methods
        {
            get { return methods; }
        }

        /// <summary>
        /// Registers how the entity set creates an entity of this type. The stand-in adds no records and
        /// saves no changed ones, so the created and allow-save-with-errors hooks have no step to run at.
        /// </summary>
        public class Entry
        {
            public Entry(Func<EntitySet<TEntity>, TEntity> createNew, Action<TEntity> created, Func<TEntity, bool> allowSaveWithErrors)
            {
                EntitySet<TEntity>.CreateNew = createNew;
            }
        }
    }

    public abstract class EntityPropertySet<TEntity, TDetails> : DetailsSet
    {
    }
}

namespace Microsoft.LightSwitch.Details.Framework.Server
{
    public abstract class ServerApplicationDetails<TApplication, TDetails> : ApplicationDetails<TApplication, TDetails>
    {
    }

    public abstract class ServerApplicationDetails<TApplication, TDetails, TPropertySet, TCommandSet, TMethodSet> : ServerApplicationDetails<TApplication, TDetails>
        where TPropertySet : new()
        where TCommandSet : new()
        where TMethodSet : new()
    {
        private readonly TPropertySet properties = new TPropertySet();
        private readonly TCommandSet commands = new TCommandSet();
        private readonly TMethodSet methods = new TMethodSet();

        public TPropertySet Properties
        {
            get { return properties; }
        }

        public TCommandSet Commands
        {
            get { return commands; }
        }

        public TMethodSet Methods
        {
            get { return methods; }
        }
    }

    public abstract class ServerApplicationPropertySet<TApplication, TDetails>
    {
    }

    public abstract class ServerApplicationCommandSet<TApplication, TDetails>
    {
    }

    public abstract class ServerApplicationMethodSet<TApplication, TDetails>
    {
    }
}

namespace Microsoft.LightSwitch.Details.Framework
{
    public sealed class DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService> :
        DetailsMember<TDetails, DataWorkspaceDataServiceProperty<TDataWorkspace, TDetails, TDataService>>
        where TDetails : DataWorkspaceDetails
        where TDataService : class, IDataService
    {
        private TDataService value;

        /// <summary>
        /// The workspace's data service, made by the application's data service factory, which also
        /// makes the implementation that the service runs on.
        /// </summary>
        internal TDataService Value
        {
            get
            {
                if (value == null)
                {
                    IDataServiceFactory factory = ServerApplicationHost.Container.GetExportedValue<IDataServiceFactory>();
                    TDataService dataService = (TDataService)factory.CreateDataService(typeof(TDataService));
                    dataService.Details.DataWorkspace = Details.DataWorkspace;
                    dataService.Details.Implementation = factory.CreateDataServiceImplementation(dataService);
                    value = dataService;
                }
                return value;
            }
        }
    }

    public sealed class DataServiceEntitySetProperty<TDataService, TDetails, TEntity> :
        DetailsMember<TDetails, DataServiceEntitySetProperty<TDataService, TDetails, TEntity>>
        where TDetails : DataServiceDetails
        where TEntity : class
    {
        private EntitySet<TEntity> value;

        internal EntitySet<TEntity> Value
        {
            get { return value ?? (value = new EntitySet<TEntity>(Details.Service, MemberEntry.Name)); }
        }
    }

    /// <summary>
    /// A query named ENTITYSET_Single or ENTITYSET_SingleOrDefault: the one record of the entity set whose
    /// key equals the argument. Single fails when there is none, SingleOrDefault gives null.
    /// </summary>
    public sealed class CreateScalarQueryMethod<TDataService, TDetails, TEntity> :
        DetailsMember<TDetails, CreateScalarQueryMethod<TDataService, TDetails, TEntity>>
        where TDetails : DataServiceDetails
        where TEntity : class
    {
        public Invocation CreateInvocation(params object[] args)
        {
            return new Invocation(this, args);
        }

        private object Execute(object key)
        {
            string name = MemberEntry.Name;
            int split = name.LastIndexOf('_');
            IDataService service = Details.Service;
            EntitySet<TEntity> entitySet = (EntitySet<TEntity>)service.GetType().GetProperty(name.Substring(0, split)).GetValue(service, null);
            PropertyInfo keyProperty = typeof(TEntity).GetProperty(TypeMapping.KeyName(typeof(TEntity)));
            return Details.Query(delegate
            {
                IEnumerable<TEntity> matches = Details.Read(entitySet).Where(e => Equals(keyProperty.GetValue(e, null), key));
                return name.Substring(split + 1) == "Single" ? matches.Single() : matches.SingleOrDefault();
            });
        }

        public sealed class Invocation
        {
            private readonly CreateScalarQueryMethod<TDataService, TDetails, TEntity> method;
            private readonly object[] args;

            internal Invocation(CreateScalarQueryMethod<TDataService, TDetails, TEntity> method, object[] args)
            {
                this.method = method;
                this.args = args;
            }

            public object Execute()
            {
                return method.Execute(args[0]);
            }
        }
    }

    /// <summary>
    /// A stored value of an entity, read and written on the implementation entity. The stand-in changes no
    /// record, so it checks neither read-only nor validation rules.
    /// </summary>
    public sealed class EntityStorageProperty<TEntity, TDetails, T> :
        DetailsMember<TDetails, EntityStorageProperty<TEntity, TDetails, T>>
    {
        public new sealed class Entry : DetailsMember<TDetails, EntityStorageProperty<TEntity, TDetails, T>>.Entry
        {
            internal readonly Func<TDetails, T> GetImplementationValue;
            internal readonly Action<TDetails, T> SetImplementationValue;
            internal readonly Action<TEntity> OnValueChanged;

            public Entry(string name, DetailsStub<TDetails, Data> stub, Func<TEntity, bool> computeIsReadOnly,
                Action<TEntity, EntityValidationResultsBuilder> validate, Func<TDetails, T> getImplementationValue,
                Action<TDetails, T> setImplementationValue, Action<TEntity> onValueChanged)
                : base(name, stub)
            {
                GetImplementationValue = getImplementationValue;
                SetImplementationValue = setImplementationValue;
                OnValueChanged = onValueChanged;
            }
        }
    }

    public sealed class EntityCommandSet<TEntity, TDetails>
    {
    }

    public sealed class EntityMethodSet<TEntity, TDetails>
    {
    }
}
