/*
 * Pairs a numeric error code with its message; both are set by the constructor and remain
 * writable.
 */
using System;

namespace ValroDor.DataSources.Base.Domain
{
    public class ModelSourceResponse
    {
        public int ErrorNumber { get; set; }
        public String ErrorMessage { get; set; }
        public ModelSourceResponse(int errorNumber, String errorMessage)
        {
            ErrorNumber = errorNumber;
            ErrorMessage = errorMessage;
        }
    }
}
