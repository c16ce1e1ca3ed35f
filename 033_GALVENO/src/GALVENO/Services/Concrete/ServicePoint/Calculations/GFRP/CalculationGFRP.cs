/*
 * Works out the creep coefficient for a GFRP-reinforced concrete member and fetches the internal
 * forces to check at a given time. CalculateCreep either computes the coefficient from the section
 * geometry, design working life, check time, end of curing and relative humidity, or returns the
 * user's entered value, depending on the member's input setting. The computed path builds a
 * strain-stress section model, passes its polygon items to a creep calculator, and packs the
 * inputs and coefficient into one result.
 */
using CI.Geometry.IntegratedGeo;
using GALVENO.Services.Concrete.GFRP;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Services.Concrete.ServicePoint.Results.GFRP;
using GALVENO.Services.MemberData.Concrete;
using GALVENO.Services.MemberData.Concrete.GFRP;
using GALVENO.Services.Setup.Concrete.GFRP;
using GALVENO.Common;
using System.Collections.Generic;
using System.Linq;
using GALVENO.ProjectData;
using GALVENO.Services.Concrete.ServicePoint.Results;
using CI.Mathematics;
using CreepShrinkage;

namespace GALVENO.Services.Concrete.ServicePoint.Calculations.GFRP
{
    public class CalculationGFRP
    {
        public static ResCreepGFRP CalculateCreep(ICalculationInputParam calcInputParam, IConcSetupGFRP setup, IProjectDataConcreteGFRP projectDataConcrete, IProjectData projectData, IReinforcedSectModelFactory modelFactory)
        {
            var memberData = calcInputParam.MemberData as IConcreteMemberDataGFRP;

            // The member's input mode picks the source: CalculateValue computes the coefficient,
            // AlternateValue uses the stored CreepCoeffInfinity, and any other mode throws.
            switch (memberData.CreepCoeffInfinityValue)
            {
                case InputValue.CalculateValue:
                    // When projectData is null, no coefficient is computed and null is returned
                    // instead of a result.
                    if (projectData is not null && memberData is not null)
                    {
                        ICreepAndShrinkageCoeffCalculator calc = new CreepAndShrinkageCalculator();
                        IMatDiagramConcreteParam mdp = new MatDiagramConcreteParam(memberData, calcInputParam.DesignMemberTimeAxisIndex,
                        calcInputParam.CheckTime, calcInputParam.Section, null, null, 0, 0, TypeOfAnchorageZoneData.NoAnchorageZone);
                        IEnumerable<ICssPolygonCompModel> compCanvasPolygons = modelFactory.GetModel(Analysis.ReinfSectModelType.StrainStress, calcInputParam.ReinfSection, mdp, false).Items.OfType<ICssPolygonCompModel>();
                        ResCreepGFRP result = new(true, System.Guid.Empty)
                        {
                            T = Conversions.DaysToSystem(projectDataConcrete.DesignWorkingLife * 365),
                            T0 = calcInputParam.CheckTime,
                            Ts = setup.EndOfCuring,
                            Rh = memberData.RelativeHumidity,
                            UseGammalt = false,
                        };
                        // The calculator receives the section's polygon items before the
                        // coefficient is requested.
                        calc.SetItems(compCanvasPolygons, 0);

                        result.CreepCoefficient = calc.CalculateCreepCoefficient(result.T, result.T0, result.Ts, memberData.RelativeHumidity, result.UseGammalt, false, result);
                        return result;
                    }
                    return null;
                case InputValue.AlternateValue:
                    return new ResCreepGFRP(false, System.Guid.Empty)
                    {
                        CreepCoefficient = memberData.CreepCoeffInfinity
                    };
                default:
                    throw new System.NotSupportedException();
            }
        }

        /// <summary>
        /// Only calcInputParam is used; the forces come for the given combination and load type at
        /// the check time.
        /// </summary>
        public static InternalForce CheckedInternalForces(IConcSetupGFRP setup, IProjectDataConcreteGFRP projectDataConcrete, IProjectData projectData, ICalculationInputParam calcInputParam, IReinforcedSectModelFactory modelFactory, Analysis.CombinationType combinationType, Analysis.LoadType loadType)
        {
            return calcInputParam.InternalForces.GetInternalForces(combinationType, loadType, calcInputParam.CheckTime);
        }
    }
}
