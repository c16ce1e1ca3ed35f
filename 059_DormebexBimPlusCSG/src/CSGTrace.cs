/*
 * Holds a path of element points plus two points given at construction and exposed read-only as X
 * and Y. Clone gives a copy with its own path list, filled with clones of each entry, while X and
 * Y are passed on as they are. Any exception during copying is rethrown wrapped in
 * PPAttribPictureType7Exception.
 */
namespace Dormebex.BimPlus.CSG
{
    using System;
    using System.Collections.Generic;
    using Dormebex.NUtilLibrary;

    [Serializable]
    public class CSGTrace : ICloneable
    {
        protected CElementPoint m_PointX;
        protected CElementPoint m_PointY;

        public CSGTrace(CElementPoint pointX, CElementPoint pointY)
        {
            this.CSG_Path = new List<CElementPoint>();
            this.m_PointX = pointX;
            this.m_PointY = pointY;
        }

        public CSGTrace(List<CElementPoint> pnts, CElementPoint pointX, CElementPoint pointY)
        {
            // The given list is kept, not copied, so later changes to it show in CSG_Path.
            this.CSG_Path = pnts;
            this.m_PointX = pointX;
            this.m_PointY = pointY;
        }

        public List<CElementPoint> CSG_Path { get; set; }

        /// <summary>
        /// символ на оси Х
        /// </summary>
        public CElementPoint X
        {
            get { return this.m_PointX; }
        }

        /// <summary>
        /// символ на оси У
        /// </summary>
        public CElementPoint Y
        {
            get { return this.m_PointY; }
        }

        public object Clone()
        {
            CSGTrace _newCSGTrace = null;
            try
            {
                // Uses the first constructor so the copy starts with its own empty list.
                _newCSGTrace = new CSGTrace(this.m_PointX, this.m_PointY);
                for (int i = 0; i < this.CSG_Path.Count; i++)
                    _newCSGTrace.CSG_Path.Add((CElementPoint)this.CSG_Path[i].Clone());
            }
            catch (Exception trErr)
            {
                throw new PPAttribPictureType7Exception("Exception by class CSGTrace clone", trErr);
            }
            return _newCSGTrace;
        }
    }
}
