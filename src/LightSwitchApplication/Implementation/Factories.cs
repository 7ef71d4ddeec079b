/*
 * Connects the FileDomainServiceData service to its backing implementation and maps between two
 * FileRecord types. DataServiceFactory, exported through MEF as an IDataServiceFactory, builds a
 * FileDomainServiceDataService for that type and wraps it in
 * FileDomainServiceDataServiceImplementation; other types go to the base factory. The
 * implementation builds its object context from embedded model metadata and converts entities in
 * both directions by copying FileName and FileImage. __TypeMapping, exported as an
 * ITypeMappingProvider, names the implementation type behind LightSwitchApplication.FileRecord.
 */
using System;

namespace LightSwitchApplication.Implementation
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class FileDomainServiceDataDataService :
        global::Microsoft.LightSwitch.ServerGenerated.Implementation.DataService<global::FileDomainServiceData.Implementation.FileDomainServiceDataObjectContext>
    {
        /// <summary>
        /// Casting to DataWorkspace throws InvalidCastException for any other workspace type. The
        /// result is that workspace's FileDomainServiceData property.
        /// </summary>
        protected override global::Microsoft.LightSwitch.IDataService GetDataService(global::Microsoft.LightSwitch.IDataWorkspace dataWorkspace)
        {
            return ((DataWorkspace)dataWorkspace).FileDomainServiceData;
        }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public class FileDomainServiceDataServiceImplementation :
        global::Microsoft.LightSwitch.ServerGenerated.Implementation.RiaDataServiceImplementation<global::FileDomainServiceData.Implementation.FileDomainServiceDataObjectContext, global::FileDomainService>
    {
        public FileDomainServiceDataServiceImplementation(
            global::Microsoft.LightSwitch.IDataService dataService)
            :
            base(dataService)
        {
        }



        /// <summary>
        /// Only Implementation.FileRecord is created here directly. Every other type is left to the
        /// base class.
        /// </summary>
        protected override object CreateObject(Type type)
        {
            if (type == typeof(global::FileDomainServiceData.Implementation.FileRecord))
            {
                return new global::FileDomainServiceData.Implementation.FileRecord();
            }
            return base.CreateObject(type);
        }

        protected override global::FileDomainServiceData.Implementation.FileDomainServiceDataObjectContext CreateObjectContext()
        {
            string assemblyName = global::System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            return new global::FileDomainServiceData.Implementation.FileDomainServiceDataObjectContext(this.GetEntityConnectionString("FileDomainServiceData", "res://" + assemblyName + "/FileDomainServiceData.csdl|res://" + assemblyName + "/FileDomainServiceData.ssdl|res://" + assemblyName + "/FileDomainServiceData.msl", "System.Data.SqlClient"));
        }

        /// <summary>
        /// Unlike CreateObject and ConvertType, this method has no base fallback. Any T other than
        /// LightSwitchApplication.FileRecord yields null.
        /// </summary>
        protected override global::Microsoft.LightSwitch.Internal.IEntityImplementation CreateEntityImplementation<T>()
        {
            if (typeof(T) == typeof(global::LightSwitchApplication.FileRecord))
            {
                return new global::FileDomainServiceData.Implementation.FileRecord();
            }
            return null;
        }

        /// <summary>
        /// Maps the implementation FileRecord type to the global FileRecord type. Every other type
        /// goes to the base class.
        /// </summary>
        protected override Type ConvertType(Type outerType)
        {
            if (outerType == typeof(global::FileDomainServiceData.Implementation.FileRecord))
            {
                return typeof(global::FileRecord);
            }
            return base.ConvertType(outerType);
        }

        /// <summary>
        /// Copies FileName and FileImage into a new global FileRecord. Any object that is not an
        /// implementation FileRecord, including null, gives null, with no base fallback.
        /// </summary>
        protected override object ConvertEntity(object outerEntity)
        {
            global::FileDomainServiceData.Implementation.FileRecord fileRecord = outerEntity as global::FileDomainServiceData.Implementation.FileRecord;
            if (fileRecord != null)
            {
                global::FileRecord innerFileRecord = new global::FileRecord();
                innerFileRecord.FileName = fileRecord.FileName;
                innerFileRecord.FileImage = fileRecord.FileImage;
                return innerFileRecord;
            }
            return null;
        }

        /// <summary>
        /// Writes FileName and FileImage from the inner result back onto the outer entity, the
        /// reverse direction of ConvertEntity. If either cast fails, the call changes nothing.
        /// </summary>
        protected override void UpdateResult(object outerEntity, object innerResult)
        {
            global::FileDomainServiceData.Implementation.FileRecord fileRecord = outerEntity as global::FileDomainServiceData.Implementation.FileRecord;
            global::FileRecord innerFileRecord = innerResult as global::FileRecord;
            if ((fileRecord != null) && (innerFileRecord != null))
            {
                fileRecord.FileName = innerFileRecord.FileName;
                fileRecord.FileImage = innerFileRecord.FileImage;
            }
        }
    }

    /// <summary>
    /// With the Shared creation policy, MEF hands out a single factory instance to every import of
    /// IDataServiceFactory.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.ComponentModel.Composition.PartCreationPolicyAttribute(global::System.ComponentModel.Composition.CreationPolicy.Shared)]
    [global::System.ComponentModel.Composition.ExportAttribute(typeof(global::Microsoft.LightSwitch.Internal.IDataServiceFactory))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DataServiceFactory :
        global::Microsoft.LightSwitch.ServerGenerated.Implementation.DataServiceFactory
    {
        /// <summary>
        /// The match uses exact type equality, so a subclass of FileDomainServiceDataService falls
        /// through to the base factory.
        /// </summary>
        protected override global::Microsoft.LightSwitch.IDataService CreateDataService(Type dataServiceType)
        {
            if (dataServiceType == typeof(global::LightSwitchApplication.FileDomainServiceDataService))
            {
                return new global::LightSwitchApplication.FileDomainServiceDataService();
            }
            return base.CreateDataService(dataServiceType);
        }

        /// <summary>
        /// The test is on the type argument TDataService, not on the runtime type of dataService. A
        /// match wraps the given service in FileDomainServiceDataServiceImplementation.
        /// </summary>
        protected override global::Microsoft.LightSwitch.Internal.IDataServiceImplementation CreateDataServiceImplementation<TDataService>(TDataService dataService)
        {
            if (typeof(TDataService) == typeof(global::LightSwitchApplication.FileDomainServiceDataService))
            {
                return new global::LightSwitchApplication.Implementation.FileDomainServiceDataServiceImplementation(dataService as global::Microsoft.LightSwitch.IDataService);
            }
            return base.CreateDataServiceImplementation<TDataService>(dataService);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.ComponentModel.Composition.PartCreationPolicyAttribute(global::System.ComponentModel.Composition.CreationPolicy.Shared)]
    [global::System.ComponentModel.Composition.ExportAttribute(typeof(global::Microsoft.LightSwitch.Internal.ITypeMappingProvider))]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class __TypeMapping :
        global::Microsoft.LightSwitch.Internal.ITypeMappingProvider
    {
        /// <summary>
        /// Implemented explicitly, so it is reachable only through ITypeMappingProvider. Definition
        /// types other than LightSwitchApplication.FileRecord give null.
        /// </summary>
        Type global::Microsoft.LightSwitch.Internal.ITypeMappingProvider.GetImplementationType(Type definitionType)
        {
            if (typeof(global::LightSwitchApplication.FileRecord) == definitionType)
            {
                return typeof(global::FileDomainServiceData.Implementation.FileRecord);
            }
            return null;
        }
    }
}
