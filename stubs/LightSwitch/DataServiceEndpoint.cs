// Stand-in for the LightSwitch server runtime (Microsoft.LightSwitch.*), which no registry serves: the data
// service's endpoint, an ASP.NET handler that answers in JSON (byte arrays as base64):
//   GET    NAME.svc/ENTITYSET                 every record of the entity set
//   GET    NAME.svc/QUERY?PARAMETER=VALUE     the data service's query method of that name
//   DELETE NAME.svc/ENTITYSET?PROPERTY=VALUE  the matching record's Delete(), then SaveChanges()
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Script.Serialization;
using Microsoft.LightSwitch.Internal;
using Microsoft.LightSwitch.Server;

namespace Microsoft.LightSwitch.ServerGenerated.Implementation
{
    public abstract class DataService<TContext> : IHttpHandler
    {
        protected abstract IDataService GetDataService(IDataWorkspace dataWorkspace);

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext context)
        {
            using (IServerApplicationContext serverContext = ServerApplicationContext.CreateContext())
            {
                IDataService dataService = GetDataService(serverContext.DataWorkspace);
                string member = context.Request.PathInfo.Trim('/');
                NameValueCollection arguments = context.Request.QueryString;
                object result;
                try
                {
                    if (context.Request.HttpMethod == "DELETE")
                    {
                        IEnumerable<object> records = ((IEnumerable)dataService.GetType().GetProperty(member).GetValue(dataService, null)).Cast<object>();
                        ((IEntityObject)records.Single(r => arguments.AllKeys.All(k => Equals(Convert.ToString(Value(r, k)), arguments[k])))).Delete();
                        dataService.SaveChanges();
                        context.Response.StatusCode = 204;
                        return;
                    }
                    MethodInfo query = dataService.GetType().GetMethod(member);
                    result = ToJson(query == null
                        ? dataService.GetType().GetProperty(member).GetValue(dataService, null)
                        : query.Invoke(dataService, query.GetParameters().Select(p => Convert.ChangeType(arguments[p.Name], p.ParameterType)).ToArray()));
                }
                catch (Exception ex)
                {
                    while (ex is TargetInvocationException)
                    {
                        ex = ex.InnerException;
                    }
                    context.Response.StatusCode = 500;
                    context.Response.ContentType = "text/plain";
                    context.Response.Write(ex.Message);
                    return;
                }
                JavaScriptSerializer serializer = new JavaScriptSerializer();
                serializer.MaxJsonLength = int.MaxValue;
                context.Response.ContentType = "application/json";
                context.Response.Write(serializer.Serialize(result));
            }
        }

        private static object Value(object entity, string property)
        {
            return entity.GetType().GetProperty(property).GetValue(entity, null);
        }

        /// <summary>
        /// An entity becomes an object of the values that its own type declares; an entity set, a list of them.
        /// </summary>
        private static object ToJson(object value)
        {
            if (value is IEnumerable)
            {
                return ((IEnumerable)value).Cast<object>().Select(ToJson).ToList();
            }
            if (value == null)
            {
                return null;
            }
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (PropertyInfo property in value.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                object field = property.GetValue(value, null);
                fields[property.Name] = field is byte[] ? Convert.ToBase64String((byte[])field) : field;
            }
            return fields;
        }
    }
}
