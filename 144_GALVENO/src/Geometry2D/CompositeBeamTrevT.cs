/*
 * Keeps the dimensions of a two-part composite section. On every change it copies the first eight
 * dimensions into the first part, a BeamShapeTrevChamferHaunchD, and then recentres all regions on
 * the center of gravity. Every constructor, SetDimensions and each setter ends in GeometryChanged.
 * GeometryChanged casts the parts with as, so the first part must be a BeamShapeTrevChamferHaunchD
 * and the second a ShapeTAssym. The derived H and Bc come from this object's own fields, not from
 * the parts.
 */
using System;
using GALVENO.DataModel;
namespace GALVENO.Geometry2D
{
	/// <summary>
	/// Composite beam made of an inverted trapezoid beam with chamfered haunches and an asymmetric T section.
	/// </summary>
	public class CompositeBeamTrevT : Regions2D
	{
		#region -------------------- Constructors

		/// <summary>
		/// Creates the composite section from two cross-section parts.
		/// </summary>
		public CompositeBeamTrevT(IRegion2D crossSection_1stPart, IRegion2D crossSection_2ndPart, 
			GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart = null, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart = null) 
			: base(crossSection_1stPart, crossSection_2ndPart, material_1stPart, material_2ndPart)
		{
			// The rebuild writes this object's default dimensions into the first part, replacing
			// whatever values that part had for those properties.
			CreateGeometry();
		}
		/// <summary>
		/// Default constructor.
		/// </summary>
		public CompositeBeamTrevT() 
			: base(new BeamShapeTrevChamferHaunchD(), new ShapeTAssym(), null, null)
		{
			CreateGeometry();
		}

		#endregion -------------------- Constructors

		#region -------------------- Constructor Parameters

		/// <summary>
		/// Field initializers run before the base constructor, so the defaults already exist here;
		/// this overload overwrites all thirteen, passes no materials and then rebuilds once.
		/// </summary>
		public CompositeBeamTrevT(  double bbf, double bbfh, double bbfh2, 
			double hbf, double hbf2, double hbf3,
			double bw, 
			double h2, double hc, double hn, double bn, 
			double l, double r) 
			: base(new BeamShapeTrevChamferHaunchD(), new ShapeTAssym(), null, null)
		{
			this.bbf = bbf;	
			this.bbfh = bbfh;	
			this.bbfh2 = bbfh2;
			this.hbf = hbf;	
			this.hbf2 = hbf2;	
			this.hbf3 = hbf3;	
				
			this.bw = bw;	
			this.h2 = h2;	
			this.hc = hc;	
			this.hn = hn;	
			this.bn = bn;	
				
			this.l	 = l;	
			this.r = r;	

			CreateGeometry();
		}

		/// <summary>
		/// Same as the overload above, but the two materials are passed to the base constructor.
		/// </summary>
		public CompositeBeamTrevT(	double bbf, double bbfh, double bbfh2, 
			double hbf, double hbf2, double hbf3,
			double bw, 
			double h2, double hc, double hn, double bn, 
			double l, double r,
			GALVENO.StructModel.Libraries.Material.IMaterial material_1stPart, GALVENO.StructModel.Libraries.Material.IMaterial material_2ndPart) 
			: base(new BeamShapeTrevChamferHaunchD(), new ShapeTAssym(), material_1stPart, material_2ndPart)
		{
			this.bbf = bbf;	
			this.bbfh = bbfh;	
			this.bbfh2 = bbfh2;
			this.hbf = hbf;	
			this.hbf2 = hbf2;	
			this.hbf3 = hbf3;	
				
			this.bw = bw;	
			this.h2 = h2;	
			this.hc = hc;	
			this.hn = hn;	
			this.bn = bn;	
				
			this.l	 = l;	
			this.r = r;	

			CreateGeometry();
		}

		#endregion -------------------- Constructors

		#region -------------------- Properties

		/// <summary>
		/// Defaults used by the parameterless constructor and the two-part constructor.
		/// </summary>
		private double bbf  = 0.850;
		private double bbfh = 0.030;
		private double bbfh2= 0.030;

		private double hbf = 0.100;
		private double hbf2 = 0.030;
		private double hbf3	= 0.030;

		//----------------------------------------
		private double bw   = 0.200;
		/// <summary>
		/// h2 becomes the first part's H, whereas the composite H also adds hn and hc.
		/// </summary>
		private double h2   = 0.380;
		private double hc   = 0.120;
		private double hn	= 0.040;
		private double bn   = 0.160;
		
		private double l	= 0.300;
		private double r	= 0.300;

		public double Bbf{
			get { return bbf; }
			set { bbf = value; GeometryChanged();}
		}
		public double Bbfh{
			get { return bbfh; }
			set { bbfh = value; GeometryChanged();}
		}
		public double Bbfh2{
			get { return bbfh2; }
			set { bbfh2 = value; GeometryChanged();}
		}
		
