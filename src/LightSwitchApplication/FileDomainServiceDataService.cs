using LightSwitchApplication;

using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel.DomainServices.Server;
using Microsoft.LightSwitch.Details.Framework.Base;
using Microsoft.LightSwitch.Details.Framework.Server;
using Microsoft.LightSwitch.Framework.Base;
using Microsoft.LightSwitch.Model;
using Microsoft.LightSwitch.Server;
using Microsoft.LightSwitch;
using System.Linq.Expressions;
using System.ComponentModel.DataAnnotations;

namespace LightSwitchApplication
{
    public sealed class FileDomainServiceDataService : FileDomainServiceData
    {
        [GeneratedCode("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0"), DebuggerNonUserCode]
        public FileDomainServiceDataService()
        {
        }

        #region Helpers
        [GeneratedCode("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0"), DebuggerNonUserCode]
        private Application Application
        {
            get
            {
                return LightSwitchApplication.Application.Current;
            }
        }
        [GeneratedCode("Microsoft.LightSwitch.BuildTasks.CodeGen", "11.3.0.0"), DebuggerNonUserCode]
        private new DataWorkspace DataWorkspace
        {
            get
            {
                return (DataWorkspace)base.DataWorkspace;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never), DebuggerNonUserCode]
        public new static class DetailsClass
        {
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static readonly EntitySetEntry<FileDomainServiceDataService, FileRecord> __FileRecordsEntry = new EntitySetEntry<FileDomainServiceDataService, FileRecord>("FileRecords", null, null, __FileRecords_CanDelete, __FileRecords_CanRead, null, null, null, null, __FileRecords_Deleting, __FileRecords_Deleted, __FileRecords_Validate, null);
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static readonly OperationEntry<FileDomainServiceDataService> __SaveChangesEntry = new OperationEntry<FileDomainServiceDataService>("SaveChanges", __SaveChanges_CanExecute, __SaveChanges_Executing, __SaveChanges_Executed, __SaveChanges_Failed);

            #region QueryClass
            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private static readonly QueryEntry<FileDomainServiceDataService> ___QueryEntry = new QueryEntry<FileDomainServiceDataService>(__Query_Executing, __Query_Executed, __Query_Failed);
            #endregion


            #region FileRecordsEntry Helpers

            private static bool __FileRecords_CanDelete(FileDomainServiceDataService d)
            {
                return true;
            }

            private static bool __FileRecords_CanRead(FileDomainServiceDataService d)
            {
                return true;
            }

            private static void __FileRecords_Deleting(FileDomainServiceDataService d, FileRecord e)
            {
            }

            private static void __FileRecords_Deleted(FileDomainServiceDataService d, FileRecord e)
            {
            }

            private static void __FileRecords_Validate(FileDomainServiceDataService d, FileRecord e, EntitySetValidationResultsBuilder r)
            {
            }


            #endregion


            #region SaveChange Helpers

            private static bool __SaveChanges_CanExecute(FileDomainServiceDataService d, bool r)
            {
                return r;
            }

            private static void __SaveChanges_Executing(FileDomainServiceDataService d, object[] args)
            {
            }

            private static void __SaveChanges_Executed(FileDomainServiceDataService d, object[] args)
            {
            }

            private static void __SaveChanges_Failed(FileDomainServiceDataService d, object[] args, Exception ex)
            {
            }
            #endregion


            #region Query Helpers

            private static void __Query_Executing(FileDomainServiceDataService d, QueryExecutingDescriptor queryDescriptor)
            {
            }

            private static void __Query_Executed(FileDomainServiceDataService d, QueryExecutedDescriptor queryDescriptor)
            {
            }

            private static void __Query_Failed(FileDomainServiceDataService d, QueryExecuteFailedDescriptor queryDescriptor)
            {
            }
            #endregion
        }
        #endregion


    }
}
