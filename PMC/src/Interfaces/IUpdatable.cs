using System;

namespace PMC.Interfaces
{
    /// <summary>
    /// CheckUpdate tells whether a newer version exists; PerformUpdate gives where to get it.
    /// </summary>
    public interface IUpdatable
    {
        bool CheckUpdate();
        Uri PerformUpdate();
    }
}
