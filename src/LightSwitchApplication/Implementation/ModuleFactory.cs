#region GeneratedCode
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Framework.Base;

namespace LightSwitchApplication.Implementation
{
    /// <summary>
    /// The client and server application factory.
    /// </summary>
    [Export(typeof(IModuleFactory))]
    [ModuleFactoryAttribute("LightSwitchServiceApplication")]
	[PartCreationPolicy(CreationPolicy.Shared)]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
	[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
	[System.Diagnostics.DebuggerNonUserCodeAttribute]
    public sealed class ModuleFactory : global::Microsoft.LightSwitch.Framework.Base.ModuleFactory
    {
        /// <summary>
        /// Gets the module implementation for the specified module definition.
        /// </summary>
        public override IModule GetModule(IModuleDefinition moduleDefinition)
        {
            return global::LightSwitchApplication.Application.Current;
        }
    }
}

#endregion
