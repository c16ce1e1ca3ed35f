/*
 * AutoMapper type converter for the reverse direction. A core curve becomes a Sen curve whose
 * nodes are the Sen connections with matching names from the resolution context, keeping node
 * order and geometrical shape.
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

    public class SenCurveTypeConverter : ITypeConverter<Curve<StructuralPointConnection>, Curve>
    {
        public Curve Convert(Curve<StructuralPointConnection> source, Curve destination, ResolutionContext context)
        {
            IReadOnlyList<SenStructuralPointConnection> coreNodesAsSen = context.GetItemsFor<SenStructuralPointConnection>(source.Nodes.Select(x => x.Name).Distinct().ToArray());

            List<SenStructuralPointConnection> nodes = new List<SenStructuralPointConnection>();
            foreach (StructuralPointConnection coreNode in source.Nodes)
            {
                // Single throws when a name matches no Sen node or more than one.
                SenStructuralPointConnection correspondingSenNode = coreNodesAsSen.Single(x => x.Name == coreNode.Name);
                nodes.Add(correspondingSenNode);
            }

            // An existing destination is filled in place; only a null one is replaced by a new
            // Curve.
            destination = destination ?? new Curve();
            destination.GeometricalShape = source.GeometricalShape;
            destination.Nodes = nodes;
            // Start and end are the first and last nodes, so with nodes A, B, C, NodeStart is A
            // and NodeEnd is C. An empty node list makes First throw.
            destination.NodeStart = nodes.First();
            destination.NodeEnd = nodes.Last();

            return destination;
        }
    }
}
