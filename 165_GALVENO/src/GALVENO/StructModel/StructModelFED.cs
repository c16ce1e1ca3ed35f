using System;
using GALVENO.Common;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.Geometry3D.GeometryModel;
using GALVENO.ProjectData;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel.American;
using GALVENO.StructModel.Canada;
using GALVENO.StructModel.CHN;
using GALVENO.StructModel.Conversion;
using GALVENO.StructModel.EN;
using GALVENO.StructModel.HKG;
using GALVENO.StructModel.IND;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Prestress;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.RUS;
using GALVENO.StructModel.SIA;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.Sync;

namespace GALVENO.StructModel;

/// <summary>
/// Nearly all factories come from the set chosen by SetDesignCode, so that method must be called
/// before they are used.
/// </summary>
public class StructModelFED : IStructuralModel, IAnalysisModelManagerProvider, IDisposable
{
	private bool disposedValue;

	public IRepository Repository { get; set; }

	public IStructModelIndexes StructModelIndexes { get; set; }

	public IStructuralModelChanges ModelChanges { get; set; }

	public IContainerStorage ContainerStorage { get; set; }

	public IDatabaseManifest StructModelDBManifest { get; set; }

	internal DatabaseManifest databaseManifest { get; set; }

	public IStructureItemFactory StructureItemFactory => modelFactories.StructureItemFactory;

	internal IStructModelFactories modelFactories { get; set; }

	public IGeomItemFactory3D GeomItemFactory => modelFactories.GeomItemFactory;

	public ICheckMemberFactory CheckStructMemberFactory => modelFactories.CheckStructMemberFactory;

	public IGeometryModelFactory GeometryModelFactory => modelFactories.GeometryModelFactory;

	public IMaterialFactory MaterialFactory => modelFactories.MaterialFactory;

	public ICssFactory CssFactory => modelFactories.CssFactory;

	public IPrestressFactory PrestressFactory => modelFactories.PrestressFactory;

	public ILoadingItemFactory LoadingFactory => modelFactories.LoadingFactory;

	public ILoadingItemFactory FakeLoadingFactory => throw new NotImplementedException();

	public SyneLin.StructModel.Libraries.ConstructionStage.IConstructionStageFactory ConstructionStageFactory => throw new NotImplementedException();

	public string DbFileName { get; set; }

	public string WorkingDirectory { get; set; }

	public IAnalysisModelSetup AnalysisModelSetupData { get; set; }

	public IAnalysisModelManager AnalysisModelManagerData { get; set; }

	/// <summary>
	/// The setter writes into the current factory set. A value assigned before SetDesignCode
	/// throws, and a later SetDesignCode call builds a new set and drops the assigned value.
	/// </summary>
	public ISteelClassFactory SteelClassFactory
	{
		get
		{
			return modelFactories.SteelClassFactory;
		}
		set
		{
			modelFactories.SteelClassFactory = value;
		}
	}

	public IProjectDataClassFactory ProjectDataClassFactory => modelFactories.ProjectDataClassFactory;

	public IMemberDataFactory MemberDataFactory => modelFactories.MemberDataFactory;

	public IContainer<INodeOnLine> NodeOnLineContainer => throw new NotImplementedException();

	public CountryCode DesignCode { get; set; }

	public IStructuralModelInfo StructuralModelInfo => throw new NotImplementedException();

	public IDangerousCombiProvider DangerousCombiProvider { get; set; }

	/// <summary>
	/// ContainerStorage is captured once from the repository here. If Repository is replaced later,
	/// ContainerStorage still points at the original storage, and the factories created by
	/// SetDesignCode use that storage. A null repository throws here.
	/// </summary>
	public StructModelFED(IRepository repository)
	{
		Repository = repository;
		ContainerStorage = repository.ContStorage;
		ModelChanges = new StructModelChangesProxy(ContainerStorage, (ContainerStorage as Perst.Persistent)?.Storage);
	}

	public void Close()
	{
		throw new NotImplementedException();
	}

	public void Commit()
	{
		Repository.Commit();
	}

	public void Modify(object obj)
	{
		Repository.Modify(obj);
	}

