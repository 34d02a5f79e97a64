using System;
using System.Collections.Generic;
using System.Linq;
namespace Galretor.HDF5Helper
{
public class SpatialPatchedDataSetFile
{
string id;
public string ID { get { return id; } set { id = value; } }
/// <summary>
/// Optional Sources the patch was derived from.
/// </summary>
IList<long> sources;
/// <summary>
/// Optional Sources (SourceIDs) the patch was derived from.
/// </summary>
public IList<long> Sources { get { return sources; } set { sources = value; } }
/// <summary>
/// The data set files this patch is based upon.
/// </summary>
IList<DataSetFile> files;
public IList<DataSetFile> Files { get { return files; } private set { files = value; } }
/// <summary>
/// A dictionary that uses the name of an interpolation method for its key and the file that needs to be available to process the interpolation.
/// </summary>
Dictionary<string, string> patchInterpolations;
public Dictionary<string, string> PatchInterpolations { get { return patchInterpolations; } private set { patchInterpolations = value; } }
public DateTime StartDate
 {
 // Latest start among the files, so the window is the span every file covers; with no files it is
 // DateTime.MaxValue.
 get { if (Files != null && Files.Count > 0) return Files.Select(p => p.StartDate).Max(); else { return DateTime.MaxValue; } }
 }
public DateTime EndDate
 {
 // Earliest end among the files; with no files this also returns DateTime.MaxValue.
 get { if (Files != null && Files.Count > 0) return Files.Select(p => p.EndDate).Min(); else { return DateTime.MaxValue; } }
 } 
public SpatialPatchedDataSetFile(IList<DataSetFile> files) {
PatchInterpolations = new Dictionary<string, string>();
// SourceIDs 3 and 7 give "3_7"; an empty list leaves ID null, and a null list throws here.
foreach (var file in files) ID += file.SourceID.ToString() + "_";
if (ID != null) ID = ID.TrimEnd('_');
Files = files;
}
public void AddPatchInterpolation(string patchScript, string destination)
{
// A repeated script name keeps its first destination.
if (!PatchInterpolations.Keys.Contains(patchScript)) PatchInterpolations.Add(patchScript, destination);
}
}
}
