namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>Columns of a coordinate triple (node coordinate tables, points).</summary>
        public enum xyz
        {
            x = 0,
            y = 1,
            z = 2,
        }

        /// <summary>
        /// Kinds of macro a contact refers to, numbered by their dimension so that a macro type
        /// can be compared with a dimension (a contact's type is at least its dimension).
        /// </summary>
        public enum MacroTypes
        {
            points = 0,
            lines = 1,
            surfaces = 2,
            solids = 3,
        }

        /// <summary>Dimension of the contact's elements on a macro.</summary>
        public enum MacroDimesions
        {
            point = 0,
            dim1d = 1,
            dim2d = 2,
            dim3d = 3,
        }
    }
}
