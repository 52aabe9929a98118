/*
 * Reads the version row of a BizTalk database over SQL Server and formats it as one dotted version
 * string. The two-argument constructor builds the connection string from a server and database
 * name. The parameterless one leaves ConnectionString null, so it must be set before GetBTSVersion
 * is called. Each call opens, uses and disposes its own connection, so an instance holds no open
 * resources between calls.
 */
using System.Data;
using System.Data.SqlClient;

namespace ZalsaVel.BizTalk
{
    public class BTSDBDAL
    {
        public BTSDBDAL()
        {
        }

        public BTSDBDAL(string mgmtServer, string mgmtDb)
        {
            // Trusted_Connection makes SQL Server authenticate with the Windows identity of the
            // running process instead of a SQL login.
            this.ConnectionString = "Server=" + mgmtServer + ";Database=" + mgmtDb + ";Trusted_Connection=True;";
        }

        public string ConnectionString { get; set; }

        public string GetBTSVersion()
        {
            string version = "";
            string sqlCmd = "SELECT TOP 1 [ProductMajor],[ProductMinor],[ProductBuildNumber],[ProductRevision],[Modified] FROM [BizTalkDBVersion]";
            using (SqlConnection sqlConn = new SqlConnection(this.ConnectionString))
            {
                sqlConn.Open();
                using (SqlCommand cmd = new SqlCommand(sqlCmd, sqlConn))
                {
                    DataSet sqlds = new DataSet();
                    using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                    {
                        da.Fill(sqlds);
                        // Only the first row of the single result table is read. Any DBNull column
                        // becomes empty text through ToString.
                        if (sqlds.Tables.Count == 1 && sqlds.Tables[0].Rows.Count > 0)
                        {
                            DataRow dr = sqlds.Tables[0].Rows[0];

                            // Produces text like "3.12.174.0 (date)".
                            version =
                                dr["ProductMajor"].ToString() +
                                "." +
                                dr["ProductMinor"].ToString() +
                                "." +
                                dr["ProductBuildNumber"].ToString() +
                                "." +
                                dr["ProductRevision"].ToString() +
                                " (" +
                                dr["Modified"].ToString() + ")";
                        }
                    }
                }
            }
            // Stays empty when the query returns no table or no row.
            return version;
        }
    }
}
