/*
 * Bundles a concrete material-diagram parameter object with delegates that compute stress-strain
 * limits for concrete, reinforcement and tendon diagrams. Callers pick a constructor, then read
 * the stored delegates and invoke them with a diagram and further arguments; the class never calls
 * them itself.
 */
using System;

using GALVENO.Services.Concrete.SectionModel;
using GALVENO.StructModel.Libraries.Material;

namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    public class DiagramsLimitation
    {
        #region Constructors

        public DiagramsLimitation(IMatDiagramConcreteParam matDiagramConcreteParam, 
            Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, bool, bool, LimitsStressStrainDiagram> concreteMinMaxStressStrain,
            Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, LimitsStressStrainDiagram> reinforcementMinMaxStressStrain,
            Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, LimitsStressStrainDiagram> tendonMinMaxStressStrain)
        {
            MatDiagramConcreteParam = matDiagramConcreteParam;
            ConcreteMinMaxStressStrain = concreteMinMaxStressStrain;
            ReinforcementMinMaxStressStrain = reinforcementMinMaxStressStrain;
            TendonMinMaxStressStrain = tendonMinMaxStressStrain;
        }

        /// <summary>
        /// Sets only the concrete delegate, so ReinforcementMinMaxStressStrain and
        /// TendonMinMaxStressStrain stay null and must be checked before invoking.
        /// </summary>
        public DiagramsLimitation(IMatDiagramConcreteParam matDiagramConcreteParam, 
            Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, bool, bool, LimitsStressStrainDiagram> concreteMinMaxStressStrain)
        {
            MatDiagramConcreteParam = matDiagramConcreteParam;
            ConcreteMinMaxStressStrain = concreteMinMaxStressStrain;
        }

        #endregion

        #region Properties

        /// <summary>
        /// The private setters and the lack of other members leave all four properties unchanged
        /// after construction.
        /// </summary>
        public IMatDiagramConcreteParam MatDiagramConcreteParam { get; private set; }

        /// <summary>
        /// Takes two boolean arguments that the reinforcement and tendon delegates lack, so it
        /// cannot stand in for them.
        /// </summary>
        public Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, bool, bool, LimitsStressStrainDiagram> ConcreteMinMaxStressStrain { get; private set; }

        public Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, LimitsStressStrainDiagram> ReinforcementMinMaxStressStrain { get; private set; }

        public Func<IStressStrainDiagram, IMatDiagramConcreteParam, double, LimitsStressStrainDiagram> TendonMinMaxStressStrain { get; private set; } 

        #endregion


    }
}
