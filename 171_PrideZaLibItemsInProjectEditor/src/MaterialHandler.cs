/*
 * Keeps the editor's working set of materials keyed by integer id, seeded from an IMaterials
 * source. Ids up to the largest seeded id mark original materials, and later additions take ids
 * above it, which lets GetMaterialChanges and OriginalMaterials tell them apart.
 * AddOrReuseMaterial reuses an unedited match and notifies the data feed that
 * RegisterToPropertyGrid exposes. Per-type defaults are created lazily and then cached.
 */
using GALVENO.StructModel.Libraries.Material;
using SyneLin.WsLibCssService;
using PrideZa.CssDialogService;
using PrideZa.Diagnostics;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.UserMprl.Conversion;
using PrideZa.Translation;
using PrideZa.UserMprl.Mprl;
using PrideZa.UserMprl.CssData;
using SyneLin.WsLibCssClient;

namespace PrideZa.LibItemsInProjectEditor;

internal class MaterialHandler
{
	private static readonly IIdeaLogger ideaLogger = IdeaDiagnostics.GetLogger("mprl.mprlv2.materialhandler");

	/// <summary>
	/// Next id handed out by AddMaterial; ForceAddMaterial can push it higher.
	/// </summary>
	private int _nextId;

	/// <summary>
	/// Largest id present at construction, or 0 when empty; every id at or below it counts as an
	/// original material.
	/// </summary>
	private readonly int _firstId;

	private readonly CodeType _codeType;

	private readonly Dictionary<int, MyMaterialData> _materials;

	private readonly ValueDataFeed<Dictionary<int, MyMaterialData>> _materialsFeed;

	/// <summary>
	/// Each default is built on first Value, added to or reused from the dictionary, and cached
	/// thereafter.
	/// </summary>
	private readonly Lazy<MaterialMprlData> _defaultSteel;

	private readonly Lazy<MaterialMprlData> _defaultConcrete;

	private readonly Lazy<MaterialMprlData> _defaultTimber;

	// local default for weld, used when no weld material exists
	private readonly Lazy<MaterialMprlData> _defaultWeld;

	public IReadOnlyDictionary<int, MyMaterialData> Materials => _materials;

	public IEnumerable<MaterialMprlData> OriginalMaterials => _materials.Values.Where((MyMaterialData x) => IsExistingMaterialId(x.Id)).Select((MyMaterialData x) => x.Material);

	public CodeType CodeType => _codeType;

	public GALVENO.CountryCode CountryCode => CodeTypeHelper.ToCountryCode(_codeType);

	public MaterialHandler(IMaterials materials)
	{
		// convert materials
		_materials = materials.Materials.ToDictionary<MaterialData, int, MyMaterialData>(
			x => x.Id,
			x => new MyMaterialData(x));

		// set id generators
		_firstId = (_materials.Count > 0) ? _materials.Keys.Max() : 0;
		_nextId = _firstId + 1;
		_materialsFeed = new ValueDataFeed<Dictionary<int, MyMaterialData>>(_materials);

		// create lazy factories
		_codeType = materials.CodeType;
		_defaultSteel = new Lazy<MaterialMprlData>(CreateLazyDefaultMaterial(MaterialMprlData.DefaultSteel));
		_defaultConcrete = new Lazy<MaterialMprlData>(CreateLazyDefaultMaterial(MaterialMprlData.DefaultConcrete));
		_defaultTimber = new Lazy<MaterialMprlData>(CreateLazyDefaultMaterial(MaterialMprlData.DefaultTimber));
		_defaultWeld = new Lazy<MaterialMprlData>(CreateLazyDefaultMaterial(MaterialMprlData.DefaultWeldingMaterial));

		// Always create minimal material handler contents
		if (!_materials.Any(x => (x.Value.Material.Type == MaterialType.Weld)))
		{
			if (_codeType.UsesAutomaticWeld())
			{
				MaterialMprlData material = new()
				{
					CountryCode = _codeType,
					Name = Resources.EnumValue_Automatic,
					Type = MaterialType.Weld,
					Id = -1
				};

				AddMaterial(material, overrideId: -1);
			}
			else
			{
				AddMaterial(MaterialMprlData.DefaultWeldingMaterial(_codeType));
			}
		}
	}

	public void RegisterToPropertyGrid(IPropertyGridConfigurate pg)
	{
		// Callbacks
		pg.DelegateCommandHandler.Register<MaterialType, Action<int>>(MaterialHandlerHelpers.AddMaterialCommand,
			ShowAddMaterialDialog);

		// DataFeeds
		pg.RegisterDataFeed(MaterialHandlerHelpers.MaterialsFeed, _materialsFeed);
	}

	public void ShowAddMaterialDialog(MaterialType type, Action<int> materialAdded)
	{
		MprlNavigator.MaterialTypeDialog(type, (MaterialMprlData material) =>
		{
			if (material is not null)
			{
				materialAdded(AddOrReuseMaterial(material).Id);
			}
		}, _codeType);
	}

