/*
 * Holds the data of one net reinforcement: density, surface area, a direction vector and several
 * integer-keyed collections that tie 2D FEM elements, node lists and area ratios together. It
 * derives from Perst's Persistent, so instances can be stored in a Perst database. The constructor
 * creates every collection empty and the properties expose them only through getters, so callers
 * fill and clear them in place. The class never reads or cross-checks them, so keeping the keys of
 * Elements2D, MapElementsToNode and ElementAreaRatios consistent is up to the code that fills
 * them.
 */
using System.Collections.Generic;
using System.Windows;
using Perst;

namespace AnalysisModel
{
    public class NetReinforcement : Persistent, INetReinforcement
    {
        #region Fields
        private double density;
        private double surfaceArea;
        /// <summary>
        /// A System.Windows.Vector, so the direction has only X and Y components.
        /// </summary>
        private Vector vector;
        private IDictionary<int, IFemElement2D> elements2D;
        private IDictionary<int, IList<int>> mapElementsToNode;
        private IDictionary<int, double> elementAreaRatios;
        private IList<int> reinforcements;
        #endregion

        #region Constructor
        public NetReinforcement()
        {
            this.elements2D = new Dictionary<int, IFemElement2D>();
            this.mapElementsToNode = new Dictionary<int, IList<int>>();
            this.elementAreaRatios = new Dictionary<int, double>();
            this.reinforcements = new List<int>();
        }
        #endregion

        #region Properties
        public double Density
        {
            get { return this.density; }
            set { this.density = value; }
        }

        public double SurfaceArea
        {
            get { return this.surfaceArea; }
            set { this.surfaceArea = value; }
        }

        /// <summary>
        /// Holds vector of reinforcement direction.
        /// </summary>
        public Vector Vector
        {
            get { return this.vector; }
            set { this.vector = value; }
        }

        public IDictionary<int, IFemElement2D> Elements2D
        {
            get
            {
                return this.elements2D;
            }
        }

        public IDictionary<int, IList<int>> MapElementsToNode
        {
            get
            {
                return this.mapElementsToNode;
            }
        }

        public IDictionary<int, double> ElementAreaRatios
        {
            get
            {
                return this.elementAreaRatios;
            }
        }

        /// <summary>
        /// Gets the reinforcements of an element
        /// </summary>
        public IList<int> Reinforcements
        {
            get
            {
                return this.reinforcements;
            }
        }
        #endregion
    }
}
