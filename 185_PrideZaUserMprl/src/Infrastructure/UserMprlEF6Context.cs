using System;
using System.IO;
using PrideZa.UserMprl.Infrastructure.Entities;
using SQLite.CodeFirst;
using System.Data.Common;
using System.Data.Entity;
using System.Data.SQLite;
using System.Linq.Expressions;

namespace PrideZa.UserMprl.Infrastructure
{
	/// <summary>
	/// Main database context. Should be ResolvedScoped
	/// </summary>
	[DbConfigurationType("SyneLin.MprlModelEF.SQLiteConfiguration, Parts")]
	public class UserMprlEF6Context : DbContext
	{
		/// <summary>
		/// Location of the older store, relative to the roaming application data folder; a file
		/// there is moved to the new path at most once.
		/// </summary>
		private static readonly string DbPath_v0 = Path.Combine("SYNELIN", "user_mprl.sqlite");
#nullable disable

		private UserMprlEF6Context(string filePath, bool isReadonly = true) : base(
		 new SQLiteConnection()
		 {
			 ConnectionString = $"Data Source={filePath};Version=3;BinaryGUID=False;"
			 + (isReadonly ? "Read Only = True;" : "")
		 },
		 contextOwnsConnection: true)
		{
		}

		/// <summary>
		/// User CrossSection Database written in ReadWrite, initialized with Init method as a model.
		/// </summary>
		public static UserMprlEF6Context CreateAndInit(string filePath, bool isReadonly = true)
		{
			// Migration is only attempted when the new store does not exist yet; an existing file
			// is never replaced.
			if (!File.Exists(filePath))
			{
				var old_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), DbPath_v0);
				if (File.Exists(old_path))
				{
					var tmpDb = new UserMprlEF6Context(old_path, isReadonly);
					tmpDb.Database.Initialize(false);

					// Probes for the flattened Parent column, so only an old store whose schema
					// already matches the current model is moved.
					const string query = """Select Parent_MprlElementName FROM  CrossSections Limit 1""";
					if (TryExecuteQuery(tmpDb.Database.Connection, query))
					{
						// The old file must be closed before the move, because this context owns
						// and holds the SQLite connection.
						tmpDb.Dispose();
						File.Move(old_path, filePath);
					}
					else
					{
						// An old store that fails the probe stays where it is, and a new empty
						// store is created at filePath instead.
						tmpDb.Dispose();
					}
				}
			}

			var db = new UserMprlEF6Context(filePath, isReadonly);
			db.Database.Initialize(false);
			return db;
		}

		/// <summary>
		/// Tables database set
		/// </summary>
		public DbSet<Table> Tables { get; set; }

		/// <summary>
		/// Cross sections database set
		/// </summary>
		public DbSet<CrossSection> CrossSections { get; set; }

		/// <summary>
		/// Composed cross sections database set
		/// </summary>
		public DbSet<ComposedCrossSection> ComposedCrossSections { get; set; }

		/// <summary>
		/// General cross sections database set
		/// </summary>
		public DbSet<GeneralCrossSection> GeneralCrossSections { get; set; }

		/// <summary>
		/// General cross section parts database set
		/// </summary>
		public DbSet<GeneralCrossSectionPart> GeneralCrossSectionParts { get; set; }

		/// <inheritdoc/>
		protected override void OnModelCreating(DbModelBuilder modelBuilder)
		{
			// Actual PK
			modelBuilder.Entity<ComposedCrossSection>()
				.HasKey(x => x.Id);

			modelBuilder.Entity<CrossSection>()
				.HasKey(x => x.Id);

			modelBuilder.Entity<GeneralCrossSection>()
				.HasKey(x => x.Id);

			modelBuilder.Entity<GeneralCrossSectionPart>()
				.HasKey(x => x.Id);

			modelBuilder.Entity<Table>()
				.HasKey(x => x.Id);


			// Unique indexes
			modelBuilder.Entity<ComposedCrossSection>()
				.HasIndex(x => x.Name)
				.IsUnique();

			modelBuilder.Entity<CrossSection>()
				.HasIndex(x => x.Name)
				.IsUnique();

			modelBuilder.Entity<GeneralCrossSection>()
				.HasIndex(x => x.Name)
				.IsUnique();

			modelBuilder.Entity<GeneralCrossSectionPart>()
				.HasIndex(x => x.Name)
				.IsUnique();

			// The initializer only creates the schema when the file has no tables; it never alters
			// an existing schema.
			Database.SetInitializer(new SqliteCreateDatabaseIfNotExists<UserMprlEF6Context>(modelBuilder));
		}
		#region Static helpers


		/// <summary>
		/// executes query and returns true on success.
		/// </summary>
		/// <param name="connection"></param>
		/// <param name="query"></param>
		public static bool TryExecuteQuery(DbConnection connection, string query)
		{
			try
			{
				// Opens the connection only when it is closed, so a connection that is already
				// open is reused.
				if (connection.State == System.Data.ConnectionState.Closed)
				{
					connection.Open();
				}

				using (var command = connection.CreateCommand())
				{
					command.CommandText = query;
					command.ExecuteNonQuery();
				}
				return true;
			}
			catch (Exception)
			{
				// Any failure, such as a missing table or column, counts as false rather than
				// being thrown.
				return false;
			}
		}
		#endregion
	}
}
