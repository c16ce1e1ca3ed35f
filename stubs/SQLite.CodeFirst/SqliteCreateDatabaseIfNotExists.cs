// Stands in for SQLite.CodeFirst's SqliteCreateDatabaseIfNotExists<TContext>: an Entity Framework 6
// database initializer that, for a SQLite database without tables, creates the tables, keys,
// foreign keys and indexes of the context's model.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.Annotations;
using System.Linq;
using System.Text;

namespace SQLite.CodeFirst
{
	/// <summary>
	/// Creates the model's tables when the database has none; a database that has tables is left
	/// as it is.
	/// </summary>
	public class SqliteCreateDatabaseIfNotExists<TContext> : IDatabaseInitializer<TContext>
		where TContext : DbContext
	{
		private readonly DbModelBuilder modelBuilder;

		public SqliteCreateDatabaseIfNotExists(DbModelBuilder modelBuilder)
		{
			this.modelBuilder = modelBuilder ?? throw new ArgumentNullException(nameof(modelBuilder));
		}

		public void InitializeDatabase(TContext context)
		{
			var connection = context.Database.Connection;
			bool opened = false;
			if (connection.State != System.Data.ConnectionState.Open)
			{
				connection.Open();
				opened = true;
			}

			try
			{
				using (var command = connection.CreateCommand())
				{
					command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite_%'";
					if (Convert.ToInt64(command.ExecuteScalar()) > 0)
					{
						return;
					}
				}

				var model = modelBuilder.Build(connection);
				foreach (var statement in SqliteSchema.CreateStatements(model.StoreModel))
				{
					using (var command = connection.CreateCommand())
					{
						command.CommandText = statement;
						command.ExecuteNonQuery();
					}
				}
			}
			finally
			{
				if (opened)
				{
					connection.Close();
				}
			}
		}
	}

	/// <summary>
	/// The CREATE statements of a store model for SQLite.
	/// </summary>
	internal static class SqliteSchema
	{
		private const string IndexAnnotation = "http://schemas.microsoft.com/ado/2013/11/edm/customannotation:Index";

		public static IEnumerable<string> CreateStatements(EdmModel store)
		{
			var container = store.Container;
			var associations = container.AssociationSets.Select(x => x.ElementType).ToList();

			foreach (var set in container.EntitySets)
			{
				yield return CreateTable(set, associations, container);
			}

			foreach (var set in container.EntitySets)
			{
				foreach (var index in CreateIndexes(set))
				{
					yield return index;
				}
			}
		}

		private static string TableName(EntitySet set)
		{
			return set.Table ?? set.Name;
		}

		private static string Quote(string name)
		{
			return "\"" + name.Replace("\"", "\"\"") + "\"";
		}

		private static string CreateTable(EntitySet set, IList<AssociationType> associations, EntityContainer container)
		{
			var type = set.ElementType;
			var keys = type.KeyProperties.ToList();
			bool autoIncrement = keys.Count == 1 && keys[0].StoreGeneratedPattern == StoreGeneratedPattern.Identity;
			var columns = new List<string>();

			foreach (var property in type.Properties)
			{
				var column = new StringBuilder();
				column.Append(Quote(property.Name)).Append(' ');
				if (autoIncrement && keys[0] == property)
				{
					column.Append("INTEGER PRIMARY KEY AUTOINCREMENT");
				}
				else
				{
					column.Append(property.TypeName);
					if (property.MaxLength.HasValue && !property.IsMaxLength)
					{
						column.Append('(').Append(property.MaxLength.Value).Append(')');
					}

					if (!property.Nullable)
					{
						column.Append(" NOT NULL");
					}
				}

				columns.Add(column.ToString());
			}

			if (!autoIncrement && keys.Count > 0)
			{
				columns.Add("PRIMARY KEY (" + string.Join(", ", keys.Select(x => Quote(x.Name))) + ")");
			}

			foreach (var association in associations)
			{
				var constraint = association.Constraint;
				if (constraint == null || constraint.ToRole.GetEntityType() != type)
				{
					continue;
				}

				var principal = container.EntitySets.First(x => x.ElementType == constraint.FromRole.GetEntityType());
				var foreignKey = "FOREIGN KEY (" + string.Join(", ", constraint.ToProperties.Select(x => Quote(x.Name))) + ") REFERENCES "
					+ Quote(TableName(principal)) + " (" + string.Join(", ", constraint.FromProperties.Select(x => Quote(x.Name))) + ")";
				if (constraint.FromRole.DeleteBehavior == OperationAction.Cascade)
				{
					foreignKey += " ON DELETE CASCADE";
				}

				columns.Add(foreignKey);
			}

			return "CREATE TABLE " + Quote(TableName(set)) + " (" + string.Join(", ", columns) + ")";
		}

		private static IEnumerable<string> CreateIndexes(EntitySet set)
		{
			var indexes = new Dictionary<string, (bool Unique, List<(int Order, string Column)> Columns)>();
			foreach (var property in set.ElementType.Properties)
			{
				var annotation = property.MetadataProperties.FirstOrDefault(x => x.Name == IndexAnnotation)?.Value as IndexAnnotation;
				if (annotation == null)
				{
					continue;
				}

				foreach (var index in annotation.Indexes)
				{
					var name = index.Name ?? ("IX_" + TableName(set) + "_" + property.Name);
					if (!indexes.TryGetValue(name, out var entry))
					{
						entry = (index.IsUnique, new List<(int, string)>());
						indexes[name] = entry;
					}

					entry.Columns.Add((index.Order, property.Name));
				}
			}

			foreach (var index in indexes)
			{
				yield return "CREATE " + (index.Value.Unique ? "UNIQUE " : string.Empty) + "INDEX " + Quote(index.Key) + " ON " + Quote(TableName(set))
					+ " (" + string.Join(", ", index.Value.Columns.OrderBy(x => x.Order).Select(x => Quote(x.Column))) + ")";
			}
		}
	}
}
