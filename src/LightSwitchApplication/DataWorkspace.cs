/*
 * Exposes one data service, FileDomainServiceData, on the data workspace and wires it into the
 * details framework. The public property keeps no field of its own. It asks DataWorkspaceDetails
 * for the value under a static entry, and that entry's stub hands the framework a ref to the
 * _FileDomainServiceData field of the workspace's DetailsClass. One static entry therefore serves
 * every workspace, while each workspace keeps its own storage. PropertySet reaches the same entry
 * through GetItem.
 */
namespace LightSwitchApplication
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DataWorkspace :
        global::Microsoft.LightSwitch.Framework.Base.DataWorkspace<DataWorkspace, DataWorkspace.DetailsClass>
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public FileDomainServiceDataService FileDomainServiceData
        {
            get
            {
                // The value is looked up by the static entry rather than read from a field. The
                // framework uses the entry's stub to reach this workspace's _FileDomainServiceData
                // storage.
                return global::Microsoft.LightSwitch.Details.Framework.Base.DataWorkspaceDetails<DataWorkspace, DataWorkspace.DetailsClass>.GetValue<FileDomainServiceDataService>(this, DataWorkspace.DetailsClass.PropertySetProperties.FileDomainServiceData);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public sealed class DetailsClass :
            global::Microsoft.LightSwitch.Details.Framework.Base.DataWorkspaceDetails<DataWorkspace, DataWorkspace.DetailsClass, DataWorkspace.DetailsClass.PropertySet>
        {
            static DetailsClass()
            {
                // Reading the static field runs PropertySetProperties' type initializer, so the
                // FileDomainServiceData entry exists once DetailsClass is initialized. The local
                // is not read afterwards.
                global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>.Entry fileDomainServiceDataEntry = DataWorkspace.DetailsClass.PropertySetProperties.FileDomainServiceData;
            }

            /// <summary>
            /// Per-workspace storage for the data service property. The only code here that reaches
            /// it is _FileDomainServiceData_Stub, through a ref.
            /// </summary>
            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>.Data _FileDomainServiceData;

            public new DataWorkspace.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            /// <summary>
            /// Typed set of workspace properties. Its one member reads the same static entry that
            /// the public FileDomainServiceData property uses.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            public sealed class PropertySet :
                global::Microsoft.LightSwitch.Details.Framework.Base.DataWorkspacePropertySet<DataWorkspace, DataWorkspace.DetailsClass>
            {
                public PropertySet() { }

                public global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService> FileDomainServiceData
                {
                    get
                    {
                        // The as cast yields null instead of throwing when the item stored under
                        // the entry is not a DataWorkspaceDataServiceProperty of this exact type.
                        return this.GetItem(DataWorkspace.DetailsClass.PropertySetProperties.FileDomainServiceData) as global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>;
                    }
                }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal class PropertySetProperties
            {
                /// <summary>
                /// Static entry shared by all workspaces, built from the property name and a stub
                /// delegate. GetValue and GetItem both key on this one object.
                /// </summary>
                [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
                public static readonly global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>.Entry FileDomainServiceData = new global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>.Entry("FileDomainServiceData",
                    new global::Microsoft.LightSwitch.Details.Framework.Base.DetailsStub<DataWorkspace.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>.Data>(_FileDomainServiceData_Stub));

                /// <summary>
                /// Lets the static entry reach an instance field. The framework supplies its
                /// callback, a details object and state, and the stub calls back with ref
                /// details._FileDomainServiceData. With two workspaces A and B, the same entry
                /// yields A's field or B's field, depending on which details object is passed.
                /// </summary>
                private static void _FileDomainServiceData_Stub(global::Microsoft.LightSwitch.Details.Framework.Base.DetailsCallback<DataWorkspace.DetailsClass, global::Microsoft.LightSwitch.Details.Framework.DataWorkspaceDataServiceProperty<DataWorkspace, DataWorkspace.DetailsClass, FileDomainServiceDataService>.Data> callback, DataWorkspace.DetailsClass details, object state)
                {
                    callback(details, ref details._FileDomainServiceData, state);
                }
            }
        }
    }
}
