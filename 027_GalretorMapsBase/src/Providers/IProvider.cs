namespace Galretor.Maps.Base.Providers
{
    /// <summary>A data provider that reads its data from a source file.</summary>
    public interface IProvider
    {
        void UpdateProviderSource(string fileName);
    }
}
