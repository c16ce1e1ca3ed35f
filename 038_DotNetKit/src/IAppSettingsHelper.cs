/*
 * Contract for a settings store: an existence check, typed single values read with a default, and
 * string value lists that can be read as a list or sorted set, added to and removed from.
 */
using System.Collections.Generic;

namespace DotNetKit
{
    public interface IAppSettingsHelper
    {
        bool Exists();
        T GetValue<T>(string valueName, T defaultValue = default);
        bool SetValue<T>(string valueName, T value);
        IList<string> GetValueList(string valueName);
        SortedSet<string> GetValues(string valueName);
        bool RemoveValue(string valueName, string value);
        bool AddValue(string valueName, string value);
    }
}
