/*
 * Single-combination strut-angle result, visible to COM under a fixed GUID, carrying one settable
 * theta value.
 */
namespace GALVENO.Services.Concrete.ServicePoint.Results.Ec2
{
    [System.Runtime.InteropServices.Guid("FBD1D312-FB40-48AB-86CA-61268011F30F")]
    [System.Runtime.InteropServices.ComVisible(true)]
    public interface IResStrutAngleOneCombiEC2 : IResOneCombiEC2
    {
        double theta { get; set; }
    }
}
