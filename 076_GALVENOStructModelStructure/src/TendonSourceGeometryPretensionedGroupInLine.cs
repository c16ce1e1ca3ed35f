using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.CrossSection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// Source geometry of pretensioned group of tendons
	/// </summary>
	[SyneLin.BriviDex.BriviDexIgnoreClass]
	public class TendonSourceGeometryPretensionedGroupInLine : TendonSourceGeometryBase, ITendonSourceGeometryPretensionedGroupInLine
	{
		int locked = 0;
		/// <summary>
		/// Lock position of group
		/// </summary>
		public int Locked 
		{
			get { return locked; } 
			set {
				// The lock only marks the object modified. It does not reset geometries, because
				// positions don't depend on it here.
				if (value != locked)
				{
					locked = value;
					Modify();
				}
			}
		}

		ITendonReferenceGeometry referenceGeometry;

		int numberOfTendonInGroup = 2;
		/// <summary>
		/// Number of tendon in group. Tendon are equidistantly positioned from beginPoint to endPoint of actual css
		/// </summary>
		public int NumberOfTendonInGroup
		{
			get { return numberOfTendonInGroup; }
			set
			{
				if (numberOfTendonInGroup != value)
				{
					numberOfTendonInGroup = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("NumberOfTendonInGroup");
				}
			}
		}

		int inxCssComponent = 0;
		/// <summary>
		/// Index of begin css component where the tendon center is ld
		/// </summary>
		public int InxCssComponent
		{
			get { return inxCssComponent; }
			set
			{
				if (inxCssComponent != value)
				{
					inxCssComponent = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("InxCssComponent");
				}
			}
		}

		int inxCssComponentEnd = 0;
		/// <summary>
		/// Index of end css component where the tendon center is ld
		/// </summary>
		public int InxCssComponentEnd
		{
			get { return inxCssComponentEnd; }
			set
			{
				if (inxCssComponentEnd != value)
				{
					inxCssComponentEnd = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("InxCssComponentEnd");
				}
			}
		}

		///<summary>
		/// 0 - is css Centroid, 1 is the first point of css outline, 2 is the next etc.
		///</summary>
		int beginPoint;
		/// <summary>
		/// 0 - is css Centroid, 1 is the first point of css outline, 2 is the next etc.
		/// </summary>
		public int BeginPoint 
		{
			get { return beginPoint; } 
			set
			{
				if (beginPoint != value)
				{
					beginPoint = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("BeginPoint");
				}
			}
		}

		int endPoint;
		/// <summary>
		/// 0 - is css Centroid, 1 is the first point of css outline, 2 is the next etc.
		/// </summary>
		public int EndPoint 
		{
			get { return endPoint; } 
			set
			{
				if (endPoint != value)
				{
					endPoint = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("EndPoint");
				}
			}
		}

		Vector beginOffset;
		/// <summary>
		/// Offset of tendon from the FromPoint
		/// </summary>
		public Vector BeginOffset 
		{
			get { return beginOffset; } 
			set
			{
				if (!beginOffset.Equals(value))
				{
					beginOffset = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("BeginOffset");
				}
			}
		}

		Vector endOffset;
		/// <summary>
		/// Offset of tendon from the EndPoint
		/// </summary>
		public Vector EndOffset 
		{
			get { return endOffset; } 
			set
			{
				if (!endOffset.Equals(value))
				{
					endOffset = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("EndOffset");
				}
			}
		}

		double positionOfCss;
		/// <summary>
		/// Absolute position in reference curve or relative in [0,1]. Active only, if v ReferenceGeometry is set.
		/// </summary>
		public double PositionOfCss 
		{
			get { return positionOfCss; } 
			set
			{
				if (positionOfCss != value)
				{
					positionOfCss = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("PositionOfCss");
				}
			}
		}

		/// <summary>
		/// Set true if the PositionOfCss is in [0,1]
		/// </summary>
		bool relativePositionOfCss;
		/// <summary>
		/// Set true if the PositionOfCss is in [0,1]
		/// </summary>
		public bool RelativePositionOfCss
		{
			get { return relativePositionOfCss; }
			set
			{
				if (relativePositionOfCss != value)
				{
					relativePositionOfCss = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("RelativePositionOfCss");
				}
			}
		}

		double blanketedLengthBegin;
		/// <summary>
		/// Blanketed Length at beginning
		/// </summary>
		public double BlanketedLengthBegin
		{
			get { return blanketedLengthBegin; }
			set
			{
				// A tolerance of 1e-10 avoids a rebuild on rounding-level edits.
				if (!blanketedLengthBegin.IsEqual(value, 1e-10))
				{
					blanketedLengthBegin = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("BlanketedLengthBegin");
				}
			}
		}

		double blanketedLengthEnd;
        /// <summary>
        ///Blanketed Length at end
        ///</summary>
        public double BlanketedLengthEnd
		{
			get { return blanketedLengthEnd; }
			set
			{
				if (!blanketedLengthEnd.IsEqual(value, 1e-10))
				{
					blanketedLengthEnd = value;
					ResetGeometries();
					Modify();
					OnPropertyChanged("BlanketedLengthEnd");
				}
			}
		}


		/// <summary>
		/// Construction
		/// </summary>
		public TendonSourceGeometryPretensionedGroupInLine()
		{
			positionOfCss = 0;
			// By default the group runs from the outline start point to the next point, at the
			// start of the reference curve.
			relativePositionOfCss = true;
			beginPoint = 1;
			endPoint = 2;
			beginOffset = new Vector();
			endOffset = new Vector();
			Initializing();
		}


        // Geometries are not serialized, so we need to create them after load
        [System.NonSerialized]
        private IList<ITendonSourceGeometry> geometries;

        [System.NonSerialized]
        TendonGeometryOperation.CssInfo actualCrossSection;

		public ICrossSection ActualCrossection 
		{ 
			get 
			{
				SetActualCss();
				if (actualCrossSection == null) { return null; }
                return actualCrossSection.Css;
            } 
		}


        /// <summary>
        /// Geometic list of ITendonSourceGeometry items (point and or curve s)
        /// </summary>
        public IEnumerable<ITendonSourceGeometry> Geometries
        {
            get
            {
                CreateGeometries();
                return geometries;
            }
        }


		/// <summary>
		/// TRUE, if the first two tendons of the group overlap
		/// </summary>
		public bool IsOverlappedItems { get { return IsValid && IsOverlappedGeometryItems(Geometries); } }


		ITendonSourceGeometryPretensionedDrapes drapes;
		/// <summary>
		/// Drapes of the group
		/// </summary>
		public ITendonSourceGeometryPretensionedDrapes Drapes { get { return drapes; } }




        /// <summary>
        /// Reference geometry to get geometry from
        /// </summary>
        public ITendonReferenceGeometry ReferenceGeometry
        {
            get { return referenceGeometry; }
            set
            {
                ObservableItemsTools.SetNewObservedValue(value, ref this.referenceGeometry, OnPropertyChanged);
            }
        }


        /// <summary>
		/// Source geometries of the tendons without Conditions and TangentOffset
		/// </summary>
		public IPolyLine3D SourceCurve
        {
            get
            {
                if (Geometries != null && Geometries.Any())
                {
                    // All tendons share the drawn curve shape, so the first one is returned. With
                    // no geometry an empty polyline is returned instead of null.
                    return Geometries.First().SourceCurve;
                }
                return new PolyLine3D();
            }
        }
        /// <summary>
		/// Curves as geometric projection in plane XY
		/// </summary>
		public IPolyLine2D CurveXY
        {
            get
            {
                if (Geometries != null && Geometries.Any())
                {
                    return Geometries.First().CurveXY;
                }
                return new PolyLine2D();
            }
        }
        /// <summary>
		/// Curves as geometric projection in plane XZ
		/// </summary>
		public IPolyLine2D CurveXZ
        {
            get
            {
                if (Geometries != null && Geometries.Any())
                {
                    return Geometries.First().CurveXZ;
                }
                return new PolyLine2D();
            }
        }
		/// <summary>
		/// Is true, if the generated curves are valid. If the position, geometry, or conditions cause problems, is returned false.
		/// </summary>
		public bool IsValid
        {
            get
            {
                bool isValid = false;
                if (Geometries != null && Geometries.Any())
                {
                    // The group is judged by its first tendon's validity. An empty or unbuilt
                    // group counts as invalid.
                    isValid = Geometries.First().IsValid;
                }
                return isValid;
            }
        }
        /// <summary>
        /// Copy properties of this object to ITendonSourceGeometry item.
        /// </summary>
        public void CopyTo(ITendonSourceGeometry to, ITendonReferenceGeometry referenceGeometry)
        {
            if (to is TendonSourceGeometryPretensionedGroupInLine geo)
            {
                // Fields are set directly, so the target raises no Modify or change notifications.
                // Its cache is still reset, so it rebuilds from the copied values.
                geo.locked = locked;
                geo.numberOfTendonInGroup = numberOfTendonInGroup;
                geo.inxCssComponent = inxCssComponent;
                geo.inxCssComponentEnd = inxCssComponentEnd;
                geo.beginPoint = beginPoint;
                geo.endPoint = endPoint;
                geo.beginOffset = beginOffset;
                geo.endOffset = endOffset;
                geo.positionOfCss = positionOfCss;
                geo.relativePositionOfCss = relativePositionOfCss;
                geo.blanketedLengthBegin = blanketedLengthBegin;
                geo.blanketedLengthEnd = blanketedLengthEnd;
				geo.referenceGeometry = referenceGeometry;
                geo.ResetGeometries();
			}
		}

        public IPoint3D GetPointOnPosition(double position)
		{
			return GetPointOnPositionBase(position, CurveXY, CurveXZ);
		}
		public override void OnLoad()
		{
			base.OnLoad();
			Initializing();
		}

		private void Initializing()
		{
			// Geometries are not serialized, so after load they start unbuilt. Handlers are
			// attached again here.
			geometries = null;
			if (referenceGeometry != null)
			{
				referenceGeometry.AttachObservedValue(OnPropertyChanged);
			}
			// Older stored objects may have no drapes. A default is created so the drapes are
			// never null afterwards.
			if (drapes == null)
			{
				drapes = new TendonSourceGeometryPretensionedDrapes();
			}	
			drapes.AttachObservedValue(OnPropertyChanged);
		}

		/// <summary>
		/// Event handler of group item change / tendon item change etc.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Changes from groups, reference geometry or drapes can move tendons, so the cache is
			// rebuilt and the change is passed on.
			if (sender is ITendonSourceGeometryPretensionedGroupOnEdge) 
			{
				ResetGeometries();
				Modify();
				NotifyPropertyChanged(e.PropertyName);
			}
			else if (sender is ITendonReferenceGeometry || sender is ITendonSourceGeometryPretensionedDrapes)
			{
				ResetGeometries();
				Modify();
				NotifyPropertyChanged(e.PropertyName);
			}
			else if (sender is ITendon && e.PropertyName == "Diameter") 
			{
				ResetGeometries();
				Modify();
				NotifyPropertyChanged(e.PropertyName);
			}
		}

		private void ResetGeometries()
		{
			if (geometries == null)
			{
				// The cached section is dropped as well, so position and component changes pick up
				// the section again.
				actualCrossSection = null;
				return;
			}
			geometries.Clear();
			geometries = null;
			actualCrossSection = null;
		}

		/// <summary>
		/// Create curves by given values
		/// </summary>
		void CreateGeometries()
		{
			// Geometries are built lazily and rebuilt only after ResetGeometries sets the list to
			// null.
			if (geometries != null) { return; }
			// Without a reference curve the list stays null, so Geometries can return null.
			// Callers check for that.
			if (ReferenceGeometry == null || ReferenceGeometry.ReferenceCurve == null) { return; }
			geometries = new List<ITendonSourceGeometry>();
			IList<Point> positionsInCss;
			GetPositionsInCss(out positionsInCss);
			TendonSourceGeometryPretensionedGroup.SetGeometries(geometries, positionsInCss, drapes, ReferenceGeometry.ReferenceCurve.GetLength(), BlanketedLengthBegin,BlanketedLengthEnd);
		}

		void SetActualCss()
		{
			// The found section is cached until ResetGeometries clears it. Any setter that moves
			// the position must reset, or the old section is reused.
			if (actualCrossSection != null) { return; }
			if (ReferenceGeometry == null || ReferenceGeometry.ReferenceCurve == null) { return; }

            List<TendonGeometryOperation.CssInfo> css;
            double pos = positionOfCss;
            // A relative position is clamped to [0,1] and scaled by the curve length. Example:
            // length 12 and position 0.25 give 3. An absolute position is passed on unclamped.
            if (relativePositionOfCss) { pos = ReferenceGeometry.ReferenceCurve.GetLength() * Math.Max(0, Math.Min(1, pos)); }
            TendonGeometryOperation.GetCrossSection(pos, true, ReferenceGeometry, out css);
            // When no section is found, actualCrossSection stays null. Callers treat that as no
            // positions.
            if (css == null || css.Any() == false) { return; }
			this.actualCrossSection = css.FirstOrDefault();
        }

		/// <summary>
		/// Geometric positions in cross section
		/// </summary>
		/// <returns></returns>
		public IList<Point> GetPositionsInCss(out IList<Point> positionsToReference)
		{
			// Two lists are filled. The returned points are local to the cross-section. The out
			// list holds the same points shifted by the section origin, for placing them on the
			// reference geometry.
			IList<Point> positions = new List<Point>();
			positionsToReference = new List<Point>();

			// A zero count gives two empty lists. The section is never looked up in that case.
			if (numberOfTendonInGroup == 0)	{ return positions; }

			ICssComponent cssBegin = null;
			ICssComponent cssEnd = null;

			SetActualCss();
			if(actualCrossSection == null) { return positions; }


			// An out-of-range component index gives empty lists, so no geometry is built from a
			// partial setup.
			if (inxCssComponent < actualCrossSection.Css.Components.Items.Count)
			{ cssBegin = actualCrossSection.Css.Components.Items[inxCssComponent]; }
			else
			{ return positions; }
			if (inxCssComponentEnd < actualCrossSection.Css.Components.Items.Count)
			{ cssEnd = actualCrossSection.Css.Components.Items[inxCssComponentEnd]; }
			else
			{ return positions; }

			//begin point
			Point begPoint;
			// Negative values and 0 both mean the css centroid, taken as the local origin (0,0).
			if (beginPoint < 0) { begPoint = new Point(0, 0); }
			else if (beginPoint == 0) { begPoint = new Point(0, 0); }
			else if (beginPoint == 1) { begPoint = (Point)cssBegin.Geometry.Outline.StartPoint; }
			else { beginPoint = Math.Min(beginPoint, cssBegin.Geometry.Outline.Segments.Count + 1); begPoint = (Point)cssBegin.Geometry.Outline.Segments[beginPoint - 2].EndPoint; }

			Point endPt;
			if (endPoint < 0) { endPt = new Point(0, 0); }
			else if (endPoint == 0) { endPt = new Point(0, 0); }
			else if (endPoint == 1) { endPt = (Point)cssEnd.Geometry.Outline.StartPoint; }
			else { endPoint = Math.Min(endPoint, cssEnd.Geometry.Outline.Segments.Count + 1); endPt = (Point)cssEnd.Geometry.Outline.Segments[endPoint - 2].EndPoint; }

			// Offsets are applied before spacing, so the whole line between the shifted points is
			// divided.
			begPoint += beginOffset;
			endPt += endOffset;

			positions.Add(begPoint);
			if (numberOfTendonInGroup > 1)
			{
				Vector dir = endPt - begPoint;
				// Tendons are spread evenly, with n-1 gaps. Example: begin (0,0), end (0.3,0) and
				// 4 tendons give a spacing of 0.1, at x = 0, 0.1, 0.2, 0.3.
				double dist = dir.Length / (numberOfTendonInGroup - 1);
				dir.Normalize();
				// When the begin and end points coincide, normalizing a zero vector gives NaN. The
				// direction is reset to zero, so every tendon sits at the begin point.
				if (double.IsNaN(dir.Length))
				{
					dir = new Vector();
				}
				for (int i = 1; i < numberOfTendonInGroup; i++)
				{
					positions.Add(begPoint + dir * (i * dist));
				}
			}

			//Geometry origin
			Point origin = new Point(actualCrossSection.Ecc.DirectionY, actualCrossSection.Ecc.DirectionZ);
			// The eccentricity origin is rotated by the section's extra rotation. A near-zero
			// angle skips the matrix.
			if (!actualCrossSection.AdvRotation.IsZero(1e-09))
			{
				Matrix mtx = new Matrix();
				mtx.Rotate(actualCrossSection.AdvRotation);
				origin = mtx.Transform(origin);
			}

			//convert positions
			foreach (Point pos in positions)
			{
				positionsToReference.Add(new Point(origin.X + pos.X, origin.Y + pos.Y));
			}

			return positions;
		}

		private bool IsOverlappedGeometryItems(IEnumerable<ITendonSourceGeometry> geom)
		{
			if (geom == null || geom.Any() == false) { return false; }
			if (geom.Count() == 1) { return false; }

			// Only the first two tendons are compared, at the start points of their first
			// segments. Spacing is even along the line, so this pair stands for every neighbour
			// pair.
			ISegment3D line0 = geom.ElementAt(0).SourceCurve.Segments.First();
			ISegment3D line1 = geom.ElementAt(1).SourceCurve.Segments.First();
			if (line0 != null && line1 != null)
			{
				IPoint3D point0 = line0.StartPoint;
				IPoint3D point1 = line1.StartPoint;
				double dist = point0.Distance(point1);
				double diameter = TendonGeometry.Tendon.Material.Diameter;
				// The tendons overlap when the centre distance is below one diameter, within 1e-6.
				if (dist.IsLesser(diameter, 1e-06))
				{
					return true;
				}
			}
			return false;
		}
	}
}
