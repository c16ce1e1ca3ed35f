/*
 * Maps a SQLite database file onto Entity Framework 6 entity sets for fasteners, materials, plate
 * thicknesses, steel strands, table headers and cross sections, with tables created through
 * SQLite.CodeFirst. The constructor opens the connection from a file path and a read-only flag,
 * and registers the SQLite provider configuration. When EF first builds the model it calls
 * OnModelCreating, which gives most entities UniqueElementId as key, keeps certain object-valued
 * properties out of the schema, and registers the create-if-missing initializer with that builder.
 * A static type-name comparison helper sits alongside; its signature fits a
 * System.Reflection.TypeFilter delegate.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Data.SQLite;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.ECEN;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.CrossSections.Characteristics;
using SyneLin.MprlModel.Fasteners;
using SyneLin.MprlModel.Mat.BoltGrade;
using SyneLin.MprlModel.Mat.Concrete;
using SyneLin.MprlModel.Mat.Weld;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.Material.Reinforcement;
using SyneLin.MprlModel.Material.Steel;
using SyneLin.MprlModel.Material.Timber;
using SyneLin.MprlModel.PlateThickness;
using SyneLin.MprlModel.SteelStrands;
using SyneLin.MprlModelEF.Entities;
using SQLite.CodeFirst;

namespace SyneLin.MprlModelEF
{
    /// <summary>
    /// Builds its connection string from the file path and read-only flag, and passes true as the
    /// second base argument, so the context owns the SQLiteConnection and disposing the context
    /// also disposes it. For example, filePath "a.db" with the default flag gives "Data
    /// Source=a.db;Version=3;BinaryGUID=False;Read Only = True;", while isReadonly false leaves the
    /// last part off. BinaryGUID=False makes System.Data.SQLite store Guid values as text, not as
    /// blobs.
    /// </summary>
    public class MprlDbContext : DbContext
    {
        /// <summary>
        /// DbContext for reading Mprl databases
        /// </summary>
        /// <param name="filePath">The file path to SQLite database.</param>
        /// <param name="isReadonly">True if the accessing the database in read-only mode.</param>
        public MprlDbContext(string filePath, bool isReadonly = true)
            : base(new SQLiteConnection(@"Data Source=" + filePath + ";Version=3;BinaryGUID=False;" +
                            (isReadonly ? (@"Read Only = True;") : (@"")))
                   , true)
        {
            // DbConfiguration is a process-wide static setting, not part of this instance, so
            // every context in the AppDomain shares it; it is set again on each construction
            // rather than once.
            System.Data.Entity.DbConfiguration.SetConfiguration(new SQLiteConfiguration());
        }

        // Fasterners
        public DbSet<Bolt> Bolt { get; set; }
        /// <summary>
        /// Each DbSet below gets an entity type in the model, and OnModelCreating sets its key or
        /// ignored properties; a set with no matching configuration there falls back to EF naming
        /// conventions.
        /// </summary>
        public DbSet<BoltAssembly> BoltAssembly { get; set; }
        public DbSet<Nut> Nut { get; set; }
        public DbSet<Pin> Pin { get; set; }
        public DbSet<Washer> Washer { get; set; }

        // Materials
        public DbSet<Entities.BoltGrade> MaterialBoltGrade { get; set; }
        /// <summary>
        /// The Entities.BoltGrade set declared just above gets no HasKey call in OnModelCreating,
        /// unlike this one, so its key comes from EF's Id or type-name-plus-Id convention.
        /// </summary>
        public DbSet<MaterialBoltGradeHKG> MaterialBoltGradeHKG { get; set; }
        public DbSet<MprlMaterialConcreteACI> MprlMaterialConcreteACI { get; set; }
        public DbSet<MprlMaterialConcreteAUS> MprlMaterialConcreteAUS { get; set; }
        public DbSet<MprlMaterialConcreteCAN> MprlMaterialConcreteCAN { get; set; }
        public DbSet<MprlMaterialConcreteCHN> MprlMaterialConcreteCHN { get; set; }
        public DbSet<MprlMaterialConcreteECEN> MprlMaterialConcreteECEN { get; set; }
        public DbSet<MprlMaterialConcreteGFRP> MprlMaterialConcreteGFRP { get; set; }
        public DbSet<MprlMaterialConcreteHKG> MprlMaterialConcreteHKG { get; set; }
        public DbSet<MprlMaterialConcreteIND> MprlMaterialConcreteIND { get; set; }
        public DbSet<MprlMaterialConcreteRUS> MprlMaterialConcreteRUS { get; set; }
        public DbSet<MprlMaterialConcreteSIA> MprlMaterialConcreteSIA { get; set; }
        /// <summary>
        /// The property names here use different casing from their type names; code reading the
        /// context goes through these property names.
        /// </summary>
        public DbSet<MprlMaterialReinforcementACI> MprlMaterialReinforcementAci { get; set; }
        public DbSet<MprlMaterialReinforcementECEN> MprlMaterialReinforcementEcen { get; set; }
        public DbSet<MprlMaterialReinforcementSIA> MprlMaterialReinforcementSia { get; set; }
        public DbSet<MprlMaterialReinforcementGFRP> MprlMaterialReinforcementGfrp { get; set; }
        /// <summary>
        /// The ASTM and CAN steel types are the only steel materials whose MaterialStrengthList is
        /// excluded from mapping, so only the other columns of those two are read or written.
        /// </summary>
        public DbSet<MprlMaterialSteelASTM> MprlMaterialSteelAstm { get; set; }
        public DbSet<MprlMaterialSteelAUS> MprlMaterialSteelAus { get; set; }
        public DbSet<MprlMaterialSteelCAN> MprlMaterialSteelCan { get; set; }
        public DbSet<MprlMaterialSteelCHN> MprlMaterialSteelChn { get; set; }
        public DbSet<MprlMaterialSteelECEN> MprlMaterialSteelEcen { get; set; }
        public DbSet<MprlMaterialSteelHKG> MprlMaterialSteelHkg { get; set; }
        public DbSet<MprlMaterialSteelIND> MprlMaterialSteelInd { get; set; }
        public DbSet<MprlMaterialSteelRUS> MprlMaterialSteelRus { get; set; }
        public DbSet<MprlMaterialSteelSIA> MprlMaterialSteelSia { get; set; }
        public DbSet<MprlMaterialTimber> MprlMaterialTimber { get; set; }
        public DbSet<MprlWeldingMaterialAISC> MprlWeldingMaterialAisc { get; set; }
        public DbSet<MprlWeldingMaterialAS> MprlWeldingMaterialAs { get; set; }
        public DbSet<MprlWeldingMaterialCHN> MprlWeldingMaterialChn { get; set; }
        public DbSet<MprlWeldingMaterialCISC> MprlWeldingMaterialCisc { get; set; }
        public DbSet<MprlWeldingMaterialECEN> MprlWeldingMaterialEcen { get; set; }
        public DbSet<MprlWeldingMaterialHKG> MprlWeldingMaterialHkg { get; set; }
        public DbSet<MprlWeldingMaterialIS> MprlWeldingMaterialIis { get; set; }
        public DbSet<MprlWeldingMaterialRUS> MprlWeldingMaterialRus { get; set; }

        /// <summary>
        /// Mapped like the material sets, with UniqueElementId as key.
        /// </summary>
        public DbSet<SteelPlateThickness> SteelPlateThicknesses { get; set; }

        // Tables
        public DbSet<MprlSteelStrandsACI> MprlSteelStrandsAci { get; set; }
        /// <summary>
        /// The ACI and ECEN strand types exclude RelaxationTable, RelaxationUser and Production
        /// from mapping, while the SIA type below only gets a key, so all of its mapped properties
        /// stay in the schema.
        /// </summary>
        public DbSet<MprlSteelStrandsECEN> MprlSteelStrandsEcen { get; set; }
        public DbSet<MprlSteelStrandsSIA> MprlSteelStrandsSia { get; set; }

        // Tables headers
        public DbSet<MprlTableHeader> TableHeaders { get; set; }
        /// <summary>
        /// MprlTableHeader has no configuration in OnModelCreating and MprlElementHeader only has
        /// DatabaseTableUniqueId excluded, so both take their keys from EF conventions.
        /// </summary>
        public DbSet<MprlElementHeader> ElementHeaders { get; set; }

        // Sections
        public DbSet<CssAngle> CssAngle { get; set; }
        /// <summary>
        /// Every cross-section set below drops Characteristics and Dimension from the schema, so
        /// those values are not stored in or loaded from the database and stay at whatever the
        /// entity sets them to.
        /// </summary>
        public DbSet<CssChannel> CssChannel { get; set; }
        public DbSet<CssCircularBar> CssCircularBar { get; set; }
        public DbSet<CssCircularHollow> CssCircularHollow { get; set; }
        public DbSet<CssIProfile> CssIProfile { get; set; }
        public DbSet<CssRectangularHollow> CssRectangularHollow { get; set; }
        public DbSet<CssSquareHollow> CssSquareHollow { get; set; }
        public DbSet<CssTSection> CssTSection { get; set; }
        public DbSet<CssWideFlatPlate> CssWideFlatPlate { get; set; }

        /// <summary>
        /// Called by EF when it builds the model for this context type; EF6 caches that model per
        /// type, so the body normally runs once per process rather than once per instance. Each
        /// Entity&lt;T&gt;() call returns the same configuration for T, so Ignore and HasKey calls
        /// on one type add up whatever their order. The initializer is registered at the end so it
        /// receives the builder with all of these settings applied.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Fasteners
            modelBuilder.Entity<Bolt>()
                        .HasKey(x => x.UniqueElementId);
            // UniqueElementId is the primary key for every fastener type, so two rows with the
            // same value in one table cannot both be tracked or inserted.
            modelBuilder.Entity<BoltAssembly>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<Nut>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<Washer>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<Pin>()
                        .HasKey(x => x.UniqueElementId);

            // Materials
            modelBuilder.Entity<MaterialBoltGradeHKG>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteACI>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteAUS>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteCAN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteCHN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteECEN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteGFRP>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteHKG>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteIND>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteRUS>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialConcreteSIA>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialReinforcementACI>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialReinforcementECEN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialReinforcementSIA>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialReinforcementGFRP>()
                        .HasKey(x => x.UniqueElementId);
            // Ignore keeps MaterialStrengthList out of the table; the second Entity call just
            // below adds the key to the same configuration.
            modelBuilder.Entity<MprlMaterialSteelASTM>()
                        .Ignore(x => x.MaterialStrengthList);
            // Because of the Ignore above, values in MaterialStrengthList are neither saved nor
            // loaded for this type.
            modelBuilder.Entity<MprlMaterialSteelASTM>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelAUS>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelCAN>()
                        .Ignore(x => x.MaterialStrengthList);
            modelBuilder.Entity<MprlMaterialSteelCAN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelCHN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelECEN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelHKG>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelIND>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelRUS>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialSteelSIA>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlMaterialTimber>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialAISC>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialAS>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialCHN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialCISC>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialECEN>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialHKG>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialIS>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlWeldingMaterialRUS>()
                        .HasKey(x => x.UniqueElementId);

            modelBuilder.Entity<SteelPlateThickness>()
                        .HasKey(x => x.UniqueElementId);

            // Tables
            modelBuilder.Entity<MprlSteelStrandsACI>()
                        .Ignore(x => x.RelaxationTable);
            // These three Ignore calls keep the relaxation and production members of ACI strands
            // out of the table, which leaves only the remaining properties as columns.
            modelBuilder.Entity<MprlSteelStrandsACI>()
                        .Ignore(x => x.RelaxationUser);
            modelBuilder.Entity<MprlSteelStrandsACI>()
                        .Ignore(x => x.Production);
            // The key is set after the Ignore calls; since they all act on one configuration,
            // putting it first would give the same model.
            modelBuilder.Entity<MprlSteelStrandsACI>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<MprlSteelStrandsECEN>()
                        .Ignore(x => x.RelaxationTable);
            modelBuilder.Entity<MprlSteelStrandsECEN>()
                        .Ignore(x => x.RelaxationUser);
            modelBuilder.Entity<MprlSteelStrandsECEN>()
                        .Ignore(x => x.Production);
            modelBuilder.Entity<MprlSteelStrandsECEN>()
                        .HasKey(x => x.UniqueElementId);
            // No properties are ignored for SIA strands, so any member EF can map becomes a
            // column.
            modelBuilder.Entity<MprlSteelStrandsSIA>()
                        .HasKey(x => x.UniqueElementId);

            // Tables headers
            modelBuilder.Entity<MprlElementHeader>()
                        .Ignore(x => x.DatabaseTableUniqueId);

            // Sec. profiles
            modelBuilder.Entity<CssAngle>()
                        .Ignore(x => x.Characteristics);
            // Characteristics and Dimension are dropped for each section type, and a key on
            // UniqueElementId is then set for it.
            modelBuilder.Entity<CssAngle>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssAngle>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssChannel>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssChannel>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssChannel>()
                        .HasKey(x => x.UniqueElementId);
            // Entity<CssAngle>() returns the same configuration as the earlier CssAngle calls, so
            // ignoring the same two properties again leaves the mapping as it was.
            modelBuilder.Entity<CssAngle>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssAngle>()
                        .Ignore(x => x.Dimension);
            // From here on each section type follows the same three-step pattern: ignore
            // Characteristics, ignore Dimension, key on UniqueElementId.
            modelBuilder.Entity<CssCircularBar>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssCircularBar>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssCircularBar>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssCircularHollow>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssCircularHollow>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssCircularHollow>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssIProfile>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssIProfile>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssIProfile>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssRectangularHollow>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssRectangularHollow>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssRectangularHollow>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssSquareHollow>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssSquareHollow>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssSquareHollow>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssTSection>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssTSection>()
                        .Ignore(x => x.Dimension);
            modelBuilder.Entity<CssTSection>()
                        .HasKey(x => x.UniqueElementId);
            modelBuilder.Entity<CssWideFlatPlate>()
                        .Ignore(x => x.Characteristics);
            modelBuilder.Entity<CssWideFlatPlate>()
                        .Ignore(x => x.Dimension);
            // CssWideFlatPlate is the last mapped type; anything configured after this would not
            // reach the initializer unless it came before the call below.
            modelBuilder.Entity<CssWideFlatPlate>()
                        .HasKey(x => x.UniqueElementId);

            // The CodeFirst initializer keeps this modelBuilder and uses it to create the SQLite
            // tables when EF first initializes the database; if the database file already exists
            // it creates nothing. Database.SetInitializer is global per context type, so this
            // registration applies to every MprlDbContext instance.
            Database.SetInitializer(new SqliteCreateDatabaseIfNotExists<MprlDbContext>(modelBuilder));
        }

        /// <summary>
        /// Interface Filter for Sections
        /// </summary>
        public static bool MyInterfaceFilter(Type typeObj, Object criteriaObj)
        {
            // Compares the full type names given by ToString, which include the namespace, so a
            // Type passed as criteriaObj matches itself, but a short string does not:
            // typeof(IDisposable) against "System.IDisposable" returns true, against "IDisposable"
            // returns false. A null criteriaObj throws on the ToString call.
            if (typeObj.ToString() == criteriaObj.ToString())
                return true;
            else
                return false;
        }
    }
}
