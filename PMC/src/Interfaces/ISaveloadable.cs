namespace PMC.Interfaces
{
    /// <summary>
    /// Something kept in files: Changed tells whether it differs from what was last saved.
    /// </summary>
    public interface ISaveloadable
    {
        bool Changed { get; }
        void Load();
        void Save();
        void Reload();
    }
}
