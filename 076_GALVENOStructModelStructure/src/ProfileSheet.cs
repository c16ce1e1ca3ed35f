/*
 * Holds the values of a profiled sheet as a library item: its shape type, nominal and design
 * thickness, weight, depth, rib spacing, four trough widths and yield strength. Each setter stores
 * the value and then raises OnPropertyChanged with the property's name, with no equality or range
 * check, so assigning the same value again still notifies listeners. The notification strings must
 * match the property names for listeners that filter by name.
 */
using GALVENO.DataModel;
using GALVENO.MPRL;

namespace GALVENO.StructModel.Structure
{
	public class ProfileSheet : LibraryBase, IProfileSheet
	{
		// Use Pascal casing for public interface

		private ProfileShapeTypes profileShape;

		/// <summary>
		/// Declared with new, so any accessible base member of the same name is hidden rather than
		/// used.
		/// </summary>
		private new double nominalThickness;

		private double weight;

		private double designThickness;

		private double profileDepth;

		private double ribCenters;

		private double troughWidthA;

		private double troughWidthB;

		private double troughWidthC;

		private double troughWidthD;

		private double yieldStrength;

		public ProfileShapeTypes ProfileShape
		{
			get
			{
				return profileShape;
			}
			set
			{
				profileShape = value;
				OnPropertyChanged("ProfileShape");
			}
		}

		/// <summary>
		/// Declared new, so code holding a LibraryBase reference reaches any base NominalThickness
		/// instead of this one, and the two values are kept apart.
		/// </summary>
		public new double NominalThickness
		{
			get
			{
				return nominalThickness;
			}
			set
			{
				nominalThickness = value;
				OnPropertyChanged("NominalThickness");
			}
		}

		public double Weight
		{
			get
			{
				return weight;
			}
			set
			{
				weight = value;
				OnPropertyChanged("Weight");
			}
		}

		public double DesignThickness
		{
			get
			{
				return designThickness;
			}
			set
			{
				designThickness = value;
				OnPropertyChanged("DesignThickness");
			}
		}

		public double ProfileDepth
		{
			get
			{
				return profileDepth;
			}
			set
			{
				profileDepth = value;
				OnPropertyChanged("ProfileDepth");
			}
		}

		public double RibCenters
		{
			get
			{
				return ribCenters;
			}
			set
			{
				ribCenters = value;
				OnPropertyChanged("RibCenters");
			}
		}

		public double TroughWidthA
		{
			get
			{
				return troughWidthA;
			}
			set
			{
				troughWidthA = value;
				OnPropertyChanged("TroughWidthA");
			}
		}

		public double TroughWidthB
		{
			get
			{
				return troughWidthB;
			}
			set
			{
				troughWidthB = value;
				OnPropertyChanged("TroughWidthB");
			}
		}

		public double TroughWidthC
		{
			get
			{
				return troughWidthC;
			}
			set
			{
				troughWidthC = value;
				OnPropertyChanged("TroughWidthC");
			}
		}

		public double TroughWidthD
		{
			get
			{
				return troughWidthD;
			}
			set
			{
				troughWidthD = value;
				OnPropertyChanged("TroughWidthD");
			}
		}

		public double YieldStrength
		{
			get
			{
				return yieldStrength;
			}
			set
			{
				yieldStrength = value;
				OnPropertyChanged("YieldStrength");
			}
		}
	}
}
