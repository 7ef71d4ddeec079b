/*
 * Takes image uploads over HTTP, sent whole or in pieces, into a Files folder beside the
 * application's bin folder. ProcessRequest reads the query options and refuses unauthenticated
 * users. It then checks the extension and that the target stays inside that folder. After that it
 * either deletes an existing file or writes the request body. When the last piece arrives it
 * raises FileUploadCompleted and then shrinks the image so its longer side is 300 pixels. A reply
 * of "0" means refused or reset; a stored piece gets an empty reply.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Principal;
using System.Web;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.ServerGenerated;
using Microsoft.LightSwitch.Server;

namespace PictureFileManager
{
    public class FileUploadProcess
    {
        public event FileUploadCompletedEvent FileUploadCompleted;
        
        public void ProcessRequest(HttpContext context)
        {
            // With no filename given, "Unknown" has no extension, so the extension check refuses
            // it.
            string strFileName = string.IsNullOrEmpty(context.Request.QueryString["filename"]) ? "Unknown" : context.Request.QueryString["filename"];

            // A missing Complete counts as true, so a single request with no options is a finished
            // upload; any value other than true or false makes bool.Parse throw.
            bool boolComplete = string.IsNullOrEmpty(context.Request.QueryString["Complete"]) || bool.Parse(context.Request.QueryString["Complete"]);

            bool boolCheckFileSize = !string.IsNullOrEmpty(context.Request.QueryString["GetBytes"])? bool.Parse(context.Request.QueryString["GetBytes"]) : false;

            // Only whether StartByte is above zero matters; the number is never used as an offset,
            // and data goes to the end of the file.
            long longFileSize = string.IsNullOrEmpty(context.Request.QueryString["StartByte"]) ? 0 : long.Parse(context.Request.QueryString["StartByte"]);            

            // The context exists only to read the current user and is disposed right after the
            // check.
            using (var serverApp = Microsoft.LightSwitch.ServerGenerated.ServerApplicationContext.CreateContext())
            {
                if (!serverApp.Application.User.IsAuthenticated)
                {
                    context.Response.Write("0");
                    context.Response.Flush();
                    return;
                }
            } 

            string ext = Path.GetExtension(strFileName);

            string strPath = FilesFolder(context.ApplicationInstance.Server.MapPath(@"~\"));
            
            EnsureDirectory(new DirectoryInfo(strPath));

            // Path.Combine returns the name unchanged when it is rooted, which is one reason
            // IsInsideFolder checks the result afterwards.
            string strSaveTo = System.IO.Path.Combine(strPath, strFileName);

            bool boolFileType = CheckFileExtension(ext);

            if (!boolFileType || !IsInsideFolder(strPath, strSaveTo))
            {
                context.Response.Write("0");
                context.Response.Flush();
                return;
            }

            // A GetBytes=true request stores nothing: it removes any earlier file of that name,
            // ignores delete failures and replies "0".
            if(boolCheckFileSize)
            {
                FileInfo fInfo = new FileInfo(strSaveTo);

                if (fInfo.Exists)
                {
                    try
                    {
                        fInfo.Delete();
                    }
                    catch { }
                }

                context.Response.Write("0");
                context.Response.Flush();
            }
            else
            {
                // Example: the first piece, sent with StartByte=0, creates or truncates the file;
                // a later piece with StartByte=4096 is appended because the file now exists.
                if (longFileSize > 0 && File.Exists(strSaveTo))
                {
                    using (FileStream fs = File.Open(strSaveTo, FileMode.Append))
                    {
                        SaveFile(context.Request.InputStream, fs);
                        fs.Close();
                    }
                }
                else
                {
                    using (FileStream fs = File.Create(strSaveTo))
                    {
                        SaveFile(context.Request.InputStream, fs);
                        fs.Close();
                    }
                }

                if (boolComplete)
                {
                    // Handlers see the file as uploaded, because the thumbnail rewrite runs only
                    // after they return and only when at least one is attached.
                    if(FileUploadCompleted != null)
                    {
                        var arg = new FileUploadCompletedEventArgs(strFileName, strSaveTo);

                        FileUploadCompleted(this, arg);

                        MakeThumbnail(strSaveTo);
                    }
                }
            }
        }

        private static void MakeThumbnail(string path)
        {
            string newFilePath = string.Format("{0}_temp.{1}", path, Path.GetExtension(path));

            try
            {
                // Image.FromFile keeps its file locked until disposed, so the image is read from a
                // copy and the original path stays free to overwrite.
                File.Copy(path, newFilePath, true);
            }
            catch { }

            Image image = null;

            Image objImage = null;

            try
            {
                image = Image.FromFile(newFilePath);

                // The scale fits the longer side to 300: a 1200×800 image gives 0.25, so 300×200.
                float imgPercent = 300f / Math.Max(image.Height, image.Width);
                objImage = image.GetThumbnailImage((int)(image.Width * imgPercent), (int)(image.Height * imgPercent), null, IntPtr.Zero);
                // The thumbnail is built even for small images but written back, in the source's
                // format, only when one side is over 300.
                if (image.Height > 300 || image.Width > 300)
                {
                    objImage.Save(path, image.RawFormat);
                }
            }
            finally
            {
                if (image != null) image.Dispose();
                if (objImage != null) objImage.Dispose();

                // Runs even when loading or saving fails, so the temporary copy is always removed;
                // the images are disposed first so the copy is no longer locked.
                File.Delete(newFilePath);
            }
        }

        private void SaveFile(System.IO.Stream stream, FileStream fs)
        {
            const int bufferSize = 4096;
            byte[] buffer = new byte[bufferSize];

            int read;
            // Copies 4096 bytes at a time until Read returns 0 at the end of the body; the stream
            // is left open for the caller.
            while ((read = stream.Read(buffer, 0, buffer.Length)) != 0)
            {
                fs.Write(buffer, 0, read);
            }
        }

        private static bool IsInsideFolder(string folder, string path)
        {
            string fullFolder = Path.GetFullPath(folder);
            // The trailing separator stops a sibling such as C:\site\FilesX from matching
            // C:\site\Files by prefix.
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullFolder += Path.DirectorySeparatorChar;
            }
            string fullPath = Path.GetFullPath(path);
            // GetFullPath resolves ".." first, so C:\site\Files\..\web.config becomes
            // C:\site\web.config and is refused; the length test refuses the folder itself.
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase) && fullPath.Length > fullFolder.Length;
        }

        private bool CheckFileExtension(string strExtension)
        {
            // Accepts only .gif, .jpg, .jpeg and .png, in any letter case; ".JPG" passes.
            if (!(string.Compare(Path.GetExtension(strExtension).ToLower(), ".gif", true) == 0) &
                !(string.Compare(Path.GetExtension(strExtension).ToLower(), ".jpg", true) == 0) &
                !(string.Compare(Path.GetExtension(strExtension).ToLower(), ".jpeg", true) == 0) &
                !(string.Compare(Path.GetExtension(strExtension).ToLower(), ".png", true) == 0))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static void EnsureDirectory(DirectoryInfo oDirInfo)
        {
            // Recurses to the root first, then creates each missing level on the way back down.
            if (oDirInfo.Parent != null)
                EnsureDirectory(oDirInfo.Parent);

            if (!oDirInfo.Exists)
            {
                oDirInfo.Create();
            }
        }

        /// <summary>
        /// The Files folder under the application root that MapPath gives; the uploads, the
        /// downloads and the file records all use it.
        /// </summary>
        public static string FilesFolder(string strPath)
        {
            // Cuts the path at the first folder named "bin" so files land beside bin rather than
            // inside it.
            string strBin = Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar;
            if (strPath.ToLower().IndexOf(strBin) > -1)
            {
                // Example: C:\app\bin\Debug\ has "\bin\" at index 6, so it keeps C:\app\ and the
                // result is C:\app\Files\.
                strPath = strPath.Substring(0, strPath.ToLower().IndexOf(strBin) + 1);
            }
            return strPath + @"Files\";
        }
    } 
}
