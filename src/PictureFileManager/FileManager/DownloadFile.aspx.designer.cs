namespace PictureFileManager.FileManager
{
    public partial class DownloadFile
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.WebControls.Label lblDisplayFilesError;
    }
}
