/*
 * Models a set of stirrups on top of the shared rebar base: a collection of stirrup patterns, a
 * normal vector, and flags for the shear and torsion checks. The static helper copies these values
 * onto another stirrup set. Converting from a general rebar renames the set, empties its patterns
 * and takes the source's normal.
 */
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using System;

namespace GALVENO.StructModel.Structure
{
	public class RebarStirrups : RebarBase, IRebarStirrups, IRebarBase, IModelItem, IComparable, ICopyable
	{
		private IRebarStirrupPatternCollection patterns;

		private Vector3D normal;

		private bool shearCheck;

		private bool torsionCheck;

		public IRebarStirrupPatternCollection Patterns => patterns;

		public Vector3D Normal
		{
			get
			{
				return normal;
			}
			set
			{
				normal = value;
				Modify();
			}
		}

		public bool ShearCheck
		{
			get
			{
				return shearCheck;
			}
			set
			{
				if (value != shearCheck)
				{
					shearCheck = value;
					Modify();
				}
			}
		}

		public bool TorsionCheck
		{
			get
			{
				return torsionCheck;
			}
			set
			{
				if (value != torsionCheck)
				{
					torsionCheck = value;
					Modify();
				}
			}
		}

		public RebarStirrups()
		{
			patterns = new RebarStirrupPatternCollection();
			normal = new Vector3D(0.0, 0.0, 0.0);
		}

		public static void DeepClonePropertiesByReference(IRebarStirrups source, IRebarStirrups destination)
		{
			RebarBase.DeepClonePropertiesByReference(source, destination);
			// Patterns are appended to whatever the destination already holds, and the pattern
			// objects are shared. Normal, by contrast, is copied into a new vector.
			destination.Patterns.Add(source.Patterns);
			destination.Normal = new Vector3D(source.Normal);
			destination.ShearCheck = source.ShearCheck;
			destination.TorsionCheck = source.TorsionCheck;
			// When the source is a tapered stirrup set, the destination must also be one, because
			// its slave rebar shape is assigned through an unchecked cast.
			GALVENO.StructModel.Structure.Reinforcement3D.IRebarTaperedStirrups rebarTaperedStirrups = source as GALVENO.StructModel.Structure.Reinforcement3D.IRebarTaperedStirrups;
			if (rebarTaperedStirrups != null)
			{
				(destination as GALVENO.StructModel.Structure.Reinforcement3D.IRebarTaperedStirrups).SlaveRebarShape = rebarTaperedStirrups.SlaveRebarShape;
			}
		}

		public override void FromRebarGeneralByReference(IRebarGeneral source)
		{
			base.FromRebarGeneralByReference(source);
			// Name becomes ST followed by the Id; for example, Id 7 gives ST7.
			Name = string.Format("ST{0}", base.Id);
			patterns.Clear();
			normal = new Vector3D(source.Normal);
		}
	}
}
