// Part of the DataServices stand-in: the server side of the 4D data service that 013 calls. The data sets are
// the catalogue's <dataSet provider= model= solution= start= end= folder=/> elements; a data set's variables are
// the files present in its folder (<variable>.hdf5, <variable>.nc). RequestFile queues a job that copies the
// requested variables' files of the requested type into requests/<id>/; GetDataStatus reports the job;
// GetFile streams one of the copied files. Variable, provider, model and solution matches are applied;
// the data sets carry no area or storage date, so coordinate and storage matches are not.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using ValroDor.Client.Proxy.LuceneDataServiceProxy;

namespace ValroDor.DataServices
{
    [ServiceContract(Name = "I4DDataService", Namespace = "http://tempuri.org/")]
    public interface I4DDataService
    {
        [OperationContract(Action = "http://tempuri.org/I4DDataService/GetDataInfos", ReplyAction = "http://tempuri.org/I4DDataService/GetDataInfosResponse")]
        DataInfosMessage GetDataInfos(DataRequestMessage request);

        [OperationContract(Action = "http://tempuri.org/I4DDataService/RequestFile", ReplyAction = "http://tempuri.org/I4DDataService/RequestFileResponse")]
        RequestMessage RequestFile(FileRequestMessage request);

        [OperationContract(Action = "http://tempuri.org/I4DDataService/GetDataStatus", ReplyAction = "http://tempuri.org/I4DDataService/GetDataStatusResponse")]
        DataStatusMessage GetDataStatus(RequestMessage request);

