namespace ValroDor.Client.WPF.CommonDialogs
{
    /// <summary>
    /// A workspace gadget whose settings the workspace stores and hands back: as text or bytes,
    /// with the assembly and type that recreate the gadget.
    /// </summary>
    public interface IConfigurable
    {
        string Configuration { get; }
        byte[] BinaryConfiguration { get; }
        string AssemblyName { get; }
        string AssemblyType { get; }
        void SetConfiguration(string config);
        void SetConfiguration(byte[] config);
        void StoreConfiguration();
        void StoreBinaryConfiguration();
        void LoadConfiguration();
    }

    /// <summary>A workspace gadget that can stop drawing while it is hidden.</summary>
    public interface IFreezable
    {
        bool CanFreeze { get; set; }
        void Freeze(bool freeze);
    }
}
