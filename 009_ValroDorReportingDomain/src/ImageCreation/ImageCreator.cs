using System;
using System.Runtime.Serialization;

namespace ValroDor.Reporting.Domain.ImageCreation
{
    /// <summary>The view an ICreateImage renders.</summary>
    [Serializable]
    [DataContract]
    public class ImageCreator
    {
    }

    /// <summary>What an ICreateImage tells about itself.</summary>
    [Serializable]
    [DataContract]
    public class ImageCreatorDescription
    {
    }
}