        [OperationContract(Action = "http://tempuri.org/I4DDataService/GetFile", ReplyAction = "http://tempuri.org/I4DDataService/GetFileResponse")]
        FileMessage GetFile(FileResultMessage request);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class FourDDataService : I4DDataService
    {
        private readonly Catalogue catalogue;
        private readonly ConcurrentDictionary<string, Task<List<string>>> jobs = new ConcurrentDictionary<string, Task<List<string>>>();

        public FourDDataService(string dataFolder)
        {
            catalogue = new Catalogue(dataFolder);
        }

        public DataInfosMessage GetDataInfos(DataRequestMessage request)
        {
            return new DataInfosMessage { DataInfos = Matching(request.DataRequest).Select(d => d.Info).ToList() };
        }

        public RequestMessage RequestFile(FileRequestMessage request)
        {
            var type = (request.ResultType as ResultFile)?.FileType ?? FileType.HDF5;
            string extension = type == FileType.NETCDF ? ".nc" : ".hdf5";
            var set = Matching(request.DataRequest).FirstOrDefault();
            var wanted = Variables(request.DataRequest);
            string id = Guid.NewGuid().ToString("N");
            string target = catalogue.PathOf(Path.Combine("requests", id));
            jobs[id] = Task.Run(() =>
            {
                var copied = new List<string>();
                if (set == null)
                    return copied;
                Directory.CreateDirectory(target);
                foreach (var file in set.Files.Where(f => Path.GetExtension(f) == extension && (wanted.Count == 0 || wanted.Contains(Path.GetFileNameWithoutExtension(f)))))
                {
                    string copy = Path.Combine(target, Path.GetFileName(file));
                    File.Copy(file, copy, true);
                    copied.Add(copy);
                }
                return copied;
            });
            return new RequestMessage { RequestId = new RequestId { Id = id } };
        }

        public DataStatusMessage GetDataStatus(RequestMessage request)
        {
            var job = Job(request.RequestId);
            var status = !job.IsCompleted ? StatusType.Pending
                : job.Status == TaskStatus.RanToCompletion && job.Result.Count > 0 ? StatusType.Completed : StatusType.Failed;
            return new DataStatusMessage { RequestId = request.RequestId, DataStatus = new DataStatus { Status = status } };
        }

        public FileMessage GetFile(FileResultMessage request)
        {
            var files = Job(request.RequestId).Result;
            int number = request.FileNumber ?? 0;
            if (number < 0 || number >= files.Count)
                throw new FaultException("request " + request.RequestId.Id + " has no file " + number);
            return new FileMessage
            {
                RequestId = request.RequestId,
                ResultFiles = files.Count,
                FileMetaData = new FileMetaData { FileName = Path.GetFileName(files[number]), Length = new FileInfo(files[number]).Length },
                FileByteStream = File.OpenRead(files[number]),
            };
        }

        private Task<List<string>> Job(RequestId id)
        {
            Task<List<string>> job;
            if (id == null || !jobs.TryGetValue(id.Id ?? "", out job))
                throw new FaultException("unknown request id");
            return job;
        }

        private class DataSet
        {
            public DataInfo Info;
            public List<string> Files;
        }

        private IEnumerable<DataSet> DataSets()
        {
            foreach (var e in catalogue.Load().Elements("dataSet"))
            {
                string folder = catalogue.PathOf(Catalogue.Text(e, "folder"));
                var files = Directory.Exists(folder) ? Directory.GetFiles(folder).Where(f => f.EndsWith(".hdf5") || f.EndsWith(".nc")).OrderBy(f => f).ToList() : new List<string>();
                if (files.Count == 0)
                    continue;
                yield return new DataSet
                {
                    Files = files,
                    Info = new DataInfo
                    {
                        Provider = new Provider { Name = Catalogue.Text(e, "provider") },
                        Model = new Model { Name = Catalogue.Text(e, "model") },
                        Solution = new Solution { Name = Catalogue.Text(e, "solution") },
                        TimeInterval = new TimeInterval
                        {
                            Start = DateTime.Parse(Catalogue.Text(e, "start"), CultureInfo.InvariantCulture),
                            End = DateTime.Parse(Catalogue.Text(e, "end"), CultureInfo.InvariantCulture),
                        },
                        Variables = new Variables { Values = files.Select(Path.GetFileNameWithoutExtension).Distinct().Select(n => new Variable { Name = n }).ToList() },
                    },
                };
            }
        }

        private IEnumerable<DataSet> Matching(DataRequest request)
        {
            var matches = request?.TypeMatchs ?? new List<TypeMatch>();
            return DataSets().Where(d => matches.All(m => Matches(m, d.Info)));
        }

        private static List<string> Variables(DataRequest request)
        {
            return (request?.TypeMatchs ?? new List<TypeMatch>()).OfType<MatchVariables>().SelectMany(m => m.Values)
                .Concat((request?.TypeMatchs ?? new List<TypeMatch>()).OfType<MatchVariable>())
                .Select(m => m.Variable.Name).ToList();
        }

        private static bool Matches(TypeMatch match, DataInfo info)
        {
            if (match is MatchVariable v)
                return Equal(v.EqualityType, info.Variables.Values.Any(x => x.Name == v.Variable.Name));
            if (match is MatchProvider p)
                return Equal(p.EqualityType, info.Provider.Name == p.Provider.Name);
            if (match is MatchModel m)
                return Equal(m.EqualityType, info.Model.Name == m.Model.Name);
            if (match is MatchSolution s)
                return Equal(s.EqualityType, info.Solution.Name == s.Solution.Name);
            if (match is MatchVariables vs)
                return List(vs.ListAggregationType, vs.Values, info);
            if (match is MatchProviders ps)
                return List(ps.ListAggregationType, ps.Values, info);
            if (match is MatchModels ms)
                return List(ms.ListAggregationType, ms.Values, info);
            if (match is MatchSolutions ss)
                return List(ss.ListAggregationType, ss.Values, info);
            return true;
        }

        private static bool Equal(EqualityType type, bool equal)
        {
            return type == EqualityType.NotEqual ? !equal : equal;
        }

        private static bool List<T>(ListAggregationType type, List<T> values, DataInfo info) where T : TypeMatch
        {
            if (values == null || values.Count == 0)
                return true;
            return type == ListAggregationType.Or ? values.Any(x => Matches(x, info)) : values.All(x => Matches(x, info));
        }
    }
}
