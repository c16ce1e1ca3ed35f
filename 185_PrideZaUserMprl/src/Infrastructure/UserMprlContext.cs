using PrideZa.UserMprl.Infrastructure.Config;
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;

namespace PrideZa.UserMprl.Infrastructure
{
	/// <summary>
	/// Entity Framework Core context for UserMprl database
	/// </summary>
	/// <param name="options"></param>
	public class UserMprlContext(DbContextOptions options) : DbContext(options)
	{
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
		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			// Entity mappings live in separate configuration classes; each one adds a unique index
			// on Name and maps Shape and the section references as owned types stored in the
			// owner's row.
			base.OnModelCreating(modelBuilder);
			modelBuilder.ApplyConfiguration(new TableConfig());
			modelBuilder.ApplyConfiguration(new CrossSectionConfig());
			modelBuilder.ApplyConfiguration(new ComposedCrossSectionConfig());
			modelBuilder.ApplyConfiguration(new GeneralCrossSectionConfig());
			modelBuilder.ApplyConfiguration(new GeneralCrossSectionPartConfig());
		}
	}
}
