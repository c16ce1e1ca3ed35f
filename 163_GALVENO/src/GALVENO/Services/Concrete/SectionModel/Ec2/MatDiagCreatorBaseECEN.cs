using GALVENO.Services.Setup.Concrete.Ec2;

namespace GALVENO.Services.Concrete.SectionModel.Ec2
{
    /// <summary>
    /// Shared base of the EC2 diagram creators; holds the design setup and the parabola
    /// resolution.
    /// </summary>
    public class MatDiagCreatorBaseECEN
    {
        public int ParabolaDivision { set; get; }

        public IConcSetupECEN Setup { set; get; }

        public MatDiagCreatorBaseECEN(IConcSetupECEN setup)
        {
            Setup = setup;
            // number of divisions of parabola
            ParabolaDivision = 20;
        }
    }
}
