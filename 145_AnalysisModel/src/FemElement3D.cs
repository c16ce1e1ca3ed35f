namespace AnalysisModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// FemElement3D.
    /// </summary>
    [Serializable]
    public abstract class FemElement3D : AnalysisElemBase, IFemElement3D
    {
        /// <summary>
        /// area.
        /// </summary>
        protected double area;

        /// <inheritdoc />
        public abstract int GetIdNodeInOrder(int order);

        /// <inheritdoc />
        public abstract int GetOrderInNode(int idnode);

        /// <inheritdoc />
        protected abstract IEnumerable<int> GetNodes();

        /// <inheritdoc />
        public int ID { get; set; }

        /// <inheritdoc />
        public int PID { get; set; }

        /// <inheritdoc />
        public IEnumerable<int> Nodes => this.GetNodes();
    }
}
