using System;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;
using PrideZa.BimApiLink.Importers;

namespace PrideZa.BimImporter
{
	/// <summary>
	/// The link's project: the id each item of the other program has in the open model. An item
	/// keeps its id from import to import (the project is kept by its storage), so the connection
	/// app finds its items again.
	/// </summary>
	public interface IProject
	{
		/// <summary>
		/// Id of the item in the open model (given on first use).
		/// </summary>
		int GetIomId(IIdeaObject obj);

		int GetIomId(IIdentifier identifier);

		/// <summary>
		/// The identifier of the item that has the id, or null.
		/// </summary>
		IIdentifier GetIdentifier(int iomId);

		/// <summary>
		/// The item that has the id, made again through the importers (inside an import scope).
		/// </summary>
		IIdeaObject GetBimObject(int id);
	}

	/// <summary>
	/// An entry of the project: an item's kind, key and open-model id.
	/// </summary>
	public class ProjectEntry
	{
		public int IomId { get; set; }

		/// <summary>
		/// Name of the item kind (the BIM API interface, e.g. "IIdeaNode").
		/// </summary>
		public string Kind { get; set; }

		public string Key { get; set; }

		/// <summary>
		/// The identifier the item was imported by (not kept for items made inside others).
		/// </summary>
		public IIdentifier Identifier { get; set; }
	}

	public class Project : IProject
	{
		/// <summary>
		/// Item kinds, the more specific first.
		/// </summary>
		private static readonly Type[] kinds =
		{
			typeof(IAlnoRixPoint), typeof(IIdeaConnectedMember), typeof(IIdeaMember1D), typeof(IIdeaElement1D),
			typeof(IIdeaSegment3D), typeof(IIdeaNode), typeof(IIdeaCrossSection), typeof(IIdeaMaterial),
			typeof(IIdeaLoadCase), typeof(IIdeaLoadGroup), typeof(IIdeaCombiInput), typeof(IIdeaCombiItem),
			typeof(IIdeaSpan), typeof(IIdeaTaper), typeof(IIdeaNegativePlate), typeof(IIdeaPlate), typeof(IIdeaFoldedPlate),
			typeof(IIdeaWeld), typeof(IIdeaAnchorGrid), typeof(IIdeaBoltGrid), typeof(IIdeaCut), typeof(IIdeaWorkPlane),
		};

		private readonly IBimApiImporter bimApiImporter;
		private readonly Dictionary<(string kind, string key), ProjectEntry> byKey = new Dictionary<(string, string), ProjectEntry>();
		private readonly Dictionary<int, ProjectEntry> byId = new Dictionary<int, ProjectEntry>();

		public Project(IBimApiImporter bimApiImporter)
		{
			this.bimApiImporter = bimApiImporter;
		}

		public IEnumerable<ProjectEntry> Entries => byId.Values.OrderBy(e => e.IomId);

		/// <summary>
		/// Takes entries kept by the storage (their ids stay).
		/// </summary>
		public void Load(IEnumerable<ProjectEntry> entries)
		{
			byKey.Clear();
			byId.Clear();
			foreach (ProjectEntry entry in entries)
			{
				byKey[(entry.Kind, entry.Key)] = entry;
				byId[entry.IomId] = entry;
			}
		}

		public int GetIomId(IIdeaObject obj)
		{
			if (obj == null)
			{
				throw new ArgumentNullException(nameof(obj));
			}
			return GetEntry(KindOf(obj.GetType()), obj.Id, bimApiImporter?.GetIdentifier(obj)).IomId;
		}

		public int GetIomId(IIdentifier identifier)
		{
			if (identifier == null)
			{
				throw new ArgumentNullException(nameof(identifier));
			}
			return GetEntry(KindOf(identifier.ObjectType), identifier.GetStringId(), identifier).IomId;
		}

		public IIdentifier GetIdentifier(int iomId)
		{
			return byId.TryGetValue(iomId, out ProjectEntry entry) ? entry.Identifier : null;
		}

		public IIdeaObject GetBimObject(int id)
		{
			IIdentifier identifier = GetIdentifier(id);
			if (identifier == null)
			{
				throw new KeyNotFoundException($"No item of the project has id {id}.");
			}
			return bimApiImporter.Get(identifier);
		}

		/// <summary>
		/// Kind name of an item type: the BIM API interface it is (or the type's own name).
		/// </summary>
		public static string KindOf(Type type)
		{
			Type kind = kinds.FirstOrDefault(k => k.IsAssignableFrom(type));
			return (kind ?? type).Name;
		}

		private ProjectEntry GetEntry(string kind, string key, IIdentifier identifier)
		{
			if (!byKey.TryGetValue((kind, key), out ProjectEntry entry))
			{
				entry = new ProjectEntry { IomId = byId.Count == 0 ? 1 : byId.Keys.Max() + 1, Kind = kind, Key = key };
				byKey.Add((kind, key), entry);
				byId.Add(entry.IomId, entry);
			}
			if (identifier != null)
			{
				entry.Identifier = identifier;
			}
			return entry;
		}
	}
}
