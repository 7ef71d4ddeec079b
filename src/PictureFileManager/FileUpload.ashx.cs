using System.Web;

namespace PictureFileManager
{
    /// <summary>
    /// Starts the upload logic for each request and answers the uploader, once an upload is complete, with the
    /// name that the file was stored under.
    /// </summary>
    public class FileUpload : IHttpHandler
    {
        public void ProcessRequest(HttpContext context)
        {
            FileUploadProcess fileUpload = new FileUploadProcess();

            fileUpload.FileUploadCompleted += delegate(object sender, FileUploadCompletedEventArgs args)
            {
                context.Response.Write(args.FileName);
            };

            fileUpload.ProcessRequest(context);
        }

        public bool IsReusable
        {
            get { return false; }
        }
    }
}
