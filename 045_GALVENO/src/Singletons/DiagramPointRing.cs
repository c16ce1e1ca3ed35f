/*
 * Holds interaction-diagram points in a linked list that is walked as a closed ring, plus four
 * node slots set by callers. ComputePolygonSums splits the walk into four consecutive stretches,
 * each ending at a node returned by a helper call. For each stretch it sums the
 * PointPairTermCalculator term of every consecutive pair of points. NextCircular wraps the walk
 * from the last node back to the first.
 */
using System;
using System.Collections.Generic;
using GALVENO.StructModel.Diagrams.CrossSection;
using Point = GALVENO.Geometry2D.IdaComPoint2D;
using PointC = GALVENO.Services.Concrete.IntDiagram.DiagramPointClass;
namespace Singletons
{
    /// <summary>
    /// Type used for interaction diagrams
    /// </summary>
    internal class DiagramPointRing : LinkedList<PointC>
    {
        /// <summary>
        /// The four node slots are plain storage: the setters neither check the node nor link it
        /// into this list.
        /// </summary>
        LinkedListNode<PointC> pureBendingRight;
        internal LinkedListNode<PointC> PureBendingRight
        {
            get { return pureBendingRight; }
            set { pureBendingRight = value; }
        }

        LinkedListNode<PointC> pureBendingLeft;
        internal LinkedListNode<PointC> PureBendingLeft
        {
            get { return pureBendingLeft; }
            set { pureBendingLeft = value; }
        }

        LinkedListNode<PointC> pureTension;
        internal LinkedListNode<PointC> PureTension
        {
            get { return pureTension; }
            set { pureTension = value; }
        }

        LinkedListNode<PointC> pureCompression;
        internal LinkedListNode<PointC> PureCompression
        {
            get { return pureCompression; }
            set { pureCompression = value; }
        }

        internal DiagramPointRing()
        {
        }

        internal void ComputePolygonSums(out double firstSum, out double secondSum, out double thirdSum, out double fourthSum)
        {
            double first = 0;
            double second = 0;
            double third = 0;
            double fourth = 0;
            // The walk starts at this helper's node, and the fourth loop stops back at that same
            // node, so the four stretches close the ring.
            var node = CryptoSalter.c949c1f9717b25ab294829b24496140f0(this);
            // Because each loop is a do-while, it adds at least one pair even when it starts at
            // its stop node. It ends only when that stop node is reached going forward.
            do
            {
                var current = node.Value;
                node = NextCircular(node);
                var next = node.Value;
                first += PointPairTermCalculator.c949c1f9717b25ab294829b24496140f0(ref current.DiagramPoint, ref next.DiagramPoint);
            } while (node != SingletonHolder1362.c949c1f9717b25ab294829b24496140f0(this));

            // The second loop continues from the node where the first loop stopped, so every pair
            // is added to exactly one of the sums.
            do
            {
                var current = node.Value;
                node = NextCircular(node);
                var next = node.Value;
                second += PointPairTermCalculator.c949c1f9717b25ab294829b24496140f0(ref current.DiagramPoint, ref next.DiagramPoint);
            } while (node != CertStore.c949c1f9717b25ab294829b24496140f0(this));

            do
            {
                var current = node.Value;
                node = NextCircular(node);
                var next = node.Value;
                third += PointPairTermCalculator.c949c1f9717b25ab294829b24496140f0(ref current.DiagramPoint, ref next.DiagramPoint);
            } while (node != ViewportClipper.c949c1f9717b25ab294829b24496140f0(this));

            do
            {
                var current = node.Value;
                node = NextCircular(node);
                var next = node.Value;
                fourth += PointPairTermCalculator.c949c1f9717b25ab294829b24496140f0(ref current.DiagramPoint, ref next.DiagramPoint);
            } while (node != CryptoSalter.c949c1f9717b25ab294829b24496140f0(this));

            firstSum = first;
            secondSum = second;
            thirdSum = third;
            fourthSum = fourth;
        }

        /// <summary>
        /// Makes the list circular: the node after Last is First. For example, in the ring A, B, C,
        /// the node after C is A.
        /// </summary>
        internal LinkedListNode<PointC> NextCircular(LinkedListNode<PointC> node)
        {
            return (node == Last)
                ? First
                : node.Next;
        }
    }
}