		public double Hbf{
			get { return hbf; }
			set { hbf = value; GeometryChanged(); }
		}
		public double Hbf2{
			get { return hbf2; }
			set { hbf2 = value; GeometryChanged();}
		}
		public double Hbf3{
			get { return hbf3; }
			set { hbf3 = value; GeometryChanged();}
		}

		/// <summary>
		/// Bc depends on bw, so dialogs are also told that Bc changed.
		/// </summary>
		public double Bw{
			get { return bw; }
			set { bw = value; GeometryChanged(); DialogPropertyChanged("Bc"); }
		}
		/// <summary>
		/// h2, hc and hn all feed H, hence the extra notification for H.
		/// </summary>
		public double H2{
			get { return h2; }
			set { h2 = value; GeometryChanged(); DialogPropertyChanged("H"); }
		}
		public double Hc{
			get { return hc; }
			set { hc = value; GeometryChanged(); DialogPropertyChanged("H"); }
		}
		public double Hn{
			get { return hn; }
			set { hn = value; GeometryChanged(); DialogPropertyChanged("H"); }
		}
		public double Bn{
			get { return bn; }
			set { bn = value; GeometryChanged(); }
		}

		/// <summary>
		/// With the defaults this is 0.380 + 0.040 + 0.120 = 0.540; it is read-only and is
		/// refreshed through the H notifications raised by H2, Hc and Hn.
		/// </summary>
		public double H {
			get {return h2 + hn + hc;}
		}

		public double L{
			get { return l; }
			set { l = value; GeometryChanged(); DialogPropertyChanged("Bc"); }
		}
		public double R{
			get { return r; }
			set { r = value; GeometryChanged(); DialogPropertyChanged("Bc"); }
		}
		/// <summary>
		/// With the defaults this is 0.300 + 0.300 + 0.200 = 0.800; L, R and Bw raise its
		/// notification.
		/// </summary>
		public double Bc {
			get {return l + r + bw;}
		}
		#endregion -------------------- Properties

		#region -------------------- Methods

		/// <summary>
		/// Assigns the fields without going through the setters, so the parts are rebuilt once
		/// rather than once per dimension.
		/// </summary>
		public void SetDimensions(	double bbf, double bbfh, double bbfh2, 
			double hbf, double hbf2, double hbf3,
			double bw, 
			double h2, double hc, double hn, double bn, 
			double l, double r) 
		{
			this.bbf = bbf;	
			this.bbfh = bbfh;	
			this.bbfh2 = bbfh2;
			this.hbf = hbf;	
			this.hbf2 = hbf2;	
			this.hbf3 = hbf3;	
				
			this.bw = bw;	
			this.h2 = h2;	
			this.hc = hc;	
			this.hn = hn;	
			this.bn = bn;	
				
			this.l	 = l;	
			this.r = r;	

			CreateGeometry();
		}

		protected override FormType GetFormType()
		{
			return FormType.CompositeBeamTrevT;
		}

		#endregion -------------------- Methods

		#region -------------------- Private methods

		private void CreateGeometry()
		{
			GeometryChanged();
		}

		#endregion -------------------- Private methods

		#region -------------------- ICloneable Methods

		public override object Clone()
		{
			// The new object starts with fresh default parts, which are then replaced by clones of
			// this object's parts; both parts must implement ICloneable or the cast throws.
			CompositeBeamTrevT shape =
				new CompositeBeamTrevT(	bbf, bbfh, bbfh2, 
										hbf, hbf2, hbf3,
										bw, 
										h2, hc, hn, bn, 
										l, r);
			shape.CrossSection_1stPart = (IRegion2D)((ICloneable)this.CrossSection_1stPart).Clone();
			shape.CrossSection_2ndPart = (IRegion2D)((ICloneable)this.CrossSection_2ndPart).Clone();

			return shape;
		}

		#endregion -------------------- ICloneable Methods

		#region -------------------- Protected methods

		/// <summary>
		/// The eight assignments to the first part are bracketed by BeginEdit and EndEdit, and
		/// recentring runs last so it sees both parts in their final state.
		/// </summary>
		protected override void GeometryChanged()
		{
			BeamShapeTrevChamferHaunchD sec1 = (this.CrossSection_1stPart as BeamShapeTrevChamferHaunchD);
			ShapeTAssym sec2 = (this.CrossSection_2ndPart as ShapeTAssym);

			sec1.BeginEdit();

			sec1.Bbf = bbf;
			sec1.Bbfh = bbfh;
			sec1.Bbfh2 = bbfh2;
			sec1.Hbf = hbf;
			sec1.Hbf2 = hbf2;
			sec1.Hbf3 = hbf3;
			sec1.Bw = bw;
			sec1.H = h2;

			sec1.EndEdit();

			sec2.BeginEdit();

			sec2.EndEdit();


			RecalculateAllRegionsToCenterofGravity();
		}

		#endregion -------------------- Protected methods
	}
}
