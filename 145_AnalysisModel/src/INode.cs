namespace AnalysisModel
{
    using GALVENO.Geometry3D;

    /// <summary>
    /// Grid point of the analysis model.
    /// </summary>
    public interface INode : IPoint3D
    {
        /// <summary>
        /// Id of the coordinate system of the point's displacements; below 1 means none.
        /// </summary>
        int McID { get; set; }

        INode CreateClone();
    }

    /// <summary>
    /// An item that writes its card in the long (16-character field) format when LongFormat is set.
    /// </summary>
    public interface ILongFormatSupport
    {
        bool LongFormat { get; set; }
    }
}
