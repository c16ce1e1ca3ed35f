using System;
using Microsoft.SqlServer.Types;
using Dormebex.NUtilLibrary;

namespace Dormebex.BimPlus.CSG
{
    /// <summary>
    /// Exception of the class
    /// </summary>
    public class PPAttribPictureType7Exception : Exception
    {
        #region constructor

        /// <summary>
        /// Exception class constructor
        /// </summary>
        public PPAttribPictureType7Exception() { }

        /// <summary>
        /// Exception class constructor
        /// </summary>
        /// <param name="info">Information message</param>
        public PPAttribPictureType7Exception(string info) : base(info) { }

        /// <summary>
        /// Exception class constructor
        /// </summary>
        /// <param name="info">Information message</param>
        /// <param name="ex">Exception</param>
        public PPAttribPictureType7Exception(string info, Exception ex) : base(info, ex) { }

        #endregion constructor
    }
}
