/*
 * Stores a stirrup pattern's spacing, translation vector, first-stirrup flag and alignment on top
 * of the shared rebar pattern base. Every setter calls the inherited Modify after storing a value.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
	public class RebarStirrupPattern : RebarPatternBase, IRebarStirrupPattern, IRebarPatternBase
	{
		private double distance;

		private Vector3D translation;

		private bool addFirstStirrup;

		private RebarStirrupPatternAlignment alignment;

		public double Distance
		{
			get
			{
				return distance;
			}
			set
			{
				// Unlike the other setters, Distance calls Modify even when the new value equals
				// the old one.
				distance = value;
				Modify();
			}
		}

		public Vector3D Translation
		{
			get
			{
				return translation;
			}
			set
			{
				if (translation != value)
				{
					translation = value;
					Modify();
				}
			}
		}

		public bool AddFirstStirrup
		{
			get
			{
				return addFirstStirrup;
			}
			set
			{
				if (addFirstStirrup != value)
				{
					addFirstStirrup = value;
					Modify();
				}
			}
		}

		public RebarStirrupPatternAlignment Alignment
		{
			get
			{
				return alignment;
			}
			set
			{
				if (alignment != value)
				{
					alignment = value;
					Modify();
				}
			}
		}

		public RebarStirrupPattern()
		{
			translation = default(Vector3D);
		}
	}
}
