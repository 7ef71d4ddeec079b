/*
 * Serializable pair of a file's name and path.
 */
using System;
using System.Web;

namespace PictureFileManager
{
    [System.Serializable]
    public class SilverlightFile
    {
        public string FileName { get;  set; }

        public string FilePath { get;  set; }
    }
}
