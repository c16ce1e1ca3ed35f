/*
 * Mutable check result for one cut, identified by Id: its Point, Direction and IntegrationSide,
 * the scalar values Ni, Theta, Length, DeltaBefore, DeltaBehind and Distance, a Force, its
 * LateralShearType and Asf, and the Ved, Vrdc, Vrdmax, Vrds and Vrd values, each of the last three
 * resistances paired with a boolean check method.
 */
using GALVENO.Results.Checks;
using GALVENO.Geometry2D;
using GALVENO.Services.Concrete.ServicePoint.Calculations.Ec2;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public interface IResultCheckCut : IResultCheckBase
    {
        int Id { get; set; }
        IdaComPoint2D Point { get; set; }

        IdaComVector2D Direction { get; set; }

        IntegrationSide Side { get; set; }

        double Ni { get; set; }

        double Theta { get; set; }

        double Length { get; set; }

        double DeltaBefore { get; set; }

        double DeltaBehind { get; set; }

        double Distance { get; set; }

        double Force { get; set; }

        LateralShearType Type { get; set; }

        double Asf { get; set; }

        double Ved { get; set; }

        double Vrdc { get; set; }

        double Vrdmax { get; set; }

        double Vrds { get; set; }

        double Vrd { get; set; }

        bool CheckVrdcCheckValue();

        bool CheckVrdmaxCheckValue();

        bool CheckVrdsCheckValue();
    }
}
