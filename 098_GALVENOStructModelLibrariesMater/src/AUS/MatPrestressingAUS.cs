/*
 * Holds the properties of a prestressing steel material and manages which relaxation table it
 * uses. Tables are created lazily by GetRelaxationTable and RelaxationTableByTable according to
 * RelaxationTableType. Each table is kept in a per-type cache, so switching the type back returns
 * the earlier table with its edits. Only the current table goes to XML, through
 * RelaxationTableSerialize. Its setter files that table under the type matching its class, and
 * OnLoad rebuilds the cache from it. Clone and UpdateRelaxationTable rebuild the cache for another
 * material and point each cached table's Material at its owner, from which the tables read the
 * relaxation class and diameter.
 */
using System;
using System.Collections.Generic;
using System.Xml.Schema;
using System.Xml.Serialization;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.Common.Reflection;
using System.Diagnostics;
using CI.Extension;

namespace GALVENO.StructModel.Libraries.Material.AUS
{
	/// <summary>
	/// Prestressing steel AUS.
	/// </summary>
	public class MatPrestressingAUS : MaterialPrestressSteel, IMatPrestressingAUS
	{
		#region Fields

		double fpy;
		double fpb;
		double epsilonPy;
		double epsilonPb;
		PrestressingReinforcementTypeAUS type;
		ProductionTypeAUS production;
		RelaxationClassTypeAUS relaxationClass;
		int numberOfWires;
		double rho1000;
		IRelaxationTableAUS relaxationTable;
		IRelaxationTableByTableAUS relaxationTableByTable;
#pragma warning disable 169
		/// <summary>
		/// Cache of relaxation tables with at most one per RelaxationTableTypeAUS. It is not
		/// serialized, and it must exist before any relaxation access, which the constructor and
		/// OnLoad ensure through Initializing.
		/// </summary>
		[NonSerialized]
		IDictionary<RelaxationTableTypeAUS, IRelaxationTableAUS> tmpRelaxationTable;
#pragma warning restore 169

		#endregion

		#region Constructors

		public MatPrestressingAUS()
		{
			// The type is set before Initializing, which keys any existing table by
			// RelaxationTableType. With ByCode as the start, the first GetRelaxationTable call
			// creates a by-code table.
			RelaxationTableType = RelaxationTableTypeAUS.ByCode;
			numberOfWires = 1;
			Initializing();
		}

		#endregion

		#region MatPrestressingAUS Interface

		#region Properties

		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double Fpy
		{
			get { return fpy; }
			set { fpy = value; }
		}

		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double Fpb
		{
			get { return fpb; }
			set { fpb = value; }
		}

		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double EpsilonPy
		{
			get { return epsilonPy; }
			set { epsilonPy = value; }
		}

		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double EpsilonPb
		{
			get { return epsilonPb; }
			set { epsilonPb = value; }
		}

		public ReinfDiagramType DiagramType { get; set; }
		public PrestressingReinforcementTypeAUS Type { get; set; }
		public ProductionTypeAUS Production { get; set; }

		public RelaxationClassTypeAUS RelaxationClass
		{
			get { return relaxationClass; }
			set { relaxationClass = value; }
		}

		[LimitingValues(ValueLimiting.Minimally, 1E-6)]
		public double Rho1000
		{
			get { return rho1000; }
			set { rho1000 = value; }
		}

		[LimitingValues(ValueLimiting.Minimally, 1)]
		public int NumberOfWires
		{
			// Only Group and Wire types keep a wire count; any other type reports 1 whatever is
			// stored.
			get
			{
				if ((Type == PrestressingReinforcementTypeAUS.Group) || (Type == PrestressingReinforcementTypeAUS.Wire))
					return numberOfWires;
				else
					return 1;
			}
			// A new count is ignored unless Type is already Group or Wire, so Type must be set
			// first. A stored count survives a switch to another type and reappears when the type
			// is switched back.
			set
			{
				if ((value != numberOfWires))
				{
					if ((Type == PrestressingReinforcementTypeAUS.Group) || (Type == PrestressingReinforcementTypeAUS.Wire))
						numberOfWires = value;
				}
			}
		}

		public RelaxationTableTypeAUS RelaxationTableType { get; set; }

