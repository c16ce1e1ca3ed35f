/*
 * Models a Canadian prestressing steel material: strength and strain values, wire count, surface
 * and relaxation settings, and a choice among three kinds of relaxation table. GetRelaxationTable
 * picks the active table lazily from RelaxationTableType. Every table it creates is cached by kind
 * in tmpRelaxationTable, so switching back to a kind reuses the same object. That cache is marked
 * NonSerialized and only the active table is written through RelaxationTableSerialize, so
 * Initializing must rebuild the cache after construction and again in OnLoad. Clone and
 * UpdateRelaxationTable point each cached table's Material back at the owning instance.
 */
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.StructModel.Libraries.Material;
using System.Collections.Generic;
using CI.Math;
using GALVENO.Common.Reflection;
using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.Canadian
{
	public class MatPrestressSteelCAN : MaterialPrestressSteel, IMatPrestressSteelCAN
	{
		#region Overrided IModelItem

		// aby se provedlo OnLoad volat z knihoven, ktere ho nejsou schopne same volat
		public override void OnLoad()
		{
			base.OnLoad();
			// Rebuilds the cache from the active table that was read in during loading.
			Initializing();
		}

		#endregion

		#region Private Data

		/// <summary>
		/// Active relaxation table; null until GetRelaxationTable first runs or a table is loaded.
		/// </summary>
		private IRelaxationTableCAN relaxationTable;
		/// <summary>
		/// Separate handle to a by-table relaxation table, filled lazily by RelaxationTableByTable;
		/// it may be the same object as relaxationTable.
		/// </summary>
		private IRelaxationTableByTableCAN relaxationTableByTable;
		private double fpy;
		private double fpu;
		private double epspu;
		private ProductionType production = ProductionType.Bayed;
		private PrestressSteelTypeCAN type = PrestressSteelTypeCAN.ColdDrawn;
		private int numberOfWires;
		private SurfaceCharacteristicTypeCAN surfaceCharacteristic = SurfaceCharacteristicTypeCAN.Ribbed;
		private RelaxationClassTypeCAN relaxationClass;
		private RelaxationTableTypeCAN relaxationTableType;
		/// <summary>
		/// Relaxation tables per kind, keyed by RelaxationTableTypeCAN; rebuilt by Initializing
		/// rather than stored.
		/// </summary>
		[NonSerialized]
		private IDictionary<RelaxationTableTypeCAN, IRelaxationTableCAN> tmpRelaxationTable;

		#endregion

		#region Protected Methods

		protected override double GetRelaxationComparativeStrength()
		{
			return Fpy;
		}

		protected override IRelaxationTable GetRelaxationTable()
		{
			// Each branch swaps the active table only when its runtime type does not match the
			// selected kind. It takes the cached table if there is one, otherwise it creates and
			// caches a new one, then calls Modify. For example, going ByTable, then ByUser, then
			// ByTable again returns the first by-table object from the cache. If the type already
			// matches, nothing changes and Modify is not called.
			if (RelaxationTableType == RelaxationTableTypeCAN.None) {
				if (!(relaxationTable is RelaxationTableByCodeCAN)) {
					if (!tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable)) {
						relaxationTable = new RelaxationTableByCodeCAN(this);
						tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
					}
					Modify();
				}
			} else if (RelaxationTableType == RelaxationTableTypeCAN.ByTable) {
				if (!(relaxationTable is RelaxationTableByTableCAN)) {
					if (!tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable)) {
						// Only a newly created by-table table gets CreateDefaultTable; a cached
						// one keeps its contents.
						relaxationTable = new RelaxationTableByTableCAN(this);
						tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);

						((RelaxationTableByTableCAN)relaxationTable).CreateDefaultTable();
					}
					Modify();

				}
			} else if (RelaxationTableType == RelaxationTableTypeCAN.ByUser) {
				if (!(relaxationTable is RelaxationTableByUserCAN)) {
					if (!tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable)) {
						relaxationTable = new RelaxationTableByUserCAN(this);
						tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
					}
					Modify();
				}
			}
			return relaxationTable;
		}

		/// <summary>
		/// Called from the deserializing setter. It derives the cache key from the table's runtime
		/// type, where anything other than a user or by-table table counts as None. It then binds
		/// the table to this material, makes it active and replaces any cached entry under that
		/// key.
		/// </summary>
		private void SetRelaxationTable(IRelaxationTable relaxTable)
		{
			RelaxationTableTypeCAN key = RelaxationTableTypeCAN.None;
			if (relaxTable is RelaxationTableByUserCAN) {
				key = RelaxationTableTypeCAN.ByUser;
			} else if (relaxTable is RelaxationTableByTableCAN) {
				key = RelaxationTableTypeCAN.ByTable;
			}
			((RelaxationTable)relaxTable).Material = this;
			relaxationTable = relaxTable as IRelaxationTableCAN;
			// Remove first so Add does not throw when the key is already present.
			tmpRelaxationTable.Remove(key);
			tmpRelaxationTable.Add(key, relaxationTable);
		}

		/// <summary>
		/// XML-only view of the active relaxation table; the setter goes through SetRelaxationTable
		/// so the loaded table is bound and cached.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		[XmlElement(ElementName = "RelaxationTable")]
		public RelaxationTable RelaxationTableSerialize
		{
			get { return RelaxationTable as RelaxationTable; }
			set { SetRelaxationTable(value); }
		}

		/// <summary>
		/// For 3 wires the result is 1.20 × Diameter/2, e.g. Diameter 12 gives 7.2. For 7 wires it
		/// is 1.75 × Diameter/3, e.g. 15 gives 8.75. Otherwise it is 1.6 × √Area, e.g. Area 100
		/// gives 16. Since NumberOfWires reports 1 for any type other than cold-drawn, those types
		/// always use the area formula.
		/// </summary>
		protected override double GetEquivalentDiameter()
		{
			if (NumberOfWires == 3)
			{
				double radius = Diameter / 2.0;
				return 1.20 * radius;
			}
			else if (NumberOfWires == 7)
			{
				double radius = Diameter / 3;
				return 1.750 * radius;
			}
			return 1.6 * System.Math.Pow(Area, 0.5);
		}

		/// <summary>
		/// Does nothing for this material; position is ignored.
		/// </summary>
		protected override void SetDefaultPropertiesFromCode(int position)	{}

		#endregion

		#region Public Interface

		/// <summary>
		/// relaxationTable is still null here, so Initializing only creates an empty cache.
		/// </summary>
		public MatPrestressSteelCAN()
		{
			RelaxationTableType = RelaxationTableTypeCAN.None;
			numberOfWires = 1;
			Initializing();
		}

		[LimitingValues(ValueLimiting.Positive, 1e-6)]
		public double Fpy
		{
			get { return fpy; }
			set { fpy = value; }
		}

		[LimitingValues(ValueLimiting.Positive, 1e-6)]
		public double Fpu
		{
			get { return fpu; }
			set { fpu = value; }
		}

		[LimitingValues(ValueLimiting.Positive, 1e-6)]
		public double Epspu
		{
			get { return epspu; }
			set { epspu = value; }
		}
		
		public PrestressSteelTypeCAN Type
		{
			get { return type; }
			set { type = value; }
		}

		public SurfaceCharacteristicTypeCAN SurfaceCharacteristic
		{
			get { return surfaceCharacteristic; }
			set { surfaceCharacteristic = value; }
		}
		
		public RelaxationTableTypeCAN RelaxationTableType
		{
			get { return relaxationTableType; }
			set { relaxationTableType = value; }
		}

		public RelaxationClassTypeCAN RelaxationClass
		{
			get { return relaxationClass;}
			set { relaxationClass = value; }
		}

		/// <summary>
		/// Fpu scaled by phiP, e.g. Fpu 1860 and phiP 0.9 give 1674.
		/// </summary>
		public double CalcFpd(double phiP)
		{
			return Fpu * phiP;
		}

		/// <summary>
		/// Returns a by-table table whatever kind is selected. It reuses the cached ByTable entry
		/// when that entry has the right type, otherwise drops the wrong-typed entry and creates a
		/// default-filled table. Modify runs whenever the handle is first set.
		/// </summary>
		public IRelaxationTableByTableCAN RelaxationTableByTable
		{
			get
			{
				if (relaxationTableByTable == null) {
					IRelaxationTableCAN temp;
					if (tmpRelaxationTable.TryGetValue(RelaxationTableTypeCAN.ByTable, out temp)) {
						relaxationTableByTable = temp as RelaxationTableByTableCAN;
						if (relaxationTableByTable != null) {
							Modify();
							return relaxationTableByTable;
						}
						tmpRelaxationTable.Remove(RelaxationTableTypeCAN.ByTable);
					}
					relaxationTableByTable = new RelaxationTableByTableCAN(this);
					relaxationTableByTable.CreateDefaultTable();
					tmpRelaxationTable.Add(RelaxationTableTypeCAN.ByTable, relaxationTableByTable);
					Modify();
				}
				return relaxationTableByTable;
			}
		}

		public ReinfDiagramType DiagramType { get; set; }

		public ProductionType Production {
			get { return production; } 
			set { production = value; }
		}

		[LimitingValues(ValueLimiting.Positive, 1)]
		public int NumberOfWires
		{
			get
			{
				// Only cold-drawn steel keeps a wire count. Other types report 1, and the setter
				// ignores values unless Type is ColdDrawn, so Type must be set before
				// NumberOfWires.
				if (Type != PrestressSteelTypeCAN.ColdDrawn)  {
					return 1;
				}
				return numberOfWires;
			}
			set
			{
				if (value != numberOfWires && 
						Type == PrestressSteelTypeCAN.ColdDrawn) {
					numberOfWires = value;
				}
			}
		}

		/// <summary>
		/// Copies the scalar fields, then deep-copies the tables. The active table is created first
		/// if missing. If the by-table handle was the active table, it shares that table's clone.
		/// Cached entries are cloned, except the by-table one, which reuses the clone's handle. The
		/// entry for the active kind is then replaced by the clone's active table, and every cloned
		/// table is rebound to the clone.
		/// </summary>
		public override object Clone()
		{
			MatPrestressSteelCAN clone = base.Clone() as MatPrestressSteelCAN;
			clone.fpy = fpy;
			clone.fpu = fpu;
			clone.epspu = epspu;
			clone.numberOfWires = numberOfWires;
			clone.Type = Type;
			clone.SurfaceCharacteristic = SurfaceCharacteristic;
			clone.relaxationClass = relaxationClass;
			clone.RelaxationTableType = RelaxationTableType;
			clone.DiagramType = DiagramType;
			clone.Production = Production;

			if (relaxationTable == null)
				GetRelaxationTable();
			clone.relaxationTable = (relaxationTable as ICloneable).Clone() as IRelaxationTableCAN;
			if (relaxationTable == relaxationTableByTable) {
				clone.relaxationTableByTable = clone.relaxationTable as IRelaxationTableByTableCAN;
			} else {
				clone.relaxationTableByTable = relaxationTableByTable == null ? null : 
					(relaxationTableByTable as ICloneable).Clone() as IRelaxationTableByTableCAN;
			}
			clone.tmpRelaxationTable = new Dictionary<RelaxationTableTypeCAN, IRelaxationTableCAN>();
			foreach (var entry in tmpRelaxationTable) {
				IRelaxationTableCAN copied = entry.Value == relaxationTableByTable
					? (IRelaxationTableCAN)clone.relaxationTableByTable
					: (entry.Value as ICloneable).Clone() as IRelaxationTableCAN;
				clone.tmpRelaxationTable.Add(entry.Key, copied);
			}
			clone.tmpRelaxationTable.Remove(RelaxationTableType);
			clone.tmpRelaxationTable.Add(RelaxationTableType, clone.relaxationTable);
			foreach (var table in clone.tmpRelaxationTable.Values) {
				((RelaxationTable)table).Material = clone;
			}
			return clone;
		}
		
		/// <summary>
		/// Both active tables must be non-null. This instance takes a new dictionary holding the
		/// same table objects as from's cache. If the active tables share a runtime type, from's
		/// properties are copied into this instance's existing active table, which keeps its cache
		/// slot. Otherwise the active table becomes what from cached under this instance's
		/// RelaxationTableType, or null if there is none. All cached tables, including ones shared
		/// with from, are then rebound to this material.
		/// </summary>
		public void UpdateRelaxationTable(MatPrestressSteelCAN from)
		{
			tmpRelaxationTable = new Dictionary<RelaxationTableTypeCAN, IRelaxationTableCAN>(from.tmpRelaxationTable);
			if (from.relaxationTable.GetType().Equals(relaxationTable.GetType())) {
				ReflectionTools.CopyProperties(from.relaxationTable, relaxationTable);
				tmpRelaxationTable.Remove(RelaxationTableType);
				tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
			} else {
				tmpRelaxationTable.TryGetValue(RelaxationTableType, out relaxationTable);
			}
			foreach (var table in tmpRelaxationTable.Values) {
				((RelaxationTable)table).Material = this;
			}
		}

		public override IPolygon2D GetThermalSpecificHeatCurvature()
		{
			throw new NotImplementedException();
		}

		public override IPolygon2D GetThermalConductivityCurvature()
		{
			throw new NotImplementedException();
		}

		public override IPolygon2D GetThermalExpansionCurvature()
		{
			throw new NotImplementedException();
		}

		public override ITemperatureCurve2D GetThermalStressStrainDiagram(double temperature)
		{
			throw new NotImplementedException();
		}

		public override IPolygon2D GetThermalStrainCurvature()
		{
			throw new NotImplementedException();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Poisson 0.15, unit mass 7850, specific heat 600, thermal expansion 1e-5, conductivity
		/// 45.
		/// </summary>
		protected void SetBaseDefaultProperties()
		{
			Poisson = 0.15;
			UnitMass = 7850;
			SpecificHeat = 600;
			ThermalExpansion = 0.000010;
			ThermalConductivity = 45;
		}

		/// <summary>
		/// Discards any cached tables of other kinds. If an active table exists, as after loading,
		/// it is rebound to this material and cached under the current kind.
		/// </summary>
		private void Initializing()
		{
			tmpRelaxationTable = new Dictionary<RelaxationTableTypeCAN, IRelaxationTableCAN>();
			if (relaxationTable != null) {
				((RelaxationTable)relaxationTable).Material = this;
				tmpRelaxationTable.Add(RelaxationTableType, relaxationTable);
			}
		}

		#endregion
	}

}
