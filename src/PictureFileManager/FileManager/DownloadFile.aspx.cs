using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using System.IO;

namespace PictureFileManager.FileManager
{
    public partial class DownloadFile : Page
    {
        /// <summary>
        /// Sends one file from the site's Files folder as a download. Any failure shows the
        /// exception message in the page label instead.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {

            string strFileName = Request.QueryString["FileName"];

            if (!string.IsNullOrEmpty(strFileName))
            {
                try
                {
                    // The Files folder as the uploads compute it. Its trailing backslash makes the
                    // prefix check below match whole folder names, so "C:\site\FilesX\" does not
                    // pass as "C:\site\Files\".
                    String Folder = FileUploadProcess.FilesFolder(MapPath("~\\"));

                    // Strips every ".." sequence, so "..\a.txt" becomes "\a.txt". A rooted name
                    // like that makes Combine drop the base folder, and the prefix check then
                    // rejects it.
                    strFileName = strFileName.Replace("..", "");

                    String baseFolder = Path.GetFullPath(Folder);
                    String tmpFileName = Path.GetFullPath(Path.Combine(baseFolder, strFileName));
                    // The resolved path must stay under the Files folder. The comparison ignores
                    // case because Windows paths do.
                    if (!tmpFileName.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                    {
                        throw new UnauthorizedAccessException("Access to the requested file is denied.");
                    }

                    // Clear the content of the response.
                    Response.ClearHeaders();

                    // Add the file name and attachment, which will force the open/cance/save 
                    // dialog to show, to the header
                    Response.AddHeader("content-disposition", string.Format("attachment; filename={0}",
                                                                            strFileName));

                    // Clear the content of the response.
                    Response.ClearContent();

                    // Set the encoding so the file name is formating correctly.
                    Response.ContentEncoding = Encoding.UTF8;

                    // Set the ContentType to the type returned by the GetContentType function,
                    // which determines the ContentType based on the strFileName's extension
                    Response.ContentType = GetContentType(Path.GetExtension(tmpFileName));

                    // Create a file stream using the file name passed on the querystring.
                    // The server must have permission to read the file for this code to work.
                    byte[] aryFileContent;
                    using (FileStream objFileStream = new FileStream(tmpFileName, FileMode.Open, FileAccess.Read))
                    {
                        // Read in the entire file.
                        long lngFileLength = objFileStream.Length;

                        // Allocate a byte array to the size of the file
                        aryFileContent = new byte[(int)lngFileLength];

                        // Read the file into the file stream byte array
                        objFileStream.Read(aryFileContent, 0, (int)objFileStream.Length);

                        // Close the instance of the file stream
                        objFileStream.Close();
                    }

                    // Add the file to the output stream
                    Response.BinaryWrite(aryFileContent);


                    // Flush the Response content to the browser
                    Response.Flush();

                    // Stop the response...done!
                    Response.Close();
                }
                catch (Exception ex)
                {
                    // Drop the attachment headers so the message shows as a page.
                    Response.ClearHeaders();
                    this.lblDisplayFilesError.Text = ex.Message;
                }
            }
        }

        /// <summary>
        /// Expects the extension with its leading dot, in any case. A file without an extension
        /// gives "", which falls to the default.
        /// </summary>
        public string GetContentType(string strextension)
        {
            string retVal;

            // Determine ContentType based on the pasted-in extension
            switch (strextension.ToLower())
            {
                case ".gif":
                    retVal = "image/gif";
                    break;
                case ".jpg":
                case ".jpeg":
                    retVal = "image/jpeg";
                    break;
                case ".png":
                    retVal = "image/png";
                    break;
                case ".doc":
                    retVal = "application/ms-word";
                    break;
                case ".docx":
                    retVal = "application/vnd.ms-word.document.12";
                    break;
                case ".pdf":
                    retVal = "application/pdf";
                    break;
                case ".xls":
                    retVal = "application/vnd.ms-excel";
                    break;
                case ".ppt":
                    retVal = "application/vnd.ms-powerpoint";
                    break;
                case ".zip":
                    retVal = "application/zip";
                    break;
                case ".txt":
                    retVal = "text/plain";
                    break;
                default:
                    // The binary fallback keeps unknown types downloadable.
                    retVal = "application/octet-stream";
                    break;
            }
            return retVal;
        }
    }
}
