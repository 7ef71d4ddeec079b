/*
 * Carries the name the uploader sent and the full path it was saved to, for handlers of
 * FileUploadCompleted.
 */
namespace PictureFileManager
{
    public class FileUploadCompletedEventArgs
    {
        public string FileName { get; set; }

        public string FilePath { get; set; }

        public FileUploadCompletedEventArgs() { }

        public FileUploadCompletedEventArgs(string fileName, string filePath)
        {
            FileName = fileName;
            FilePath = filePath;
        }
    }
}
