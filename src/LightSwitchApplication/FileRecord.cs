using Microsoft.LightSwitch;
using Microsoft.LightSwitch.Details;
using Microsoft.LightSwitch.Details.Framework;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Framework;
using Microsoft.LightSwitch.Framework.Base;

#region Entity Implementation
using System.ComponentModel;

namespace LightSwitchApplication
{
	/// <summary>
	///  Defines the FileRecord entity.
	///  Do NOT modify the contents of this class.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
	public sealed class FileRecord :
		EntityObject<global::LightSwitchApplication.FileRecord, global::LightSwitchApplication.FileRecord.DetailsClass>
	{
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        public FileRecord() :
                this(null)
        {
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public FileRecord(EntitySet<FileRecord> entitySet) :
                 base(entitySet)
        {
            global::LightSwitchApplication.FileRecord.DetailsClass.Initialize(this);
        }

        #region Properties for the View
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        private global::Microsoft.LightSwitch.IApplication<global::LightSwitchApplication.DataWorkspace> Application { get { return global::LightSwitchApplication.Application.Current; } }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        private global::LightSwitchApplication.DataWorkspace DataWorkspace { get { return (global::LightSwitchApplication.DataWorkspace)this.Details.EntitySet.Details.DataService.Details.DataWorkspace; } }
        #endregion

        #region Public Properties
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::System.String FileName
        {
            get
            {
                return global::LightSwitchApplication.FileRecord.DetailsClass.GetValue<global::System.String>(this, global::LightSwitchApplication.FileRecord.DetailsClass.PropertySetProperties.FileName);
            }
            set
            {
                global::LightSwitchApplication.FileRecord.DetailsClass.SetValue<global::System.String>(this, global::LightSwitchApplication.FileRecord.DetailsClass.PropertySetProperties.FileName, value);
            }
        }

        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
        public global::System.Byte[] FileImage
        {
            get
            {
                return global::LightSwitchApplication.FileRecord.DetailsClass.GetValue<global::System.Byte[]>(this, global::LightSwitchApplication.FileRecord.DetailsClass.PropertySetProperties.FileImage);
            }
            set
            {
                global::LightSwitchApplication.FileRecord.DetailsClass.SetValue<global::System.Byte[]>(this, global::LightSwitchApplication.FileRecord.DetailsClass.PropertySetProperties.FileImage, value);
            }
        }
        #endregion

        [System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
		[System.Diagnostics.DebuggerNonUserCodeAttribute]
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
		public sealed class DetailsClass :
			EntityDetails<global::LightSwitchApplication.FileRecord, DetailsClass, DetailsClass.IImplementation, DetailsClass.PropertySet, global::Microsoft.LightSwitch.Details.Framework.EntityCommandSet<global::LightSwitchApplication.FileRecord, DetailsClass>, global::Microsoft.LightSwitch.Details.Framework.EntityMethodSet<global::LightSwitchApplication.FileRecord, DetailsClass>>
		{
			static DetailsClass()
			{
				var initializeEntry = global::LightSwitchApplication.FileRecord.DetailsClass.PropertySetProperties.FileName;
			}

			[System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private static readonly Entry __FileRecordEntry =
				new Entry(__FileRecord_CreateNew, __FileRecord_Created, __FileRecord_AllowSaveWithErrors);

			/// <summary>
			/// Defines the property information for the FileRecord entity.
			/// </summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
			[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerNonUserCodeAttribute]
			internal class PropertySetProperties
			{
				[System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				public static readonly global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String>.Entry FileName =
					new global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String>.Entry(
						"FileName",
						new DetailsStub<DetailsClass, global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String>.Data>(_FileName_Stub),
						_FileName_ComputeIsReadOnly,
						_FileName_Validate,
						_FileName_GetImplementationValue,
						_FileName_SetImplementationValue,
						_FileName_OnValueChanged
                    );
				private static void _FileName_Stub(DetailsCallback<DetailsClass, global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String>.Data> c, DetailsClass d, object sf)
				{
					c(d, ref d._FileName, sf);
				}
				private static bool _FileName_ComputeIsReadOnly(global::LightSwitchApplication.FileRecord e)
				{
					return false;
				}
				private static void _FileName_Validate(global::LightSwitchApplication.FileRecord e, global::Microsoft.LightSwitch.EntityValidationResultsBuilder r)
				{
                }
				private static global::System.String _FileName_GetImplementationValue(DetailsClass d)
				{
					return d.ImplementationEntity.FileName;
				}
				private static void _FileName_SetImplementationValue(DetailsClass d, global::System.String v)
				{
					d.ImplementationEntity.FileName = v;
				}
				private static void _FileName_OnValueChanged(global::LightSwitchApplication.FileRecord e)
				{
				}

				[System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
				public static readonly global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]>.Entry FileImage =
					new global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]>.Entry(
						"FileImage",
						new DetailsStub<DetailsClass, global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]>.Data>(_FileImage_Stub),
						_FileImage_ComputeIsReadOnly,
						_FileImage_Validate,
						_FileImage_GetImplementationValue,
						_FileImage_SetImplementationValue,
						_FileImage_OnValueChanged
                    );
				private static void _FileImage_Stub(DetailsCallback<DetailsClass, global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]>.Data> c, DetailsClass d, object sf)
				{
					c(d, ref d._FileImage, sf);
				}
				private static bool _FileImage_ComputeIsReadOnly(global::LightSwitchApplication.FileRecord e)
				{
					return false;
				}
				private static void _FileImage_Validate(global::LightSwitchApplication.FileRecord e, global::Microsoft.LightSwitch.EntityValidationResultsBuilder r)
				{
                }
				private static global::System.Byte[] _FileImage_GetImplementationValue(DetailsClass d)
				{
					return d.ImplementationEntity.FileImage;
				}
				private static void _FileImage_SetImplementationValue(DetailsClass d, global::System.Byte[] v)
				{
					d.ImplementationEntity.FileImage = v;
				}
				private static void _FileImage_OnValueChanged(global::LightSwitchApplication.FileRecord e)
				{
				}
            }

			[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
			[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
			public interface IImplementation :
				Microsoft.LightSwitch.Internal.IEntityImplementation
			{
				global::System.String FileName
				{
					get;
					set;
				}

				global::System.Byte[] FileImage
				{
					get;
					set;
				}
			}

			private static global::LightSwitchApplication.FileRecord __FileRecord_CreateNew(EntitySet<global::LightSwitchApplication.FileRecord> es)
			{
				return new global::LightSwitchApplication.FileRecord(es);
			}

			private static void __FileRecord_Created(global::LightSwitchApplication.FileRecord e)
			{
			}

			private static bool __FileRecord_AllowSaveWithErrors(global::LightSwitchApplication.FileRecord e)
			{
				return false;
			}

			public DetailsClass()
			{
			}

			/// <summary>
			/// Provides access to the generated method information for the entity.
			/// </summary>
			public new global::Microsoft.LightSwitch.Details.Framework.EntityCommandSet<global::LightSwitchApplication.FileRecord, DetailsClass> Commands
			{
				get
				{
					return base.Commands;
				}
			}

			/// <summary>
			/// Provides access to support methods for the entity.
			/// </summary>
			public new global::Microsoft.LightSwitch.Details.Framework.EntityMethodSet<global::LightSwitchApplication.FileRecord, DetailsClass> Methods
			{
				get
				{
					return base.Methods;
				}
			}

			/// <summary>
			/// Provides access to the framework properties of the entity.
			/// </summary>
			public new PropertySet Properties
			{
				[System.Diagnostics.DebuggerNonUserCodeAttribute]
				get
				{
					return base.Properties;
				}
			}

			/// <summary>
			/// This is the type for the Microsoft.LightSwitch.Details.Framework.Base.EntityDetails.Properties property for the entity.
			/// </summary>
            [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0")]
			[System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Never)]
			[System.Diagnostics.DebuggerNonUserCodeAttribute]
			public sealed new class PropertySet :
				EntityPropertySet<global::LightSwitchApplication.FileRecord, DetailsClass>
			{
				public PropertySet() :
					base()
				{
				}

				#region Properties
				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String> FileName
				{
					[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
					get
					{
						return this.GetItem(PropertySetProperties.FileName) as global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String>;
					}
				}
				[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
				public global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]> FileImage
				{
					[global::System.Diagnostics.DebuggerNonUserCodeAttribute]
					get
					{
						return this.GetItem(PropertySetProperties.FileImage) as global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]>;
					}
				}
				#endregion
			}

			#region Private Properties
			[System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.String>.Data _FileName;

			[System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
			private global::Microsoft.LightSwitch.Details.Framework.EntityStorageProperty<global::LightSwitchApplication.FileRecord, DetailsClass, global::System.Byte[]>.Data _FileImage;
			#endregion
		}
	}
}
#endregion
