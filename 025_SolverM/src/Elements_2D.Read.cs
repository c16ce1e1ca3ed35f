namespace SolverM
{
    public partial class FilPXDS
    {
        public partial class Element_2D
        {
            /// <summary>
            /// Reads the 2D stiffness table (header PX_2D_TUH_TAB/POC/BYTE); record i gets the
            /// 1-based number i + 1, as the 3D reader does.
            /// </summary>
            public void ReadStiffness(int[] header_array, byte[] array, VelkaData.model_type model_type)
            {
                int length = header_array[FilPXDS.Header.e_ix.PX_2D_TUH_BYTE.GetHashCode()];
                int tab = header_array[FilPXDS.Header.e_ix.PX_2D_TUH_TAB.GetHashCode()];
                int count = header_array[FilPXDS.Header.e_ix.PX_2D_TUH_POC.GetHashCode()];
                for (int index = 0; index < count; ++index)
                {
                    stiffness.Add(new FilPXDS.Elements_2D.Stiffness(model_type, array, tab + index * length), index + 1);
                }
            }
        }
    }
}
