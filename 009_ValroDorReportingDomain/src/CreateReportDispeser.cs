/*
 * Hands out one shared, lazily created instance that builds report creator objects by reflection.
 * The creator comes either from an assembly name and type name pair or from a Type, and is cast to
 * the user-report or execution-report interface.
 */
using System.Runtime.Remoting;
using ValroDor.TimeSeries.Domain;

namespace ValroDor.Reporting.Domain
{
    public class CreateReportDispeser
    {
        static CreateReportDispeser current;
        public static CreateReportDispeser Current
        {
            get
            {
                // The instance is created on first access; the private constructor leaves this
                // property as the only way to obtain one.
                if (current == null)
                    current = new CreateReportDispeser();
                return current;
            }
        }

        private CreateReportDispeser()
        {
        }

        public ICreateUserReport GetUserReportCreator(AssemblyDescription description)
        {
            // Activator loads the named assembly, creates the named type and wraps it in an
            // ObjectHandle, which Unwrap turns back into the object; the cast throws if the type
            // does not implement the interface.
            ObjectHandle creatorHandle = System.Activator.CreateInstance(description.AssemblyName, description.AssemblyType);
            return (ICreateUserReport)creatorHandle.Unwrap();
        }

        public ICreateUserReport GetUserReportCreator(System.Type tp)
        {
            // Passing true lets a non-public parameterless constructor be used.
            return (ICreateUserReport)System.Activator.CreateInstance(tp, true);
        }

        public ICreateExecutionReport GetExecutionReportCreator(AssemblyDescription description)
        {
            ObjectHandle creatorHandle = System.Activator.CreateInstance(description.AssemblyName, description.AssemblyType);
            return (ICreateExecutionReport)creatorHandle.Unwrap();
        }

        public ICreateExecutionReport GetExecutionReportCreator(System.Type tp)
        {
            return (ICreateExecutionReport)System.Activator.CreateInstance(tp, true);
        }
    }
}
