/*
 * Holds the import state that turns read analysis data into the structural model: unit factors,
 * construction-stage and load-case maps, combination maps and per-element result tables. The
 * constructor sets only the unit factors and flags; Initialize must run next, because it creates
 * the maps that the lookup, combination and result methods read. Result loading goes through
 * AddResutls or AddResutls2D, which choose a staged or a non-staged order of steps from
 * stageCount. Helper methods rename stage load cases, set load-group types, adjust section origins
 * and component attributes, interpolate beam results, and finally drop general materials that
 * nothing in the model refers to.
 */
using AnalysisModel;
using GALVENO.Common;
using GALVENO.Common.Results;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;
using CI.Math.LinearAlgebra;
using CI.Prestress.TemplatesProject;
using CI.Prestress.TendonDesignerProject;
using GALVENO.Results;
using GALVENO.Services.NonConformity;
using GALVENO.StructModel;
using GALVENO.StructModel.Conversion;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using Common.Structural;
using SyneLin.StructModel.Libraries.CrossSection;
using SyneLin.StructModel.Libraries.ConstructionStage;
using SyneLin.ImportSharedResources.Conversion;
using SyneLin.ImportSharedResources.ResultFile;
using SyneLin.ImportUI;
using SyneLin.ImportUI.Properties;
using StructuralModelTools;
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.StructModel.Libraries.BuiltinCss;
using SyneLin.WsLibCssService.Gcss;
using CI.Prestress;
using CI.Prestress.Common;
using SyneLin.GenGeometryOper.CreateGeometry;
using GALVENO.StructModel.Structure.Factory;
using SyneLin.StructModel.Loading;
using GALVENO.StructModel.Geometry;
using System.Runtime.InteropServices;
using GALVENO.StructModel.Generation;
using AdditionalModelMethods;
using SyneLin.Common.Structural;
using SyneLin.StructModel.ODescr;
using SyneLin.GenGeometryOper;
using CI.Prestress.Common.Prestress.Default.Pretensioned;
using CI.Prestress.Common.Tendon.Default.Unbonded;
using CI.Prestress.Common.Tendon;
using CI.Terminology;
using SyneLin.StructModel.OCrossSections.BuiltIn;
using SyneLin.StructModel.Environments;
using GALVENO.StructModel.OperationsIda.Iterator;

