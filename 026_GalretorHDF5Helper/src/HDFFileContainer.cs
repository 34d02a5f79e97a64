using System.Collections.Generic;

namespace Galretor.HDF5Helper
{
/// <summary>
/// This class holds data to be injected to a target HDF5 file
/// </summary>
public class HDFFileContainer
{
/// <summary>
/// List of data sets to inject into the target HDF5 file
/// </summary>
List<HDFParameterContainer> parameters;
public List<HDFParameterContainer> Parameters { get { return parameters; } set { parameters = value; } }

/// <summary>
/// Path to target HDF5 file
/// </summary>
string targetFile;
public string TargetFile { get { return targetFile; } set { targetFile = value; } }

HDFGeometry geometry;
public HDFGeometry Geometry { get { return geometry; } set { geometry = value; } }

bool directReplace;
public bool DirectReplace { get { return directReplace; } set { directReplace = value; } }

/// <summary>
/// TargetFile and Geometry stay null until assigned.
/// </summary>
public HDFFileContainer()
{
// Starts empty so parameters can be added directly; the public setter can still replace or null
// it.
Parameters = new List<HDFParameterContainer>();
}

}

}