	public ISystemLengthsInModel GetSystemLengthsInModel()
	{
		throw new NotImplementedException();
	}

	public IStructuralModelOrigin GetModelOrigin()
	{
		throw new NotImplementedException();
	}

	public IMaterialPriceSetup GetMaterialPriceSetup()
	{
		throw new NotImplementedException();
	}

	public IMaterialContainerConversionTable GetConversionTableForMaterial()
	{
		throw new NotImplementedException();
	}

	public IMaterialContainerConversionTable GetMaterialConversionTableForAxis()
	{
		throw new NotImplementedException();
	}

	/// <summary>
	/// The model's search of dangerous combinations, made on the first call.
	/// </summary>
	public IDangerousCombiProvider GetDangerousCombiProvider()
	{
		if (DangerousCombiProvider == null)
		{
			DangerousCombiProvider = new GALVENO.StructModel.Loading.DangerousCombinations.DangerousCombiProvider();
		}

		return DangerousCombiProvider;
	}

	/// <summary>
	/// Clears the reference after disposing it, so a second call does nothing and
	/// GetDangerousCombiProvider then makes a new one.
	/// </summary>
	public void DisposeDangerousCombiProvider()
	{
		if (DangerousCombiProvider != null)
		{
			DangerousCombiProvider.Dispose();
			DangerousCombiProvider = null;
		}
	}

	public IStructuralModelConversionTablesProvider GetConversionTablesProvider()
	{
		throw new NotImplementedException();
	}

	public IUserDefinedInternalForcesProvider GetUserDefinedInternalForcesProvider()
	{
		return null;
	}

	/// <summary>
	/// disposedValue makes repeated Dispose calls harmless: the repository is closed at most once.
	/// The disposing flag is not consulted, so the repository is closed on either path.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		if (!disposedValue)
		{
			if (Repository != null)
			{
				Repository.Close();
			}
			disposedValue = true;
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
	}

	public void RefreshFromDb(SyneLin.MPRL.IMprlManager mprl)
	{
		throw new NotImplementedException();
	}

	public void CreateStructuralModel(string databaseFilePath, SyneLin.MPRL.IMprlManager mprl, PrideZa.ILibEntityRepository libEntityRepository)
	{
		throw new NotImplementedException();
	}

	public void SetDesignCode(CountryCode designCode, SyneLin.MPRL.IMprlManager mprl)
	{
		// The code is stored before any factory exists. Until this method has run, modelFactories
		// is null, so every factory property such as MaterialFactory or SteelClassFactory throws a
		// NullReferenceException.
		DesignCode = designCode;
		// The manifest is written only when it is present and its stored code differs, so setting
		// the same code again causes no save.
		if (databaseManifest != null && databaseManifest.DesignCountryCode != designCode)
		{
			databaseManifest.DesignCountryCode = designCode;
			databaseManifest.SaveManifest();
		}
		// Any code not listed below, including CountryCode values with no case of their own, gets
		// the European factory set. The default label sits above the SIA and HKG cases, but those
		// two still reach their own factories because switch matching does not depend on case
		// order.
		switch (designCode)
		{
		case CountryCode.USA:
			modelFactories = new StructModelFactoriesAmerican(ContainerStorage, mprl);
			break;
		case CountryCode.CAN:
			modelFactories = new StructModelFactoriesCanada(ContainerStorage, mprl);
			break;
		case CountryCode.CHN:
			modelFactories = new StructModelFactoriesCHN(ContainerStorage, mprl);
			break;
		case CountryCode.IND:
			modelFactories = new StructModelFactoriesIND(ContainerStorage, mprl);
			break;
		case CountryCode.RUS:
			modelFactories = new StructModelFactoriesRUS(ContainerStorage, mprl);
			break;
		default:
			modelFactories = new StructModelFactoriesEN(ContainerStorage, mprl, null);
			break;
		case CountryCode.SIA:
			modelFactories = new StructModelFactoriesSIA(ContainerStorage, mprl);
			break;
		case CountryCode.HKG:
			modelFactories = new StructModelFactoriesHKG(ContainerStorage, mprl);
			break;
		}
	}
}
