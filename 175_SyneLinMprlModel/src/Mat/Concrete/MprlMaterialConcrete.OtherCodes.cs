/*
 * Concrete materials for the CAN, CHN, ECEN, GFRP, HKG, IND, RUS and SIA codes. Each class derives
 * from MprlMaterialConcrete and sets MaterialType and its own CountryCode in its constructor. Each
 * one holds its code's strength and strain values in plain backing fields, returns its property
 * names from PrepareProperty, answers Rebuild with true and copies itself shallowly through Clone.
 * CompareTo sorts CAN, CHN, HKG, IND and RUS by strength from high to low. It sorts ECEN, GFRP and
 * SIA by OrderInCode from low to high.
 */
using System;

namespace SyneLin.MprlModel.Mat.Concrete
{
	/// <summary>
	/// CAN concrete that carries a single strength value, Fc.
	/// </summary>
	public class MprlMaterialConcreteCAN : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMaterialConcreteCAN, GALVENO.DataModel.IPropertyBuild
	{
		private double fc;

		public double Fc
		{
			get
			{
				return fc;
			}
			set
			{
				fc = value;
			}
		}

		public MprlMaterialConcreteCAN()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.CAN;
		}

		/// <summary>
		/// MemberwiseClone returns an object of the runtime class. The field declared here is a
		/// value type, so the copy does not share it with the source.
		/// </summary>
		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Sorts by Fc from high to low because it compares the other object's Fc against this one.
		/// With this Fc at 30 and the other at 40, 40.CompareTo(30) gives 1, so this instance sorts
		/// after the stronger one. A null argument returns 1. An object that does not implement
		/// IMprlMaterialConcreteCAN becomes null in the cast, and reading Fc then throws
		/// NullReferenceException.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			return (obj as SyneLin.MprlModel.Material.IMprlMaterialConcreteCAN).Fc.CompareTo(Fc);
		}

		/// <summary>
		/// Builds a new list of the ten property names this material exposes through
		/// IPropertyBuild, with Fc in the strength slot, so callers may change the result.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			return new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fc",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
		}

		/// <summary>
		/// Performs no rebuilding and only reports success.
		/// </summary>
		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// CHN concrete that holds Fc and Ft.
	/// </summary>
	public class MprlMaterialConcreteCHN : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMaterialConcreteCHN, GALVENO.DataModel.IPropertyBuild
	{
		private double fc;
		private double ft;

		public double Fc
		{
			get
			{
				return fc;
			}
			set
			{
				fc = value;
			}
		}

		public double Ft
		{
			get
			{
				return ft;
			}
			set
			{
				ft = value;
			}
		}

		public MprlMaterialConcreteCHN()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.CHN;
		}

		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Uses the same high-to-low order by Fc as the CAN class, through
		/// IMprlMaterialConcreteCHN. Null gives 1, and an object of another type throws when Fc is
		/// read.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			return (obj as SyneLin.MprlModel.Material.IMprlMaterialConcreteCHN).Fc.CompareTo(Fc);
		}

		/// <summary>
		/// Contains the same names as the CAN list with Ft inserted after Fc, eleven in all.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			return new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fc",
				"Ft",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
		}

		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// ECEN concrete with strength, strain limit, tensile and diagram settings. Every value is
	/// stored as given, and nothing in this class derives one value from another.
	/// </summary>
	public class MprlMaterialConcreteECEN : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMatConcreteECEN, GALVENO.DataModel.IPropertyBuild
	{
		private double fck;
		private double ecm;
		private double epsc1;
		private double epsc2;
		private double epsc3;
		private double epscu1;
		private double epscu2;
		private double epscu3;
		private double fctm;
		private double fctk_0_05;
		private double fctk_0_95;
		private double nFactor;
		private double fcm;
		/// <summary>
		/// Backs OrderInCode, the key CompareTo sorts this class by.
		/// </summary>
		private int orderInCode;
		private double stoneDiameter;
		/// <summary>
		/// These fields use the library's general cement class and aggregate enums. The GFRP and
		/// SIA classes use their own variants of those two, while all three share ConcDiagramType.
		/// </summary>
		private GALVENO.StructModel.Libraries.Material.ConcCementClass cementClass;
		private GALVENO.StructModel.Libraries.Material.ConcAggregateType aggregateType;
		private GALVENO.StructModel.Libraries.Material.ConcDiagramType diagramType;
		private bool silicaFume;
		private bool plainConcreteDiagram;

		public double Fck
		{
			get
			{
				return fck;
			}
			set
			{
				fck = value;
			}
		}

		public double Ecm
		{
			get
			{
				return ecm;
			}
			set
			{
				ecm = value;
			}
		}

		public double Epsc1
		{
			get
			{
				return epsc1;
			}
			set
			{
				epsc1 = value;
			}
		}

		public double Epsc2
		{
			get
			{
				return epsc2;
			}
			set
			{
				epsc2 = value;
			}
		}

		public double Epsc3
		{
			get
			{
				return epsc3;
			}
			set
			{
				epsc3 = value;
			}
		}

		public double Epscu1
		{
			get
			{
				return epscu1;
			}
			set
			{
				epscu1 = value;
			}
		}

		public double Epscu2
		{
			get
			{
				return epscu2;
			}
			set
			{
				epscu2 = value;
			}
		}

		public double Epscu3
		{
			get
			{
				return epscu3;
			}
			set
			{
				epscu3 = value;
			}
		}

		public double Fctm
		{
			get
			{
				return fctm;
			}
			set
			{
				fctm = value;
			}
		}

		public double Fctk_0_05
		{
			get
			{
				return fctk_0_05;
			}
			set
			{
				fctk_0_05 = value;
			}
		}

		public double Fctk_0_95
		{
			get
			{
				return fctk_0_95;
			}
			set
			{
				fctk_0_95 = value;
			}
		}

		public double NFactor
		{
			get
			{
				return nFactor;
			}
			set
			{
				nFactor = value;
			}
		}

		public double Fcm
		{
			get
			{
				return fcm;
			}
			set
			{
				fcm = value;
			}
		}

		public int OrderInCode
		{
			get
			{
				return orderInCode;
			}
			set
			{
				orderInCode = value;
			}
		}

		public double StoneDiameter
		{
			get
			{
				return stoneDiameter;
			}
			set
			{
				stoneDiameter = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.ConcCementClass CementClass
		{
			get
			{
				return cementClass;
			}
			set
			{
				cementClass = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.ConcAggregateType AggregateType
		{
			get
			{
				return aggregateType;
			}
			set
			{
				aggregateType = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.ConcDiagramType DiagramType
		{
			get
			{
				return diagramType;
			}
			set
			{
				diagramType = value;
			}
		}

		public bool SilicaFume
		{
			get
			{
				return silicaFume;
			}
			set
			{
				silicaFume = value;
			}
		}

		public bool PlainConcreteDiagram
		{
			get
			{
				return plainConcreteDiagram;
			}
			set
			{
				plainConcreteDiagram = value;
			}
		}

		/// <summary>
		/// Defaults are a stone diameter of 0.016, cement class N, Quartzite aggregate, a Nonlinear
		/// diagram, no silica fume and no plain concrete diagram. Unlike the GFRP and SIA
		/// constructors, this one does not set CalculateDependentValues.
		/// </summary>
		public MprlMaterialConcreteECEN()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.ECEN;
			stoneDiameter = 0.016;
			cementClass = GALVENO.StructModel.Libraries.Material.ConcCementClass.N;
			aggregateType = GALVENO.StructModel.Libraries.Material.ConcAggregateType.Quartzite;
			diagramType = GALVENO.StructModel.Libraries.Material.ConcDiagramType.Nonlinear;
			silicaFume = false;
			plainConcreteDiagram = false;
		}

		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Sorts by OrderInCode from low to high: 2 against 5 gives -1, so this instance sorts
		/// first. A null argument returns 1. For any object that is not MprlMaterialConcreteECEN,
		/// the int comparison receives the object itself. int.CompareTo(object) accepts that only
		/// as a boxed int and otherwise throws ArgumentException.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			MprlMaterialConcreteECEN other = obj as MprlMaterialConcreteECEN;
			if (other != null)
			{
				return orderInCode.CompareTo(other.OrderInCode);
			}
			return orderInCode.CompareTo(obj);
		}

		/// <summary>
		/// Starts from the ten shared names and appends nineteen more, 29 in all. Each call builds
		/// a new list.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fck",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
			// The appended names follow the order of this class's property declarations, leave out
			// Fck and OrderInCode because they are already listed, and end with
			// CalculateDependentValues from the base.
			list.Add("Ecm");
			list.Add("Epsc1");
			list.Add("Epsc2");
			list.Add("Epsc3");
			list.Add("Epscu1");
			list.Add("Epscu2");
			list.Add("Epscu3");
			list.Add("Fctm");
			list.Add("Fctk_0_05");
			list.Add("Fctk_0_95");
			list.Add("NFactor");
			list.Add("Fcm");
			list.Add("StoneDiameter");
			list.Add("CementClass");
			list.Add("AggregateType");
			list.Add("DiagramType");
			list.Add("SilicaFume");
			list.Add("PlainConcreteDiagram");
			list.Add("CalculateDependentValues");
			return list;
		}

		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// Has the same fields and behaviour as the ECEN class, but uses country code GFRP, its own
	/// cement class and aggregate enums, and turns CalculateDependentValues on in the constructor.
	/// </summary>
	public class MprlMaterialConcreteGFRP : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMatConcreteGFRP, GALVENO.DataModel.IPropertyBuild
	{
		private double fck;
		private double ecm;
		private double epsc1;
		private double epsc2;
		private double epsc3;
		private double epscu1;
		private double epscu2;
		private double epscu3;
		private double fctm;
		private double fctk_0_05;
		private double fctk_0_95;
		private double nFactor;
		private double fcm;
		private int orderInCode;
		private double stoneDiameter;
		private GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP cementClass;
		private GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP aggregateType;
		private GALVENO.StructModel.Libraries.Material.ConcDiagramType diagramType;
		private bool silicaFume;
		private bool plainConcreteDiagram;

		public double Fck
		{
			get
			{
				return fck;
			}
			set
			{
				fck = value;
			}
		}

		public double Ecm
		{
			get
			{
				return ecm;
			}
			set
			{
				ecm = value;
			}
		}

		public double Epsc1
		{
			get
			{
				return epsc1;
			}
			set
			{
				epsc1 = value;
			}
		}

		public double Epsc2
		{
			get
			{
				return epsc2;
			}
			set
			{
				epsc2 = value;
			}
		}

		public double Epsc3
		{
			get
			{
				return epsc3;
			}
			set
			{
				epsc3 = value;
			}
		}

		public double Epscu1
		{
			get
			{
				return epscu1;
			}
			set
			{
				epscu1 = value;
			}
		}

		public double Epscu2
		{
			get
			{
				return epscu2;
			}
			set
			{
				epscu2 = value;
			}
		}

		public double Epscu3
		{
			get
			{
				return epscu3;
			}
			set
			{
				epscu3 = value;
			}
		}

		public double Fctm
		{
			get
			{
				return fctm;
			}
			set
			{
				fctm = value;
			}
		}

		public double Fctk_0_05
		{
			get
			{
				return fctk_0_05;
			}
			set
			{
				fctk_0_05 = value;
			}
		}

		public double Fctk_0_95
		{
			get
			{
				return fctk_0_95;
			}
			set
			{
				fctk_0_95 = value;
			}
		}

		public double NFactor
		{
			get
			{
				return nFactor;
			}
			set
			{
				nFactor = value;
			}
		}

		public double Fcm
		{
			get
			{
				return fcm;
			}
			set
			{
				fcm = value;
			}
		}

		public int OrderInCode
		{
			get
			{
				return orderInCode;
			}
			set
			{
				orderInCode = value;
			}
		}

		public double StoneDiameter
		{
			get
			{
				return stoneDiameter;
			}
			set
			{
				stoneDiameter = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP CementClass
		{
			get
			{
				return cementClass;
			}
			set
			{
				cementClass = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP AggregateType
		{
			get
			{
				return aggregateType;
			}
			set
			{
				aggregateType = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.ConcDiagramType DiagramType
		{
			get
			{
				return diagramType;
			}
			set
			{
				diagramType = value;
			}
		}

		public bool SilicaFume
		{
			get
			{
				return silicaFume;
			}
			set
			{
				silicaFume = value;
			}
		}

		public bool PlainConcreteDiagram
		{
			get
			{
				return plainConcreteDiagram;
			}
			set
			{
				plainConcreteDiagram = value;
			}
		}

		public MprlMaterialConcreteGFRP()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.GFRP;
			stoneDiameter = 0.016;
			cementClass = GALVENO.StructModel.Libraries.Material.GFRP.ConcCementClassGFRP.N;
			aggregateType = GALVENO.StructModel.Libraries.Material.GFRP.ConcAggregateTypeGFRP.Quartzite;
			diagramType = GALVENO.StructModel.Libraries.Material.ConcDiagramType.Nonlinear;
			silicaFume = false;
			plainConcreteDiagram = false;
			// This flag is switched on here, unlike in the ECEN constructor.
			base.CalculateDependentValues = true;
		}

		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Uses the same low-to-high OrderInCode comparison as ECEN. An ECEN instance does not pass
		/// this cast, so it falls through to int.CompareTo(object) and throws ArgumentException.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			MprlMaterialConcreteGFRP other = obj as MprlMaterialConcreteGFRP;
			if (other != null)
			{
				return orderInCode.CompareTo(other.OrderInCode);
			}
			return orderInCode.CompareTo(obj);
		}

		/// <summary>
		/// Returns the same 29 names as the ECEN list, in the same order.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fck",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
			list.Add("Ecm");
			list.Add("Epsc1");
			list.Add("Epsc2");
			list.Add("Epsc3");
			list.Add("Epscu1");
			list.Add("Epscu2");
			list.Add("Epscu3");
			list.Add("Fctm");
			list.Add("Fctk_0_05");
			list.Add("Fctk_0_95");
			list.Add("NFactor");
			list.Add("Fcm");
			list.Add("StoneDiameter");
			list.Add("CementClass");
			list.Add("AggregateType");
			list.Add("DiagramType");
			list.Add("SilicaFume");
			list.Add("PlainConcreteDiagram");
			list.Add("CalculateDependentValues");
			return list;
		}

		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// HKG concrete that holds Fcu and Epscu2.
	/// </summary>
	public class MprlMaterialConcreteHKG : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMaterialConcreteHKG, GALVENO.DataModel.IPropertyBuild
	{
		private double fcu;
		private double epscu2;

		public double Fcu
		{
			get
			{
				return fcu;
			}
			set
			{
				fcu = value;
			}
		}

		public double Epscu2
		{
			get
			{
				return epscu2;
			}
			set
			{
				epscu2 = value;
			}
		}

		public MprlMaterialConcreteHKG()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.HKG;
		}

		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		/// <summary>
		/// Sorts by Fcu from high to low through IMprlMaterialConcreteHKG. With this Fcu at 40 and
		/// the other at 30, 30.CompareTo(40) gives -1, so the stronger grade sorts first. Null
		/// gives 1.
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			return (obj as SyneLin.MprlModel.Material.IMprlMaterialConcreteHKG).Fcu.CompareTo(Fcu);
		}

		/// <summary>
		/// Ten names, with Fcu taking the slot that Fck or Fc holds in the other lists.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			return new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fcu",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
		}

		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// IND concrete that implements the interface from the Material.IS namespace and holds Fck,
	/// Ecm, Epsc2 and Epscu2.
	/// </summary>
	public class MprlMaterialConcreteIND : MprlMaterialConcrete, SyneLin.MprlModel.Material.IS.IMprlMaterialConcreteIND, GALVENO.DataModel.IPropertyBuild
	{
		private double fck;
		private double ecm;
		private double epsc2;
		private double epscu2;

		public double Fck
		{
			get
			{
				return fck;
			}
			set
			{
				fck = value;
			}
		}

		public double Ecm
		{
			get
			{
				return ecm;
			}
			set
			{
				ecm = value;
			}
		}

		public double Epsc2
		{
			get
			{
				return epsc2;
			}
			set
			{
				epsc2 = value;
			}
		}

		public double Epscu2
		{
			get
			{
				return epscu2;
			}
			set
			{
				epscu2 = value;
			}
		}

		public MprlMaterialConcreteIND()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.IND;
		}

		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			// Sorts by Fck from high to low, like CAN does with Fc. An object without the IND
			// interface throws when Fck is read.
			return (obj as SyneLin.MprlModel.Material.IS.IMprlMaterialConcreteIND).Fck.CompareTo(Fck);
		}

		/// <summary>
		/// Twelve names: the nine shared ones up to ThermalConductivity, then Ecm, Epsc2 and
		/// Epscu2. Unlike the other lists, this one leaves out OrderInCode.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			return new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fck",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"Ecm",
				"Epsc2",
				"Epscu2"
			};
		}

		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// RUS concrete with a single strength value, Fck.
	/// </summary>
	public class MprlMaterialConcreteRUS : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMaterialConcreteRUS, GALVENO.DataModel.IPropertyBuild
	{
		private double fck;

		public double Fck
		{
			get
			{
				return fck;
			}
			set
			{
				fck = value;
			}
		}

		public MprlMaterialConcreteRUS()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.RUS;
		}

		public override object Clone()
		{
			return base.MemberwiseClone();
		}

		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			// Sorts by Fck from high to low. Null gives 1, and an object of another type throws
			// when Fck is read.
			return (obj as SyneLin.MprlModel.Material.IMprlMaterialConcreteRUS).Fck.CompareTo(Fck);
		}

		/// <summary>
		/// Contains the same ten names as the CAN list, with Fck in the strength slot.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			return new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fck",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
		}

		public bool Rebuild()
		{
			return true;
		}
	}

	/// <summary>
	/// SIA concrete with its own strain values Epsc1d and Epsc2d, plus Nfc and Tck, and
	/// SIA-specific aggregate and cement enums. It has no silica fume setting.
	/// </summary>
	public class MprlMaterialConcreteSIA : MprlMaterialConcrete, SyneLin.MprlModel.Material.IMprlMaterialConcreteSIA, GALVENO.DataModel.IPropertyBuild
	{
		private double fck;
		private double fctm;
		private double ecm;
		private double fcm;
		/// <summary>
		/// fctk005 and fctk095 back the properties Fctk_0_05 and Fctk_0_95. PrepareProperty lists
		/// the property names, not these field names.
		/// </summary>
		private double fctk005;
		private double fctk095;
		private double nfc;
		private double tck;
		private double epsc1d;
		private double epsc2d;
		private int orderInCode;
		private double stoneDiameter;
		private GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA aggregateType;
		private GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA cementClass;
		private GALVENO.StructModel.Libraries.Material.ConcDiagramType diagramType;
		private bool plainConcreteDiagram;

		public double Fck
		{
			get
			{
				return fck;
			}
			set
			{
				fck = value;
			}
		}

		public double Fctm
		{
			get
			{
				return fctm;
			}
			set
			{
				fctm = value;
			}
		}

		public double Ecm
		{
			get
			{
				return ecm;
			}
			set
			{
				ecm = value;
			}
		}

		public double Fcm
		{
			get
			{
				return fcm;
			}
			set
			{
				fcm = value;
			}
		}

		public double Fctk_0_05
		{
			get
			{
				return fctk005;
			}
			set
			{
				fctk005 = value;
			}
		}

		public double Fctk_0_95
		{
			get
			{
				return fctk095;
			}
			set
			{
				fctk095 = value;
			}
		}

		public double Epsc1d
		{
			get
			{
				return epsc1d;
			}
			set
			{
				epsc1d = value;
			}
		}

		public double Epsc2d
		{
			get
			{
				return epsc2d;
			}
			set
			{
				epsc2d = value;
			}
		}

		public double Nfc
		{
			get
			{
				return nfc;
			}
			set
			{
				nfc = value;
			}
		}

		public double Tck
		{
			get
			{
				return tck;
			}
			set
			{
				tck = value;
			}
		}

		public int OrderInCode
		{
			get
			{
				return orderInCode;
			}
			set
			{
				orderInCode = value;
			}
		}

		public double StoneDiameter
		{
			get
			{
				return stoneDiameter;
			}
			set
			{
				stoneDiameter = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA CementClass
		{
			get
			{
				return cementClass;
			}
			set
			{
				cementClass = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA AggregateType
		{
			get
			{
				return aggregateType;
			}
			set
			{
				aggregateType = value;
			}
		}

		public GALVENO.StructModel.Libraries.Material.ConcDiagramType DiagramType
		{
			get
			{
				return diagramType;
			}
			set
			{
				diagramType = value;
			}
		}

		public bool PlainConcreteDiagram
		{
			get
			{
				return plainConcreteDiagram;
			}
			set
			{
				plainConcreteDiagram = value;
			}
		}

		/// <summary>
		/// Defaults are a stone diameter of 0.016, cement class N, Normal aggregate, a Nonlinear
		/// diagram and no plain concrete diagram. CalculateDependentValues is turned on, as in the
		/// GFRP class.
		/// </summary>
		public MprlMaterialConcreteSIA()
			: base()
		{
			base.MaterialType = MaterialType.Concrete;
			base.CountryCode = GALVENO.CountryCode.SIA;
			stoneDiameter = 0.016;
			cementClass = GALVENO.StructModel.Libraries.Material.SIA.ConcCementClassSIA.N;
			aggregateType = GALVENO.StructModel.Libraries.Material.SIA.ConcAggregateTypeSIA.Normal;
			diagramType = GALVENO.StructModel.Libraries.Material.ConcDiagramType.Nonlinear;
			plainConcreteDiagram = false;
			base.CalculateDependentValues = true;
		}

		/// <summary>
		/// Sorts by OrderInCode from low to high, as in the ECEN class, but the cast matches only
		/// MprlMaterialConcreteSIA. Any other object goes to int.CompareTo(object).
		/// </summary>
		public int CompareTo(object obj)
		{
			if (obj == null)
			{
				return 1;
			}
			MprlMaterialConcreteSIA other = obj as MprlMaterialConcreteSIA;
			if (other != null)
			{
				return orderInCode.CompareTo(other.OrderInCode);
			}
			return orderInCode.CompareTo(obj);
		}

		/// <summary>
		/// Ten shared names plus fourteen SIA ones, 24 in all, again ending with
		/// CalculateDependentValues.
		/// </summary>
		public System.Collections.Generic.List<string> PrepareProperty()
		{
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>()
			{
				"Name",
				"Fck",
				"E",
				"G",
				"Poisson",
				"UnitMass",
				"SpecificHeat",
				"ThermalExpansion",
				"ThermalConductivity",
				"OrderInCode"
			};
			list.Add("Ecm");
			list.Add("Epsc1d");
			list.Add("Epsc2d");
			list.Add("Fctm");
			list.Add("Fctk_0_05");
			list.Add("Fctk_0_95");
			list.Add("Nfc");
			list.Add("Tck");
			list.Add("StoneDiameter");
			list.Add("CementClass");
			list.Add("AggregateType");
			list.Add("DiagramType");
			list.Add("PlainConcreteDiagram");
			list.Add("CalculateDependentValues");
			return list;
		}

		public bool Rebuild()
		{
			return true;
		}

		/// <summary>
		/// Makes a shallow copy as in the other classes. Every field declared here is a value type.
		/// </summary>
		public override object Clone()
		{
			return base.MemberwiseClone();
		}
	}
}
