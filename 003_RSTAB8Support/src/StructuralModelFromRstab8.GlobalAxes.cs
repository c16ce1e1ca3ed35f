using RSTAB8;

namespace RSTAB8Support
{
    public partial class StructuralModelFromRstab8
    {
        /// <summary>
        /// Reads the orientation of the host model's global axes: with the Z axis downward, the Y
        /// and Z values read later are reversed.
        /// </summary>
        unsafe private void SetGCS(RSTAB8.IModel* rstabStructure)
        {
            this.globalCoordSysCoeff = new GlobalCoordSysCoeff();
            if (rstabStructure->IsGlobalZAxisDownward())
            {
                this.globalCoordSysCoeff.SetDownwardZ();
            }
        }
    }
}
