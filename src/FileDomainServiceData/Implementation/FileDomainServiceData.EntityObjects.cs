/*
 * Maps the FileRecord entity onto an Entity Framework EntityObject, with FileName as the non-null
 * key and FileImage as a nullable byte array. Each setter brackets the field write with
 * ReportPropertyChanging and ReportPropertyChanged so that Entity Framework change tracking sees
 * the edit. The property-changed notice then passes through OnPropertyChanged to the host that
 * Initialize stored. Until Initialize has run, only the base notification is raised.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Details.Framework;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Threading;

namespace FileDomainServiceData.Implementation
{
	#region Entities

	/// <summary/>
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="LightSwitchApplication", Name="FileRecord")]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
	[global::System.Serializable]
	public class FileRecord: global::System.Data.Objects.DataClasses.EntityObject, global::LightSwitchApplication.FileRecord.DetailsClass.IImplementation, Microsoft.LightSwitch.Internal.IEntityImplementation
	{
		/// <summary/>
		public static FileRecord CreateFileRecord(global::System.String fileName)
		{
			// Only the key is set here; FileImage stays null, which its IsNullable=true mapping
			// allows.
			global::FileDomainServiceData.Implementation.FileRecord fileRecord = new global::FileDomainServiceData.Implementation.FileRecord();
			fileRecord.FileName = fileName;
			return fileRecord;
		}

		/// <summary/>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.String FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				// Strings compare by value, so assigning the same name again raises no change
				// events, unlike FileImage, whose setter always reports.
				if (this._FileName != value)
				{
					// Changing must come before the write and Changed after it, so that change
					// tracking keeps the old value and marks the property modified.
					this.ReportPropertyChanging("FileName");
					this._FileName = value;
					this.ReportPropertyChanged("FileName");
				}
			}
		}
		/// <summary>
		/// There are no comments for FileName in the schema.
		/// </summary>
		private global::System.String _FileName;

		/// <summary/>
		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[global::System.Runtime.Serialization.DataMemberAttribute()]
		public global::System.Byte[] FileImage
		{
			get
			{
				return global::System.Data.Objects.DataClasses.StructuralObject.GetValidValue(this._FileImage);
			}
			set
			{
				// No equality check here: reassigning the same array still reports a change.
				this.ReportPropertyChanging("FileImage");
				this._FileImage = value;
				this.ReportPropertyChanged("FileImage");
			}
		}
		/// <summary>
		/// There are no comments for FileImage in the schema.
		/// </summary>
		private global::System.Byte[] _FileImage;

		global::Microsoft.LightSwitch.Internal.IEntityImplementationHost Microsoft.LightSwitch.Internal.IEntityImplementation.Host
		{
			get
			{
				return this.__host;
			}
		}

		/// <summary>
		/// Stays null until Initialize is called, and OnPropertyChanged checks for that.
		/// </summary>
		global::Microsoft.LightSwitch.Internal.IEntityImplementationHost __host;

		void global::Microsoft.LightSwitch.Internal.IEntityImplementation.Initialize(global::Microsoft.LightSwitch.Internal.IEntityImplementationHost host)
		{
			this.__host = host;
		}

		#region Notify Property Changed support (INotifyPropertyChanged)

		///<summary>
		/// Called when a property of the object has changed.
		///</summary>
		/// <param name="propertyName">Property name that has changed.</param>
		protected override void OnPropertyChanged(string propertyName)
		{
			// The base call raises the Entity Framework notice first; the host is told second, and
			// only once it exists.
			base.OnPropertyChanged(propertyName);

			if (this.__host != null)
				this.__host.RaisePropertyChanged(propertyName);
		}

		#endregion
	}

	#endregion
}
