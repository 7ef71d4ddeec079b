// Stand-in for the LightSwitch server runtime (Microsoft.LightSwitch.*), which no registry serves: the
// application's permissions, its user, and a plain stand-in of the sign-in service (ASP.NET forms
// authentication against the <credentials> in web.config).
using System.Collections.ObjectModel;
using System.Web;
using System.Web.Security;
using Microsoft.LightSwitch.Server;

namespace Microsoft.LightSwitch.Security
{
    public static class ApplicationPermissions
    {
        /// <summary>
        /// The permission ids that the application's model declares.
        /// </summary>
        public static ReadOnlyCollection<string> AllPermissions
        {
            get { return ServerApplicationHost.Definition.Permissions; }
        }
    }

    public interface IUser
    {
        bool IsAuthenticated { get; }
    }

    /// <summary>
    /// The user of the ASP.NET request being served; outside a request nobody is signed in.
    /// </summary>
    internal sealed class RequestUser : IUser
    {
        public bool IsAuthenticated
        {
            get { return HttpContext.Current != null && HttpContext.Current.Request.IsAuthenticated; }
        }
    }

    /// <summary>
    /// Sign-in: POST with the form fields UserName and Password; sets the forms cookie and answers 1, else 0.
    /// </summary>
    public sealed class AuthenticationHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            string userName = context.Request.Form["UserName"];
#pragma warning disable 618 // the credentials in web.config are what the stand-in signs in against
            bool signedIn = FormsAuthentication.Authenticate(userName, context.Request.Form["Password"]);
#pragma warning restore 618
            if (signedIn)
            {
                FormsAuthentication.SetAuthCookie(userName, false);
            }
            context.Response.Write(signedIn ? "1" : "0");
        }
    }
}
