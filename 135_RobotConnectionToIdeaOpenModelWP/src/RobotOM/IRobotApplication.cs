/*
 * Declares a COM interop view of the Robot application object that exposes its visibility and
 * version properties by dispatch ID.
 */
using System.Runtime.InteropServices;

namespace RobotOM {
    [ComImport()]
    [Guid("F787078F-CDE5-11D1-8FF1-00A02447BAAE")]
    [TypeIdentifier()]
    public interface IRobotApplication {
        [DispId(1)]
        int Visible { get; set; }

        [DispId(1610743813)]
        double Version { get; }

        [DispId(1610743819)]
        string ProgramVersion { [return: MarshalAs(UnmanagedType.BStr)] get; }

    }
}
