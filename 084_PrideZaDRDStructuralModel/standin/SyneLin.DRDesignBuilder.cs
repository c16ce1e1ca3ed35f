// Stands in for the command builder of the region design engine (assembly SyneLin.DRDesignBuilder),
// which no part holds: the command factory over a Unity container, the registration of the
// engine's commands and material types in it, and the material factory. The commands make the
// default data of their kind; nothing is designed.
using System;
using System.Collections.Generic;
using SyneLin.DRDesign;
using SyneLin.DRDesign.Data;
using SyneLin.WsLib;
using Unity;

namespace SyneLin.DRDesignBuilder
{
	/// <summary>
	/// A geometry command of the engine.
	/// </summary>
	public interface IDRDesignCommand
	{
		/// <summary>New data of the command's kind.</summary>
		DRDesignData GetDefaultData();
	}

	/// <summary>
	/// Gives the commands registered in the container by their id.
	/// </summary>
	public interface IDRDesignCommandFactory
	{
		/// <summary>The command with the id; ArgumentException when none is registered.</summary>
		IDRDesignCommand Create(Guid commandId);
	}

	public class DRDesignCommandFactory : IDRDesignCommandFactory
	{
		private readonly IUnityContainer container;

		public DRDesignCommandFactory(IUnityContainer container)
		{
			this.container = container;
		}

		public IDRDesignCommand Create(Guid commandId)
		{
			string name = commandId.ToString();
			if (!container.IsRegistered<IDRDesignCommand>(name))
			{
				throw new ArgumentException("No design command is registered with id " + name, nameof(commandId));
			}

			return container.Resolve<IDRDesignCommand>(name);
		}
	}

	/// <summary>
	/// Registers the engine's commands (wall, opening) and material types (concrete) in a container,
	/// each under its id.
	/// </summary>
	public static class DRDesignRegistration
	{
		/// <summary>Type id of the engine's concrete material (the one the wall creator asks for).</summary>
		private static readonly Guid ConcreteMaterialTypeId = new Guid("EE8CE289-3C71-420D-9E0F-49C8B8A59600");

		public static void RegisterAll(IUnityContainer container)
		{
			container.RegisterInstance<IDRDesignCommand>(DRDesignCmdTypes.CreateWallCommandGuid.ToString(), new DRDesignCommand<WallData>());
			container.RegisterInstance<IDRDesignCommand>(DRDesignCmdTypes.CreateOpeningCommandGuid.ToString(), new DRDesignCommand<OpeningData>());
			container.RegisterInstance<IDRDMaterialType>(ConcreteMaterialTypeId.ToString(), new DRDMaterialType("C"));
		}
	}

	/// <summary>
	/// A command whose data is of type T.
	/// </summary>
	public class DRDesignCommand<T> : IDRDesignCommand where T : DRDesignData, new()
	{
		public DRDesignData GetDefaultData()
		{
			return new T();
		}
	}

	/// <summary>
	/// A material type of the engine's library.
	/// </summary>
	public interface IDRDMaterialType
	{
		/// <summary>The library's data of a new material of this type.</summary>
		LibItemData GetDefaultLibData();
	}

	public class DRDMaterialType : IDRDMaterialType
	{
		private readonly string shortName;

		public DRDMaterialType(string shortName)
		{
			this.shortName = shortName;
		}

		public LibItemData GetDefaultLibData()
		{
			return new LibItemData() { ShortName = shortName, Data = new Dictionary<int, DataRec>() };
		}
	}

	/// <summary>
	/// Gives the material types registered in the container by their type id.
	/// </summary>
	public class DRDMaterialFactory
	{
		private readonly IUnityContainer container;

		public DRDMaterialFactory(IUnityContainer container, IDRDesignCommandFactory commandFactory)
		{
			this.container = container;
		}

		/// <summary>The material type with the id; ArgumentException when none is registered.</summary>
		public IDRDMaterialType CreateType(Guid typeId)
		{
			string name = typeId.ToString();
			if (!container.IsRegistered<IDRDMaterialType>(name))
			{
				throw new ArgumentException("No material type is registered with id " + name, nameof(typeId));
			}

			return container.Resolve<IDRDMaterialType>(name);
		}
	}
}
