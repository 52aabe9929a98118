using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace ZalsaVel.BizTalk.Tests
{
    public class BTSDBDALTests
    {
        [Fact]
        public void GetBTSVersionReadsTheVersionRowOfTheManagementDatabase()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            new Thread(() => TdsServer.Program.Main(new[] { MainFormTests.Stubs, port.ToString() })) { IsBackground = true }.Start();
            // Up to 50 tries 100 ms apart, about five seconds in all.
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    new TcpClient("localhost", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }

            Assert.Equal("3.5.1602.0 (2006-03-01 12:00:00)", new BTSDBDAL("localhost," + port, "BizTalkMgmtDb").GetBTSVersion());
        }
    }
}
