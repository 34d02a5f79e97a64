namespace Galretor.Utilities.DataStructures
{
    // Marker interfaces of the data-selection records (Model, Provider, MatchModel, MatchProvider).
    public interface IModel
    {
    }

    public interface IProvider
    {
    }

    public interface IMatchModel
    {
    }

    public interface IMatchProvider
    {
    }
}
