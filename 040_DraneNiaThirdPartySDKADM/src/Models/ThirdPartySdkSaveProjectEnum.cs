using System;

namespace DraneNia.ThirdParty.SDK.ADM.Models
{
    /// <summary>
    /// What Tortetra Engineer does with the open project before a command closes or replaces it.
    /// </summary>
    [Flags]
    public enum ThirdPartySdkSaveProjectEnum
    {
        None = 0,
        SaveCurrentProject = 1,
        SaveCurrentProjectAs = 2
    }
}
