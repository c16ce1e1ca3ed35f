using System;
using GALVENO.Geometry2D;
using GALVENO.Services.NonConformity;

namespace GALVENO.StructModel.Libraries.Material
{
	/// <summary>
	/// Base of concrete of all codes; a code gives the strength, the earliest age for it and the
	/// check of the age.
	/// </summary>
	public abstract class MaterialConcrete : MaterialBase, IMatConcrete
	{
		/// <summary>
		/// Compressive strength the code works with (fck, f'c ...).
		/// </summary>
		public double Fc
		{
			get { return GetFcImpl(); }
		}

		public double GetMinTimeFromConcreteStrength(bool highStrength)
		{
			return GetMinTimeFromConcreteStrengthImpl(highStrength);
		}

		/// <summary>
		/// Checks that the concrete may be loaded at <paramref name="age"/>; findings go to
		/// <paramref name="nonConformityInSection"/>. False when the concrete is too young.
		/// </summary>
		public bool TestItself(double age, bool test3days, INonConformityInSection nonConformityInSection, INonConformity nonConformity_1st, INonConformity nonConformity_2nd)
		{
			return TestItselfImpl(age, test3days, nonConformityInSection, nonConformity_1st, nonConformity_2nd);
		}

		protected abstract double GetFcImpl();

		protected abstract double GetMinTimeFromConcreteStrengthImpl(bool highStrength);

		protected abstract bool TestItselfImpl(double age, bool test3days, INonConformityInSection nonConformityInSection, INonConformity nonConformity_1st, INonConformity nonConformity_2nd);

		/// <summary>
		/// Thermal conductivity against temperature for the upper or the lower limit of the code.
		/// </summary>
		public virtual IPolygon2D GetThermalConductivityCurvature(bool upperLimit)
		{
			return GetThermalConductivityCurvature();
		}

		/// <summary>
		/// Specific heat against temperature for the moisture content <paramref name="humidity"/>.
		/// </summary>
		public virtual IPolygon2D GetThermalSpecificHeatCurvature(double humidity)
		{
			return GetThermalSpecificHeatCurvature();
		}
	}

	/// <summary>
	/// Base of structural steel of all codes.
	/// </summary>
	public abstract class MaterialSteel : MaterialBase, IMatSteel
	{
		private double yieldStrength;
		private double ultimateStrength;

		/// <summary>
		/// Yield strength.
		/// </summary>
		public double fy
		{
			get { return yieldStrength; }
			set { yieldStrength = value; }
		}

		/// <summary>
		/// Ultimate strength.
		/// </summary>
		public double fu
		{
			get { return ultimateStrength; }
			set { ultimateStrength = value; }
		}

		/// <summary>
		/// Yield strength of a plate of the given thickness; <see cref="fy"/> unless the code
		/// lowers it for thick plates.
		/// </summary>
		public virtual double GetFy(double thickness)
		{
			return fy;
		}

		/// <summary>
		/// Ultimate strength of a plate of the given thickness; <see cref="fu"/> unless the code
		/// lowers it for thick plates.
		/// </summary>
		public virtual double GetFu(double thickness)
		{
			return fu;
		}

		public virtual MaterialStressStrainCurve StressStrainCurve { get; set; }
	}

	/// <summary>
	/// Base of reinforcement of all codes.
	/// </summary>
	public abstract class MaterialReinforcement : MaterialBase, IMatReinforcement
	{
		public ReinfBarSurface BarSurface { get; set; }
	}

	/// <summary>
	/// Base of prestressing steel of all codes; a code gives the relaxation table, the strength the
	/// relaxation refers to and the equivalent diameter.
	/// </summary>
	public abstract class MaterialPrestressSteel : MaterialBase, IMatPrestressSteel
	{
		/// <summary>
		/// Diameter of one strand, wire or bar.
		/// </summary>
		public double Diameter { get; set; }

		/// <summary>
		/// Area of one strand, wire or bar.
		/// </summary>
		public double Area { get; set; }

		/// <summary>
		/// Relaxation table the material's settings choose.
		/// </summary>
		public IRelaxationTable RelaxationTable
		{
			get { return GetRelaxationTable(); }
		}

		public double RelaxationComparativeStrength()
		{
			return GetRelaxationComparativeStrength();
		}

		public double EquivalentDiameter()
		{
			return GetEquivalentDiameter();
		}

		protected abstract IRelaxationTable GetRelaxationTable();

		protected abstract double GetRelaxationComparativeStrength();

		protected abstract double GetEquivalentDiameter();
	}

	/// <summary>
	/// Timber of all codes.
	/// </summary>
	public class MaterialTimber : MaterialBase, IMatTimber
	{
		protected override void SetDefaultPropertiesFromCode(int position)
		{
		}
	}

	/// <summary>
	/// Base of welding materials of all codes.
	/// </summary>
	public abstract class WeldingMaterial : MaterialBase, IWeldingMaterial
	{
		/// <summary>
		/// Ultimate strength of the weld metal.
		/// </summary>
		public double fu { get; set; }

		protected override void SetDefaultPropertiesFromCode(int position)
		{
		}
	}

	/// <summary>
	/// Bolt grade; the code it belongs to is set by the factory that makes it.
	/// </summary>
	public class MaterialBoltGrade : MaterialBase, IMatBoltGrade
	{
		public MaterialBoltGrade()
		{
			SetDefaultPropertiesFromCode(0);
		}

		public CountryCode Code { get; set; }

		/// <summary>
		/// Ultimate strength of the bolt.
		/// </summary>
		public double fub { get; set; }

		/// <summary>
		/// Yield strength of the bolt.
		/// </summary>
		public double fyb { get; set; }

		public double Elongation { get; set; }

		public Guid MprlElementID { get; set; }

		public Guid MprlTableID { get; set; }

		protected override void SetDefaultPropertiesFromCode(int position)
		{
		}
	}

	/// <summary>
	/// Base of relaxation tables; a code gives the final relaxation and its course in time, this
	/// class hands them on for the material it belongs to.
	/// </summary>
	public abstract class RelaxationTable : DataModel.PersistentBase, IRelaxationTable, ICloneable
	{
		protected RelaxationTable()
		{
		}

		protected RelaxationTable(IMatPrestressSteel material)
		{
			Material = material;
		}

		/// <summary>
		/// Prestressing steel the table belongs to; the material sets it when it takes the table.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public IMatPrestressSteel Material { get; set; }

		/// <summary>
		/// Final loss of stress by relaxation of steel stressed to <paramref name="stress"/>.
		/// </summary>
		public double FinalRelaxation(double stress)
		{
			return GetFinalRelaxation(stress);
		}

		/// <summary>
		/// Part of the final loss reached after <paramref name="deltat"/> seconds.
		/// </summary>
		public double RelativeDecreaseOfStress(double stress, double deltat)
		{
			return GetRelativeDecreaseOfStress(stress, deltat);
		}

		protected abstract double GetFinalRelaxation(double stress);

		protected abstract double GetRelativeDecreaseOfStress(double stress, double deltat);
	}
}
