/*
 * EF Core mapping that keeps composed cross-section names unique and stores Shape and Component as
 * owned values in the same row.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class ComposedCrossSectionConfig : IEntityTypeConfiguration<ComposedCrossSection>
	{
		public void Configure(EntityTypeBuilder<ComposedCrossSection> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
			builder.OwnsOne(x => x.Shape);
			builder.OwnsOne(x => x.Component);
		}
	}
}
