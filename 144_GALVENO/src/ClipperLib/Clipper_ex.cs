/*
 * Adds a polygon tree root that keeps every node in a flat list beside its child list. It also
 * adds an intersection record holding two edges and a point, and a comparer that orders such
 * records by Y, highest first.
 */
using System.Collections.Generic;

namespace ClipperLib
{
    //------------------------------------------------------------------------------
    // PolyTree & PolyNode classes
    //------------------------------------------------------------------------------

    public class PolyTree : PolyNode
    {
        internal List<PolyNode> m_AllPolys = new List<PolyNode>();

        //The destructor calls Clear in case the user didn't...
        ~PolyTree()
        {
            Clear();
        }

        public void Clear()
        {
            // Each slot is set to null before the list is emptied. Afterwards both lists are
            // empty, so Total reads 0 and GetFirst returns null.
            for (int i = 0; i < m_AllPolys.Count; i++)
            {
                m_AllPolys[i] = null;
            }

            m_AllPolys.Clear();
            m_Childs.Clear();
        }

        /// <summary>
        /// Returns the first child, or null when the root has no children.
        /// </summary>
        public PolyNode GetFirst()
        {
            if (m_Childs.Count > 0)
            {
                return m_Childs[0];
            }

            return null;
        }

        public int Total
        {
            get
            {
                int result = m_AllPolys.Count;
                //with negative offsets, ignore the hidden outer polygon ...
                if (result > 0 && (object)m_Childs[0] != (object)m_AllPolys[0])
                    result--;

                return result;
            }
        }
    }
    //------------------------------------------------------------------------------
    // IntersectNode - a structure compared by MyIntersectNodeSort
    //------------------------------------------------------------------------------

    public class IntersectNode
    {
        internal TEdge Edge1;
        internal TEdge Edge2;
        internal IntPoint Pt;
    }

    public class MyIntersectNodeSort : IComparer<IntersectNode>
    {
        public int Compare(IntersectNode node1, IntersectNode node2)
        {
            // A positive difference means node2 lies higher, and the result 1 sorts node1 after
            // it. For example, Y values 3 and 5 give 2, so the node at Y 5 comes first.
            long i = node2.Pt.Y - node1.Pt.Y;
            if (i > 0)
                return 1;
            else if (i < 0)
                return -1;
            else
                return 0;
        }
    }

}
