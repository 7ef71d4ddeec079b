/*
 * Serializable folder node with a name, a full path and child folders, so nested instances form a
 * tree.
 */
using System.Collections.ObjectModel;
using System.Data.Objects.DataClasses;
using System.Runtime.CompilerServices;
using System;

namespace PictureFileManager
{
    [System.Serializable]
    public class SilverlightFolder
    {
        ObservableCollection<SilverlightFolder> _SubFolders;
        public ObservableCollection<SilverlightFolder> SubFolders
        {
            get
            {
                // A getter never returns null: a list that was never set, or was set to null, is
                // replaced by a new empty one.
                if (_SubFolders == null)
                {
                    _SubFolders = new ObservableCollection<SilverlightFolder>();
                }
                return _SubFolders;
            }
            set
            {
                _SubFolders = value;
            }
        }

        public string FolderName { get; set; }

        public string FullPath { get; set; }
    }
}
