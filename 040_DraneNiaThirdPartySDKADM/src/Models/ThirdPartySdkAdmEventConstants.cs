/*
 * Holds three fixed GUIDs, named for the read, write and command services, as internal static
 * fields created once when the class is first used.
 */
using System;

namespace DraneNia.ThirdParty.SDK.ADM.Models
{
    internal static class ThirdPartySdkAdmEventConstants
    {
        internal static Guid ThirdPartySdkAdmReadServiceIdentifier = new Guid("342433a5-fc88-44f5-8b48-21859f9123a2");
        internal static Guid ThirdPartySdkAdmWriteServiceIdentifier = new Guid("23bb883c-18c5-4fa6-8f03-3db4c8f58ee2");
        internal static Guid ThirdPartySdkAdmCommandServiceIdentifier = new Guid("2cce2d84-edaf-422c-8884-1b704a6e26e6");
    }
}
