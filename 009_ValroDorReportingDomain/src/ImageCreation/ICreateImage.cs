/*
 * Declares an image creator that builds dated images for an ImageCreator view over a date range at
 * a given time step.
 */
using System.Collections.Generic;
using ValroDor.MetaData.Domain.Images;

namespace ValroDor.Reporting.Domain.ImageCreation
{
    public interface ICreateImage
    {
        ImageCreatorDescription GetDescription();
        IList<DateImage> CreateImages(System.DateTime startDate, System.DateTime endDate, System.TimeSpan step, ImageCreator view, string workingDir);
        string ErrorLog { get; }
    }
}
