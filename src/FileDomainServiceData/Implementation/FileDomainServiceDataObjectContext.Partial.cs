using System.Data.EntityClient;
using System.Data.Objects;

namespace FileDomainServiceData.Implementation
{
	/// <summary>
	/// Represents a data source that is used to retrieve data from and save data to the underlying data store.
	/// </summary>
	public class FileDomainServiceDataObjectContext : ObjectContext
	{
		/// <summary>
		/// Created on first read of FileRecords and then reused, so every caller shares one
		/// ObjectSet for the life of this context.
		/// </summary>
		private ObjectSet<FileRecord> _FileRecords;

		/// <summary>
		/// Initializes a new instance of the FileDomainServiceDataObjectContext class using the connection string from the configuration file.
		/// </summary>
		public FileDomainServiceDataObjectContext()
			: base("name=FileDomainServiceDataObjectContext", "FileDomainServiceDataObjectContext")
		{
		}

		/// <summary>
		/// Initializes a new instance of the FileDomainServiceDataObjectContext class with the given connection string.
		/// </summary>
		public FileDomainServiceDataObjectContext(string connectionString)
			: base(connectionString, "FileDomainServiceDataObjectContext")
		{
		}

		/// <summary>
		/// Initializes a new instance of the FileDomainServiceDataObjectContext class.
		/// </summary>
		public FileDomainServiceDataObjectContext(EntityConnection connection)
			: base(connection, "FileDomainServiceDataObjectContext")
		{
		}

		/// <summary>
		/// Gets the set of file records.
		/// </summary>
		public ObjectSet<FileRecord> FileRecords
		{
			get
			{
				if (_FileRecords == null)
				{
					// The set name must match the one passed to AddObject in AddToFileRecords, or
					// added records and queried records would live in different sets.
					_FileRecords = this.CreateObjectSet<FileRecord>("FileRecords");
				}
				return _FileRecords;
			}
		}

		/// <summary>
		/// Adds a file record to the FileRecords set.
		/// </summary>
		public void AddToFileRecords(FileRecord fileRecord)
		{
			// Adds the record in the Added state; nothing reaches the store until SaveChanges is
			// called on this context.
			this.AddObject("FileRecords", fileRecord);
		}
	}
}
