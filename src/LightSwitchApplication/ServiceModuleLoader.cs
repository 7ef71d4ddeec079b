/*
 * Supplies the application model to the runtime by returning every embedded resource of this
 * assembly whose name ends in ".lsml". It offers no resource manager.
 */
using System;

namespace LightSwitchApplication
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.0.0.0")]
    [global::System.ComponentModel.Composition.ExportAttribute(typeof(Microsoft.LightSwitch.Model.IModuleDefinitionLoader))]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    [Microsoft.LightSwitch.Model.ModuleDefinitionLoaderAttribute("LightSwitchServiceApplication")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ServiceModuleLoader :
        global::Microsoft.LightSwitch.Model.IModuleDefinitionLoader
    {
        /// <summary>
        /// Returning null means no resource manager accompanies the model fragments.
        /// </summary>
        public global::System.Resources.ResourceManager GetModelResourceManager()
        {
            return null;
        }

        /// <summary>
        /// The suffix match ignores case, so "Model.LSML" is included while "Model.lsml.bak" is
        /// not. The streams are returned open and nothing here disposes them. An assembly with no
        /// matching resources gives an empty list.
        /// </summary>
        public global::System.Collections.Generic.IEnumerable<System.IO.Stream> LoadModelFragments()
        {
            global::System.Reflection.Assembly thisAssembly = global::System.Reflection.Assembly.GetExecutingAssembly();
            global::System.Collections.Generic.List<System.IO.Stream> modelFragments = new global::System.Collections.Generic.List<System.IO.Stream>();

            foreach (string resourceName in thisAssembly.GetManifestResourceNames())
            {
                if (resourceName.EndsWith(".lsml", StringComparison.OrdinalIgnoreCase))
                {
                    modelFragments.Add(thisAssembly.GetManifestResourceStream(resourceName));
                }
            }

            return modelFragments;
        }
    }
}
