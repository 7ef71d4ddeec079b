/*
 * Exposes the pictures in the upload folder under the site root as WCF RIA query and delete
 * operations: the query reads every file there into a record keyed by its file name, and the
 * delete removes the file that a record names.
 */
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.DomainServices.Server;
using System.Web;
using PictureFileManager;

/// <summary>
/// Serves the files of the Files folder that the upload handler writes to as file records.
/// </summary>
public class FileDomainService : DomainService
{
    [Query]
    public IEnumerable<FileRecord> GetFileRecords()
    {
        string strPath = FileUploadProcess.FilesFolder(HttpContext.Current.Server.MapPath(@"~\"));

        FileUploadProcess.EnsureDirectory(new DirectoryInfo(strPath));

        List<FileRecord> fileRecords = new List<FileRecord>();
        foreach (string strFile in Directory.GetFiles(strPath))
        {
            FileRecord fileRecord = new FileRecord();
            fileRecord.FileName = Path.GetFileName(strFile);
            // Each file's whole content is read into memory, so the query's result holds every
            // picture at once.
            fileRecord.FileImage = File.ReadAllBytes(strFile);
            fileRecords.Add(fileRecord);
        }
        return fileRecords;
    }

    [Delete]
    public void DeleteFileRecord(FileRecord fileRecord)
    {
        File.Delete(Path.Combine(FileUploadProcess.FilesFolder(HttpContext.Current.Server.MapPath(@"~\")), fileRecord.FileName));
    }
}
