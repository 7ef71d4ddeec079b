/*
 * Defines a data service with one entity set of FileRecord items and two lookups by file name.
 * Every public member delegates to the details framework. FileRecords reads through a static
 * property entry. Each lookup fetches a query method from Details.Methods, creates an invocation
 * with the file name and executes it. The nested DetailsClass holds one storage field per member,
 * and the static entries in PropertySetProperties and MethodSetProperties reach those fields
 * through stub delegates that pass them by ref to a framework callback. PropertySet and MethodSet
 * give typed access to the same entries through GetItem.
 */
namespace LightSwitchApplication
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class FileDomainServiceData :
        global::Microsoft.LightSwitch.Framework.Base.DataService<FileDomainServiceData, FileDomainServiceData.DetailsClass>
    {
        /// <summary>
        /// Public parameterless constructor, hidden from editor listings. It adds no setup of its
        /// own.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public FileDomainServiceData() { }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public global::Microsoft.LightSwitch.Framework.EntitySet<FileRecord> FileRecords
        {
            get
            {
                // Read through the FileRecords entry on every access. The storage sits in
                // DetailsClass._FileRecords, and the getter creates nothing itself.
                return global::Microsoft.LightSwitch.Details.Framework.Base.DataServiceDetails<FileDomainServiceData, FileDomainServiceData.DetailsClass>.GetValue<FileRecord>(this, FileDomainServiceData.DetailsClass.PropertySetProperties.FileRecords);
            }
        }

        /// <summary>
        /// Gets the FileRecords_Single query method from the details, binds FileName as its only
        /// argument, runs it with Execute and casts the returned object to FileRecord. A null
        /// result stays null, and a result of another type throws InvalidCastException.
        /// </summary>
        public FileRecord FileRecords_Single(
            string FileName)
        {
            return (FileRecord)this.Details.Methods.FileRecords_Single.CreateInvocation(
                FileName
                ).Execute();
        }



        /// <summary>
        /// Takes the same path as FileRecords_Single, but through the FileRecords_SingleOrDefault
        /// method entry. How a missing or repeated file name is handled is decided by the query
        /// behind that entry, not by this wrapper.
        /// </summary>
        public FileRecord FileRecords_SingleOrDefault(
            string FileName)
        {
            return (FileRecord)this.Details.Methods.FileRecords_SingleOrDefault.CreateInvocation(
                FileName
                ).Execute();
        }



        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        public sealed class DetailsClass :
            global::Microsoft.LightSwitch.Details.Framework.Base.DataServiceDetails<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileDomainServiceData.DetailsClass.PropertySet, FileDomainServiceData.DetailsClass.MethodSet>
        {
            /// <summary>
            /// Reading one field from each entry class runs that class's type initializer, which
            /// creates every static entry in the class. Reading FileRecords_Single therefore also
            /// creates FileRecords_SingleOrDefault. The locals are not read afterwards.
            /// </summary>
            static DetailsClass()
            {
                global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry fileRecordsSingleEntry = FileDomainServiceData.DetailsClass.MethodSetProperties.FileRecords_Single;
                global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry fileRecordsEntry = FileDomainServiceData.DetailsClass.PropertySetProperties.FileRecords;
            }

            /// <summary>
            /// Storage for the entity set property. The only code here that reaches it is
            /// _FileRecords_Stub, through a ref.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data _FileRecords;

            /// <summary>
            /// Each query method keeps its own storage field. The two fields share one type, so
            /// each stub must pass the field that matches its entry, or the two lookups would end
            /// up sharing state.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data _FileRecords_Single;

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data _FileRecords_SingleOrDefault;

            /// <summary>
            /// Methods and Properties redeclare the base members with new, to return the nested set
            /// types unchanged.
            /// </summary>
            public new FileDomainServiceData.DetailsClass.MethodSet Methods
            {
                get
                {
                    return base.Methods;
                }
            }

            public new FileDomainServiceData.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class PropertySet :
                global::Microsoft.LightSwitch.Details.Framework.Base.DataServicePropertySet<FileDomainServiceData, FileDomainServiceData.DetailsClass>
            {
                public PropertySet() { }

                /// <summary>
                /// GetItem looks up by the static entry, and the as cast gives null instead of
                /// throwing when the stored item has a different type.
                /// </summary>
                public global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord> FileRecords
                {
                    get
                    {
                        return this.GetItem(FileDomainServiceData.DetailsClass.PropertySetProperties.FileRecords) as global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>;
                    }
                }
            }

            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class MethodSet :
                global::Microsoft.LightSwitch.Details.Framework.Base.DataServiceMethodSet<FileDomainServiceData, FileDomainServiceData.DetailsClass>
            {
                public MethodSet() { }

                /// <summary>
                /// Each lookup property reads the item for its own entry. The wrappers on
                /// FileDomainServiceData call CreateInvocation on what these return, so a null here
                /// surfaces there as a NullReferenceException.
                /// </summary>
                public global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord> FileRecords_Single
                {
                    get
                    {
                        return this.GetItem(FileDomainServiceData.DetailsClass.MethodSetProperties.FileRecords_Single) as global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>;
                    }
                }

                public global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord> FileRecords_SingleOrDefault
                {
                    get
                    {
                        return this.GetItem(FileDomainServiceData.DetailsClass.MethodSetProperties.FileRecords_SingleOrDefault) as global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>;
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal class PropertySetProperties
            {
                /// <summary>
                /// Static entry named "FileRecords", shared by all service instances. The name and
                /// the stub together let the framework address one instance's _FileRecords.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry FileRecords = new global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry("FileRecords",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<FileDomainServiceData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data>(_FileRecords_Stub));

                /// <summary>
                /// Framework code calls this with a callback, a details object and state. The stub
                /// passes ref details._FileRecords, so the callback can read or replace the field
                /// of that particular instance.
                /// </summary>
                private static void _FileRecords_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<FileDomainServiceData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataServiceEntitySetProperty<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data> callback, FileDomainServiceData.DetailsClass details, object state)
                {
                    callback(details, ref details._FileRecords, state);
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal class MethodSetProperties
            {
                /// <summary>
                /// Entries for the two lookups. Each pairs a method name string with the stub for
                /// its own storage field, and the pairs must stay matched: FileRecords_Single with
                /// _FileRecords_Single_Stub, and FileRecords_SingleOrDefault with
                /// _FileRecords_SingleOrDefault_Stub.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry FileRecords_Single = new global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry("FileRecords_Single",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<FileDomainServiceData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data>(_FileRecords_Single_Stub));

                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry FileRecords_SingleOrDefault = new global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Entry("FileRecords_SingleOrDefault",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<FileDomainServiceData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data>(_FileRecords_SingleOrDefault_Stub));

                /// <summary>
                /// Passes ref details._FileRecords_Single to the callback. The field belongs to
                /// whichever details object the caller passes.
                /// </summary>
                private static void _FileRecords_Single_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<FileDomainServiceData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data> callback, FileDomainServiceData.DetailsClass details, object state)
                {
                    callback(details, ref details._FileRecords_Single, state);
                }

                /// <summary>
                /// Same pattern as the stub above, applied to the SingleOrDefault storage field.
                /// </summary>
                private static void _FileRecords_SingleOrDefault_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<FileDomainServiceData.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.CreateScalarQueryMethod<FileDomainServiceData, FileDomainServiceData.DetailsClass, FileRecord>.Data> callback, FileDomainServiceData.DetailsClass details, object state)
                {
                    callback(details, ref details._FileRecords_SingleOrDefault, state);
                }
            }
        }
    }
}
