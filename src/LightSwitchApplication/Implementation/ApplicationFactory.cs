using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.ServerGenerated;
using Microsoft.LightSwitch.ServerGenerated.Implementation;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.Threading;
using Microsoft.LightSwitch.Details.Framework;

namespace LightSwitchApplication.Implementation
{
    /// <summary>
    /// The application factory.
    /// </summary>
	[Export(typeof(IServerApplicationFactory))]
	[PartCreationPolicy(CreationPolicy.Shared)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class ApplicationFactory : ServerApplicationFactory
    {
        /// <summary>
        /// Creates the application instance.
        /// </summary>
        /// <param name="applicationDefinition">The application definition.</param>
        /// <param name="logicDispatcher">The logic dispatcher.</param>
        /// <returns>The application instance.</returns>
        protected override IServerApplication CreateApplication(IServiceApplicationDefinition applicationDefinition, IDispatcher logicDispatcher)
        {
            return new global::LightSwitchApplication.Application(applicationDefinition, logicDispatcher);
        }

        /// <summary>
        /// Creates the application context.
        /// </summary>
        public override IServerApplicationContext CreateContext()
        {
            return new global::LightSwitchApplication.ServerApplicationContext();
        }
    }
}
