using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using GALDALIA.UnionCatalog.Marc;
using GALDALIA.UnionCatalog.YazPlus;
using Xunit;

namespace GALDALIA.UnionCatalog.Tests
{
    /// <summary>
    /// Against the Zebra server that scripts/test.sh starts on this machine.
    /// </summary>
    public class YazPlusTests
    {
        static readonly string Host = Environment.GetEnvironmentVariable("GALDALIA_Z3950_HOST") ?? "127.0.0.1";
        static readonly int Port = int.Parse(Environment.GetEnvironmentVariable("GALDALIA_Z3950_PORT") ?? "2100");
        /// <summary>
        /// UTF-8 decoding is needed for the Chinese title the test expects.
        /// </summary>
        readonly Z3950BLL bll = new Z3950BLL { Encode = Encoding.UTF8 };

        [Fact]
        public void QueryByISBN_ReturnsTheRecordThatCoreParses()
        {
            var result = bll.QueryByISBN(Host, Port, "Default", "", "", "7020002207");

            MarcItemModel item = Core.MarcTextToItem(Assert.Single(result));
            Assert.Equal("7020002207", item.MarcFieldList.First(f => f.FieldName == "010" && f.SubFieldName == "a").SubFieldValue);
            Assert.Equal("红楼梦", item.MarcFieldList.First(f => f.FieldName == "200" && f.SubFieldName == "a").SubFieldValue);
            Assert.Empty(bll.QueryByISBN(Host, Port, "Default", "", "", "0000000000"));
            // Each query closes its connection, and the raw result type gives the same text.
            Assert.DoesNotContain(IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections(),
                c => c.RemoteEndPoint.Port == Port && c.State == TcpState.Established);
            // The instance built with 1 must return a list equal to the first query's.
            Assert.Equal(result, new Z3950BLL(1) { Encode = Encoding.UTF8 }.QueryByISBN(Host, Port, "Default", "", "", "7020002207"));
        }

        [Fact]
        public void ConnTest_TrueOnTheServer_FalseWhereNothingListens()
        {
            // Port 0 makes the system choose a free port. The listener is stopped so nothing
            // listens there when ConnTest tries it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int freePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.True(bll.ConnTest(Host, Port, "Default", "", ""));
            Assert.False(bll.ConnTest(Host, freePort, "Default", "", ""));
        }
    }
}
