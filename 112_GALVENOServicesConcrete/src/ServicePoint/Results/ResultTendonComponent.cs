using GALVENO.Concrete.Results;
using GALVENO.Geometry2D;
namespace GALVENO.Services.Concrete.ServicePoint.Results
{
    /// <summary>Tendon bar component for a <c>Result</c>.</summary>
    [System.Serializable]
    public class ResultTendonComponent : ResultBarComponent, IResultTendonComponent
    {
        /// <summary>Constructs a object of the type <c>ResultTendonComponent</c>.</summary>
        /// <param name="id">The id.</param>
        /// <param name="phase">The phase.</param>
        /// <param name="index">The index.</param>
        /// <param name="bar">The bar.</param>
        /// <param name="cover">The cover.</param>
        /// <param name="edge">The edge.</param>
        public ResultTendonComponent(
            int id,
            int? phase,
            int index,
            IResultCheckPoint bar,
            double cover,
            IEdge edge
        ) : base(
            id,
            phase,
            index,
            bar,
            cover,
            edge
        )
        {
        }

        /// <summary>Constructs a object of the type <c>ResultTendonComponent</c>.</summary>
        /// <param name="resultTendonComponent">The IResultTendonComponent for the result component.</param>
        /// <param name="bar">The bar.</param>
        public ResultTendonComponent(IResultTendonComponent resultTendonComponent, IResultCheckPoint bar)
            : base(
                resultTendonComponent.Id,
                resultTendonComponent.Phase,
                resultTendonComponent.Index,
                bar,
                resultTendonComponent.Cover,
                resultTendonComponent.Edge
            )
        {
        }

        /// <summary>Gets the attribute.</summary>
        /// <value>The attribute.</value>
        public override Services.Concrete.SectionModel.CssCompModelAttribute Attribute
        {
            // Marks this component as a tendon; apart from this value it matches the reinforcement
            // component, so the attribute is what separates the two.
            get { return Services.Concrete.SectionModel.CssCompModelAttribute.Tendon; }
        }
    }
}