		/// <summary>
		/// Gets the relaxation table defined by table.
		/// </summary>
		public IRelaxationTableByTableAUS RelaxationTableByTable
		{
			get
			{
				// The table is created on first access even when RelaxationTableType is not
				// ByTable, so the editable table can be prepared before switching to it.
				if (relaxationTableByTable == null)
				{
					IRelaxationTableAUS tmp;
					if (tmpRelaxationTable.TryGetValue(RelaxationTableTypeAUS.ByTable, out tmp))
					{
						// A cached entry of another class under the ByTable key is dropped and
						// replaced by a fresh default table.
						relaxationTableByTable = tmp as RelaxationTableByTableAUS;
						if (relaxationTableByTable != null)
						{
							// Filling the field calls Modify, so merely reading this property can
							// mark the material as changed.
							Modify();
							return relaxationTableByTable;
						}
						tmpRelaxationTable.Remove(RelaxationTableTypeAUS.ByTable);
					}
					relaxationTableByTable = new RelaxationTableByTableAUS(this);
					relaxationTableByTable.CreateDefaultTable();
					tmpRelaxationTable.Add(RelaxationTableTypeAUS.ByTable, relaxationTableByTable);
					Modify();
				}
				return relaxationTableByTable;
			}
		}

		#endregion

		#region Methods

		public override object Clone()
		{
			MatPrestressingAUS mat = base.Clone() as MatPrestressingAUS;

			mat.fpy = fpy;
			mat.fpb = fpb;
			mat.epsilonPy = epsilonPy;
			mat.epsilonPb = epsilonPb;
			mat.Area = Area;
			mat.Diameter = Diameter;
			mat.type = type;
			mat.production = production;
			mat.relaxationClass = relaxationClass;
			mat.rho1000 = rho1000;

			mat.RelaxationTableType = RelaxationTableType;
			// Forces the current table to exist, because the clone copies it unconditionally.
			if (relaxationTable == null)
				GetRelaxationTable();
			mat.relaxationTable = (relaxationTable as ICloneable).Clone() as IRelaxationTableAUS;

			// When the current table is the by-table one, both fields of the clone share one copy,
			// keeping the source's identity relation.
			if (relaxationTable == relaxationTableByTable)
				mat.relaxationTableByTable = mat.relaxationTable as IRelaxationTableByTableAUS;
			else if (relaxationTableByTable == null)
				mat.relaxationTableByTable = null;
			else
				mat.relaxationTableByTable = (relaxationTableByTable as ICloneable).Clone() as IRelaxationTableByTableAUS;

			mat.tmpRelaxationTable = new Dictionary<RelaxationTableTypeAUS, IRelaxationTableAUS>();
			// The cache is deep-copied, reusing the by-table clone so it is not copied twice. The
			// entry for the current type is then replaced by the clone of relaxationTable.
			foreach (var pair in tmpRelaxationTable)
				mat.tmpRelaxationTable.Add(pair.Key, pair.Value == relaxationTableByTable ? mat.relaxationTableByTable : (pair.Value as ICloneable).Clone() as IRelaxationTableAUS);
			mat.tmpRelaxationTable.Remove(RelaxationTableType);
			mat.tmpRelaxationTable.Add(RelaxationTableType, mat.relaxationTable);

			// Without repointing, the copies would still read class and diameter from the source
			// material.
			foreach (var tmp in mat.tmpRelaxationTable.Values)
				(tmp as RelaxationTable).Material = mat;

			return mat;
		}

		public void UpdateRelaxationTable(MatPrestressingAUS from)
		{
			// Shallow copy: the entries are the other material's table objects.
			tmpRelaxationTable = new Dictionary<RelaxationTableTypeAUS, IRelaxationTableAUS>(from.tmpRelaxationTable);
			// Both materials need a current table here, since GetType is called on each. With
			// matching classes, values are copied into this material's own table, which keeps its
			// identity. Otherwise the copied cache's entry for the current type is taken, or null
			// if there is none.
			if (from.relaxationTable.GetType().Equals(relaxationTable.GetType()))
			{
				ReflectionTools.CopyProperties(from.relaxationTable, relaxationTable);
				tmpRelaxationTable.Remove(RelaxationTableType);
				tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
			}
			else
				tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable);

			// This also repoints tables taken over from the other material.
			foreach (var tmp in tmpRelaxationTable.Values)
				(tmp as RelaxationTable).Material = this;
		}

		#endregion

		#region Relaxation

		protected override double GetRelaxationComparativeStrength()
		{
			return Fpy;
		}

