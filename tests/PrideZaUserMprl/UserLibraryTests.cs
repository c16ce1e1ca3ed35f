using System;
using System.IO;
using System.Linq;
using PrideZa.UserMprl.CssData;
using PrideZa.UserMprl.Data;
using PrideZa.UserMprl.Infrastructure;
using PrideZa.UserMprl.Infrastructure.Entities;
using Xunit;

namespace Tests.PrideZaUserMprl
{
	public class UserLibraryTests
	{
		private static string NewDatabase() => Path.Combine(Path.GetTempPath(), "user-mprl-" + Path.GetRandomFileName() + ".sqlite");

		[Fact]
		public async System.Threading.Tasks.Task CrossSectionAddedToTheUserLibraryReadsBackAndIsRemoved()
		{
			var path = NewDatabase();
			var angle = new ShapeSteelAngle(0.12, 0.12, 0.01, 0.012, 0.006, false, true);
			var id = Guid.NewGuid();
			using (var db = UserMprlEF6Context.CreateAndInit(path, false))
			{
				var table = new Table { Id = Guid.NewGuid(), Name = "My angles", ShapeId = ShapeSteelAngle.Id };
				await new UserMprlRepository<Table>(db, db.Tables).Add(table);
				await new UserMprlRepository<CrossSection>(db, db.CrossSections).Add(new CrossSection { Id = id, Table = table, Name = "L120x10", Shape = new Shape(angle), Parent = new CrossSectionRef { MprlElementName = "L120/10", MprlTableId = table.Id } });
			}

			using (var db = UserMprlEF6Context.CreateAndInit(path, false))
			{
				var repository = new UserMprlRepository<CrossSection>(db, db.CrossSections);
				Assert.Single(await repository.GetAll());
				var read = await new UserMprlCssQueryService(db).GetByName("L120x10");
				Assert.Equal(id, read.Id);
				Assert.Equal("My angles", read.Table.Name);
				Assert.Equal(ShapeSteelAngle.Id, read.Shape.TypeId);
				Assert.Equal(angle, read.Shape.Get());
				Assert.Equal("L120/10", read.Parent.MprlElementName);

				Assert.True(await repository.Remove(read));
			}

			using (var db = UserMprlEF6Context.CreateAndInit(path, true))
			{
				Assert.Empty(await new UserMprlRepository<CrossSection>(db, db.CrossSections).GetAll());
				Assert.Single(db.Tables.ToList());
			}
		}

		[Fact]
		public async System.Threading.Tasks.Task ASecondCrossSectionOfTheSameNameIsRefused()
		{
			using (var db = UserMprlEF6Context.CreateAndInit(NewDatabase(), false))
			{
				var table = new Table { Id = Guid.NewGuid(), Name = "T", ShapeId = ShapeSteelAngle.Id };
				var repository = new UserMprlRepository<CrossSection>(db, db.CrossSections);
				await repository.Add(new CrossSection { Id = Guid.NewGuid(), Table = table, Name = "L", Shape = new Shape(ShapeSteelAngle.Default), Parent = new CrossSectionRef() });
				await Assert.ThrowsAsync<System.Data.Entity.Infrastructure.DbUpdateException>(() => repository.Add(new CrossSection { Id = Guid.NewGuid(), Table = table, Name = "L", Shape = new Shape(ShapeSteelAngle.Default), Parent = new CrossSectionRef() }));
			}
		}
	}
}
