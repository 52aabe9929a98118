/*
 * Reads the BizTalk management database server and name from the local machine registry under the
 * BizTalk administration key. Each method opens the key, reads one value and closes it. On any
 * failure it closes the key if it was opened and rethrows, so the initial defaults are never
 * returned.
 */
using Microsoft.Win32;

namespace ZalsaVel.BizTalk
{
    static class BizTalkUtils
    {
        private static string bizTalkAdminKey = @"Software\Microsoft\BizTalk Server\3.0\Administration";

        public static string GetCurrentBizTalkSqlServer()
        {
            string sqlServer = ".";
            RegistryKey reg = null;
            try
            {
                reg = Registry.LocalMachine.OpenSubKey(bizTalkAdminKey);
                // A missing key leaves reg null and a missing value makes GetValue return null, so
                // either case throws here and goes to the catch.
                sqlServer = reg.GetValue("MgmtDBServer").ToString();

                reg.Close();
            }
            catch
            {
                // reg is still null when OpenSubKey threw or found no key.
                if (reg != null)
                    reg.Close();

                throw;
            }

            return sqlServer;
        }

        public static string GetCurrentBizTalkMgmtDb()
        {
            string dbName = "BizTalkMgmtDb";
            RegistryKey reg = null;
            try
            {
                reg = Registry.LocalMachine.OpenSubKey(bizTalkAdminKey);
                dbName = reg.GetValue("MgmtDBName").ToString();

                reg.Close();
            }
            catch
            {
                if (reg != null)
                    reg.Close();

                throw;
            }

            return dbName;
        }
    }
}
