// Stands in for the plug-in layer of the region design engine's modeler (assembly DRDModeler,
// namespace DRDModeler.DRDPlugIn), which no part holds: the factory of the library data of the
// design commands and the editor context provider. A command's data is kept in the library item
// data as one object record (DataRec 1), so it reads back with LibItemData.ReadObject.
using System;
using System.Collections.Generic;
using SyneLin.Common;
using SyneLin.DRDesign.Data;
using SyneLin.DRDesignBuilder;
using SyneLin.WsLib;
using Unity;

namespace DRDModeler.DRDPlugIn
{
	/// <summary>
	/// Gives the library data type of each design command.
	/// </summary>
	public class LibDataFactory
	{
		private readonly IUnityContainer container;
		private readonly IDRDesignCommandFactory commandFactory;

		public LibDataFactory(IUnityContainer container, IDRDesignCommandFactory commandFactory)
		{
			this.container = container;
			this.commandFactory = commandFactory;
		}

		public LibDataType CreateType(Guid commandId)
		{
			return new LibDataType(commandFactory.Create(commandId));
		}
	}

	/// <summary>
	/// The library data of one design command: its default data and the conversion of its data to
	/// library item data.
	/// </summary>
	public class LibDataType
	{
		/// <summary>Id of the record that holds the command's data.</summary>
		public const int DataRecordId = 1;

		private readonly IDRDesignCommand command;

		public LibDataType(IDRDesignCommand command)
		{
			this.command = command;
		}

		public DRDesignData GetDefaultDRDesignData()
		{
			return command.GetDefaultData();
		}

		/// <summary>
		/// The command's data as library item data (short name: the data's type); the context is the
		/// editor's and may be null.
		/// </summary>
		public LibItemData FromDRD(DRDesignData data, object context)
		{
			if (data == null)
			{
				throw new ArgumentNullException(nameof(data));
			}

			var rec = new DataRec()
			{
				Id = DataRecordId,
				Type = TypeValue.Object.ToString(),
				Data = DataSerializer.WriteBIN(data, data.GetType()),
			};
			return new LibItemData()
			{
				ShortName = data.GetType().Name,
				Data = new Dictionary<int, DataRec>() { { DataRecordId, rec } },
			};
		}
	}

	/// <summary>
	/// Gives the design editor its context.
	/// </summary>
	public interface IDRDEditorContextProvider
	{
	}

	/// <summary>
	/// Context provider of an editor that runs inside the engine itself; the three arguments are the
	/// editor's services, null when there is no editor.
	/// </summary>
	public class SelfDRDesignEditorContextProvider : IDRDEditorContextProvider
	{
		public SelfDRDesignEditorContextProvider(object editor, object scene, object commandManager)
		{
		}
	}
}
