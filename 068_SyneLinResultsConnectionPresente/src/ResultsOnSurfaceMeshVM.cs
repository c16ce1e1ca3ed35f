/*
 * Holds one set of surface results for drawing: mesh elements, nodes by id, result values keyed by
 * int, optional edge lines, the value range, the legend type and the lower check limit. Every
 * value is fixed in the constructor and read by ResultsOnSurfaceMeshPresenter. Of its IModelItem
 * members only Id and Name work; the others throw NotImplementedException.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using AnalysisModel;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Mesh;

namespace SyneLin.ResultsConnectionPresenter
{
    public class ResultsOnSurfaceMeshVM : IModelItem
    {
        /// <summary>
        /// Deflection has no coloring of its own and takes the presenter's default branch.
        /// </summary>
        public enum TypeOfLegend { Check, StressStrain, Deflection, Temperature }

        public ResultsOnSurfaceMeshVM(IList<IAnalysisElemBase> meshElements, IDictionary<int, IPoint3D> meshNodes, IDictionary<int, ElementValuesBase> meshResults,
            IList<ISegment3D> edgeLines,
            double minVal, double maxVal, TypeOfLegend legendType, double lowerLimitSatisfyCheck)
        {
            Mesh = meshElements;
            Nodes = meshNodes;
            PresentedResults = meshResults;
            MinValue = minVal;
            MaxValue = maxVal;
            LegendType = legendType;
            LowerLimitSatisfyCheck = lowerLimitSatisfyCheck;
            EdgeLines = edgeLines;
        }

        /// <summary>
        /// The presenter casts each element to IFemElement2D when building mesh lines.
        /// </summary>
        public IList<IAnalysisElemBase> Mesh { get; private set; }

        public IDictionary<int, IPoint3D> Nodes { get; private set; }

        public TypeOfLegend LegendType { get; private set; }

        /// <summary>
        /// Read only for the Check legend.
        /// </summary>
        public double LowerLimitSatisfyCheck { get; private set; }

        public double MinValue { get; private set; }

        public double MaxValue { get; private set; }

        public IDictionary<int, ElementValuesBase> PresentedResults { get; private set; }

        /// <summary>
        /// May be null, in which case the presenter draws no edges.
        /// </summary>
        public IList<ISegment3D> EdgeLines { get; private set; }

        #region IModelItem
        public Guid ContainerID
        {
            // Throws on read, like CompareTo, Modify and NotifyAllChanges below, so callers must
            // not use these members.
            get { throw new NotImplementedException(); }
        }

        public int Id { get; set; }

        public string Name { get; set; }

        public int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }

        public void Modify()
        {
            throw new NotImplementedException();
        }
        public void NotifyAllChanges()
        {
            throw new NotImplementedException();
        }
        #endregion

    }
}
