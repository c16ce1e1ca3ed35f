/*
 * Combines a tendon's source geometry with its reference geometry into a cached list of final
 * polylines, and maps positions along the tendon into global coordinates. Setting either geometry
 * clears the cache, stores and observes the new object, passes the reference geometry into the
 * source pieces, and marks the object modified. Change notifications from either object also clear
 * the cache and are raised again under the matching property name. The final geometry is rebuilt
 * on the next FinalGeometry read, using the merge style of the owning tendon, which is held
 * weakly. A small public factory creates instances of it and a two-projection source geometry.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using SyneLin.BriviDex;
using System;
using System.Collections.Generic;
using GALVENO.Common;

namespace GALVENO.StructModel.Structure
{
    [BriviDexIgnoreClass]
    internal class TendonGeometry : PersistentBase, ITendonGeometry
    {
        #region ITendonGeometry interface


        /// <summary>
        /// Provide the access to the tendon's source geometry data.
        /// </summary>
        public ITendonSourceGeometry SourceGeometry
        {
            get => this.sourceGeometry;
            set
            {
                // The cache is cleared before the swap, so the next FinalGeometry read merges the
                // new source.
                ReleaseFinalGeometry();

                // The old source is unlinked from this geometry before the new one is stored and
                // linked back.
                if (sourceGeometry is TendonSourceGeometryBase)
                {
                    (sourceGeometry as TendonSourceGeometryBase).TendonGeometry = null;
                }
                ObservableItemsTools.SetNewObservedValue<ITendonSourceGeometry>(value, ref this.sourceGeometry, OnPropertyChangedHandler);

                if (sourceGeometry is TendonSourceGeometryBase)
                {
                    (sourceGeometry as TendonSourceGeometryBase).TendonGeometry = this;
                }

                // This only takes effect when a reference geometry is already present. If the
                // source is set first, the reference is pushed into the source pieces later, when
                // ReferenceGeometry is set.
                UpdateGeometryData();
                Modify();
            }
        }

        /// <summary>
        /// Provide the access to the tendon's reference geometry data.
        /// </summary>
        public ITendonReferenceGeometry ReferenceGeometry
        {
            get => this.referenceGeometry;
            set
            {
                ReleaseFinalGeometry();

                ObservableItemsTools.SetNewObservedValue<ITendonReferenceGeometry>(value, ref this.referenceGeometry, OnPropertyChangedHandler);

                UpdateGeometryData();

                Modify();
            }
        }

        /// <summary>
        /// Return the final geometry based on the combination of the SourceGeometry and the ReferenceGeometry
        /// </summary>
        public IList<IPolyLine3D> FinalGeometry
        {
            get
            {
                // If there is no cache, it is built here. A null source makes CreateFinalGeometry
                // throw. An invalid source caches an empty list, which stays in place until a
                // geometry change clears it.
                if (this.finalGeometry == null)
                {
                    CreateFinalGeometry();
                }

                return this.finalGeometry;
            }
        }

        /// <summary>
        /// True, if the tendon geometry is valid for calculation.
        /// </summary>
        public bool IsValid
        {
            // The null checks run before FinalGeometry is read, so a missing source gives false
            // instead of reaching the exception in CreateFinalGeometry.
            get { return referenceGeometry != null && sourceGeometry != null && this.FinalGeometry.Count > 0; }
        }
        #endregion

        #region constructors

        public TendonGeometry(ITendon tendon)
        {
            this.Tendon = tendon;
            // At construction both geometry fields are still null. OnLoad runs the same routine
            // again once the persisted fields have been filled.
            Initializing();
        }

        #endregion
        #region public methods

        /// <summary>
        /// Return the point on the position. The point is on the source curve.
        /// </summary>
        /// <param name="position">
        /// The curve length from the begin of the tendon to the point.
        /// </param>
        /// <returns>
        /// A point on on the position.
        /// </returns>
        public IPoint3D GetPointOnPosition(double position, bool right)
        {
            if (SourceGeometry == null || !SourceGeometry.IsValid)
            {
                return null;
            }

            IPoint3D srcPoint = SourceGeometry.GetPointOnPosition(position);

            if (srcPoint == null)
            {
                return null;
            }

            if (ReferenceGeometry == null)
            {
                return srcPoint;
            }

            IPolyLine3D refCurve = ReferenceGeometry.ReferenceCurve;

            if (refCurve == null)
            {
                return srcPoint;
            }

            double len = GeomOperation.GetLength(refCurve);

            IList<double> rotSeg = ReferenceGeometry.RotationCurveSegments;

            double segPos;
            int seg;

            // The length along the curve is turned into a fraction of the reference curve length.
            // For example, a position of 5 on a curve of length 20 looks up the fraction 0.25.
            GeomOperation.GetSegmentAtPositionNoTest(refCurve, position/len, out segPos, out seg);

            // At a joint between segments the lookup may report either side. Suppose it returns
            // segment 0 at 1 for the joint of a two-segment curve: a right-hand lookup moves to
            // segment 1 at 0. Suppose instead it returns segment 1 at 0: a left-hand lookup moves
            // to segment 0 at 1. This selects the transformation and rotation of the side that was
            // asked for.
            if (right)
            {
                if (segPos.IsEqual(1, 1e-10) && seg < refCurve.Count - 1)
                {
                    seg += 1;
                    segPos = 0;
                }
            }
            else
            {
                if (segPos.IsEqual(0, 1e-10) && seg > 0)
                {
                    seg -= 1;
                    segPos = 1;
                }
            }

            IMatrix44 tr = GeomOperation.GetTransformation(refCurve[seg], segPos);

            // The rotation for a segment is applied about the local X axis only when the rotation
            // list has an entry for that segment.
            if (rotSeg != null)
            {
                if (seg < rotSeg.Count)
                {
                    tr.Rotate(rotSeg[seg], tr.AxisX);
                }
            }

            return tr.TransformToGCS(srcPoint);
        }
        #endregion
        #region internal properties

        /// <summary>
        /// Get or set the tendon instance which contains the source and reference geometry items.
        /// </summary>
        internal ITendon Tendon
        {
            get
            {
                if (tendon != null && tendon.IsAlive)
                {
                    return tendon.Target as ITendon;
                }
                return null;
            }
            set
            {
                // Assigning the same live target does nothing, assigning null drops the link, and
                // any other value replaces the WeakReference.
                if (tendon != null && tendon.IsAlive && tendon.Target == value)
                {
                    return;
                }

                if (value == null)
                {
                    tendon = null;
                    return;
                }

                tendon = new WeakReference(value);
            }
        }
        #endregion
        #region private methods

        private void Initializing()
        {
            // Clears the cache, observes both geometry objects again, and links the source back to
            // this geometry.
            ReleaseFinalGeometry();

            ObservableItemsTools.AttachObservedValue<ITendonSourceGeometry>(this.sourceGeometry, OnPropertyChangedHandler);

            if (sourceGeometry is TendonSourceGeometryBase)
            {
                (sourceGeometry as TendonSourceGeometryBase).TendonGeometry = this;
            }


            ObservableItemsTools.AttachObservedValue<ITendonReferenceGeometry>(this.referenceGeometry, OnPropertyChangedHandler);

            UpdateGeometryData();
        }

        public override void OnLoad()
        {
            base.OnLoad();

            Initializing();
        }

        private void ReleaseFinalGeometry()
        {
            this.finalGeometry = null;
        }

        private void CreateFinalGeometry()
        {
            ReleaseFinalGeometry();

            if (SourceGeometry == null)
            {
                throw new NullReferenceException("Tendon source geometry is null");
            }

            if (!SourceGeometry.IsValid)
            {
                finalGeometry = new List<IPolyLine3D>();
                return;
            }

            this.finalGeometry = MergeGeometry();
        }

        private IList<IPolyLine3D> MergeGeometry()
        {
            IPolyLine3D referenceCurve = null;
            IList<double> rotationCurveSegments = null;

            if (ReferenceGeometry != null)
            {
                referenceCurve = ReferenceGeometry.ReferenceCurve;
                rotationCurveSegments = ReferenceGeometry.RotationCurveSegments;
            }

            // A tendon that does not implement ITendonGeometryMerging is merged as NotMerged. Any
            // other merging type throws.
            MergingGeometryType mergingGeometryType = MergingGeometryType.NotMerged;

            if (this.Tendon is ITendonGeometryMerging)
            {
                mergingGeometryType = (this.Tendon as ITendonGeometryMerging).MergingGeometryType;
            }

            if (mergingGeometryType == MergingGeometryType.AsPolygon)
            {
                // The reference curve and the rotation list are passed on as null when there is no
                // reference geometry.
                return TendonGeometryOperation.CreateTendonFinalGeometryAsPolygon(referenceCurve, rotationCurveSegments, SourceGeometry.CurveXY, SourceGeometry.CurveXZ);
            }
            else if (mergingGeometryType == MergingGeometryType.NotMerged)
            {
                return TendonGeometryOperation.CreateTendonFinalGeometry(referenceCurve, rotationCurveSegments, SourceGeometry.CurveXY, SourceGeometry.CurveXZ);
            }
            else
            {
                throw new NotImplementedException("No geometry merging type implemented");
            }
        }

        private void OnPropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs arg)
        {
            // The reference check comes first, so an object that implements both interfaces is
            // reported as ReferenceGeometry.
            if (sender is ITendonReferenceGeometry || sender is ITendonSourceGeometry)
            {
                this.ReleaseFinalGeometry();

                if (sender is ITendonReferenceGeometry)
                {
                    OnPropertyChanged("ReferenceGeometry");
                }
                else
                {
                    OnPropertyChanged("SourceGeometry");
                }
            }
        }

        private void UpdateGeometryData()
        {
            // set reference geometry into the source geometry
            if (this.sourceGeometry != null && this.referenceGeometry != null && this.sourceGeometry != null)
            {
                // Only span, polygon and pretensioned-group sources receive the reference
                // geometry. Other source types are left unchanged.
                if (sourceGeometry is ITendonSourceGeometry2DSpans)
                {
                    ITendonSourceGeometry2DSpans srcGeom = sourceGeometry as ITendonSourceGeometry2DSpans;

                    foreach (var seg in srcGeom.SpansXY)
                    {
                        seg.ReferenceGeometry = referenceGeometry;
                    }

                    foreach (var seg in srcGeom.SpansXZ)
                    {
                        seg.ReferenceGeometry = referenceGeometry;
                    }
                }
                else if (sourceGeometry is ITendonSourceGeometry2DPolygons)
                {
                    ITendonSourceGeometry2DPolygons srcGeom = sourceGeometry as ITendonSourceGeometry2DPolygons;

                    srcGeom.PolygonXY.ReferenceGeometry = referenceGeometry;
                    srcGeom.PolygonXZ.ReferenceGeometry = referenceGeometry;
                }
                else if (sourceGeometry is ITendonSourceGeometryPretensionedGroupBase)
                {
                    (sourceGeometry as ITendonSourceGeometryPretensionedGroupBase).ReferenceGeometry = referenceGeometry;
                }
            }
        }

        #endregion
        #region private fields

        /// <summary>
        /// The cache and the tendon link are not serialized. After loading, the cache is rebuilt on
        /// demand and TendonBase.OnLoad sets Tendon again.
        /// </summary>
        [NonSerialized]
        private IList<IPolyLine3D> finalGeometry;

        [NonSerialized]
        private WeakReference tendon;

        /// <summary>
        /// The source and reference geometry are the persisted state that the final geometry is
        /// built from.
        /// </summary>
        private ITendonSourceGeometry sourceGeometry;
        private ITendonReferenceGeometry referenceGeometry;

        #endregion
    }
    /// <summary>
    /// Allows to create TendonGeometry ITendonSourceGeometry and theirs geometry elements
    /// </summary>
    public class TendonGeometryFactory
    {
        public TendonGeometryFactory()
        {
        }
        /// <summary>
        /// Only the new geometry is linked to the tendon. The tendon's Geometry property is not set
        /// by this method.
        /// </summary>
        public ITendonGeometry CreateTendonGeometry(ITendon tendon)
        {
            return new TendonGeometry(tendon);
        }
        public ITendonSourceGeometry CreateSourceGeometry2DProjections(bool disableTangentCheck)
        {
          return new TendonSourceGeometry2DProjection(disableTangentCheck);
        }
    }
}