partial class MidasMaps
{
	/// <summary>
	/// Multipliers applied by the ConvertUnit helpers; the constructor sets them to 1.0, so values
	/// pass through unchanged until a factor is assigned.
	/// </summary>
	protected double unitCoeffLength;
	protected double unitCoeffForce;
	protected double unitCoeffStress;
	protected double unitCoeffMoment;
	/// <summary>
	/// Unlike the other four factors, the constructor does not initialise this one, so it keeps the
	/// default 0.0 until something assigns it.
	/// </summary>
	protected double unitCoeffWD;
	/// <summary>
	/// When greater than zero, AddResutls and AddResutls2D take the construction-stage path; at
	/// zero only linear results are added.
	/// </summary>
	protected long stageCount;
	protected IDictionary<int, GALVENO.StructModel.Loading.ILoadCase> cstLoadCases;
	/// <summary>
	/// Three nested levels of long keys leading to an int value.
	/// </summary>
	protected IDictionary<long, IDictionary<long, IDictionary<long, int>>> mapCstLoadCases;
	protected IDictionary<string, IList<int>> mapStageLoadCases;
	/// <summary>
	/// The moving-load and settlement maps and group lists are not created in Initialize; SetMaps
	/// stores the caller's references.
	/// </summary>
	protected IDictionary<int, int> mapLoadCasesMvl;
	protected IDictionary<int, int> mapLoadCasesSett;
	protected IDictionary<string, GALVENO.StructModel.Loading.ILoadGroup> mapLoadGroup;
	protected IList<GALVENO.StructModel.Loading.ILoadGroup> movingLoadGroups;
	protected IList<GALVENO.StructModel.Loading.ILoadGroup> settlementLoadGroups;
	protected IDictionary<int, int> mapStructuralLoadCases;
	protected IDictionary<int, ICombiInputEC> mapCombiMvl;
	protected IDictionary<int, ICombiInputEC> mapCombiSett;
	protected IDictionary<int, ICombiInputEC> mapCombiLIN;
	protected IDictionary<int, ICombiInputEC> mapCombiLINCRT;
	protected IDictionary<int, ICombiInputEC> mapCombiLINSTL;
	protected NonConformityImportItems nonConfItems;
	/// <summary>
	/// Stage/step entries searched in order by GetStageSm.
	/// </summary>
	protected IList<StageStep> mapStages;
	protected ICombiInput lastSummationCombi;
	protected IDictionary<int, IConstructionStage> mapConstructionStages;
	/// <summary>
	/// Every combination in this map is attached to the latest construction stage by
	/// SetStagedCombination.
	/// </summary>
	protected IDictionary<int, ICombiInput> mapCombiWithStageLc;
	protected IDictionary<int, IDictionary<int, IList<SectionTendon>>> tenSectionsElements;
	/// <summary>
	/// Set by AddResutls from the member container before any results are added.
	/// </summary>
	protected int maxIdElem1D;
	protected bool beamSectionProperyChanges;
	protected bool generateDeadLoadCombi;
	protected TendonDesignerProjectClassFactory tendonDesignerClassFactory;
	protected IConstructionStageFactory constrStagesFactory;
	public IDictionary<int, IList<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>> MapCsss;
	public IDictionary<int, OffsetCss> MapElementOffsets;
	public string LastStageAnalysis;
	public IDictionary<int, IDictionary<float, IList<ResultVectorBeam>>> ResImpulses1D;

	/// <summary>
	/// Returns the first load case in list order that is both permanent and of prestress subtype,
	/// or null when the list is empty or none qualifies.
	/// </summary>
	protected GALVENO.StructModel.Loading.ILoadCase GetPrestressLC(IList<ILoadCase> stageLoadCases)
	{
		foreach (var loadCase in stageLoadCases)
		{
			if (loadCase.LoadType == LoadCaseType.Permanent && loadCase.Type == LoadCaseSubType.Prestress)
			{
				return loadCase;
			}
		}
		return null;
	}

	protected void AddStageToActivatedElements(IStructuralModel structuralModel, IConstructionStage stage,
	   IDictionary<int, bool> activeMembers)
	{
	}

	/// <summary>
	/// Sets both partial factors and Dzeta to 1, so the group's loads are neither increased nor
	/// reduced.
	/// </summary>
	protected void SetDataLoadGroupPrestress(GALVENO.StructModel.Loading.ILoadGroup lg)
	{
		lg.GammaGInf = 1;
		lg.GammaGSup = 1;
		lg.Dzeta = 1;
	}

	/// <summary>
	/// Builds one entry per 1D member, all false, sized up front from the member count.
	/// </summary>
	protected IDictionary<int, bool> InitializeActiveMembers(IStructuralModel structuralModel)
	{
		var members = structuralModel.ContainerStorage.GetContainer<IMember1D>();
		IDictionary<int, bool> activeMembers = new Dictionary<int, bool>((int)(members.GetElements().Count));
		foreach (var member in members.GetElements().Values)
		{
			activeMembers.Add(member.Id, false);
		}
		return activeMembers;
	}

	/// <summary>
	/// Linear search of mapStages; the first entry matching both stage and step wins, and 0 is
	/// returned when nothing matches.
	/// </summary>
	protected int GetStageSm(int stag, int step)
	{
		foreach (var mapStage in mapStages)
		{
			if (mapStage.Stage == stag && mapStage.Step == step)
			{
				return (mapStage.StageSm);
			}
		}
		return 0;
	}

