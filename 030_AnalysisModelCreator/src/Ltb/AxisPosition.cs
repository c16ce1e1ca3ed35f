/*
 * Describes one point on a member axis by absolute and relative position, with separate data for
 * the element on its left and on its right.
 */
using GALVENO.Geometry3D;
using GALVENO.StructModel.Structure;

namespace AnalysisModelCreator.Ltb
{
    internal class AxisPosition
    {
        public IPoint3D Position { get; set; }
        public double RelPosition { get; set; }

        /// <summary>
        /// Each side has its own element, member, relative position on that element, two
        /// eccentricities and local coordinate system, so the two sides can differ.
        /// </summary>
        public IElement1D ElementLeft { get; set; }
        public IMember1D MemberLeft { get; set; }
        public double ElementLeftRelPosition { get; set; }
        public Vector3D LeftEcc { get; set; }
        public Vector3D LeftEccAdv { get; set; }
        public ICoordSystemByVector LeftLcs { get; set; }

        public IElement1D ElementRight { get; set; }
        public IMember1D MemberRight { get; set; }
        public double ElementRightRelPosition { get; set; }
        public Vector3D RightEcc { get; set; }
        public Vector3D RightEccAdv { get; set; }
        public ICoordSystemByVector RightLcs { get; set; }

    }
}
