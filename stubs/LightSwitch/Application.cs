// Stand-in for the LightSwitch server runtime (Microsoft.LightSwitch.*), which no registry serves: the start of
// the application, its model, its factories and its server context.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Hosting;
using System.Xml.Linq;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Security;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.Threading;

namespace Microsoft.LightSwitch
{
    /// <summary>
    /// A running module of the application.
    /// </summary>
    public interface IModule
    {
    }

    public interface IApplication<TDataWorkspace>
    {
    }
}

namespace Microsoft.LightSwitch.Threading
{
    /// <summary>
    /// The stand-in has no logic dispatcher: application logic runs on the thread of the request.
    /// </summary>
    public interface IDispatcher
    {
    }
}

namespace Microsoft.LightSwitch.Model
{
    public interface IModuleDefinition
    {
    }

    public interface IServiceApplicationDefinition : IModuleDefinition
    {
    }

    /// <summary>
    /// Gives the model's fragments (.lsml documents) of one module.
    /// </summary>
    public interface IModuleDefinitionLoader
    {
        IEnumerable<Stream> LoadModelFragments();
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleDefinitionLoaderAttribute : Attribute
    {
        public ModuleDefinitionLoaderAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public interface IModuleFactory
    {
        IModule GetModule(IModuleDefinition moduleDefinition);
    }

    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ModuleFactoryAttribute : Attribute
    {
        public ModuleFactoryAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}

namespace Microsoft.LightSwitch.Server
{
    public interface IServerApplication : IModule
    {
        IUser User { get; }
    }

    public interface IServerApplicationContext : IDisposable
    {
        IServerApplication Application { get; }

        IDataWorkspace DataWorkspace { get; }
    }

    public interface IServerApplicationFactory
    {
        IServerApplication CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher);

        IServerApplicationContext CreateContext();
    }

    /// <summary>
    /// The model read from the application's .lsml fragments: the permissions that it declares.
    /// </summary>
    internal sealed class ServiceApplicationDefinition : IServiceApplicationDefinition
    {
        public ServiceApplicationDefinition(IEnumerable<Stream> fragments)
        {
            List<string> permissions = new List<string>();
            foreach (Stream fragment in fragments)
            {
                using (fragment)
                {
                    permissions.AddRange(XDocument.Load(fragment).Descendants("Permission").Select(p => (string)p.Attribute("Id")));
                }
            }
            Permissions = permissions.AsReadOnly();
        }

        public ReadOnlyCollection<string> Permissions { get; private set; }
    }

    /// <summary>
    /// Starts the application on first use, inside a request or in any process whose base folder holds the
    /// application's assemblies: composes their exports, reads the model, creates the application and takes
    /// the running module from the module factory.
    /// </summary>
    internal static class ServerApplicationHost
    {
        private const string ServiceApplication = "LightSwitchServiceApplication";
        private static readonly object gate = new object();
        private static CompositionContainer container;
        private static ServiceApplicationDefinition definition;
        private static IServerApplicationFactory factory;
        private static IServerApplication running;

        public static CompositionContainer Container
        {
            get { Start(); return container; }
        }

        public static ServiceApplicationDefinition Definition
        {
            get { Start(); return definition; }
        }

        public static IServerApplicationFactory Factory
        {
            get { Start(); return factory; }
        }

        public static IServerApplication Current
        {
            get { Start(); return running; }
        }

        private static void Start()
        {
            // The module factory asks for the current application while the start runs on this thread; the
            // lock lets that call in and finds the application already created.
            lock (gate)
            {
                if (running != null)
                {
                    return;
                }
                container = new CompositionContainer(Catalog());
                definition = new ServiceApplicationDefinition(Named<IModuleDefinitionLoader>(ServiceApplication).LoadModelFragments());
                factory = container.GetExportedValue<IServerApplicationFactory>();
                running = factory.CreateApplication(definition, null);
                running = (IServerApplication)Named<IModuleFactory>(ServiceApplication).GetModule(definition);
            }
        }

        private static T Named<T>(string name)
        {
            return container.GetExports<T, IDictionary<string, object>>().Single(e => name.Equals(e.Metadata["Name"])).Value;
        }

        private static AggregateCatalog Catalog()
        {
            string folder = HostingEnvironment.IsHosted ? HttpRuntime.BinDirectory : AppDomain.CurrentDomain.BaseDirectory;
            AggregateCatalog catalog = new AggregateCatalog();
            foreach (string file in Directory.GetFiles(folder, "*.dll"))
            {
                // Loaded by name, so that the parts are the very types that the host loads from the same folder.
                catalog.Catalogs.Add(new AssemblyCatalog(Assembly.Load(AssemblyName.GetAssemblyName(file))));
            }
            return catalog;
        }
    }
}

namespace Microsoft.LightSwitch.ServerGenerated
{
    public static class ServerApplicationContext
    {
        public static IServerApplicationContext CreateContext()
        {
            return ServerApplicationHost.Factory.CreateContext();
        }
    }

    /// <summary>
    /// The running application and a data workspace of its own. It holds no resources: the data services
    /// create their domain services for each operation.
    /// </summary>
    public abstract class ServerApplicationContextBase<TApplication, TDataWorkspace> : IServerApplicationContext
        where TApplication : IServerApplication
        where TDataWorkspace : IDataWorkspace, new()
    {
        protected ServerApplicationContextBase()
        {
            DataWorkspace = new TDataWorkspace();
        }

        public TApplication Application
        {
            get { return (TApplication)ServerApplicationHost.Current; }
        }

        public TDataWorkspace DataWorkspace { get; private set; }

        IServerApplication IServerApplicationContext.Application
        {
            get { return Application; }
        }

        IDataWorkspace IServerApplicationContext.DataWorkspace
        {
            get { return DataWorkspace; }
        }

        public void Dispose()
        {
        }
    }
}

namespace Microsoft.LightSwitch.ServerGenerated.Implementation
{
    public abstract class ServerApplicationFactory : IServerApplicationFactory
    {
        protected abstract IServerApplication CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher);

        public abstract IServerApplicationContext CreateContext();

        IServerApplication IServerApplicationFactory.CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher)
        {
            return CreateApplication(applicationDefinition, logicDispatcher);
        }
    }
}

namespace Microsoft.LightSwitch.Framework.Base
{
    public abstract class ModuleFactory : IModuleFactory
    {
        public abstract IModule GetModule(IModuleDefinition moduleDefinition);
    }
}

namespace Microsoft.LightSwitch.Framework.Server
{
    public abstract class ServerApplication<TApplication, TDetails> : IServerApplication
    {
        public static IServerApplication Current
        {
            get { return ServerApplicationHost.Current; }
        }

        /// <summary>
        /// The user of the request being served.
        /// </summary>
        public IUser User
        {
            get { return new RequestUser(); }
        }
    }

    /// <summary>
    /// The definition that the application is created with is the one that the host keeps.
    /// </summary>
    public abstract class ServerApplication<TApplication, TDetails, TDataWorkspace> :
        ServerApplication<TApplication, TDetails>, IApplication<TDataWorkspace>
    {
        protected ServerApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher)
        {
        }
    }
}
