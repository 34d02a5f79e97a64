// Stand-in of the project's data servers: a small program that self-hosts, on
// 127.0.0.1 only, the data-service operations the program calls (IDataService) and the 4D data service
// (I4DDataService), over BasicHttpBinding. Every answer is computed from the data folder given on the
// command line (catalogue.xml and the files it names; see the README).
using System;
using System.ServiceModel;

namespace ValroDor.DataServices
{
    public class DataServicesHost : IDisposable
    {
        private readonly ServiceHost[] hosts;

        /// <summary>Opens both services at http://127.0.0.1:port/DataService and /4DDataService.</summary>
        public DataServicesHost(string dataFolder, int port)
        {
            string root = "http://127.0.0.1:" + port + "/";
            hosts = new[]
            {
                Open(new DataService(new Catalogue(dataFolder)), typeof(IDataService), root + "DataService"),
                Open(new FourDDataService(dataFolder), typeof(I4DDataService), root + "4DDataService"),
            };
        }

        public static BasicHttpBinding Binding()
        {
            return new BasicHttpBinding
            {
                TransferMode = TransferMode.Streamed,
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
            };
        }

        private static ServiceHost Open(object service, Type contract, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, Binding(), address);
            host.Open();
            return host;
        }

        public void Dispose()
        {
            foreach (var host in hosts)
                host.Close();
        }

        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DataServices.exe <data folder> [port, default 8733]");
                return 1;
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 8733;
            using (new DataServicesHost(args[0], port))
            {
                Console.WriteLine("DataService on http://127.0.0.1:{0}/DataService, 4D data service on http://127.0.0.1:{0}/4DDataService", port);
                // It runs until killed (started in the background its standard input is closed at once).
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
            return 0;
        }
    }
}
