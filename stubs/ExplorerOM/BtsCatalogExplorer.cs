// Stand-in for BizTalk's Microsoft.BizTalk.ExplorerOM, which no package registry serves: only the
// members that MainForm calls. GroupName is read from the management database named in
// ConnectionString.
using System;
using System.Data.SqlClient;

namespace Microsoft.BizTalk.ExplorerOM
{
    public class BtsCatalogExplorer : IDisposable
    {
        public string ConnectionString { get; set; }

        /// <summary>
        /// Opens a connection on ConnectionString each time it is read; a failure to connect or
        /// read is passed to the caller.
        /// </summary>
        public string GroupName
        {
            get
            {
                using (SqlConnection sqlConn = new SqlConnection(this.ConnectionString))
                {
                    sqlConn.Open();
                    using (SqlCommand cmd = new SqlCommand("SELECT TOP 1 [GroupName] FROM [BizTalkGroup]", sqlConn))
                    {
                        return (string)cmd.ExecuteScalar();
                    }
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
