/*
 * Builds one-dimensional beam members from an OpenSTAAD model held as a late-bound object. Create
 * reads a member's section reference and material and then builds exactly one element whose
 * segment spans the member's two incidence nodes. The element's local axes come from the node
 * positions, its roll comes from the beta angle, and its end offsets are projected onto those
 * axes. Nodes and cross sections are fetched through Get, so those importers are invoked on
 * demand.
 */
using System;
using MathNet.Numerics;
using MathNet.Spatial.Euclidean;
using System.Collections.Generic;
using SyneLin.OpenModel.Model;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Importers;
using IdeaStaadProPlugin.BimApi;
using IdeaStaadProPlugin.BimApi.Library;
using PrideZa.BimApiLink.Identifiers;
using IdeaStaadProPlugin.Utilities;

namespace IdeaStaadProPlugin.Importers
{
    internal class MemberImporter : IntIdentifierImporter<IIdeaMember1D>
    {
        #region Private Fields

        /// <summary>
        /// Supplies the model's axis orientation, used for MirrorZ and for eccentricity
        /// coordinates.
        /// </summary>
        private readonly IImportContext context;
        /// <summary>
        /// Every call through this dynamic object is resolved at run time, so a wrong member name
        /// or argument type fails only when the line runs.
        /// </summary>
        private readonly dynamic openStaad;

        #endregion

        #region Constructor

        public MemberImporter(IImportContext context, dynamic openStaad)
        {
            this.context = context;
            this.openStaad = openStaad;
        }

        #endregion

        #region Public Methods

        public override IIdeaMember1D Create(int id)
        {
            // A reference number of zero means no section is assigned, and such a member is
            // skipped by returning null.
            int proId = openStaad.Property.GetBeamSectionPropertyRefNo(id);
            if (proId == 0)
            {
                return null;
            }

            string beamMaterialName = openStaad.Property.GetBeamMaterialName(id);
            CrossSectionIdentifier CSId = new CrossSectionIdentifier(proId, beamMaterialName);

            return new Member1D(
                   id,
                   new List<IIdeaElement1D>() { CreateElement(id, CSId) },
                   CSId
                   )
            {
                // Z is mirrored only when the import context is not Z-up.
                MirrorZ = !context.IsZup,
                Type = Member1DType.Beam
            };
        }

        private IIdeaElement1D CreateElement(int no, CrossSectionIdentifier cssNo)
        {
            IIdeaCrossSection css = Get<IIdeaCrossSection>(cssNo);

            double rotation = GetRotation(no);
            if (css is CrossSectionByParameters csp && csp.Type == SyneLin.OpenModel.CrossSection.CrossSectionType.CompleteI && csp.IsInPrincipal)
            {
                rotation += Math.PI / 2;
                rotation = rotation > 2 * Math.PI ? rotation - 2 * Math.PI : rotation;
            }

            var lcs = (SyneLin.OpenModel.Geometry3D.CoordSystemByVector)CreateSegment(no).LocalCoordinateSystem;

            return new Element1D(
                   no,
                   CreateSegment(no),
                   GetBeginEccentricity(no, lcs),
                   GetEndEccentricity(no, lcs)
                   )
            {
                RotationRx = rotation,
                StartCrossSection = css,
                EndCrossSection = css
            };
        }

        private IIdeaSegment3D CreateSegment(int no)
        {
            object begNodeNo = 0;
            object endNodeNo = 0;
            // The incidence nodes come back through ref object slots, which are then unboxed to
            // int.
            openStaad.Geometry.GetMemberIncidence(no, ref begNodeNo, ref endNodeNo);
            var cs = GetLocalCoordinateSystem(no, (int)begNodeNo, (int)endNodeNo);
            return new Segment3D(no, cs)
            {
                StartNodeNo = (int)begNodeNo,
                EndNodeNo = (int)endNodeNo
            };
        }

        private double GetRotation(int no)
        {
            double angle = openStaad.Property.GetBetaAngle(no);
            // A returned angle of -3001 is mapped to no rotation; any other value is taken as
            // degrees and converted to radians.
            return angle.AlmostEqual(-3001) ? 0 : angle.DegreesToRadians();
        }

