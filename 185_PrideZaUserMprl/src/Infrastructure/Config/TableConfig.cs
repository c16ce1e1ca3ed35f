/*
 * EF Core mapping with a unique index on table names, so no two tables can share a name.
 */
using PrideZa.UserMprl.Infrastructure.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace PrideZa.UserMprl.Infrastructure.Config
{
	internal class TableConfig : IEntityTypeConfiguration<Table>
	{
		public void Configure(EntityTypeBuilder<Table> builder)
		{
			builder.HasIndex(x => x.Name).IsUnique();
		}
	}
}
