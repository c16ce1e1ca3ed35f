/*
 * Adapts the shared CAD application base to Advance Steel. Import requests go to the BIM importer
 * according to the requested item type, and selections of BIM objects become highlights in the
 * drawing. ActivateMethod resolves item ids to project objects inside a locked document, an
 * Advance Steel transaction and a scope, then hands them to Select. Select clears every highlight,
 * expands IAlnoRixPoint items into their parts and members, and highlights the result by handle.
 * Each highlight pass runs on the supplied task scheduler under a document lock and an AutoCAD
 * transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;
using Autodesk.AdvanceSteel.DocumentManagement;
using Autodesk.AutoCAD.ApplicationServices.Core;
using Autodesk.AutoCAD.DatabaseServices;
using SyneLin.OpenModel;
using PrideZa.Translation;
using PrideZa.BimApi;
using PrideZa.BimApiLink;
using PrideZa.BimApiLink.Importers;
using PrideZa.BimApiLink.Persistence;
using PrideZa.BimApiLink.Plugin;
using PrideZa.BimApiLink.Hooks;
using PrideZa.BimImporter;
using PrideZa.Plugin;
using MoreLinq;
using PrideZa.Diagnostics.Checks;

namespace PrideZa.AdvanceSteelBIMApiLinkPlugin
{
	public class AdvanceSteelApplication : CadApplication
	{
		/// <summary>
		/// Source of the BIM objects that ActivateMethod looks up by item id.
		/// </summary>
		private readonly IProject _project;

		/// <summary>
		/// Importer that ImportSelection picks a call on, by the requested item type.
		/// </summary>
		protected readonly IBimImporter _bimImporter;

		/// <summary>
		/// Scheduler on which the highlight and unhighlight tasks are queued.
		/// </summary>
		private TaskScheduler _taskScheduler;

		private IPluginLogger _logger;

		/// <summary>
		/// Hands every service to the base class and keeps its own copies of the ones this class
		/// uses directly.
		/// </summary>
		public AdvanceSteelApplication(string applicationName, IPluginLogger logger, IProject project, IProjectStorage projectStorage, IBimImporter bimImporter, IBimApiImporter bimApiImporter, IPluginHook pluginHook, IScopeHook scopeHook, IBimUserDataSource userDataSource, TaskScheduler taskScheduler) : base(applicationName, logger, project, projectStorage, bimImporter, bimApiImporter, pluginHook, scopeHook, userDataSource, taskScheduler)
		{
			_logger = logger;
			_bimImporter = bimImporter;
			_project = project;
			_taskScheduler = taskScheduler;
		}

		private void UnSelectAllItems()
		{
			// The work is queued on _taskScheduler, and the caller then waits on the returned task
			// through WaitForAwaiterResultOnNonUiThread.
			Task.Factory.StartNew(delegate
			{
				DocumentManager.LockCurrentDocument();
				Autodesk.AutoCAD.DatabaseServices.Transaction trans = ((Autodesk.AutoCAD.DatabaseServices.TransactionManager)Application.DocumentManager.MdiActiveDocument.TransactionManager).StartTransaction();
				try
				{
					// Clears the current selection first, then every model object, so no highlight
					// from an earlier pass remains.
					UserInteraction.getSelectedObjects().ForEach(delegate (Autodesk.AdvanceSteel.CADLink.Database.ObjectId o)
					{
						GetASDBEntity(o, trans)?.Unhighlight();
					});
					Autodesk.AdvanceSteel.CADLink.Database.ObjectId[] modelObjectIds = null;
					DatabaseManager.GetModelObjectIds(out modelObjectIds);
					foreach (Autodesk.AdvanceSteel.CADLink.Database.ObjectId objectId in modelObjectIds)
					{
						GetASDBEntity(objectId, trans)?.Unhighlight();
					}
				}
				catch (Exception)
				{
					UserInteraction.PrintMess(global::PrideZa.Translation.Resources.CommonDictionary_Error);
				}
				finally
				{
					// Commit, dispose, screen update and unlock run in this order whether or not
					// the loop failed, so the document is never left locked.
					trans?.Commit();
					((Autodesk.AutoCAD.Runtime.DisposableWrapper)trans)?.Dispose();
					Application.UpdateScreen();
					DocumentManager.UnlockCurrentDocument();
				}
			}, default, TaskCreationOptions.None, _taskScheduler).WaitForAwaiterResultOnNonUiThread();
		}

		/// <summary>
		/// Maps an Advance Steel object id to the AutoCAD entity that represents it, opened for
		/// write in the given transaction. It returns null when the object cannot be opened, has no
		/// representation id, has a null legacy id, or does not resolve to an Entity.
		/// </summary>
		private Entity GetASDBEntity(Autodesk.AdvanceSteel.CADLink.Database.ObjectId objectId, Autodesk.AutoCAD.DatabaseServices.Transaction transaction)
		{
			Autodesk.AdvanceSteel.CADAccess.FilerObject filerObject = DatabaseManager.Open(objectId);
			if (filerObject == null)
			{
				return null;
			}
			Autodesk.AdvanceSteel.CADLink.Database.ObjectId reprId = DatabaseManager.GetReprId(filerObject);
			if (reprId == null)
			{
				return null;
			}
			// AsOldId converts the Advance Steel id into an AutoCAD ObjectId, which the AutoCAD
			// transaction can open.
			Autodesk.AutoCAD.DatabaseServices.ObjectId oldReprId = new Autodesk.AutoCAD.DatabaseServices.ObjectId(reprId.AsOldId());
			if (oldReprId.IsNull)
			{
				return null;
			}
			if (transaction.GetObject(oldReprId, OpenMode.ForWrite, false, false) is Entity result)
			{
				return result;
			}
			return null;
		}

		/// <summary>
		/// Highlights the entities behind the given handle strings, using the same lock,
		/// transaction and error handling as UnSelectAllItems.
		/// </summary>
		private void SelectItems(IEnumerable<string> itemHandlers)
		{
			Task.Factory.StartNew(delegate
			{
				DocumentManager.LockCurrentDocument();
				Autodesk.AutoCAD.DatabaseServices.Transaction trans = ((Autodesk.AutoCAD.DatabaseServices.TransactionManager)Application.DocumentManager.MdiActiveDocument.TransactionManager).StartTransaction();
				// Handles that do not resolve to a FilerObject are dropped, and no error is raised
				// for them.
				try
				{
					(from h in itemHandlers
					 select FilerObject.GetFilerObjectByHandle(h) into id
					 where id != null
					 select id.GetObjectId()).ToList().ForEach(delegate (Autodesk.AdvanceSteel.CADLink.Database.ObjectId o)
					 {
						 GetASDBEntity(o, trans)?.Highlight();
					 });
				}
				catch (Exception)
				{
					UserInteraction.PrintMess(global::PrideZa.Translation.Resources.CommonDictionary_Error);
				}
				finally
				{
					trans?.Commit();
					((Autodesk.AutoCAD.Runtime.DisposableWrapper)trans)?.Dispose();
					Application.UpdateScreen();
					DocumentManager.UnlockCurrentDocument();
				}
			}, default, TaskCreationOptions.None, _taskScheduler).WaitForAwaiterResultOnNonUiThread();
		}

		/// <summary>
		/// Connections and Substructure both use ImportConnections. Any type without a case throws
		/// NotImplementedException.
		/// </summary>
		protected override ModelBIM ImportSelection(CountryCode countryCode, RequestedItemsType requestedType)
		{
			ModelBIM modelBim = null;
			switch (requestedType)
			{
				case RequestedItemsType.Connections:
				case RequestedItemsType.Substructure:
					modelBim = _bimImporter.ImportConnections(countryCode);
					break;
				case RequestedItemsType.SingleConnection:
					modelBim = _bimImporter.ImportSingleConnection(countryCode);
					break;
				case RequestedItemsType.WholeModel:
					return _bimImporter.ImportWholeModel(countryCode);
				default:
					throw new NotImplementedException();
			}
			return modelBim;
		}

		/// <summary>
		/// The lookups happen lazily inside Select, so they run while the lock, the transaction and
		/// the ECEN scope are still open.
		/// </summary>
		protected override void ActivateMethod(List<BIMItemId> items)
		{
			DocumentManager.LockCurrentDocument();
			using (Autodesk.AdvanceSteel.CADAccess.TransactionManager.StartTransaction())
			{
				using (CreateScope(CountryCode.ECEN))
				{
					IEnumerable<IIdeaObject> objects = from x in items.Select(delegate (BIMItemId x)
					{
						// An id that fails to resolve becomes null and is filtered out, so one bad
						// id does not abort the whole selection.
						try
						{
							return _project.GetBimObject(x.Id);
						}
						catch
						{
							return null;
						}
					})
					where x != null
					select x;
					Select(objects);
				}
			}
			DocumentManager.UnlockCurrentDocument();
		}

		/// <summary>
		/// Highlights are cleared before the empty check, so a null or empty input leaves nothing
		/// highlighted.
		/// </summary>
		protected override void Select(IEnumerable<IIdeaObject> objects)
		{
			UnSelectAllItems();
			if (objects == null || objects.Length() == 0)
			{
				return;
			}
			List<IIdeaObject> objectToHighlight = new List<IIdeaObject>();
			foreach (IIdeaObject item in objects)
			{
				// A connection point is replaced by its plates, folded plates, welds, bolt grids,
				// anchor grids, member objects and cuts. The point itself is not added.
				if (item is IAlnoRixPoint cp)
				{
					cp.Plates.ForEach(delegate (IIdeaPlate p)
					{
						objectToHighlight.Add(p);
					});
					cp.FoldedPlates.ForEach(delegate (IIdeaFoldedPlate fp)
					{
						objectToHighlight.Add(fp);
					});
					cp.Welds.ForEach(delegate (IIdeaWeld w)
					{
						objectToHighlight.Add(w);
					});
					cp.BoltGrids.ForEach(delegate (IIdeaBoltGrid bg)
					{
						objectToHighlight.Add(bg);
					});
					cp.AnchorGrids.ForEach(delegate (IIdeaAnchorGrid ag)
					{
						objectToHighlight.Add(ag);
					});
					cp.ConnectedMembers.ForEach(delegate (IIdeaConnectedMember cm)
					{
						objectToHighlight.Add(cm.IdeaMember);
					});
					cp.Cuts.ForEach(delegate (IIdeaCut c)
					{
						objectToHighlight.Add(c);
					});
				}
				else
				{
					objectToHighlight.Add(item);
				}
			}
			// Each object's Id is passed on as a handle for SelectItems to resolve.
			SelectItems(from o in objectToHighlight
						select o.Id);
		}

		private string GetAppVersion()
		{
			// Builds a "Major.Minor" key from the host version; for example, major 24 and minor 1
			// give "24.1". An unlisted version adds nothing after the product name.
			string versionString = Application.Version.Major + "." + Application.Version.Minor;
			switch (versionString)
			{
				case "23.0":
					return "2019";
				case "23.1":
					return "2020";
				case "24.0":
					return "2021";
				case "24.1":
					return "2022";
				case "24.2":
					return "2023";
				case "24.3":
					return "2024";
				case "25.0":
					return "2025";
				default:
					return "";
			}
		}

		protected override string ApplicationName => "Autodesk Advance Steel " + GetAppVersion();
	}
}
