using GALVENO.Common.Reflection;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using SyneLin.MprlModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Xml.Serialization;

namespace GALVENO.StructModel.Libraries.Material.AASHTO
{
    /// <summary>
    /// Material prestress steel according to AASHTO
    /// </summary>
    public class MatPrestressSteelAASHTO : MaterialPrestressSteel, IMatPrestressSteelAASHTO
    {
        /// <summary>
        /// Active relaxation table, matching RelaxationTableType once GetRelaxationTable has run.
        /// </summary>
        private IRelaxationTableAASHTO relaxationTable;
        /// <summary>
        /// Lazily created table-defined relaxation table exposed directly, separate from the active
        /// one.
        /// </summary>
        private IRelaxationTableByTableAASHTO relaxationTableByTable;

        /// <summary>
        /// Yield strength.
        /// </summary>
        private double fpy;

        /// <summary>
        /// The limit force of prestressing steel
        /// </summary>
        private double fpu;

        /// <summary>
        /// Limit plastic steel deformation
        /// </summary>
        private double epspu;

        /// <summary>
        /// Wire steel number.
        /// </summary>
        private int numberOfWires;

        /// <summary>
        /// Relaxation class type
        /// </summary>
        private RelaxationClassTypeAASHTO relaxationClass;

        /// <summary>
        /// Relaxation table type
        /// </summary>
        private RelaxationTableTypeAASHTO relaxationTableType;

        /// <summary>
        /// Production type 
        /// </summary>
        private ProductionType production = ProductionType.LowRelaxation;

        /// <summary>
        /// Cache of every relaxation table built so far, keyed by table type, so switching type and
        /// back keeps earlier edits; it is rebuilt on load instead of being stored.
        /// </summary>
        [NonSerialized]
        private IDictionary<RelaxationTableTypeAASHTO, IRelaxationTableAASHTO> tmpRelaxationTable;


        /// <summary>
        /// Prestress steel type 
        /// </summary>
        private PrestressSteelTypeAASHTO type = PrestressSteelTypeAASHTO.StabilizedStrand;

        /// <summary>
        /// Surface of prestress steel
        /// </summary>
        private SurfaceCharacteristicTypeAASHTO surfaceCharacteristic = SurfaceCharacteristicTypeAASHTO.Uncoated;

        /// <summary>
        /// Initializes a new instance of the <see cref="MatPrestressSteelAASHTO"/> class.
        /// </summary>
        public MatPrestressSteelAASHTO(): base()
        {
            // Defaults to the code-defined relaxation table, and to one wire until the type is a
            // stranded one.
            this.RelaxationTableType = RelaxationTableTypeAASHTO.RelaxationTableByCodeAASHTO;
            this.numberOfWires = 1;

            // The cache must exist before any relaxation table access, otherwise the dictionary
            // lookups fail on null.
            Initializing();
        }

        public override void OnLoad()
        {
            base.OnLoad();
            // The cache is not persisted, so after loading it is rebuilt from the deserialized
            // active table.
            Initializing();
        }

        /// <summary>
        /// Gets or sets the yield strength
        /// </summary>
        /// <value>The limit force of prestressing steel</value>
        [LimitingValues(ValueLimiting.NonNegative, 1E-6)]
        public double Fpy
        {
            get { return this.fpy; }
            set { this.fpy = value; }
        }

        /// <summary>
        /// Gets or sets the limit force of prestressing steel
        /// </summary>
        /// <value>limit force of prestressing steel</value>
        [LimitingValues(ValueLimiting.NonNegative, 1E-6)]
        public double Fpu
        {
            get { return this.fpu; }
            set { this.fpu = value; }            
        }

        /// <summary>
        /// Gets or sets the limit plastic deformation of prestressing steel
        /// </summary>
        /// <value>limit plastic deformation of prestressing steel</value>
        [LimitingValues(ValueLimiting.NonNegative, 1E-6)]
        public double Epspu
        {
            get { return this.epspu; }
            set { this.epspu = value; }
        }        

        /// <summary>
        /// Gets or sets the type of prestress steel.
        /// </summary>
        /// <value>type of prestress steel.</value>
        public PrestressSteelTypeAASHTO Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// Gets or sets surface characteristic of prestress steel.
        /// </summary>
        /// <value>surface characteristic of prestress steel.</value>
        public SurfaceCharacteristicTypeAASHTO SurfaceCharacteristic
        {
            get { return this.surfaceCharacteristic;}
            set { this.surfaceCharacteristic = value; }
        }        

        /// <summary>
        /// Gets or sets relaxation table type
        /// </summary>
        /// <value>relaxation table type of prestress steel.</value>
        public RelaxationTableTypeAASHTO RelaxationTableType
        {
            get { return this.relaxationTableType; }
            set
            {
                this.relaxationTableType = value;
            }

        }

