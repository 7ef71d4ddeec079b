namespace LightSwitchApplication {
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.Collections.ObjectModel;

    /// <summary>
    /// Provides a list of all the application permissions, for checking if the
    /// current user has access an operation.
    /// </summary>
    [GeneratedCode("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0"), DebuggerNonUserCode]
    public static class Permissions
    {
        public const string SecurityAdministration = "Microsoft.LightSwitch.Security:SecurityAdministration";
        /// <summary>
        /// A collection of all user permission strings.
        /// </summary>
        public static ReadOnlyCollection<string> AllPermissions
        {
            get { return Microsoft.LightSwitch.Security.ApplicationPermissions.AllPermissions; }
        }
    }
}
