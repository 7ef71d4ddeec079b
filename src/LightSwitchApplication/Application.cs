/*
 * Sets up the server-side application object for the LightSwitch runtime and gives typed access to
 * its details, its current instance and a per-call context. The constructor passes the model
 * definition and logic dispatcher to ServerApplication, then registers the instance with
 * ApplicationDetails. DetailsClass carries the property, command and method sets for the
 * application. None of those sets declares members, so they only fill the generic type arguments.
 * ServerApplicationContext closes the context base over Application and DataWorkspace, and it is
 * the type CreateContext casts its result to.
 */
namespace LightSwitchApplication
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    public sealed class Application :
        global::Microsoft.LightSwitch.Framework.Server.ServerApplication<Application, Application.DetailsClass, DataWorkspace>
    {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public Application(global::Microsoft.LightSwitch.Model.IServiceApplicationDefinition applicationDefinition, global::Microsoft.LightSwitch.Threading.IDispatcher logicDispatcher)
            :
            base(applicationDefinition, logicDispatcher)
        {
            // Registration runs after the base constructor has returned, so the base already holds
            // the definition and dispatcher when ApplicationDetails builds the details for this
            // instance.
            global::Microsoft.LightSwitch.Details.Framework.Base.ApplicationDetails<Application, Application.DetailsClass>.Initialize(this);
        }

        /// <summary>
        /// Hides the base static Current with a typed version. A null Current stays null, and a
        /// current application of any other type makes the cast throw InvalidCastException.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public new static Application Current
        {
            get
            {
                return (Application)global::Microsoft.LightSwitch.Framework.Server.ServerApplication<Application, Application.DetailsClass>.Current;
            }
        }

        /// <summary>
        /// Asks the framework's ServerApplicationContext to create a context and casts it to the
        /// local ServerApplicationContext, so callers get Application- and DataWorkspace-typed
        /// access without casting. A returned object of another type makes the cast throw.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static new ServerApplicationContext CreateContext()
        {
            return (ServerApplicationContext)global::Microsoft.LightSwitch.ServerGenerated.ServerApplicationContext.CreateContext();
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public sealed class DetailsClass :
            global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationDetails<Application, Application.DetailsClass, Application.DetailsClass.PropertySet, Application.DetailsClass.CommandSet, Application.DetailsClass.MethodSet>
        {
            /// <summary>
            /// Runs once per AppDomain before DetailsClass is first used. It builds the single
            /// application entry and binds __Application_Initialized as the callback that entry is
            /// given.
            /// </summary>
            static DetailsClass()
            {
                __ApplicationEntry =
                    new global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationDetails<Application, Application.DetailsClass>.Entry(__Application_Initialized);
            }

            [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
            private static readonly global::Microsoft.LightSwitch.Details.Framework.Base.ApplicationDetails<Application, Application.DetailsClass>.Entry __ApplicationEntry;

            /// <summary>
            /// Callback handed to the application entry. Its body is empty, so whatever the entry
            /// does with it adds no application-specific setup.
            /// </summary>
            private static void __Application_Initialized(Application application)
            {
            }

            /// <summary>
            /// Properties, Commands and Methods redeclare the base members with new. Each returns
            /// the base value unchanged, typed as the matching nested set class.
            /// </summary>
            public new Application.DetailsClass.PropertySet Properties
            {
                get
                {
                    return base.Properties;
                }
            }

            public new Application.DetailsClass.CommandSet Commands
            {
                get
                {
                    return base.Commands;
                }
            }

            public new Application.DetailsClass.MethodSet Methods
            {
                get
                {
                    return base.Methods;
                }
            }

            /// <summary>
            /// Declares no properties. PropertySet, CommandSet and MethodSet serve only as the type
            /// arguments that ServerApplicationDetails is closed over.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public sealed class PropertySet :
                global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationPropertySet<Application, Application.DetailsClass>
            {
                public PropertySet() { }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public sealed class CommandSet :
                global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationCommandSet<Application, Application.DetailsClass>
            {
                public CommandSet() { }
            }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            public sealed class MethodSet :
                global::Microsoft.LightSwitch.Details.Framework.Server.ServerApplicationMethodSet<Application, Application.DetailsClass>
            {
                public MethodSet() { }
            }

            /// <summary>
            /// The three *SetProperties classes are empty. The matching classes in DataWorkspace
            /// and FileDomainServiceData hold the static entries that their sets look up, and here
            /// there are no entries to hold.
            /// </summary>
            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class PropertySetProperties { }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class CommandSetProperties { }

            [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
            internal sealed class MethodSetProperties { }
        }
    }

    /// <summary>
    /// Adds no members of its own. Closing ServerApplicationContextBase over Application and
    /// DataWorkspace gives CreateContext a concrete type to return.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class ServerApplicationContext :
        global::Microsoft.LightSwitch.ServerGenerated.ServerApplicationContextBase<global::LightSwitchApplication.Application, global::LightSwitchApplication.DataWorkspace>
    {
    }
}