        /// <summary>
        /// Gets or sets the class of prestress relaxation
        /// </summary>
        /// <value>prestress relaxation class</value>
        public RelaxationClassTypeAASHTO RelaxationClass
        {
            get { return this.relaxationClass; }
            set
            {
                this.relaxationClass = value;
            }
        }

        /// <summary>
        /// Calculation of design prestress force
        /// </summary>
        /// <param name="phiP">Coefficient, where P is a resistence factor for prestress force holdin steel</param>
        /// <returns>Design prestress force</returns>
        public double CalcFpd(double phiP)
        {
            // Example: with Fpu = 1860 and phiP = 0.9, the result is 1674.
            return this.Fpu * phiP;
        }

        public IRelaxationTableByTableAASHTO RelaxationTableByTable
        {
            get
            {
                if(this.relaxationTableByTable == null)
                {
                    // Reuse a cached by-table instance if one exists, so edits made while it was
                    // inactive are kept.
                    if(tmpRelaxationTable.TryGetValue(RelaxationTableTypeAASHTO.RelaxationTableByTableAASHTO, out var table))
                    {
                        this.relaxationTableByTable = table as RelaxationTableByTableAASHTO;
                        if(this.relaxationTableByTable != null)
                        {
                            Modify();
                            return this.relaxationTableByTable;
                        }
                        else
                        {
                            // A cache entry of the wrong concrete type is dropped so the fresh
                            // default can be added under that key without a duplicate-key error.
                            tmpRelaxationTable.Remove(RelaxationTableTypeAASHTO.RelaxationTableByTableAASHTO);
                        }
                    }

                    this.relaxationTableByTable = new RelaxationTableByTableAASHTO(this);
                    this.relaxationTableByTable.CreateDefaultTable();                    
                    tmpRelaxationTable.Add(RelaxationTableTypeAASHTO.RelaxationTableByTableAASHTO, (IRelaxationTableAASHTO)this.relaxationTableByTable);
                    Modify();

                }

                return this.relaxationTableByTable;
            }
        }


        /// <summary>
        /// Diagram type of material
        /// </summary>
        public ReinfDiagramType DiagramType { get; set; }

        /// <summary>
        /// Production technology type of prestress steel
        /// </summary>
        public ProductionType Production
        {
            get
            {
                return this.production;
            }
            set
            {
                this.production = value;
            }
        }

