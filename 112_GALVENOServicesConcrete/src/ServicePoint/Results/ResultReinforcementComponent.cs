using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Reinforcement bar component for a <c>Result</c>.</summary>
    [System.Serializable]
    public class ResultReinforcementComponent : ResultBarComponent, IResultReinforcementComponent
    {
        /// <summary>Constructs a object of the type <c>ResultReinforcementComponent</c>.</summary>
        /// <param name="resultReinforcementComponent">The IResultReinforcementComponent for the result component.</param>
        /// <param name="bar">The bar.</param>
        public ResultReinforcementComponent(
            IResultReinforcementComponent resultReinforcementComponent,
            IResultCheckPoint bar)
            : base(
                resultReinforcementComponent.Id,
                resultReinforcementComponent.Phase,
                resultReinforcementComponent.Index,
                bar,
                resultReinforcementComponent.Cover,
                resultReinforcementComponent.Edge
            )
        {
        }

        /// <summary>Constructs a object of the type <c>ResultReinforcementComponent</c>.</summary>
        /// <param name="id">The id.</param>
        /// <param name="phase">The phase</param>
        /// <param name="index">The index.</param>
        /// <param name="bar">The bar.</param>
        /// <param name="cover">The cover.</param>
        /// <param name="edge">The edge.</param>
        public ResultReinforcementComponent(
            int id,
            int? phase,
            int index,
            IResultCheckPoint bar,
            double cover,
            IEdge edge)
            : base(
                id,
                phase,
                index,
                bar,
                cover,
                edge
            )
        {
        }

        /// <summary>Gets the attribute.</summary>
        /// <value>The attribute.</value>
        public override Services.Concrete.SectionModel.CssCompModelAttribute Attribute
        {
            // Marks this component as a reinforcement bar; the shared bar data comes from the base
            // class, so this value is the only difference from a tendon.
            get { return Services.Concrete.SectionModel.CssCompModelAttribute.Bar; }
        }
    }
}
