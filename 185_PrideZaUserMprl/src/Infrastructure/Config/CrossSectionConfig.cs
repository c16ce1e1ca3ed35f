/*
 * EF Core mapping that keeps cross-section names unique and stores Shape and the optional Parent
 * reference as owned values in that row.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class CrossSectionConfig : IEntityTypeConfiguration<CrossSection>
	{
		public void Configure(EntityTypeBuilder<CrossSection> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
			builder.OwnsOne(x => x.Shape);
			builder.OwnsOne(x => x.Parent);
		}
	}
}