        /// <summary>
        /// Count of wires in strand
        /// </summary>
        [LimitingValues(ValueLimiting.NonNegative, 1)]
        public int NumberOfWires
        {
            get {
                // Only stabilized strand has several wires; every other type reports 1 whatever is
                // stored.
                if(Type!= PrestressSteelTypeAASHTO.StabilizedStrand)
                    return 1;

               return numberOfWires;
            }
            set {

                if (value != numberOfWires)
                {
                    // Assignments for other types are discarded, so the stored count stays as it
                    // was.
                    if (Type == PrestressSteelTypeAASHTO.StabilizedStrand)
                    {
                        numberOfWires = value;
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>A new object that is a copy of this instance.</returns>
        public override object Clone()
        {
            // The base clone gives a shallow copy; the relaxation tables are replaced below so the
            // copy does not share them with this instance.
            MatPrestressSteelAASHTO cloneMaterial = base.Clone() as MatPrestressSteelAASHTO;

            cloneMaterial.fpy = this.fpy;
            cloneMaterial.fpu = this.fpu;
            cloneMaterial.epspu = this.epspu;
            cloneMaterial.numberOfWires = this.numberOfWires;
            cloneMaterial.Type = this.Type;
            cloneMaterial.SurfaceCharacteristic = this.SurfaceCharacteristic;
            cloneMaterial.RelaxationTableType = this.RelaxationTableType;
            cloneMaterial.DiagramType = this.DiagramType;
            cloneMaterial.Production = this.Production;


            // Forces the active table to exist so there is always something to clone.
            if (this.relaxationTable == null)
            {
                this.GetRelaxationTable();
            }
            cloneMaterial.relaxationTable = ((this.relaxationTable as ICloneable).Clone()) as IRelaxationTableAASHTO;

            // When both fields point to the same table, the clone keeps them pointing to one
            // shared copy instead of two separate ones.
            if (object.ReferenceEquals(this.relaxationTable, this.relaxationTableByTable))
            {
                cloneMaterial.relaxationTableByTable = cloneMaterial.relaxationTable as IRelaxationTableByTableAASHTO;
            }
            else if (this.relaxationTableByTable == null)
            {
                cloneMaterial.relaxationTableByTable = null;
            }
            else
            {
                cloneMaterial.relaxationTableByTable = (this.relaxationTableByTable as ICloneable).Clone() as IRelaxationTableByTableAASHTO;
                (cloneMaterial.relaxationTableByTable as RelaxationTable).Material = cloneMaterial;
            }

            // Every cached table is copied; tables already cloned above are reused, and the active
            // entry is set to the cloned active table.
            cloneMaterial.tmpRelaxationTable = new Dictionary<RelaxationTableTypeAASHTO, IRelaxationTableAASHTO>();
            foreach (var entry in this.tmpRelaxationTable)
            {
                if (object.ReferenceEquals(entry.Value, this.relaxationTable))
                    cloneMaterial.tmpRelaxationTable.Add(entry.Key, cloneMaterial.relaxationTable);
                else if (this.relaxationTableByTable != null && object.ReferenceEquals(entry.Value, this.relaxationTableByTable))
                    cloneMaterial.tmpRelaxationTable.Add(entry.Key, cloneMaterial.relaxationTableByTable as IRelaxationTableAASHTO);
                else
                    cloneMaterial.tmpRelaxationTable.Add(entry.Key, (entry.Value as ICloneable).Clone() as IRelaxationTableAASHTO);
            }
            cloneMaterial.tmpRelaxationTable.Remove(this.RelaxationTableType);
            cloneMaterial.tmpRelaxationTable.Add(this.RelaxationTableType, cloneMaterial.relaxationTable);
            // Every cached table of the clone is repointed to the clone, so they report the clone
            // as their owner.
            foreach (var item in cloneMaterial.tmpRelaxationTable.Values)
            {
                (item as RelaxationTable).Material = cloneMaterial;
            }

            return cloneMaterial;
        }

        /// <summary>
        /// Expects relaxationTable to be set on both materials; a null active table on either side
        /// throws on the GetType calls.
        /// </summary>
        public void UpdateRelaxationTable(MatPrestressSteelAASHTO from)
        {
            this.tmpRelaxationTable = new Dictionary<RelaxationTableTypeAASHTO, IRelaxationTableAASHTO>(from.tmpRelaxationTable);
            // With the same table class, values are copied into the existing instance so
            // references held elsewhere stay valid.
            if (from.relaxationTable.GetType().Equals(this.relaxationTable.GetType()))
            {
                ReflectionTools.CopyProperties(from.relaxationTable, this.relaxationTable);
                this.tmpRelaxationTable.Remove(this.RelaxationTableType);
                this.tmpRelaxationTable.Add(this.RelaxationTableType, this.relaxationTable);
            }
            else
            {             
                // With a different class, the active table is whichever entry the copied cache
                // holds for this type, or null if it holds none.
                this.tmpRelaxationTable.TryGetValue(this.RelaxationTableType, out this.relaxationTable);
            }

            foreach (var item in this.tmpRelaxationTable.Values)
            {
                (item as RelaxationTable).Material = this;
            }
        }
        #region MaterialPropertiesValues for HCS

        /// <summary>
        /// Gets the thermal specific heat curvature.
        /// </summary>
        /// <returns>Polygon of values</returns>
        public override IPolygon2D GetThermalSpecificHeatCurvature()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the thermal conductivity curvature.
        /// </summary>
        /// <returns>Polygon of values</returns>
        public override IPolygon2D GetThermalConductivityCurvature()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the thermal expansion curvature.
        /// </summary>
        /// <returns>Polygon of values</returns>
        public override IPolygon2D GetThermalExpansionCurvature()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the thermal stress strain diagram.
        /// </summary>
        /// <param name="temperature">Temperature</param>
        /// <returns>Diagram of stress strain</returns>
        public override ITemperatureCurve2D GetThermalStressStrainDiagram(double temperature)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Gets the thermal strain curvature.
        /// </summary>
        /// <returns>Diagram of strain curvature</returns>
        public override IPolygon2D GetThermalStrainCurvature()
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Provides the comparative strength for the relaxation table definition
        /// of the prestress steel material
        /// </summary>
        /// <returns>Comparative strength for relaxation table definition</returns>
        protected override double GetRelaxationComparativeStrength()
        {
            return Fpy;
        }

        protected override IRelaxationTable GetRelaxationTable()
        {
            
            // Each branch switches the active table only when its concrete class differs from the
            // selected type, reusing a cached instance before creating a new one.
            if(this.RelaxationTableType == RelaxationTableTypeAASHTO.RelaxationTableByCodeAASHTO)
            {
                if(!(this.relaxationTable is RelaxationTableByCodeAASHTO))
                {
                    if(!tmpRelaxationTable.TryGetValue(this.RelaxationTableType, out relaxationTable))
                    {
                        this.relaxationTable = new RelaxationTableByCodeAASHTO(this);
                        tmpRelaxationTable.Add(this.RelaxationTableType, this.relaxationTable);
                    }
                    Modify();
                }
            }
            else if(this.RelaxationTableType == RelaxationTableTypeAASHTO.RelaxationTableByTableAASHTO)
            {
                if (!(this.relaxationTable is RelaxationTableByTableAASHTO))
                {
                    if (!tmpRelaxationTable.TryGetValue(this.RelaxationTableType, out relaxationTable))
                    {
                        this.relaxationTable = new RelaxationTableByTableAASHTO(this);
                        tmpRelaxationTable.Add(this.RelaxationTableType, this.relaxationTable);
                        (this.relaxationTable as RelaxationTableByTableAASHTO).CreateDefaultTable();
                    }
                    Modify();
                }
            }
            else if (this.RelaxationTableType == RelaxationTableTypeAASHTO.RelaxationTableByUserAASHTO)
            {
                if (!(this.relaxationTable is RelaxationTableByUserAASHTO))
                {
                    if (!tmpRelaxationTable.TryGetValue(this.RelaxationTableType, out relaxationTable))
                    {
                        this.relaxationTable = new RelaxationTableByUserAASHTO(this);
                        tmpRelaxationTable.Add(this.RelaxationTableType, this.relaxationTable);                        
                    }
                    Modify();
                }
            }

            return this.relaxationTable;
        }




        /// <summary>
        /// The key comes from the runtime class; anything that is neither user nor by-table is
        /// filed as the code table.
        /// </summary>
        private void SetRelaxationTable(IRelaxationTable relaxTable)
        {
            RelaxationTableTypeAASHTO reltab = RelaxationTableTypeAASHTO.RelaxationTableByCodeAASHTO;
            if (relaxTable is RelaxationTableByUserAASHTO) reltab = RelaxationTableTypeAASHTO.RelaxationTableByUserAASHTO;
            else if (relaxTable is RelaxationTableByTableAASHTO) reltab = RelaxationTableTypeAASHTO.RelaxationTableByTableAASHTO;

            (relaxTable as RelaxationTable).Material = this;
            this.relaxationTable = relaxTable as IRelaxationTableAASHTO;
            // Remove then Add replaces an existing entry, since Add alone throws on a duplicate
            // key.
            tmpRelaxationTable.Remove(reltab);
            tmpRelaxationTable.Add(reltab, this.relaxationTable);
        }

        /// <summary>
        /// Gets or sets the relaxation list for serialization.
        /// </summary>
        /// <value>The relaxation list for serialization.</value>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [XmlElement(ElementName = "RelaxationTable")]
        public RelaxationTable RelaxationTableSerialize
        {
            // Reading goes through the RelaxationTable property, which may create the table for
            // the current type.
            get { return this.RelaxationTable as RelaxationTable; }
            set { SetRelaxationTable(value); }
        }


        protected override double GetEquivalentDiameter()
        {
            // Three-wire strand: 1.2 times half the diameter, e.g. a diameter of 0.0126 gives
            // 0.00756.
            if(this.NumberOfWires == 3)
            {
                double rx = Diameter / 2;
                return 1.2 * rx;
            }
            else if (this.NumberOfWires == 7)
            {
                // Seven-wire strand: 1.75 times a third of the diameter, e.g. a diameter of 0.0153
                // gives 0.008925.
                double r = Diameter / 3;
                return 1.75 * r;
            }

            // Any other wire count uses 1.6 times the square root of the area, e.g. an area of
            // 0.0001 gives 0.016.
            return 1.6 * Math.Pow(Area, 0.5);
        }

        protected void SetBaseDefaultProperties()
        {
            Poisson = 0.15;
            UnitMass = 7850.0; // [kg/m3]
            SpecificHeat = 600.0; // [J/kg.K]
            ThermalExpansion = 1.0e-5; // [K^-1]
            ThermalConductivity = 45.0; // [W/m.K]
        }
        [Pure]
        protected override void SetDefaultPropertiesFromCode(int position)
        {
        }

      

        #region private methods

        private void Initializing()
        {
            // A fresh cache holds only the current table, keyed by the current type, after which
            // the table is repointed to this material.
            this.tmpRelaxationTable = new Dictionary<RelaxationTableTypeAASHTO, IRelaxationTableAASHTO>();
            if (this.relaxationTable != null)
            {
                (this.relaxationTable as RelaxationTable).Material = this;
                this.tmpRelaxationTable.Add(RelaxationTableType, this.relaxationTable);
            }
            
        }
        

        #endregion
    }
}
