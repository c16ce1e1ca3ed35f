/*
 * EF Core mappings for general cross-sections and their parts: section names get a unique index,
 * while each part keeps its Shape and optional Parent reference as owned values in its own row.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class GeneralCrossSectionConfig : IEntityTypeConfiguration<GeneralCrossSection>
	{
		public void Configure(EntityTypeBuilder<GeneralCrossSection> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
		}
	}

	internal class GeneralCrossSectionPartConfig : IEntityTypeConfiguration<GeneralCrossSectionPart>
	{
		public void Configure(EntityTypeBuilder<GeneralCrossSectionPart> builder)
		{
			builder.OwnsOne(x => x.Shape);
			builder.OwnsOne(x => x.Parent);
		}
	}
}
