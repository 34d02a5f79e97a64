/*
 * Converts parameter names between model and ValroDor naming; one ValroDor name can give several
 * model names.
 */
using System.Collections.Generic;

namespace ValroDor.TimeSeries.Domain
{
    public interface IParameterConverter
    {
        string FromModelToValroDor(string modelParameter);
        IList<string> FromValroDorToModel(string modelParameter);
    }
}