	protected double ConvertUnitLen(double x) { return (unitCoeffLength * x); }
	protected double ConvertUnitSress(double x) { return (unitCoeffStress * x); }
	protected double ConvertUnitForce(double x) { return (unitCoeffForce * x); }
	protected double ConvertUnitMoment(double x) { return (unitCoeffMoment * x); }

	/// <summary>
	/// Component index 1 or 2 is negated and every other index is returned unchanged, e.g.
	/// FixSign(5, 2) gives -5 while FixSign(5, 0) gives 5.
	/// </summary>
	protected double FixSign(double x, int comp)
	{
		if (comp == 1 || comp == 2) // Y or Z component
		{
			x = -x;
		}
		return x;
	}

	/// <summary>
	/// Only the exact, case-sensitive codes listed make the group Variable; any other string,
	/// including an empty one or a lower-case code, gives Permanent. A null code throws, since
	/// Equals is called on it.
	/// </summary>
	protected void SetGroupType(string szLoadCaseType, GALVENO.StructModel.Loading.ILoadGroup lg)
	{
		if (szLoadCaseType.Equals("L") || szLoadCaseType.Equals("LL") ||
		   szLoadCaseType.Equals("W") || szLoadCaseType.Equals("WS") || szLoadCaseType.Equals("WL") ||
		   szLoadCaseType.Equals("BRK") || szLoadCaseType.Equals("BR") || szLoadCaseType.Equals("FR") ||
		   szLoadCaseType.Equals("CF") || szLoadCaseType.Equals("CE"))
		{
			lg.GroupType = LoadGroupType.Variable;
		}
		else
		{
			lg.GroupType = LoadGroupType.Permanent;
		}
	}

	/// <summary>
	/// Reduces the bending moments at each result point by the axial force times the eccentricity
	/// of that point. Nothing changes when the part index is out of range, the element has no
	/// entry, or the entry does not hold exactly five points.
	/// </summary>
	protected void TransformForces(int elemId, int part, IList<IDictionary<int, IList<IPoint3D>>> eccs, MidasVector midasVector)
	{
		IList<IPoint3D> eccl = null;
		if (part < eccs.Count)
		{
			IDictionary<int, IList<IPoint3D>> eccd = eccs[part];
			eccl = null;
			// Five points are required because the loops read eccl[n + k0] with n from 0 to 3 and
			// k0 from 0 to 1, giving indices 0 to 4; the end of segment n and the start of segment
			// n+1 share a point.
			if ((eccd.TryGetValue(elemId, out eccl)) && (eccl.Count == 5))
			{
				for (int n = 0; n < 4; n++)
				{
					for (int k0 = 0; k0 < 2; ++k0)
					{
						double Nx = midasVector.vector[n, k0, 0];
						double My = midasVector.vector[n, k0, 4];
						double Mz = midasVector.vector[n, k0, 5];
						IPoint3D ecc = eccl[n + k0];
						// Worked example: Nx = 1000, ecc.Z = 0.2 and My = 500 give My = 500 - 0.2
						// * 1000 = 300; Mz is adjusted the same way with ecc.Y.
						My -= ecc.Z * Nx;
						Mz -= ecc.Y * Nx;
						midasVector.vector[n, k0, 4] = (float)My;
						midasVector.vector[n, k0, 5] = (float)Mz;
						// Trace only: moment and force are printed multiplied by 0.001.
						System.Diagnostics.Debug.WriteLine("Elem={0} Part={1} My={2,8:0.000} Nx={3,8:0.000} eccZ={4,8:0.000}", new Object[]
							{
								elemId, part, My * 0.001, Nx * 0.001, ecc.Z
							});
					}
				}
			}
		}
	}

	/// <summary>
	/// Moves the section so that its centre of gravity lies at the origin, shifting by the negated
	/// Cgx and Cgy. The recalculation flag is set before the centroid is read, and Modify is called
	/// after the shift.
	/// </summary>
	protected void ShiftOrigin(GALVENO.StructModel.Libraries.CrossSection.ICrossSection css)
	{
		css.RecalcCharacteristic = true;
		double cgx = css.CssCharact.Cgx;
		double cgy = css.CssCharact.Cgy;
		css.ShiftOrigin(-cgx, -cgy);
		css.Modify();
	}

