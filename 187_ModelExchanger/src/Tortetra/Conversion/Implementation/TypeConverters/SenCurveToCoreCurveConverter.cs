/*
 * AutoMapper type converter that builds a core curve of structural point connections from a Sen
 * curve. It resolves each Sen node to the core node with the same name through the resolution
 * context and keeps the geometrical shape.
 */
namespace Tortetra.Conversion.Implementation.TypeConverters
{
    using System.Collections.Generic;
    using System.Linq;

    using AutoMapper;

    using CSInfrastructure.Extensions;

    using DataModelDataAccess.Subtypes;

    using ModelExchanger.AnalysisDataModel.StructuralElements;
    using ModelExchanger.AnalysisDataModel.Subtypes;
    using ModelExchanger.Tortetra.DataAccess.Models.Model;

    public class SenCurveToCoreCurveConverter : ITypeConverter<Curve, Curve<StructuralPointConnection>>
    {
        public Curve<StructuralPointConnection> Convert(Curve source, Curve<StructuralPointConnection> destination, ResolutionContext context)
        {
            IReadOnlyList<StructuralPointConnection> senNodesAsCore = context.GetItemsFor<StructuralPointConnection>(source.Nodes.Select(x => x.Name).Distinct().ToArray());

            List<StructuralPointConnection> nodes = new List<StructuralPointConnection>();
            foreach (SenStructuralPointConnection senNode in source.Nodes)
            {
                // Single throws if no core node, or more than one, carries the name. The lookup
                // uses distinct names but the loop walks every node, so repeats survive: nodes N1,
                // N2, N1 give N1, N2, N1.
                StructuralPointConnection correspondingCoreNode = senNodesAsCore.Single(x => x.Name == senNode.Name);
                nodes.Add(correspondingCoreNode);
            }

            Curve<StructuralPointConnection> result = new Curve<StructuralPointConnection>(source.GeometricalShape, nodes);

            return result;
        }
    }
}
