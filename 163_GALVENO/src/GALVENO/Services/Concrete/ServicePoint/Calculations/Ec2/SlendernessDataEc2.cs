/*
 * Holds the section, reinforcement, material and final-creep inputs of a slenderness check.
 * CodeEc2_2 selects the Ec2_2 rules, and geometric imperfections stay off unless explicitly
 * enabled.
 */
using GALVENO.Mathematics;
using GALVENO.StructModel.Libraries.Material.ECEN;


namespace GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2
{
    class SlendernessDataEc2
    {
        public double PhiInf { get; set; }
        public double As { get; set; }
        public double Fyd { get; set; }
        public double Ac { get; set; }
        public double Fcd { get; set; }
        public double Ic { get; set; }
        public double Is { get; set; }
        public double Rg { get; set; }
        public bool CodeEc2_2 { get; set; }
        public bool CalculateGeomImperfections { get; set; } = false;
    }
}
