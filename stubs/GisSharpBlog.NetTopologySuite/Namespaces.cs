// Part of the small replacement of NetTopologySuite 1.x: the program imports these two namespaces but
// uses nothing from them, and a namespace exists in another assembly only when it holds a type.
namespace GisSharpBlog.NetTopologySuite.IO
{
    /// <summary>Marks the namespace; the program reads and writes no geometry text.</summary>
    public static class IONamespace
    {
    }
}

namespace GisSharpBlog.NetTopologySuite.Operation.Union
{
    /// <summary>Marks the namespace; the program unions no geometries.</summary>
    public static class UnionNamespace
    {
    }
}
