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
        string strPath = FilesFolder();

        FileUploadProcess.EnsureDirectory(new DirectoryInfo(strPath));

        List<FileRecord> fileRecords = new List<FileRecord>();
        foreach (string strFile in Directory.GetFiles(strPath))
        {
            FileRecord fileRecord = new FileRecord();
            fileRecord.FileName = Path.GetFileName(strFile);
            fileRecord.FileImage = File.ReadAllBytes(strFile);
            fileRecords.Add(fileRecord);
        }
        return fileRecords;
    }

    [Delete]
    public void DeleteFileRecord(FileRecord fileRecord)
    {
        File.Delete(Path.Combine(FilesFolder(), fileRecord.FileName));
    }

    /// <summary>
    /// The Files folder, computed as FileUploadProcess and DownloadFile compute it.
    /// </summary>
    private static string FilesFolder()
    {
        string strPath = HttpContext.Current.Server.MapPath(@"~\");
        string strBin = Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar;
        if (strPath.ToLower().IndexOf(strBin) > -1)
        {
            strPath = strPath.Substring(0, strPath.ToLower().IndexOf(strBin) + 1);
        }
        return strPath + @"Files\";
    }
}
