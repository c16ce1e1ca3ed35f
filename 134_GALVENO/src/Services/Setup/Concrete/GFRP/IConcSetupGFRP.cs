/*
 * Declares the COM-visible settings contract for GFRP-reinforced concrete, extending IConcSetup
 * with partial factors, alphacc, detailing setups and two nullable code-clause limits.
 */
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Services.MemberData.Concrete.GFRP;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using System.Runtime.InteropServices;

namespace GALVENO.Services.Setup.Concrete.GFRP
{
    /// <summary>
    /// BS8500:1997      /   ACi440.1:2015
    /// </summary>
    [ComVisible(true)]
    public interface IConcSetupGFRP : IConcSetup
    {
        //partial coefficients
        #region Partial coefficients

        double GammaC { get; set; }
        /// <summary>
        /// Plain double like GammaC, not a Setup2Values pair as in the Eurocode setup.
        /// </summary>
        double GammaF { get; set; }

        #endregion

        double Alphacc { get; set; }

        //ULS detailing clauses
        Setup4Values<bool, double, double, double> MinLongReinfDist { get; set; }

        /// <summary>
        /// Same three-value shape as MinAnchLenShear in IConcSetupECEN.
        /// </summary>
        Setup3Values<bool, double, double> MinAnchLenShear { get; set; }

        #region code clauses NAs
        /// <summary>
        /// NA_BS8500_1998_7_2_2_3_A_2
        /// </summary>
        /// <param name="stirrupDiameter"></param>
        /// <returns></returns>
        double? MinDiameterOfMandrel(double stirrupDiameter);

        /// <summary>
        /// NA_BS8500_1998_7_3_7_SHEAR_REINFORCEMENT
        /// </summary>
        /// <returns></returns>
        double? MaxShearReinfDistBeam(double d, double alpha);

        #endregion

    }
}
