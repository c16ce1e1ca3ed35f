/*
 * Builds a linear-elastic stress-strain diagram for EC2 concrete from the creep-reduced modulus
 * given by the inherited Eceff. The diagram is bounded by the flexural mean tensile strength in
 * tension and by -fck in compression. Once the material and age test passes, GetDiagram marks the
 * diagram decisive and adds a straight line through the origin. It then sets the strain and stress
 * limits from the same modulus.
 */
using System.Collections.Generic;
using GALVENO;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.SectionModel.Ec2;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.NonConformity;
using GALVENO.Services.Setup.Concrete.Ec2;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.ECEN;

namespace FireResistance
{
    internal class ConcreteDiagramCreatorEffectiveCreepLimits : MatDiagCreatorBaseECEN, IMatConcreteDiagramCreator
    {
        #region Constructors

        public ConcreteDiagramCreatorEffectiveCreepLimits(IConcSetupECEN constr) : base(constr)
        {
        }

        #endregion

        #region IMatConcreteDiagramCreatorBase Members

        public IStressStrainDiagram GetDiagram(IMaterial material, double depth, double age,
            double creepCoefficient, IConcreteMemberData memberData, int timeAxisIndex, NonConformityInSection nonConformityInSection, 
            double? temperature = null)
        {
            bool fl3Days = (memberData != null) && memberData.AllowCheckInAgeLess3Days(timeAxisIndex);
            var matEC2 = material as IMatConcreteECEN;

            var diagram = MatDiagCreatorHelper.GetDiagram(); // Diagram is set to undecisive by default.

            diagram.Material = material;

            if (TestOfMaterialConcreteEC2_Age(matEC2, age, nonConformityInSection, fl3Days))
            {
                // The decisive flag is set before the modulus check, so a near-zero modulus
                // returns a decisive diagram with neither points nor limits.
                diagram.DecisiveDiagram = true;

                double matEc2Eceff = Eceff(creepCoefficient, matEC2, age); // 7.14

                // Both depth and the setup's StressLimit_TypeFctm flag are passed through to
                // Fctm_fl_t, which supplies the tension limit used below.
                double matEc2TcEctm = matEC2.Fctm_fl_t(depth, age, Setup.StressLimit_TypeFctm, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());
                double matEc2Fck = matEC2.Fck_t(age, fl3Days, Setup.NA_3_1_2_6_NCI_HighStrengthConcrete());

                if (Extension.IsZero(matEc2Eceff, 0.1))
                {
                    return diagram;
                }

                var pts = new List<StressStrainPoint>(2);
                // The line spans strains -0.5 to 0.5 with slope equal to the modulus, so every
                // point between them has stress equal to modulus times strain.
                pts.Add(new StressStrainPoint(-0.5, -0.5 * matEc2Eceff, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.0, 0.0, StressStrainPointType.G));
                pts.Add(new StressStrainPoint(0.5, 0.5 * matEc2Eceff, StressStrainPointType.G));

                diagram.AddPoints(pts.GetEnumerator());

                // Each limit is its stress divided by the same modulus, so the limit points lie on
                // the line. Example: tensile value 3 and modulus 10000 give MaxStrain 0.0003, and
                // Fck_t 30 gives MinStrain -0.003 with MinStress -30.
                diagram.MaxStrain = matEc2TcEctm / matEc2Eceff;
                diagram.MaxStress = matEc2TcEctm;
                diagram.MinStrain = -matEc2Fck / matEc2Eceff;
                diagram.MinStress = -matEc2Fck;
            }

            return diagram;
        }

        #endregion
    }
}
