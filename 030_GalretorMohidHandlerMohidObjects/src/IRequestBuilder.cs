/*
 * Contract for checking a service mapping and for building a request string with it.
 */
using Galretor.Utilities.DataStructures;

namespace Galretor.MohidHandler.MohidObjects
{
    public interface IRequestBuilder
    {
        string ValidateAndCreate(WorkingArea workingArea, ServiceIndex serviceIndex, ServiceMapping serviceMapping);
        string Validate(ServiceMapping serviceMapping);
    }
}