	/// <summary>
	/// Finds the construction stage with the greatest Time and appends every combination from
	/// mapCombiWithStageLc to it. Because the comparison is strict, the first stage met keeps its
	/// place when two stages share the latest time.
	/// </summary>
	protected void SetStagedCombination(IStructuralModel structuralModel, IContainer<ICombiInput> combis)
	{
		var constructionStageContainer = structuralModel.ContainerStorage.GetContainer<IConstructionStage>();
		if (constructionStageContainer.GetElements().Count > 0)
		{
			IConstructionStage lastStageStep = null;
			foreach (var mapCombiRes in constructionStageContainer)
			{
				if (lastStageStep == null)
					lastStageStep = mapCombiRes;

				if (lastStageStep.Time < mapCombiRes.Time)
				{
					lastStageStep = mapCombiRes;
				}
			}
			if (lastStageStep != null)
			{
				foreach (var combi in mapCombiWithStageLc.Values)
				{
					lastStageStep.Combinations.Add(combi);
				}
				lastStageStep.Modify();
			}
		}
	}

	/// <summary>
	/// Replaces a name containing a known stage-result phrase with its short code, e.g. "Tendon
	/// Secondary 1" becomes "TS". The first phrase found in the checked order wins, matching is
	/// case-sensitive, and names that contain none of the phrases are left as they are.
	/// </summary>
	protected void SetStageLoadCaseName(ILoadCase loadCase)
	{
		string prestressSecodary = "Tendon Secondary";
		if (loadCase.Name.Contains(prestressSecodary))
		{
			loadCase.Name = "TS";
		}
		else
		{
			string prestressPrimary = "Tendon Primary";
			if (loadCase.Name.Contains(prestressPrimary))
			{
				loadCase.Name = "TP";
			}
			else
			{
				string creepPrimary = "Creep Primary";
				if (loadCase.Name.Contains(creepPrimary))
				{
					loadCase.Name = "CrP";
				}
				else
				{
					string creepSecondary = "Creep Secondary";
					if (loadCase.Name.Contains(creepSecondary))
					{
						loadCase.Name = "CrS";
					}
					else
					{
						string shrinkagePrimary = "Shrinkage Primary";
						if (loadCase.Name.Contains(shrinkagePrimary))
						{
							loadCase.Name = "ShP";
						}
						else
						{
							string shrinkageSecondary = "Shrinkage Secondary";
							if (loadCase.Name.Contains(shrinkageSecondary))
							{
								loadCase.Name = "ShS";
							}
							else
							{
								string deadLoad = "Dead Load";
								if (loadCase.Name.Contains(deadLoad))
								{
									loadCase.Name = "DL";
								}
								else
								{
									string erectionLoad = "Erection Load";
									if (loadCase.Name.Contains(erectionLoad))
									{
										loadCase.Name = "EL";
									}
								}
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the section's components attribute: each component becomes a numbered item, 1 to
	/// count, holding its phase, its position taken from the outline start point, and a
	/// general-shape section built from a cloned geometry shifted back by that position.
	/// </summary>
	protected void SetAttribute(GALVENO.StructModel.Libraries.CrossSection.ICrossSection css)
	{
		var attribute = new GcssComponentsAttribute();

		var count = css.Components.Items.Count;

		var tempIDA = new GALVENO.StructModel.Libraries.CrossSection.CssFactory((IContainerStorage)null, (SyneLin.MPRL.IGetMprlElement)null);

		if (0 < css.Components.Items.Count)
		{
			// Item ids start at 1, so index i - 1 addresses the component list.
			int i = 1;
			do
			{
				var geom = css.Components.Items[i - 1].Geometry;
				var mat = css.Components.Items[i - 1].Material;
				var compDataItem = new CssComponentDataItem();
				compDataItem.StageNumber = css.Components.Items[i - 1].Phase;
				compDataItem.PosY = geom.Outline.StartPoint.X;
				compDataItem.PosZ = geom.Outline.StartPoint.Y;

				var geomCopy = (IRegion2D)geom.Clone();
				var tmpPosZ = -compDataItem.PosZ;
				compDataItem.ComponentAsCss = tempIDA.CreateGeneralShape(mat, geomCopy, -compDataItem.PosY, tmpPosZ, 0, -1);
				compDataItem.ComponentAsCss.Name = string.Format(Resources.Component, i);
				compDataItem.Name = string.Format(Resources.Component, i);
				compDataItem.Id = i;
				// Items form a doubly linked chain by id; 0 stands for no neighbour, so the last
				// item has NextComponentID 0 and the first has PrevComponentID 0. For three
				// components the chain is 1 to 2 to 3, with links (prev, next) of (0,2), (1,3) and
				// (2,0).
				if (i == count)
				{
					compDataItem.NextComponentID = 0;
				}
				else
				{
					compDataItem.NextComponentID = i + 1;
				}

				compDataItem.PrevComponentID = i - 1;
				attribute.Components.Add(i, compDataItem);
				i++;
			}
			while ((i - 1) < css.Components.Items.Count);
		}

		// Any existing components attribute is removed before the new one is added, so the section
		// carries only one. The cast throws if the section is not an ElementWithAttributes.
		var elementWithAttributes = (GALVENO.DataModel.ElementWithAttributes)css;
		var cssComponentsAttribute = elementWithAttributes.GetAttribute<GcssComponentsAttribute>();
		if (cssComponentsAttribute != null)
		{
			elementWithAttributes.RemoveAttribute(cssComponentsAttribute);
		}
		elementWithAttributes.AddAttribute(attribute);
	}

	/// <summary>
	/// Debug trace of the moving-load combination map, one line per id with its name, followed by
	/// an empty line.
	/// </summary>
	protected unsafe void TraceMVL(CDgnClassIRED* readed)
	{
		foreach (int i in mapCombiMvl.Keys)
		{
			ICombiInputEC combi = mapCombiMvl[i];
			mapCombiMvl.TryGetValue(i, out combi);
			System.Diagnostics.Debug.WriteLine(string.Format("Id = {0, 3}. {1, 10}", i, combi.Name));
		}
		System.Diagnostics.Debug.WriteLine("");
	}

	/// <summary>
	/// Looks a name up in the conversion table and returns its id; *add reports whether the name is
	/// new. For a new name, *maxID is first replaced by GetMapMaxId's value when findMaxID is set,
	/// then incremented, e.g. *maxID = 7 gives the new id 8 and leaves *maxID at 8 for the next
	/// call.
	/// </summary>
	private unsafe int GetEntityId(ISimpleConversionTableString convTable, string name, [MarshalAs(UnmanagedType.U1)] bool findMaxID, int* maxID, bool* add)
	{
		int entityId;
		object tableId = null;
		*add = false;
		if (((IConversionTable<string, object>)convTable).TryGetValue(name, out tableId))
		{
			entityId = (int)tableId;
		}
		else
		{
			*add = true;
			if (findMaxID)
				*maxID = GetMapMaxId(convTable);
			*maxID = (*maxID + 1);
			entityId = *maxID;
		}
		return entityId;
	}

	/// <summary>
	/// Only sections with more than one component are re-centred; single-component sections keep
	/// their origin.
	/// </summary>
	public void UpdateCssOrigins(IStructuralModel structuralModel)
	{
		foreach (var key in structuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>())
		{
			if (key.Components.Items.Count > 1)
			{
				ShiftOrigin(key);
			}
		}
	}

	/// <summary>
	/// A member of type Beam whose geometry IsVertical reports as vertical is changed to Column and
	/// marked modified; every other member is left as it is.
	/// </summary>
	public unsafe void SetMemberType(IStructuralModel structuralModel, CDgnClassIRED* readed)
	{
		foreach (var member1D in structuralModel.ContainerStorage.GetContainer<IMember1D>())
		{
			var member = member1D;
			if (member.Member1DType == Member1DType.Beam && StructuralModelOperations.IsVertical(member.Geometry))
			{
				member.Member1DType = Member1DType.Column;
				member.Modify();
			}
		}
	}

	/// <summary>
	/// Stores the caller's dictionaries and lists as references, so later changes made through
	/// either side are shared.
	/// </summary>
	public void SetMaps(IDictionary<int, int> mapLoadCasesMvl, IList<GALVENO.StructModel.Loading.ILoadGroup> movingLoadGroups, IDictionary<int, int> mapLoadCasesSett, IList<GALVENO.StructModel.Loading.ILoadGroup> settlementLoadGroups)
	{
		this.mapLoadCasesMvl = mapLoadCasesMvl;
		this.movingLoadGroups = movingLoadGroups;
		this.mapLoadCasesSett = mapLoadCasesSett;
		this.settlementLoadGroups = settlementLoadGroups;
	}

	/// <summary>
	/// Staged order: initialise the 2D results, add construction-stage results, compute additional
	/// values from the stage load-case map, then add linear results. Without stages, only the
	/// initialisation and the linear step run.
	/// </summary>
	public unsafe void AddResutls2D(IStructuralModel structuralModel, IAnalysisModel analysisModel, IDictionary<int, IList<IList<ResultVectorSurface>>> resImpulses, CDgnClassIRED* readed)
	{
		if (this.stageCount > 0)
		{
			StructuralAnalysisSimple.InitializeResults2D(resImpulses, structuralModel, analysisModel);
			this.AddResutls2DCS(structuralModel, analysisModel, resImpulses, readed);
			StructuralAnalysisSimple.CalculateAdditionalValues(resImpulses, this.mapStageLoadCases);

			//Other results 2D
			AddResutls2DLin(structuralModel, analysisModel, resImpulses, readed);
		}
		else
		{
			StructuralAnalysisSimple.InitializeResults2D(resImpulses, structuralModel, analysisModel);

			//Other results 2D
			AddResutls2DLin(structuralModel, analysisModel, resImpulses, readed);
		}
	}

	public unsafe void AddResutls(IStructuralModel structuralModel, IDictionary<int, IDictionary<float, IList<ResultVectorBeam>>> resImpulses, CDgnClassIRED* readed)
	{
		var beamContainer = structuralModel.ContainerStorage.GetContainer<IMember1D>();
		// The highest 1D element id is stored before any result step runs.
		this.maxIdElem1D = StructuralModelTools.StructuralAnalysisSimple.GetMaxElemId(beamContainer);

		if (this.stageCount > 0)
		{
			StructuralAnalysisSimple.InitializeResultsBeam(resImpulses, structuralModel);

			// Stage results and their parts are added before the additional values, which are
			// computed from the stage load-case map.
			AddResutlsStg(structuralModel, resImpulses, readed);
			AddResutlsStgParts(structuralModel, resImpulses, readed);

			StructuralAnalysisSimple.CalculateAdditionalValues(resImpulses, mapStageLoadCases);

			//Other results
			AddResutlsLinCnc(structuralModel, resImpulses, readed);
			AddResutlsSettCnc(structuralModel, resImpulses, readed);
			AddResutlsLin(structuralModel, resImpulses, readed);
		}
		else
		{
			// Without stages, linear parts are added through AddResutlsLinParts in place of the
			// stage-part step.
			StructuralAnalysisSimple.InitializeResultsBeam(resImpulses, structuralModel);

			//Other results
			AddResutlsLinCnc(structuralModel, resImpulses, readed);
			AddResutlsSettCnc(structuralModel, resImpulses, readed);
			AddResutlsLin(structuralModel, resImpulses, readed);
			AddResutlsLinParts(structuralModel, resImpulses, readed);
		}
	}

	/// <summary>
	/// Collections stay null here; Initialize creates them.
	/// </summary>
	public MidasMaps()
	{
		stageCount = 0;
		unitCoeffLength = 1.0;
		unitCoeffForce = 1.0;
		unitCoeffStress = 1.0;
		unitCoeffMoment = 1.0;
		this.maxIdElem1D = 0;
		this.beamSectionProperyChanges = false;
		this.generateDeadLoadCombi = false;
	}

	/// <summary>
	/// Creates every lookup and combination map afresh, so calling it again discards the earlier
	/// state. The tendon-section and 1D result tables are sized from the current number of 1D
	/// members.
	/// </summary>
	public void Initialize(IStructuralModel structuralModel)
	{
		this.constrStagesFactory = structuralModel.ConstructionStageFactory;
		tendonDesignerClassFactory = new TendonDesignerProjectClassFactory(structuralModel.ContainerStorage);

		cstLoadCases = new Dictionary<int, ILoadCase>();
		mapCstLoadCases = new Dictionary<long, IDictionary<long, IDictionary<long, int>>>();
		mapStageLoadCases = new Dictionary<string, IList<int>>();
		mapLoadGroup = new Dictionary<string, GALVENO.StructModel.Loading.ILoadGroup>();
		mapStructuralLoadCases = new Dictionary<int, int>();
		mapCombiMvl = new Dictionary<int, ICombiInputEC>();
		mapCombiSett = new Dictionary<int, ICombiInputEC>();
		mapCombiLIN = new Dictionary<int, ICombiInputEC>();
		mapCombiLINCRT = new Dictionary<int, ICombiInputEC>();
		mapCombiLINSTL = new Dictionary<int, ICombiInputEC>();
		nonConfItems = new NonConformityImportItems();
		mapStages = new List<StageStep>();
		mapConstructionStages = new Dictionary<int, IConstructionStage>();
		lastSummationCombi = null;
		mapCombiWithStageLc = new Dictionary<int, ICombiInput>();
		var memberContainer = structuralModel.ContainerStorage.GetContainer<IMember1D>();
		tenSectionsElements = new Dictionary<int, IDictionary<int, IList<SectionTendon>>>((int)memberContainer.GetElements().Count);
		ResImpulses1D = new Dictionary<int, IDictionary<float, IList<ResultVectorBeam>>>((int)memberContainer.GetElements().Count);
	}

	/// <summary>
	/// Linear interpolation of each result vector, beg + (end - beg) * xxxPosf, computed in float.
	/// For example, beg.x = 2, end.x = 6 and xxxPosf = 0.25 give 3. endPos must hold at least as
	/// many vectors as begPos.
	/// </summary>
	public IList<ResultVectorBeam> SetDefDataElementInterpolate(float xxxPosf, IList<ResultVectorBeam> begPos, IList<ResultVectorBeam> endPos)
	{
		ResultVectorBeam result, beg, end;
		IList<ResultVectorBeam> ret = new List<ResultVectorBeam>();

		for (int i = 0; i < begPos.Count; i++)
		{
			result = new ResultVectorBeam();
			beg = begPos[i];
			end = endPos[i];

			var xxxPos = xxxPosf;
			var x = (float)((float)(end.x - beg.x) * xxxPos);
			var y = (float)((float)(end.y - beg.y) * xxxPos);
			var z = (float)((float)(end.z - beg.z) * xxxPos);

			var rx = (float)((float)(end.rx - beg.rx) * xxxPos);
			var ry = (float)((float)(end.ry - beg.ry) * xxxPos);
			var rz = (float)((float)(end.rz - beg.rz) * xxxPos);

			result.x = (float)((float)beg.x + x);
			result.y = (float)((float)beg.y + y);
			result.z = (float)((float)beg.z + z);

			result.rx = (float)((float)beg.rx + rx);
			result.ry = (float)((float)beg.ry + ry);
			result.rz = (float)((float)beg.rz + rz);

			ret.Add(result);
		}
		return ret;
	}

	public void SetBeamSectionProperyChanges([MarshalAs(UnmanagedType.U1)] bool value)
	{
		this.beamSectionProperyChanges = value;
	}

	public void SetDeadLoadCombi([MarshalAs(UnmanagedType.U1)] bool generateDeadLoadCombi)
	{
		this.generateDeadLoadCombi = generateDeadLoadCombi;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	public bool SteelMembers(IStructuralModel structuralModel)
	{
		int steelSections = 0;
		foreach (var member1D in structuralModel.ContainerStorage.GetContainer<IMember1D>())
		{
			var member = member1D;
			foreach (var elem1D in member.Elements1D)
			{
				try
				{
					if (elem1D.CrossSectionBegin.Components.Items[0].Material is IMatSteel)
						steelSections = steelSections + 1;
				}
				catch (InvalidCastException) { }
			}
			if (steelSections >= 2)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Deletes general materials that no 2D element, frame section component, bonded tendon,
	/// pretensioned tendon group member or pretensioned tendon refers to. Materials of other kinds
	/// are always kept.
	/// </summary>
	public void RemoveUnusedMaterial(IStructuralModel structuralModel)
	{
		List<int> deleteId = new List<int>();

		var materials = structuralModel.ContainerStorage.GetContainer<IMaterial>();

		var elements2D = structuralModel.ContainerStorage.GetContainer<IElement2D>();
		var frameCss = structuralModel.ContainerStorage.GetContainer<GALVENO.StructModel.Libraries.CrossSection.ICrossSection>();

		// The tendon containers may be absent; a missing container leaves its variable null, and
		// its check is skipped.
		IContainer<IBondedTendon> tendons = null;
		structuralModel.ContainerStorage.TryGetContainer<IBondedTendon>(out tendons);

		IContainer<IPretensionedTendon> tendonsPre = null;
		structuralModel.ContainerStorage.TryGetContainer<IPretensionedTendon>(out tendonsPre);

		IContainer<IPretensionedTendonGroup> tendonsGroup = null;
		structuralModel.ContainerStorage.TryGetContainer<IPretensionedTendonGroup>(out tendonsGroup);

		foreach (var material in materials)
		{
			bool genMat = material is MaterialGeneral;
			if (genMat)
			{
				bool removeMat = true;

				foreach (var element in elements2D)
				{
					// The checks run in sequence and stop at the first reference found, so later
					// checks are done only while the material still appears unused.
					if (element.Material.Id == material.Id)
					{
						removeMat = false; break;
					}
				}
				if (removeMat)
				{
					foreach (var section2 in frameCss)
					{
						foreach (var comp in section2.Components.Items)
						{
							if (comp.Material.Id == material.Id)
							{
								removeMat = false; break;
							}
						}
						if (!removeMat)
						{
							break;
						}
					}

					if (removeMat)
					{
						if (tendons != null)
						{
							foreach (var tendon in tendons)
							{
								if (tendon.Material.Id == material.Id)
								{
									removeMat = false; break;
								}
							}
						}
						if (removeMat)
						{
							if (tendonsGroup != null)
							{
								foreach (IPretensionedTendonGroup tendonPre in tendonsGroup)
								{
									foreach (var tendon in tendonPre.Tendons)
									{
										if (tendon.Material.Id == material.Id)
										{
											removeMat = false; break;
										}
									}
									if (!removeMat)
									{
										break;
									}
								}
							}
							if (removeMat)
							{
								if (tendonsPre != null)
								{
									foreach (ITendon tendongrp in tendonsPre)
									{
										if (tendongrp.Material.Id == material.Id)
										{
											removeMat = false; break;
										}
									}
								}
								if (removeMat)
								{
									deleteId.Add(material.Id);
								}
							}
						}
					}
				}
			}
		}

		// Ids are collected during the scan and removed only afterwards, so the materials
		// container is not changed while it is being enumerated.
		foreach (var matId in deleteId)
		{
			materials.Remove(matId);
		}
	}
}