	/// <summary>
	/// to convert the iStructMaterial to materialMprlData
	/// </summary>
	/// <param name="material">it could be the null reference</param>
	/// <param name="materialType">When the material == null</param>
	public MaterialMprlData GetMaterialOrDefault(IMaterial material, MaterialType materialType)
	{
		// Id -1 is treated like null and resolved through GetDefaultMaterial.
		if (material == null || material.Id == -1)
		{
			// null material picks the first material with the given type
			return GetDefaultMaterial(materialType);
		}

		// the weld material with id 1 may be missing or of another type, look it up by name
		if (materialType == MaterialType.Weld && material.Id == 1)
		{
			if (!Materials.ContainsKey(1) || Materials[1].Material.Type != MaterialType.Weld)
			{
				// When no weld of that name exists, control falls through to the plain id lookup
				// below.
				ideaLogger.LogWarning($"{nameof(MaterialHandler)}.{nameof(GetMaterialOrDefault)} incorrect welding material. Looking for welding material with matching name", null);

                var weldMaterial = Materials.Values.Select(e=>e.Material).FirstOrDefault(e=>e.Type == MaterialType.Weld && e.Name == material.Name);
                if (weldMaterial == null)
                {
                    string msg = $"{nameof(MaterialHandler)}.{nameof(GetMaterialOrDefault)} Could not find welding material with matching name {material.Name}";
                    ideaLogger.LogWarning(msg, null);
                }
				else
				{
                    ideaLogger.LogWarning($"{nameof(MaterialHandler)}.{nameof(GetMaterialOrDefault)} Found matching weld material {weldMaterial.Name} id: {weldMaterial.Id}", null);
                    return weldMaterial;
				}
            }
        }

		int materialId = material.Id;
		// The dictionary indexer throws KeyNotFoundException for an id not held here.
		return Materials[materialId].Material;
	}

	private Func<MaterialMprlData> CreateLazyDefaultMaterial(Func<CodeType, MaterialMprlData> materialFactory)
	{
		return () => AddOrReuseMaterial(materialFactory(_codeType)).Material;
	}

	private MyMaterialData AddMaterial(MaterialMprlData material, int? overrideId = default)
	{
		// An override id bypasses the counter, and Dictionary.Add throws if that id is already
		// taken; the passed material's Id is overwritten in place.
		int id = overrideId ?? _nextId++;
		material.Id = id;

		MyMaterialData value = new(material);
		_materials.Add(id, value);

		return value;
	}

	/// <summary>
	/// adds the material to the Materials dictionary if it does not exist yet
	/// </summary>
	private MyMaterialData AddOrReuseMaterial(MaterialMprlData material)
	{
		var existing = _materials.Values.FirstOrDefault(x =>
		{
			var m = x.Material;

			// User-edited materials are never reused, so a match that has been edited gets a
			// separate new entry.
			return
				m.Name == material.Name &&
				m.CountryCode == material.CountryCode &&
				m.Type == material.Type &&
				!m.UserEdit
				;
		});

		if (existing != null) return existing;

		var added = AddMaterial(material);

		_materialsFeed.Notify();

		return added;
	}

	/// <summary>
	/// Adds the given material with its own Id to the material handler. Fails if a material with the same Id already exists.
	/// </summary>
	/// <param name="material">material to add</param>
	internal MyMaterialData ForceAddMaterial(MaterialData material)
	{
		int id = material.Id;
		// Keeps generated ids ahead of forced ones: with _nextId 8, forcing id 12 moves it to 13,
		// while forcing id 5 leaves it at 8.
		_nextId = Math.Max(_nextId, id + 1);

		MyMaterialData value = new(material);
		_materials.Add(id, value);

		return value;
	}

	public MaterialMprlData GetDefaultMaterial(MaterialType materialType)
	{
		// Try to find material by matching type or default to the first one
		MyMaterialData? material = Materials.Values.OrderBy(e => e.Id).FirstOrDefault(x => (x.Material.Type == materialType));
		if (material != null)
		{
			return material.Material;
		}

		// Reached only when no material of the type exists; the Lazy default is then built and
		// added on first use.
		return materialType switch
		{
			MaterialType.Steel => _defaultSteel.Value,
			MaterialType.Concrete => _defaultConcrete.Value,
			MaterialType.Timber => _defaultTimber.Value,
			MaterialType.Weld => _defaultWeld.Value,
			_ => throw new NotImplementedException($"Unsupported material type {materialType}"),
		};
	}

	public IEnumerable<MyMaterialData> GetMaterialChanges()
	{
		// Original entries are reported only when both user-edited and marked edited; entries
		// added after construction are always reported. The iterator is lazy, so adding materials
		// while enumerating makes the dictionary enumerator throw.
		foreach ((int key, MyMaterialData value) in _materials)
		{
			if (IsExistingMaterialId(key))
			{
				if (value.Material.UserEdit && value.Edited)
				{
					yield return value;
				}
			}
			else
			{
				yield return value;
			}
		}
	}

	private bool IsExistingMaterialId(int id)
	{
		return id <= _firstId;
	}
}
