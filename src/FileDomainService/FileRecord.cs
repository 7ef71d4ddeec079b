using System.ComponentModel.DataAnnotations;

/// <summary>
/// One picture of the Files folder: its file name, which is the key, and its bytes.
/// </summary>
public class FileRecord
{
    [Key]
    public string FileName { get; set; }

    public byte[] FileImage { get; set; }
}
