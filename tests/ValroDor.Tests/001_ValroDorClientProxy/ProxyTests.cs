/*
 * Tests the generated service clients against an in-process DataServicesHost that serves files
 * from a per-instance temporary folder. The constructor writes a small catalogue, a four-row CSV
 * series, a grid file and a two-file 4D data set, in that folder. It then reserves a free loopback
 * port and starts the host on it. Each test builds its client from DataServicesHost.Binding() and
 * Address, so client and host share one binding and one port. Dispose stops the host and deletes
 * the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading;
using ValroDor.Client.Proxy.DataServiceProxy;
using ValroDor.Client.Proxy.LuceneDataServiceProxy;
using ValroDor.DataServices;
using ValroDor.RiskManagement.Domain;
using Xunit;

namespace ValroDor.Tests.ClientProxy
{
    /// <summary>The generated clients against the DataServices stand-in, hosted in-process on a free 127.0.0.1 port.</summary>
    public class ProxyTests : IDisposable
    {
        /// <summary>
        /// A Guid in the name gives each test-class instance its own folder, so two instances never
        /// read or delete each other's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "proxytests-" + Guid.NewGuid().ToString("N"));
        private readonly DataServicesHost host;
        private readonly int port;

        public ProxyTests()
        {
            // The dataSet entry's folder attribute names this subfolder, and the 4D test reads
            // u.hdf5 and u.nc from it.
            Directory.CreateDirectory(Path.Combine(folder, "fourd"));
            // The ids tie the tests to the catalogue: series 7 is station 2, parameter 3 and
            // source 5, with its values in b1.csv. Risk 8 reads series 7 and has one interval that
            // starts at the constant 2.5. Grid domain 9 holds parameters 3 and 4 in grid.hdf5.
            File.WriteAllText(Path.Combine(folder, "catalogue.xml"),
                "<catalogue>" +
                "<dataSource id='5' name='Buoys'/>" +
                "<location id='1' name='Harbour' latitude='38.7' longitude='-9.1'/>" +
                "<station id='2' code='B1' location='1'/>" +
                "<parameter id='3' name='Wind speed' unit='m/s'/>" +
                "<parameter id='4' name='Wave height' unit='m'/>" +
                "<series id='7' station='2' parameter='3' source='5' values='b1.csv'/>" +
                "<risk id='8' name='Gale' persistence='01:00:00' series='7' combination='ValroDor.RiskCalculation.Assemblies.RCC.PersistenceCombination, ValroDor.RiskCalculation.Assemblies'>" +
                "<interval id='1' level='2' color='#FF0000' start='2.5'/></risk>" +
                "<grid domain='9' file='grid.hdf5' parameters='3,4'/>" +
                "<dataSet provider='P' model='M' solution='S' start='2026-01-01' end='2026-01-02' folder='fourd'/>" +
                "</catalogue>");
            // Four hourly values, 1 at 00:00 up to 4 at 03:00, which the interval test filters.
            File.WriteAllLines(Path.Combine(folder, "b1.csv"), new[] { "2026-01-01T00:00:00,1", "2026-01-01T01:00:00,2", "2026-01-01T02:00:00,3", "2026-01-01T03:00:00,4" });
            // There are 70000 bytes, more than 65536, in a repeating 0 to 255 pattern, so the test
            // checks both the reported length and every streamed byte.
            File.WriteAllBytes(Path.Combine(folder, "grid.hdf5"), Enumerable.Range(0, 70000).Select(i => (byte)i).ToArray());
            File.WriteAllBytes(Path.Combine(folder, "fourd", "u.hdf5"), new byte[] { 1, 2, 3 });
            File.WriteAllBytes(Path.Combine(folder, "fourd", "u.nc"), new byte[] { 4, 5 });
            // Binding to port 0 makes the OS pick a free port. The listener is stopped before the
            // host is built so the host can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            host = new DataServicesHost(folder, port);
        }

        public void Dispose()
        {
            // The host goes first, then the folder it serves files from.
            host.Dispose();
            Directory.Delete(folder, true);
        }

        private EndpointAddress Address(string service)
        {
            return new EndpointAddress("http://127.0.0.1:" + port + "/" + service);
        }

        [Fact]
        public void TimeSeriesValuesAreTheSeriesValuesInTheInterval()
        {
            var client = new DataServiceClient(DataServicesHost.Binding(), Address("DataService"));
            // Ids 2, 3 and 5 are series 7's station, parameter and source. From 00:30 to 02:00,
            // 00:00 (value 1) falls before the start and 03:00 (value 4) after the end. That
            // leaves 01:00 and 02:00, so 2 and 3, with the 02:00 end included.
            DateTime start = new DateTime(2026, 1, 1, 0, 30, 0), end = new DateTime(2026, 1, 1, 2, 0, 0);
            Assert.Equal(new[] { 2.0, 3.0 }, client.GetTimeSeriesValues(2, 3, 5, start, end).TimeSeriesValues.Select(v => v.Value));
            // The risk's one interval comes back with its start as a constant provider holding the
            // catalogue's 2.5.
            Assert.Equal(2.5, ((RiskConstantValueProvider)client.GetRisks().Single().Intervals.Single().Start.Single()).Value);
            client.Close();
        }

        [Fact]
        public void GridDataArrivesThroughTheCompletedEventWithItsStream()
        {
            // With no SynchronizationContext, the generated client raises the completed event on a
            // pool thread. The test thread can then block on done without pumping messages.
            SynchronizationContext.SetSynchronizationContext(null);
            var client = new DataServiceClient(DataServicesHost.Binding(), Address("DataService"));
            var done = new ManualResetEventSlim();
            GetGridDataDataCompletedEventArgs result = null;
            byte[] bytes = null;
            // The stream is copied inside the handler, and done is set only afterwards, so the
            // asserts below see the whole content.
            client.GetGridDataDataCompleted += (s, e) =>
            {
                result = e;
                var copy = new MemoryStream();
                e.FileByteStream.CopyTo(copy);
                bytes = copy.ToArray();
                done.Set();
            };
            var end = new DateTime(2026, 1, 2);
            // The call asks domain 9 for parameter 4 only. The result carries the requested end
            // date as Result, and lists just that one parameter although the file holds 3 and 4.
            client.GetGridDataDataAsync(9, end, new List<long> { 4 }, new DateTime(2026, 1, 1));
            // Waits at most 30 seconds, so a lost event fails the test instead of hanging it.
            Assert.True(done.Wait(30000));
            Assert.Null(result.Error);
            Assert.Equal(end, result.Result);
            Assert.Equal("grid.hdf5", result.FileName);
            Assert.Equal(70000, result.Length);
            Assert.Equal(4, result.ParametersInFile.Single().Parameter.Id);
            Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "grid.hdf5")), bytes);
            client.Close();
        }

        [Fact]
        public void RequestedFileIsCopiedAndStreamed()
        {
            var client = new I4DDataServiceClient(DataServicesHost.Binding(), Address("4DDataService"));
            // The request matches the variable "u", the base name of both files in the fourd
            // folder.
            var request = new DataRequest { TypeMatchs = new List<TypeMatch> { new MatchVariables { Values = new List<MatchVariable> { new MatchVariable { Variable = new Variable { Name = "u" } } } } } };
            Assert.Equal("P", client.GetDataInfos(request).Single().Provider.Name);
            // NETCDF picks u.nc (bytes 4, 5) over u.hdf5 (bytes 1, 2, 3), as the asserts below
            // show.
            RequestId id = client.RequestFile(request, new ResultFile { FileType = FileType.NETCDF });
            DataStatus status;
            // The id is passed by ref to each poll. Polls repeat every 50 ms until the status
            // leaves Pending.
            while ((status = client.GetDataStatus(ref id)).Status == StatusType.Pending)
                Thread.Sleep(50);
            Assert.Equal(StatusType.Completed, status.Status);
            int files = 0;
            Stream stream = null;
            // GetFile returns the metadata and fills the file count and the stream through its ref
            // arguments. The first argument is passed as null here.
            var meta = client.GetFile(null, ref id, ref files, ref stream);
            var copy = new MemoryStream();
            stream.CopyTo(copy);
            Assert.Equal(new byte[] { 4, 5 }, copy.ToArray());
            Assert.Equal("u.nc", meta.FileName);
            Assert.Equal(1, files);
            client.Close();
        }
    }
}
