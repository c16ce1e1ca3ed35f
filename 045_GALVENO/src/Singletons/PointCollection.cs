/*
 * Keeps one point ring per series, all created empty up front and reached by position.
 * RemoveEmptySeries drops rings that hold no points, so later rings move down and indices taken
 * before that call may refer to a different ring afterwards.
 */
namespace Singletons
{
    using System.Collections.Generic;

    using GALVENO.Services.Concrete.IntDiagram;

    internal class PointCollection : ICalculatedPoints
    {
        private List<DiagramPointRing> pointsList;

        internal PointCollection(int pointCount)
        {
            this.pointsList = new List<DiagramPointRing>(pointCount);

            // Each slot gets a ring now because the capacity alone would leave Count at zero and
            // make indexing throw.
            for (int i = 0; i < pointCount; ++i)
            {
                this.pointsList.Add(new DiagramPointRing());
            }
        }

        public ICollection<DiagramPointClass> GetPointsAt(int index)
        {
            return this.pointsList[index];
        }

        internal DiagramPointRing GetPointList(int index)
        {
            return this.pointsList[index];
        }

        /// <summary>
        /// For example, rings holding 3, 0 and 2 points become two rings holding 3 and 2, so old
        /// index 2 is now 1.
        /// </summary>
        internal void RemoveEmptySeries()
        {
            var arrayIntermediate = new List<DiagramPointRing>(this.pointsList.Capacity);
            for (int j = 0; j < this.pointsList.Count; j++)
            {
                if (this.pointsList[j].Count > 0)
                {
                    arrayIntermediate.Add(this.pointsList[j]);
                }
            }

            this.pointsList = arrayIntermediate;
        }
    }
}