		/// <summary>
		/// Reuses the current table when its class matches RelaxationTableType, else the cached
		/// table of that type, else a new one that is cached. Modify runs whenever the current
		/// table is replaced. Any other type value returns the current table unchanged.
		/// </summary>
		protected override IRelaxationTable GetRelaxationTable()
		{
			if (RelaxationTableType == RelaxationTableTypeAUS.ByCode)
			{
				if ((relaxationTable == null) || !(relaxationTable is RelaxationTableByCodeAUS))
				{
					if (!tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable))
					{
						relaxationTable = new RelaxationTableByCodeAUS(this);
						tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
					}
					Modify();
				}
			}
			else if (RelaxationTableType == RelaxationTableTypeAUS.ByTable)
			{
				if ((relaxationTable == null) || !(relaxationTable is RelaxationTableByTableAUS))
				{
					if (!tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable))
					{
						// A new by-table entry is filled with the default table, as in
						// RelaxationTableByTable.
						relaxationTable = new RelaxationTableByTableAUS(this);
						tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
						(relaxationTable as RelaxationTableByTableAUS).CreateDefaultTable();
					}
					Modify();
				}
			}
			else if (RelaxationTableType == RelaxationTableTypeAUS.User)
			{
				if ((relaxationTable == null) || !(relaxationTable is RelaxationTableByUserAUS))
				{
					if (!tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable))
					{
						relaxationTable = new RelaxationTableByUserAUS(this);
						tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
					}
					Modify();
				}
			}
			return relaxationTable;
		}

		void SetRelaxationTable(IRelaxationTable relaxTable)
		{
			// The type is inferred from the table's class, with anything neither user nor by-table
			// counted as ByCode. RelaxationTableType itself is not changed here.
			RelaxationTableTypeAUS type = RelaxationTableTypeAUS.ByCode;
			if (relaxTable is RelaxationTableByUserAUS)
				type = RelaxationTableTypeAUS.User;
			else if (relaxTable is RelaxationTableByTableAUS)
				type = RelaxationTableTypeAUS.ByTable;

			(relaxTable as RelaxationTable).Material = this;
			relaxationTable = relaxTable as IRelaxationTableAUS;

			// Remove before Add replaces an existing entry, since Dictionary.Add throws on a
			// duplicate key.
			tmpRelaxationTable.Remove(type);
			tmpRelaxationTable.Add(type, relaxationTable);
		}

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[XmlElement(ElementName = "RelaxationTable")]
		public RelaxationTable RelaxationTableSerialize
		{
			get { return this.RelaxationTable as RelaxationTable; }
			// Deserialization hands the stored table back through this setter.
			set { SetRelaxationTable(value); }
		}

		#endregion

		#region MaterialReinforcement

		/// <summary>
		/// Gets the equivalent diameter.
		/// </summary>
		protected override double GetEquivalentDiameter()
		{
			// For example, an Area of 1.0E-4 gives 1.6 * 0.01 = 0.016.
			return 1.6 * Math.Pow(Area, 0.5);
		}

		#endregion

		#endregion

		#region LibraryItem

		protected void SetBaseDefaultProperties()
		{
			this.Poisson = 0.15; //J7.0
			this.UnitMass = 7850; //J7.0
			this.SpecificHeat = 600; //J7.0
			this.ThermalExpansion = 0.00001; //J7.0
			this.ThermalConductivity = 45; //https://en.m.wikipedia.org/wiki/Thermal_conductivity_of_steel
		}

		/// <summary>
		/// Leaves every property unchanged for any position.
		/// </summary>
		protected override void SetDefaultPropertiesFromCode(int position)
		{
		}

		#endregion

		#region Functions

		/// <summary>
		/// Method is used for initialize material. de-serialization, cloning, value editing...
		/// </summary>
		void Initializing()
		{
			// Discards cached tables of other types, keeping only the current table, if any, keyed
			// by RelaxationTableType.
			tmpRelaxationTable = new Dictionary<RelaxationTableTypeAUS, IRelaxationTableAUS>();
			if (relaxationTable != null)
			{
				(relaxationTable as RelaxationTable).Material = this;
				tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
			}
		}

		public override void OnLoad()
		{
			// Base loading runs first, then the cache is rebuilt and the loaded table is tied to
			// this material.
			base.OnLoad();
			Initializing();
		}

		#endregion
	}
}
