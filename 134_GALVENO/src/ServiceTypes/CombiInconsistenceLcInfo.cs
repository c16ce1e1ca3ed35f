#region Using

using System.Collections.Generic;
using System.Collections;

#endregion


namespace GALVENO.ServiceTypes
{
    /// <summary>
    /// Information about combination and load case wher is problem
    /// </summary>
    public class CombiInconsistenceLcInfo
    {
        /// <summary>
        /// Error in service limit combination
        /// </summary>
        public int CombiId
        {
            get;
            set;
        }

        /// <summary>
        /// Error in service stage with id
        /// </summary>
        public int StageId
        {
            get;
            set;
        }

        /// <summary>
        /// Name of combination
        /// <para>if IRename extension have name of IClass otherwise combi ids</para>
        /// </summary>
        public string CombiName
        {
            get;
            set;
        }

        /// <summary>
        /// Name of stage
        /// <para>if IRename extension have name of IClass otherwise stage ids</para>
        /// </summary>
        public string StageName
        {
            get;
            set;
        }

        /// <summary>
        /// List of Id that are missing
        /// </summary>
        public IList<string> MissingLcs
        {
            // Initialised to an empty list, so Add works without a null check. The public setter
            // can still replace the list or assign null.
            get;
            set;
        } = new List<string>();

        /// <summary>
        /// List of id moreover in combination
        /// </summary>
        public IList<string> MoreoverLcs
        {
            // The same rule as MissingLcs: the list starts empty, but assigning through the setter
            // replaces it.
            get;
            set;
        } = new List<string>();
    }
}
