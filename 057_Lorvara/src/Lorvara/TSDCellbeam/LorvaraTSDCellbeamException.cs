using System;

namespace Lorvara.TSDCellbeam
{
    /// <summary>Represents Lorvara TSD Cellbeam Exceptions</summary>
    public class LorvaraTSDCellbeamException : Exception
    {
        /// <summary>
        /// Overload for constructor
        /// </summary>
        /// <param name="msg"></param>
        public LorvaraTSDCellbeamException(string msg) : base(msg)
        {

        }
    }
}
