using System;

namespace jd
{
    /// <summary>
    /// The registration levels a licence can hold, one bit each.
    /// </summary>
    [Flags]
    public enum LicenseFlags
    {
        Up = 1,
        Down = 2,
        NewPath = 4
    }
}