        /// <summary>
        /// Gets absolute eccentricity value
        /// </summary>
        private IdeaVector3D GetBeginEccentricity(int no, SyneLin.OpenModel.Geometry3D.CoordSystemByVector lcs)
        {
            return TransformToLCS(GetEccentricity(no, 0), lcs);
        }

        private IdeaVector3D GetEndEccentricity(int no, SyneLin.OpenModel.Geometry3D.CoordSystemByVector lcs)
        {
            return TransformToLCS(GetEccentricity(no, 1), lcs);
        }

        private IdeaVector3D GetEccentricity(int no, int position)
        {
            object eOffsetX = 0.0, eOffsetY = 0.0, eOffsetZ = 0.0;
            // Position 0 is the member start and 1 is its end. When the call reports false, a zero
            // offset is used instead.
            if (openStaad.Property.GetMemberGlobalOffSet(no, position, ref eOffsetX, ref eOffsetY, ref eOffsetZ))
            {
                return CoordinatesHelper.GetCoordinates(context, (double)eOffsetX, (double)eOffsetY, (double)eOffsetZ);
            }
            return new IdeaVector3D(0, 0, 0);
        }

        private SyneLin.OpenModel.Geometry3D.CoordSystem GetLocalCoordinateSystem(int no, int begNodeNo, int endNodeNo)
        {
            var begNode = Get<IIdeaNode>(begNodeNo);
            var endNode = Get<IIdeaNode>(endNodeNo);

            // The tolerance is passed to OpenSTAAD's column test and picks which reference axis
            // seeds the frame.
            bool isVerticalMember = openStaad.Geometry.IsColumn(no, 0.0001);
            var vec1 = begNode.Vector;
            var vec2 = endNode.Vector;
            var puVector = UnitVector3D.Create(vec2.X - vec1.X, vec2.Y - vec1.Y, vec2.Z - vec1.Z);

            UnitVector3D uy;
            UnitVector3D uz;
            if (isVerticalMember)
            {
                // For a column the seed is −X. For a member running straight up (+Z), this gives
                // local x = Z, y = −X, z = −Y.
                uy = UnitVector3D.XAxis.Negate();
                uz = uy.CrossProduct(puVector).Negate();
                uy = puVector.CrossProduct(uz).Negate();
            }
            else
            {
                // For other members global Z is the seed. For a member along +X this yields x = X,
                // y = Y, z = Z.
                uz = UnitVector3D.ZAxis;
                uy = uz.CrossProduct(puVector);
                uz = puVector.CrossProduct(uy);
            }

            return new SyneLin.OpenModel.Geometry3D.CoordSystemByVector()
            {
                VecX = MNVector2IOMVector(puVector),
                VecY = MNVector2IOMVector(uy),
                VecZ = MNVector2IOMVector(uz),
            };
        }

        private SyneLin.OpenModel.Geometry3D.Vector3D MNVector2IOMVector(UnitVector3D vector3D)
        {
            return new SyneLin.OpenModel.Geometry3D.Vector3D
            {
                X = vector3D.X,
                Y = vector3D.Y,
                Z = vector3D.Z
            };
        }

        /// <summary>
        /// Each output component is the dot product of the global vector with one local axis. For
        /// example, (1, 0, 0) projected onto the column frame above gives (0, −1, 0).
        /// </summary>
        private static IdeaVector3D TransformToLCS(IdeaVector3D vec, SyneLin.OpenModel.Geometry3D.CoordSystemByVector cs)
        {
            double x = vec.X * cs.VecX.X + vec.Y * cs.VecX.Y + vec.Z * cs.VecX.Z;
            double y = vec.X * cs.VecY.X + vec.Y * cs.VecY.Y + vec.Z * cs.VecY.Z;
            double z = vec.X * cs.VecZ.X + vec.Y * cs.VecZ.Y + vec.Z * cs.VecZ.Z;

            return new IdeaVector3D(x, y, z);
        }
        #endregion
    }
}
