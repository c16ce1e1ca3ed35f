namespace AnalysisModel
{
    using System.Globalization;

    /// <summary>
    /// list of nodes.
    /// </summary>
    public class GridList : BaseList, IGridList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridList"/> class.
        /// </summary>
        public GridList()
            : base()
        {
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // The card name and id fill the first two 8-character fields, and the base class
            // supplies the node list that follows them.
            string ostr = string.Format(
                CultureInfo.InvariantCulture,
                "{0,-8}{1,-8}",
                "GLIST",
                this.ID);

            ostr += this.GetStringList();

            return ostr;
        }
    }
}
