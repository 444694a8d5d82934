using System;

namespace PMC
{
    /// <summary>
    /// Thrown when a T is given a name that another T already has.
    /// </summary>
    public class DuplicateNameException<T> : Exception
    {
        public DuplicateNameException(string name)
            : base("The name " + name + " is already taken")
        {
        }
    }
}
