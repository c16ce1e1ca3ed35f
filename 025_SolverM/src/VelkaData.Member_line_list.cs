namespace SolverM
{
    public partial class VelkaData
    {
        /// <summary>
        /// Member types as the PXDS file keeps them for 1D elements (FilPXDS.Elements_1D.Stiffness
        /// member_type: 2 = COLUMN, 4 = BEAM, 8 = BAR, the pin-ended truss bar).
        /// </summary>
        public enum Member_line_list
        {
            column = 2,
            beam = 4,
            truss = 8
        }
    }
}
