/*
 * Turns the finite element results of one 2D structural element, a plate, into 2D drawing scenes.
 * The scenes include the mesh or outline, colour isobands, isolines and a legend, and the bolts,
 * anchors and welds attached to that plate. They also include concrete cone areas, support areas
 * and the effective bearing area of base plates. The mesh, isolines and isobands are built on
 * first access and cached in fields until Clear drops them. The legend reuses the cached isobands.
 * Most geometry goes through GetLcs, which uses ViewLCS when it is set and otherwise the element
 * region's own matrix. Points are moved into that system and drawn by their X and Y.
 */
using GALVENO.BasicTypes.UnitConverters;
using GALVENO.Common.UnitConverters;
using GALVENO.Geometry2D;
using GALVENO.GiCL2D;
using GALVENO.Results;
using GALVENO.Results.Presenter;
using GALVENO.SceneDrw2D;
using GALVENO.StructModel.Structure;
using SyneLin.Connections.Model;
using SyneLin.ResultsConnectionPresenter.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using Clipper = ClipperLib.Clipper;
using GALVENO.Geometry3D;
using Vector = System.Windows.Vector;
using SyneLin.WsLibCssService;
using GALVENO.StructModel.Libraries.Material;
using PrideZa.ConnectionBasicTypes;
using SyneLin.ConnectionCalculator;
using GALVENO.PresentationStrategy.Base;
using SyneLin.WsBase.SharedSettings;
using CI.CrossSection.Helpers;
using System.Xml;
using IFemNode = AnalysisModel.IFemNode;
using GALVENO.Geometry3D.ConvertorGeometry2DTo3D;
using Matrix44 = GALVENO.Geometry3D.Matrix44;
using Point3D = GALVENO.Geometry3D.Point3D;
using Vector3D = GALVENO.Geometry3D.Vector3D;

namespace SyneLin.ResultsConnectionPresenter
{
	/// <summary>
	/// Ties one 2D element to its analysis model, results data, connection model and palette, and
	/// draws scenes for it. Much of the state is read lazily, so the order of calls matters:
	/// ViewLCS has to be set before any drawing that should use it.
	/// </summary>
	public class SlabPresenterFEM
	{
		/// <summary>
		/// The element being presented. Its Id is compared with plate UniqueIds to pick the bolts
		/// and welds that belong here, and it selects the mesh in UpdateFemMesh.
		/// </summary>
		private GALVENO.StructModel.Structure.IElement2D structElem;
		private AnalysisModel.IAnalysisModel myAnalysisModel;

		/// <summary>
		/// Cached mesh geometry. Null means not built yet; UpdateFemMesh fills it once, and Clear
		/// resets it.
		/// </summary>
		private GALVENO.GraphlorlaNex.Strategy.RegionStrategy.GraphicFemMesh myGeometryFemMesh;

		private GALVENO.StructModel.Structure.IElement2D myElement2D
		{
			get
			{
				return structElem;
			}
		}
		private IConnectionModel connectionModel;
		/// <summary>
		/// Isoline and isoband caches, filled by the Isolines and Isobands getters and reset by
		/// Clear.
		/// </summary>
		private GALVENO.GraphlorlaNex.Strategy.RegionStrategy.Isolines myIsolines;
		private GALVENO.GraphlorlaNex.Strategy.RegionStrategy.Isobands myIsobands;
		private GALVENO.Results.Presenter.IResultsData myResultsData;
		private GALVENO.Results.IResultsSettings myResultsSettings;
		private PaletteSettingData paletteSettings;
		/// <summary>
		/// When non-null, GetLcs returns this in place of the region matrix. DrawEffArea reads it
		/// directly, so it must be set before that call.
		/// </summary>
		private IMatrix44 viewLCS;
		/// <summary>
		/// Set once in the constructor and passed to every GetIsobandsCheckValues call, so the
		/// check limits follow the element material.
		/// </summary>
		bool highStrengthSteel;

		/// <summary>
		/// myResultsData must not be null here, because its ResultsSettings is read at once into
		/// myResultsSettings.
		/// </summary>
		public SlabPresenterFEM(GALVENO.StructModel.Structure.IElement2D structElem, AnalysisModel.IAnalysisModel analysisModel, GALVENO.Results.Presenter.IResultsData myResultsData, IConnectionModel connectionModel, PaletteSettingData paletteSettings)
		{
			this.structElem = structElem;
			this.myAnalysisModel = analysisModel;
			this.myResultsData = myResultsData;
			this.myResultsSettings = myResultsData.ResultsSettings;
			this.connectionModel = connectionModel;
			this.paletteSettings = paletteSettings;
			viewLCS = null;
			highStrengthSteel = false;
			
			// Only a steel material that reports high strength sets the flag; every other material
			// leaves it false.
			if (structElem.Material is IMatSteel steel && steel.IsHighStrengthSteel())
			{
				highStrengthSteel = true;
			}

		}
		/// <summary>
		/// Drops the cached mesh, isolines, isobands, results and analysis model. The element,
		/// connection model, palette and ViewLCS are kept.
		/// </summary>
		internal void Clear()
		{
			myGeometryFemMesh = null;
			myResultsData = null;
			myResultsSettings = null;
			myIsobands = null;
			myIsolines = null;
			myAnalysisModel = null;
		}

		public IMatrix44 ViewLCS
		{
			get { return viewLCS; }
			set { viewLCS = value; }
		}

		/// <summary>
		/// In local coordinates
		/// </summary>
		public IList<ISegment3D> FemMeshSegments
		{
			// Reading this property builds the mesh on first use; later reads return the same
			// cached collection.
			get
			{
				UpdateFemMesh();
				return myGeometryFemMesh.FemMeshSegments;
			}
		}

		/// <summary>
		/// in local coordinates
		/// </summary>
		public IDictionary<int, IPoint3D> FemMeshPoints
		{
			get
			{
				UpdateFemMesh();
				return myGeometryFemMesh.FemMeshPoints;
			}
		}

		/// <summary>
		/// in local coordinates
		/// </summary>
		public IDictionary<int, IPoint3D> CentersElement2D
		{
			get
			{
				UpdateFemMesh();
				return myGeometryFemMesh.Element2DCenters;
			}
		}

		/// <summary>
		/// Builds the mesh only while the cache is null. Both branches pass deformedMesh false and
		/// deformation 0, so the geometry stays undeformed. The branches differ only in whether the
		/// result displacements or null go to the helpers.
		/// </summary>
		void UpdateFemMesh()
		{
			if (myGeometryFemMesh == null)
			{
				var deformedMesh = false;
				var deformation = 0.0;
				myGeometryFemMesh = new GraphicFemMesh();

				IDictionary<int, IPoint3D> nodesDxyz;
				if (this.myResultsData != null)
				{
					var input = this.myResultsData.NodesDxyz;
					FemMeshHelper.ConvertToGeometry(this.myElement2D.Id, this.myAnalysisModel, input, myGeometryFemMesh, deformedMesh, deformation);
					// The node dictionary is prepared with the same deformation switches as the
					// mesh geometry, so the element centres line up with the drawn mesh.
					nodesDxyz = FemMeshHelper.PrepareDictionaryOfNodes(this.myAnalysisModel, myResultsData.NodesDxyz, deformedMesh, deformation);
				}
				else
				{
					FemMeshHelper.ConvertToGeometry(this.myElement2D.Id, this.myAnalysisModel, null, myGeometryFemMesh, false, 0.0);
					nodesDxyz = FemMeshHelper.PrepareDictionaryOfNodes(this.myAnalysisModel, null, false, 0.0);
				}

				// Centres are computed from the model's FemElements2D collection with the node
				// dictionary just built, so the dictionary must be ready first.
				var fe2dCollection = this.myAnalysisModel.FemElements2D;
				FemMeshHelper.PrepareElement2DCenters(fe2dCollection, nodesDxyz, myGeometryFemMesh.Element2DCenters);
			}
		}

		/// <summary>
		/// Isolines
		/// </summary>
		public ICollection<Isoline> Isolines
		{
			// The mesh has to exist first, because GenerateIsolines receives myGeometryFemMesh.
			get
			{
				UpdateFemMesh();
				if (myIsolines == null)
				{
					// The isolines are always generated undeformed. The global MeshDeformed
					// setting is set to false only while they are generated, then restored.
					var deformedMesh = true;
					// deformation false is written into the global MeshDeformed setting and also
					// passed to GenerateIsolines; deformationValue 0 goes along with it.
					var deformation = false;
					var deformationValue = 0.0;
					bool? savedMeshDeformed = null;
					// With no results settings nothing is saved, so the finally block has nothing
					// to restore.
					if (this.myResultsSettings != null)
					{
						savedMeshDeformed = this.myResultsSettings.ResultsSettingsGlobal.MeshDeformed;
						this.myResultsSettings.ResultsSettingsGlobal.MeshDeformed = deformation;
					}
					// The finally block puts back the saved MeshDeformed value even if generation
					// throws, so the shared setting is not left changed.
					try
					{
						// Twenty steps, with an extra isoline at zero.
						myIsolines = new Isolines()
						{
							AddZeroIsoline = true,
							StepCount = 20
						};
						myIsolines.GenerateIsolines(this.myElement2D, myAnalysisModel, this.myResultsData, this.myResultsSettings, deformedMesh, myGeometryFemMesh, deformation, deformationValue);
					}
					finally
					{
						if (savedMeshDeformed.HasValue)
						{
							this.myResultsSettings.ResultsSettingsGlobal.MeshDeformed = savedMeshDeformed.Value;
						}
					}
				}
				// Later reads return this cached collection without regenerating it.
				return myIsolines.BaseIsolines;
			}
		}

		/// <summary>
		///  Isobends
		/// </summary>
		public IList<Isoband> Isobands
		{
			// Built once, and the branch is chosen from TypeResults and PlasticityMode. This
			// getter does not call UpdateFemMesh, and it requires myResultsSettings and
			// myResultsData to be non-null.
			get
			{
				if (myIsobands == null)
				{
					// Effective-area checks in stress mode take their band limits from the
					// result's check values. The bands follow the global MeshDeformed and
					// DeformationIncrease settings, unlike the other two branches, which pass
					// false and 1.
					if (this.myResultsSettings.TypeResults == TypeResults.CheckValuesEffArea
						&& this.myResultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.Stress	)
					{
						IList<double> checkValues = new List<double>();
						this.myResultsData.GetIsobandsCheckValuesEffArea(checkValues);
						// Twenty groups, the same count the generic branch below uses.
						myIsobands = new Isobands(10 * 2);
						myIsobands.PrepareCheckIsobandsStrain(checkValues);
						myIsobands.AddResultsToIsobandsUser(this.myElement2D, this.myAnalysisModel, this.myResultsData, this.myResultsSettings, this.myResultsSettings.ResultsSettingsGlobal.MeshDeformed, this.myResultsSettings.ResultsSettingsGlobal.DeformationIncrease);
					}
					else if(this.myResultsSettings.TypeResults == TypeResults.CheckValues
						&& this.myResultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.Stress)
					{
						// Check values in stress mode: the material flag changes the limits
						// returned, and the magnitude decides whether they are laid out as strain
						// or stress bands.
						IList<double> checkValues = new List<double>();
						this.myResultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);
						myIsobands = new Isobands(10 * 2);

						// magnitude is stored as an int, so the enum is cast before comparing.
						if (myResultsData.ResultsSettings.ActResultsProp.magnitude == (int)ResultsValues.PlasticStrain)
						{
							myIsobands.PrepareCheckIsobandsStrain(checkValues);
						}
						else
						{
							myIsobands.PrepareCheckIsobandsStress(checkValues);
						}
						myIsobands.AddResultsToIsobandsUser(this.myElement2D, this.myAnalysisModel, this.myResultsData, this.myResultsSettings, false,  1d);
					}
					else
					{
						// Generic case, which also covers CheckValues whenever PlasticityMode is
						// not Stress. The limits come from the result range MinValue..MaxValue in
						// 20 groups.
						int numberOfIsobandGroups = 20;
						myIsobands = new Isobands(numberOfIsobandGroups);
						myIsobands.PrepareIsobandLimits(numberOfIsobandGroups, this.myResultsData.MinValue, this.myResultsData.MaxValue);

						// Extra band handling for check values that reach this branch, depending
						// on whether stress or plastic strain is shown.
						if (myResultsData.ResultsSettings.TypeResults == TypeResults.CheckValues && myResultsData.ResultsSettings.ActResultsProp.magnitude == (int)ResultsValues.Stress)
						{
							myIsobands.InsertEmptyRed();
						}

						if (myResultsData.ResultsSettings.TypeResults == TypeResults.CheckValues && myResultsData.ResultsSettings.ActResultsProp.magnitude == (int)ResultsValues.PlasticStrain)
						{
							IList<double> checkValues = new List<double>();
							this.myResultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);
							// At least two check values are needed; the first two bound the empty
							// band inserted at index 0.
							if (checkValues.Count > 1)
							{
								myIsobands.InsertEmptyIsoband(checkValues[0], checkValues[1], 0);
							}
						}

						// Element and node labels are switched off only in this generic branch.
						myIsobands.DisplayLabelElement1D = false;
						myIsobands.DisplayLabelElement2D = false;
						myIsobands.DisplayLabelNodes = false;
						myIsobands.AddResultsToIsobandsUser(this.myElement2D, this.myAnalysisModel, this.myResultsData, this.myResultsSettings, false, 1d);
					}
				}
				return myIsobands.BaseBands;
			}
		}

		/// <summary>
		/// </summary>
		/// <param name="opacity">0-1</param>
		public Scene2D DrawAnalysisModel(bool drawMeshNode, double opacity = 1)
		{
			// The global DrawMesh setting chooses between the full mesh and just the outline and
			// openings. Each part is added to the returned scene as a block insert.
			Scene2D ret = new Scene2D();
			if (this.myResultsData.ResultsSettings.ResultsSettingsGlobal.DrawMesh)
			{
				Scene2D mesh = DrawMesh(opacity);
				ret.AddBlockInsert(mesh, 1, 0, new Point(0, 0), "", null, "");
			}
			else
			{
				Scene2D outline = DrawOutLine();
				ret.AddBlockInsert(outline, 1, 0, new Point(0, 0), "", null, "");
			}

			// Nodes are drawn at a fixed opacity of 0.9, whatever opacity is passed.
			if (drawMeshNode)
			{
				Scene2D mesh = DrawMeshNode(0.9);
				ret.AddBlockInsert(mesh, 1, 0, new Point(0, 0), "", null, "");
			}
			return ret;


		}

		/// <summary>
		/// Draws only for effective-area check results with at least one anchor grid. The concrete
		/// block is taken from the first grid. Only anchors whose force passes GetAnchors'
		/// threshold feed the cone calculation. Each cone polygon is moved from the block LCS into
		/// the element's drawing LCS, outlined, hatched and given its area tooltip. Last, the block
		/// outline is drawn.
		/// </summary>
		public Scene2D DrawConeAreas(CodeType codeType, IList<IAnchorGrid> agrids, IDictionary<int, Vector3D> boltForces, IDictionary<int, double> heffs, IDictionary<int, double> washerSizes, IDictionary<int, double> n0rkcs, IDictionary<int, double> anchorAncAreas)
		{
			Scene2D ret = new Scene2D();
			if (this.myResultsSettings.TypeResults == TypeResults.CheckValuesEffArea && agrids.Any())
			{
				var cblock = agrids.FirstOrDefault().ConcreteBlock;
				var anchors = GetAnchors(agrids, boltForces, n0rkcs);
				var coneAreas = CalculatorGeneral.ConeAreas(codeType, cblock, anchors, heffs, washerSizes);
				// draw
				var width = 5e-3;
				// Dashed red pen 5e-3 wide for the cone outlines.
				Scene2D.Pen pp = new Scene2D.Pen(System.Windows.Media.Colors.Red, width, Scene2D.Pen.PatternDash(0.02));
				Matrix44 structElemLcs = GetLcs(this.structElem.GeometricRegion);
				foreach (var p in coneAreas)
				{
					var resPolygon = new Polygon2D(p);
					// Transform rewrites the polygon's vertices in place, so the following drawing
					// calls use the converted coordinates.
					Transform(cblock.LCS, structElemLcs, resPolygon);
					ret.AddPolyLine((IList<Point>)resPolygon, pp, null);
					// Color.FromArgb takes alpha first, so the hatch brush colour below is white
					// with alpha 1 of 255.
					var  path2d = GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.Convert(resPolygon, false);
					// draw hatching
					var hb = new Scene2D.HatchingBrush(45, 0.02, System.Windows.Media.Color.FromArgb(1, 255, 255, 255), null);
					var ppress = new Scene2D.Pen(System.Windows.Media.Colors.Gray, 0);
					var isi = ret.AddRegion(path2d, ppress, hb);

					// The tooltip value comes from the first filtered anchor found inside this
					// cone, not from the polygon itself.
					var area = GetConeAreaValue(anchorAncAreas, cblock, anchors, p);
					isi.ToolTip = GetTooltipForConeArea(codeType, area);
				}
				AddPolyLine(ret, cblock.Geometry.Outline, structElemLcs);
			}
			return ret;

		}

		/// <summary>
		/// Each anchor position is moved from global into the concrete block's LCS and tested by
		/// its X and Y against the cone polygon. The first anchor that is inside and has an entry
		/// in anchorAncAreas gives the value, following the dictionary's enumeration order. If no
		/// anchor matches, the result is 0.
		/// </summary>
		private static double GetConeAreaValue(IDictionary<int, double> anchorAncAreas, IConcreteBlock cblock, IDictionary<int, IPoint3D> anchors, IPolygon2D coneArea)
		{
			double res = 0;
			foreach (var anch in anchors)
			{
				IPoint3D posi = cblock.LCS.TransformToLCS(anch.Value);
				Point p = new Point(posi.X, posi.Y);
				if (PointInsideRegion2D.IsInside(coneArea, ref p) && anchorAncAreas.TryGetValue(anch.Key, out var v))
				{
					res = v;
					break;
				}
			}
			return res;
		}

		/// <summary>
		/// Converting 0.0 with "signOnly" yields just the unit text, and "default" yields the
		/// formatted number. For Cen2004 this gives "ANc = &lt;value&gt; &lt;unit&gt;".
		/// </summary>
		private static string GetTooltipForConeArea(CodeType codeType, double value)
		{
			PLLConverter up2Lconv = new PLLConverter();
			object unitValue = up2Lconv.Convert(0.0, typeof(double), "signOnly", null);
			object printValue = up2Lconv.Convert(value, typeof(double), "default", null);
			var symbol = GetSymbolForForConeArea(codeType);
			string s = $"{symbol} = {printValue} {unitValue}";
			return s;
		}

		private static string GetSymbolForForConeArea(CodeType codeType)
		{
			// Codes not listed fall to the generic symbol "A".
			switch (codeType)
			{
				case CodeType.Aisc36010:
				case CodeType.Aisc36016:
				case CodeType.CenPrEn19922004:
				case CodeType.Sts:
					return "Ac,N";
				case CodeType.Cen2004:
				case CodeType.Cen2004Eu:
					return "ANc";
				default:
					return "A";
			}
		}

		/// <summary>
		/// Supporting regions are hatched and given area tooltips only for effective-area check
		/// results. The compression-centre mark is drawn in every case. The centre arrives in
		/// global coordinates and is moved into the base plate LCS, and only its X and Y are used.
		/// </summary>
		public Scene2D DrawSupportAreas(IAnchorGrid agrid, System.Windows.Media.Media3D.Point3D compressionCenter, IList<IRegion2D> supportingRegions, CodeType codeType)
		{
			Scene2D ret = new Scene2D();
			if (this.myResultsSettings.TypeResults == TypeResults.CheckValuesEffArea)
			{
				var cblock = agrid.ConcreteBlock;
				var plate = agrid.BasePlate;
				// straessregion
				var hb = new Scene2D.HatchingBrush(45, 0.02, System.Windows.Media.Color.FromArgb(1, 255, 255, 255), null);
				// Hairline gray pen for region borders, shared by every supporting region.
				var pp = new Scene2D.Pen(System.Windows.Media.Colors.Gray, 0);
				foreach (var supRegion in supportingRegions)
				{
					var path2d = GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.Convert(supRegion, false);
					var item = ret.AddRegion(path2d, pp, hb);
					// The tooltip shows the region area A from Region2DCharacteristics, labelled
					// with the symbol for the design code.
					var calc = new Region2DCharacteristics();
					var areas = calc.Calculate(supRegion);
					PLLConverter up2Lconv = new PLLConverter();
					object unitValue = up2Lconv.Convert(0.0, typeof(double), "signOnly", null);
					object printValue = up2Lconv.Convert(areas.A, typeof(double), "default", null);
					string systemName = GetTooltipAreaStr(codeType);
					string s = $"{systemName} = {printValue} {unitValue}";
					item.ToolTip = s;
				}

				
			}

			var tr = agrid.BasePlate.LCS.TransformToLCS(compressionCenter);
			var c = new System.Windows.Point(tr.X, tr.Y);
			// Three marks are stacked on the same point; only the cross carries the tooltip.
			ret.AddMark(c, Scene2D.MarkShape.Cross, 0.02, System.Windows.Media.Colors.WhiteSmoke, System.Windows.Media.Colors.WhiteSmoke, null, Resources.CompCenterTT);
			ret.AddMark(c, Scene2D.MarkShape.Star, 0.02, System.Windows.Media.Colors.DarkGray, null);
			ret.AddMark(c, Scene2D.MarkShape.Diamond, 0.01, System.Windows.Media.Colors.Red, null);
			return ret;
		}

		/// <summary>
		/// Same drawing as DrawSupportAreas, plus the base-plate effective-area paths drawn as
		/// unfilled outlines inside the effective-area branch.
		/// </summary>
		public Scene2D DrawSupportAreasEffAreaStressCoeff(IAnchorGrid agrid, System.Windows.Media.Media3D.Point3D compressionCenter, IList<IRegion2D> supportingRegions, CodeType codeType, IList<Path2D> effAreaOfBasePlate)
		{
			Scene2D ret = new Scene2D();
			if (this.myResultsSettings.TypeResults == TypeResults.CheckValuesEffArea)
			{
				var cblock = agrid.ConcreteBlock;
				var plate = agrid.BasePlate;
				// straessregion
				var hb = new Scene2D.HatchingBrush(45, 0.02, System.Windows.Media.Color.FromArgb(1, 255, 255, 255), null);
				var pp = new Scene2D.Pen(System.Windows.Media.Colors.Gray, 0);
				foreach (var supRegion in supportingRegions)
				{
					var path2d = GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.Convert(supRegion, false);
					var item = ret.AddRegion(path2d, pp, hb);
					var calc = new Region2DCharacteristics();
					var areas = calc.Calculate(supRegion);
					PLLConverter up2Lconv = new PLLConverter();
					object unitValue = up2Lconv.Convert(0.0, typeof(double), "signOnly", null);
					object printValue = up2Lconv.Convert(areas.A, typeof(double), "default", null);
					string systemName = GetTooltipAreaStr(codeType);
					string s = $"{systemName} = {printValue} {unitValue}";
					item.ToolTip = s;

					// The effective-area paths are added unfilled with a black hairline pen.
					if (effAreaOfBasePlate != null)
					{
						pp = new Scene2D.Pen(System.Windows.Media.Colors.Black, 0);
						foreach (var path in effAreaOfBasePlate)
						{
							ret.AddRegion(path, (GALVENO.SceneDrw2D.Scene2D.Pen)pp, null);
						}
					}

				}
			}

			// As in DrawSupportAreas, the compression centre is moved into the base plate LCS and
			// marked whatever the result type.
			var tr = agrid.BasePlate.LCS.TransformToLCS(compressionCenter);
			var c = new System.Windows.Point(tr.X, tr.Y);
			ret.AddMark(c, Scene2D.MarkShape.Cross, 0.02, System.Windows.Media.Colors.WhiteSmoke, System.Windows.Media.Colors.WhiteSmoke, null, Resources.CompCenterTT);
			ret.AddMark(c, Scene2D.MarkShape.Star, 0.02, System.Windows.Media.Colors.DarkGray, null);
			ret.AddMark(c, Scene2D.MarkShape.Diamond, 0.01, System.Windows.Media.Colors.Red, null);
			return ret;
		}
		/// <summary>
		/// Area label for the support tooltips by design code; codes not listed get "A,eff".
		/// </summary>
		private string GetTooltipAreaStr(CodeType codeType)
		{
			switch (codeType)
			{
				case CodeType.Aisc36010:
				case CodeType.Aisc36016:
				case CodeType.Csn730035:
				case CodeType.Csn730035Unpacking:
				case CodeType.SslEn19931_18_1_5:
					return "A,eff";
				case CodeType.Cen2004:
				case CodeType.Cen2004Eu:
				case CodeType.CenPrEn19922004:
				case CodeType.Cen2003:
					return "A2";
				case CodeType.Sts:
					return "Ab,loc";
				case CodeType.CecsEn:
					return "A,b";
				default:
					return "A,eff";
					
			}
		}

		/// <summary>
		/// Each vertex is lifted to Z = 0 in the source LCS, taken to global, then into the target
		/// LCS, and its Z is dropped. Point is a value type, so the changed copy must be written
		/// back through the indexer.
		/// </summary>
		private void Transform(IMatrix44 from, Matrix44 to, IPolygon2D coneArea)
		{

			for (int i = 0; i < coneArea.Count; i++)
			{
				Point v = coneArea[i];
				IPoint3D v3 = new Point3D(v.X, v.Y, 0);
				var vInGCS = from.TransformToGCS(v3);
				var vInLocal = to.TransformToLCS(vInGCS);
				v.X = vInLocal.X;
				v.Y = vInLocal.Y;
				coneArea[i] = v;
			}
		}



		/// <summary>
		/// Draws nothing unless effective-area check results are shown and a base plate is given.
		/// It needs ViewLCS to be a non-null Matrix44 and the plate LCS to be a Matrix44. All
		/// shapes are built in the plate's own 2D system and placed into the view by one WPF
		/// matrix.
		/// </summary>
		public Scene2D DrawEffArea(double addBearingWidth, double aeff, IList<Path2D> effAreaOfBasePlate, IPlate basePlate, short side)
		{
			Scene2D ret = new Scene2D();


			if (myResultsSettings.TypeResults == TypeResults.CheckValuesEffArea && basePlate != null)
			{

				var lcsBasePlate = basePlate.LCS as GALVENO.Geometry3D.Matrix44;
				var origin2d= this.ViewLCS.TransformToLCS(lcsBasePlate.Origin);
				// Angle from the view X axis to the plate X axis, measured about the plate Z axis.
				// When the plate Z differs from the view Z, the plate is seen from the other side
				// and π is added.
				double rotation = GALVENO.Geometry3D.GeomOperation.GetOrientAngleAroundAxis(this.ViewLCS.AxisX, lcsBasePlate.AxisX, lcsBasePlate.AxisZ);
				if (!GALVENO.Geometry3D.GeomOperation.IsEqual(basePlate.LCS.AxisZ, this.ViewLCS.AxisZ))
				{
					rotation += Math.PI;
				}
				
				// Rotate then Translate appends, so points are rotated about the origin first and
				// then shifted. For example, a rotation of π/2 (90 degrees) with origin2d (0.1,
				// 0.2) takes (1, 0) to (0, 1) and then to (0.1, 1.2).
				Matrix p2dTransform = new Matrix();
				p2dTransform.Rotate(rotation * (180/Math.PI));
				p2dTransform.Translate(origin2d.X, origin2d.Y);


				// The contact regions for the given side are unioned with Clipper so overlapping
				// parts are drawn as one merged outline.
				IList<IRegion2D> basePlateShape = CalculatorGeneral.CreateContactShapeToPlate(connectionModel, basePlate, side);

				var contactShape = new ClipperController();
				contactShape.Add(basePlateShape, ClipperLib.PolyType.ptSubject);
				var mergedContactShape = contactShape.Union();

				foreach (var npath in mergedContactShape)
				{
					ret.AddRegion(
						GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.Convert(
							Region2DTransform.Transform(npath, ref p2dTransform)
							, false)
						, new Scene2D.Pen(System.Windows.Media.Colors.Black, 0.003)
						, null);
				}
				

				// The effective shape is built from the unmerged contact regions widened by
				// addBearingWidth, and drawn dashed gray.
				var effShape = CalculatorGeneral.BuildEffectiveShape(basePlateShape, basePlate, addBearingWidth);
				
				var pp2 = new Scene2D.Pen(System.Windows.Media.Colors.Gray, 0, Scene2D.Pen.PatternDash(0.01));
				foreach (var path in effShape)
				{
					ret.AddRegion(
						GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.Convert(
							Region2DTransform.Transform(path, ref p2dTransform)
							, false)
						, pp2
						, null);
				}
				

				// draw hatching
				if (effAreaOfBasePlate != null)
				{
					var hb = new Scene2D.HatchingBrush(45, 0.010, System.Windows.Media.Color.FromArgb(1, 255, 255, 255), null);
					foreach (var path2d in effAreaOfBasePlate)
					{
						// Each path is converted back to a region so the same matrix can be
						// applied, then converted to a path again.
						var path2dTransformed =
							GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.Convert(
								Region2DTransform.Transform(
									GALVENO.Geometry2D.ConvertorGeometry2DToPath2D.ConvertBack(path2d), ref p2dTransform)
								, false
								);

						var ppress = new Scene2D.Pen(System.Windows.Media.Colors.Gray, 0);
						// The hatched region carries the Aeff tooltip; the second region added
						// below draws its outline with the default pen.
						var isi = ret.AddRegion(path2dTransformed, ppress, hb);

						PLLConverter up2Lconv = new PLLConverter();
						object unitValue = up2Lconv.Convert(0.0, typeof(double), "signOnly", null);
						object printValue = up2Lconv.Convert(aeff, typeof(string), "default", null);
						var s = string.Format("Aeff = {0} {1}",
							printValue, unitValue);

						isi.ToolTip = s;

						ret.AddRegion(path2dTransformed, Scene2D.Pen.Default, null);

					}
				}
			}
			return ret;
		}

      

    /// <summary>
    /// Collects global positions of anchors across all grids whose bolt force passes a threshold,
    /// keyed by fastener UniqueId. Dictionary.Add throws if the same id appears in two grids.
    /// </summary>
    private IDictionary<int, IPoint3D> GetAnchors(IList<IAnchorGrid> agrids, IDictionary<int, Vector3D> boltForces, IDictionary<int, double> n0rkcs)
		{
			IDictionary<int, IPoint3D> anchors = new Dictionary<int, IPoint3D>();
			foreach (var agrid in agrids)
			{
				foreach (var anchor in agrid.Fasteners)
				{
					var length = anchor.Length;

					var id = anchor.UniqueId;
					Vector3D force;
					if (boltForces != null && boltForces.TryGetValue(id, out force))
					{
						// filter if the vector is too small
						double min_force = 100;
						// The threshold is 1% of the id's n0rkc value, but never below 100, and
						// 100 when no value is given. For example, n0rkc 50000 gives 500, while
						// n0rkc 5000 gives 50, raised to 100. n0rkcs must be non-null whenever a
						// bolt force is found.
						double n0rkc;
						if (n0rkcs.TryGetValue(id, out n0rkc))
						{
							min_force = 0.01 * n0rkc;
							min_force = Math.Max(100, min_force);
						}
						// Only the force's DirectionX component is compared; anchors below the
						// threshold are left out of the cone calculation.
						if (force.DirectionX >= min_force)
						{
							// The grid-local position is lifted to Z = 0 and moved into global
							// coordinates.
							Point pos1 = anchor.PositionInGrid;
							Point3D pos1t = new Point3D(pos1.X, pos1.Y, 0);
							var pos2t = agrid.LCS.TransformToGCS(pos1t);
							var pos2 = new Point3D(pos2t.X, pos2t.Y, pos2t.Z);
							anchors.Add(id, pos2);
						}
					}
				}
			}
			return anchors;
		}

		public static IPlate Plate2DPresentation(IFastenerGrid grid)
		{
			// Picks the plate a grid is drawn on: the first connected part if it is steel,
			// otherwise the second part if there is one, otherwise null. At least one connected
			// part must exist.
			if (grid.ConnectedParts[0].Plate.Material is GALVENO.StructModel.Libraries.Material.IMatSteel)
			{
				return grid.ConnectedParts[0].Plate;
			}
			else if (grid.ConnectedParts.Count > 1)
			{
				// Reached only when the first plate is not steel.
				return grid.ConnectedParts[1].Plate;
			}
			return null;
		}

		public Scene2D AddAdditionalEntitiesBolt(int selectedBoltId, bool drawForces, IDictionary<int, Vector3D> boltForces, double angle, AnalysisModel.IAnalysisModel analysisModel)
		{
			var ret = new Scene2D();

			// Draws the bolts and anchors of every grid presented on this element. Each gets a
			// circle, a label and a tooltip, and when drawForces is set, a tension line and a
			// shear arrow. drawForces requires boltForces to be non-null.
			foreach (var connector in connectionModel.ConnectorGrids)
			{
				if (connector.Value != null)
				{
					var grid = connector.Value;
					if (0 < grid.ConnectedParts.Count)
					{
						var items = connector.Value.Fasteners;
						// Only grids whose presentation plate is this element are drawn.
						// Plate2DPresentation can return null, and then the grid is skipped.
						if (structElem.Id == Plate2DPresentation(connector.Value)?.UniqueId)
						{
							// Arrow length is twice the diameter of the grid's first fastener, or
							// 0.02 when the grid has none.
							var diam = 0.02;
							if (items.Any())
								diam = items.FirstOrDefault().Properties.Diameter * 2;
								// arrow
							var arrowPoints = CreateArrowPoints(diam);
							var localLcs = GetLcs(structElem.GeometricRegion);
							// A copy of the drawing LCS; its origin is moved to each bolt so shear
							// directions can be expressed relative to it.
							var arrowLcs = new GALVENO.Geometry3D.Matrix44(localLcs);
							foreach (var item in items)
							{
								Point pos1 = item.PositionInGrid;
								Point3D pos1t = new Point3D(pos1.X, pos1.Y, 0);
								var pos2t = grid.LCS.TransformToGCS(pos1t);
								var pos2 = new Point3D(pos2t.X, pos2t.Y, pos2t.Z);
								// Grid-local position goes to global, then into the element's
								// drawing LCS.
								var pos3 = localLcs.TransformToLCS(pos2);
								arrowLcs.Origin = pos3;

								// attach tooltip to items
								var pcolor = System.Windows.Media.Colors.Black;
								Scene2D.Brush bc = new Scene2D.Brush(System.Windows.Media.Colors.DarkGray);
								var radius = item.Properties.Diameter * 0.5;

								// The selected bolt swaps colours: black fill, with dark gray
								// text.
								if (selectedBoltId == item.UniqueId)
								{
									bc = new Scene2D.Brush(System.Windows.Media.Colors.Black);
									pcolor = System.Windows.Media.Colors.DarkGray;
								}

								// Anchor grids use the anchor label instead of the bolt label.
								string toolTip = $"{ConnectionBasicConstants.BoltLabel}{ConnectionModelTools.MaskNodeId(item.UniqueId)}: {item.Properties.BoltAssemblyName}";

								if (grid is IAnchorGrid)
									toolTip = $"{ConnectionBasicConstants.AnchorLabel}{ConnectionModelTools.MaskNodeId(item.UniqueId)}: {item.Properties.BoltAssemblyName}";

								Point transformedPos1 = new Point(pos3.X, pos3.Y);
								var isi = ret.AddCircle(transformedPos1, radius, bc);

								// draw shear vector
								Scene2D.FontPattern txtPattern = new Scene2D.FontPattern();
								// The Ft line uses DirectionX of the bolt force.
								if (drawForces && boltForces.TryGetValue(item.UniqueId, out Vector3D force))
								{
									//a label Ft = 1234kN
									IValueConverter force2Lconv = new ForceConverter();
									string forceUnitValue = force2Lconv.Convert(0.0, typeof(double), "signOnly", null) as string;

									toolTip += "\nFt = " + force2Lconv.Convert(force.DirectionX, typeof(double), "N", null)?.ToString() + string.Format(" [{0}]", forceUnitValue);
								}

								if (drawForces)
								{
									var Shearforcecolor = System.Windows.Media.Colors.Black;
									double width = 0.001;
									double opacity = 1;
									Scene2D.Pen Shearforcepp = new Scene2D.Pen(MediaExtend.Opacity(Shearforcecolor, opacity), width);
									Scene2D.Brush Shearforcebc = new Scene2D.Brush(System.Windows.Media.Colors.Black);
									// needs fem model and shear vector z

									if (boltForces.TryGetValue(item.UniqueId, out force)
										&& analysisModel.MapStructuralElem1D.TryGetValue(item.UniqueId, out var feList))
									{
										// The arrow needs the bolt force, the bolt's 1D finite
										// element list, which uses its first element, and both end
										// nodes in MapedNodes. Without these, no arrow is drawn.
										var fe = feList[0];
										IPoint3D node1;
										IPoint3D node2;

										Vector3D localZ = new Vector3D(0, 0, 1);
										if (analysisModel.MapedNodes.TryGetValue(fe.IdBeginNode, out node1) && analysisModel.MapedNodes.TryGetValue(fe.IdEndNode, out node2))
										{
											// axes of element 
											var AxisX = (GALVENO.Geometry3D.GeomOperation.Subtract(node2, node1)).Normalize;
											var AxisY = new Vector3D(fe.DirectionX, fe.DirectionY, fe.DirectionZ);
											// local lcs of element
											IMatrix44 leLCS = new Matrix44(AxisX, AxisY);
											// shear vector arrow
											// determine constant and give force like shear force [kN]
											var shearVector = Math.Sqrt((force.DirectionY * force.DirectionY) + (force.DirectionZ * force.DirectionZ));
											if (shearVector >= 100)
											{
												// attach tooltip to items
												IValueConverter shear2Lconv = new ForceConverter();
												string shearUnitValue = shear2Lconv.Convert(0.0, typeof(double), "signOnly", null) as string;

												toolTip += "\nV = " + shear2Lconv.Convert(shearVector, typeof(double), "Vy", null)?.ToString() + string.Format(" [{0}]", shearUnitValue);
												// The unit shear direction goes from element-local
												// to global, then into the bolt-centred drawing
												// frame, and becomes the arrow's X axis at the bolt
												// position.
												var shearForce = new Vector3D(0, force.DirectionY, force.DirectionZ);
												var shearForceInBolt = leLCS.TransformToGCS(shearForce.Normalize);
												var shearForceInBolt2BoltPlate = arrowLcs.TransformToLCS(shearForceInBolt);
												var z = localZ * shearForceInBolt2BoltPlate;
												var arrowLCS = new Matrix44(transformedPos1, shearForceInBolt2BoltPlate, z);
												AddArrow(ret, arrowLCS, arrowPoints, Shearforcepp, Shearforcebc, toolTip);
											}
										}
									}
								}

								txtPattern = new Scene2D.FontPattern();
								txtPattern.Color = pcolor;
								// Label height is 0.66 of the diameter, and the text is turned by
								// the negated angle.
								ret.AddText($"{ConnectionModelTools.MaskNodeId(item.UniqueId)}", item.Properties.Diameter * 0.66, transformedPos1, -1 * angle, GALVENO.SceneDrw2D.Scene2D.TextAlign.Center, txtPattern).ToolTip = (toolTip);

								isi.ToolTip = toolTip;
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Arrow template along +X with total length L: tip, two base corners, then the base centre
		/// where the shaft ends. For L = 0.04 this gives (0.04,0), (0.01,0.01), (0.01,-0.01) and
		/// (0.01,0). AddArrow reads the points in this order.
		/// </summary>
		private IList<IPoint3D> CreateArrowPoints(double shearVectorLength)
		{
			double head = shearVectorLength * 0.75;
			double width = shearVectorLength * 0.25;
			var arrowPoints = new List<IPoint3D>(4);
			arrowPoints.Add(new Point3D(shearVectorLength, 0, 0));
			arrowPoints.Add(new Point3D(shearVectorLength - head, width, 0));
			arrowPoints.Add(new Point3D(shearVectorLength - head, -width, 0));
			arrowPoints.Add(new Point3D(shearVectorLength - head, 0, 0));
			return arrowPoints;
		}

		/// <summary>
		/// The shaft runs from the arrow LCS origin to the base centre, and the head is a filled
		/// triangle carrying the tooltip. Only X and Y of the transformed points are used.
		/// </summary>
		private void AddArrow(Scene2D ret, Matrix44 arrowLcs, IList<IPoint3D> arrowPoints, Scene2D.Pen pp, Scene2D.Brush bc, string toolTip)
		{
			// draw arrow
			var head1Local = arrowPoints[0];
			var head2Local = arrowPoints[1];
			var head3Local = arrowPoints[2];
			var tailLocal = arrowPoints[3];

			var head1GCS = arrowLcs.TransformToGCS(head1Local);
			var head2GCS = arrowLcs.TransformToGCS(head2Local);
			var head3GCS = arrowLcs.TransformToGCS(head3Local);
			var tailGCS = arrowLcs.TransformToGCS(tailLocal);


			var p1 = new System.Windows.Point(arrowLcs.Origin.X, arrowLcs.Origin.Y);
			var p2 = new System.Windows.Point(tailGCS.X, tailGCS.Y);
			ret.AddLine(p1, p2, pp, null);

			var triangle = new List<Point>(3);
			triangle.Add(new Point(head1GCS.X, head1GCS.Y));
			triangle.Add(new Point(head2GCS.X, head2GCS.Y));
			triangle.Add(new Point(head3GCS.X, head3GCS.Y));
			var path = new Path2D(triangle);

			var isi = ret.AddRegion(path, bc, null);
			isi.ToolTip = toolTip;
		}

		public Scene2D AddAdditionalEntitiesWeld(IList<int> selectedWeldIds)
		{
			var ret = new Scene2D();
			// Draws only MPC welds whose first connected part is this plate. Each weld line is
			// clipped to the plate outline in the drawing LCS.
			foreach (var weld in connectionModel.Welds)
			{
				if (weld.Value != null)
				{
					var item = weld.Value;
					if (item.UseMPC)
					{
						var plate = item.ConnectedParts[0] as IPlate;
						if (plate != null && plate.UniqueId == structElem.Id)
						{
							var localLcs = GetLcs(structElem.GeometricRegion);

							foreach (var line in TrimLineInLocal(item.Geometry.Line1, structElem.GeometricRegion, localLcs))
							{
								var lineWindows = GeomOperation.PolylineToWindowsPoints(line);
								var width = 0.003;
								Scene2D.Pen pp = new Scene2D.Pen(System.Windows.Media.Colors.Black, width);
								// Selected welds use the palette's current colour at double width,
								// 0.006 instead of 0.003.
								if (selectedWeldIds.Contains(item.UniqueId))
								{
									pp = new Scene2D.Pen(paletteSettings.Current, width * 2);
								}
								ret.AddPolyLine(lineWindows, pp, null);
							}
						}
					}
				}

			}
			return ret;
		}

		public static IList<IPolyLine3D> TrimLineInLocal(IPolyLine3D lineInPlate, IRegion3D region3D, Matrix44 lcs)
		{
			IList<IPolyLine3D> ret = new List<IPolyLine3D>();
			if (GeomOperation.GetLength(lineInPlate) > 0.001)
			{
				var lineCopy = new PolyLine3D(lineInPlate);
				var region = new PolyLine3D(region3D.Outline);
				if (region.Segments.Any())
				{
					var lineInPlate2D = GeomOperation.ConvertTo2D(lcs, lineCopy);
					var region2D = GeomOperation.ConvertTo2D(lcs, region);
					// The outline is closed so Clipper treats it as an area.
					region2D.Close();
					var polyController = new ClipperController();
					polyController.Add(lineInPlate2D, ClipperLib.PolyType.ptSubject);
					polyController.Add(region2D, ClipperLib.PolyType.ptClip);
					var lines = polyController.Intersection();

					foreach (var n in lines)
					{
						var npath = GeomOperation.ConvertTo3D(n.Outline);
						ret.Add(npath);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Draws a polyline in the given LCS with a black 0.001 pen. Line segments become lines,
		/// and arc segments become three-point arcs through start, intermediate and end points. Any
		/// other segment type is skipped.
		/// </summary>
		public static void AddPolyLine(Scene2D ret, IPolyLine3D pline, Matrix44 lcs)
		{
			var pcolor = System.Windows.Media.Colors.Black;
			double width = 0.001;
			double opacity = 1;
			Scene2D.Pen pp = new Scene2D.Pen(MediaExtend.Opacity(pcolor, opacity), width);

			// A copy is transformed, so the caller's polyline is left unchanged.
			var plLocal = new PolyLine3D(pline);
			GeomOperation.TransformToLCS(lcs, plLocal);
			GeomOperation.PolylineToWindowsPoints(plLocal);
			foreach (ISegment3D segment in plLocal.Segments)
			{
				if (segment is LineSegment3D)
				{
					Point winLinePoint1 = new Point(segment.StartPoint.X, segment.StartPoint.Y);
					Point winLinePoint2 = new Point(segment.EndPoint.X, segment.EndPoint.Y);
					ret.AddLine(winLinePoint1, winLinePoint2, pp, null);
				}
				else if (segment is ArcSegment3D)
				{
					var winArcSegment = segment as ArcSegment3D;
					Point winLinePoint1 = new Point(segment.StartPoint.X, segment.StartPoint.Y);
					Point winLinePoint2 = new Point(winArcSegment.IntermedPoint.X, winArcSegment.IntermedPoint.Y);
					Point winLinePoint3 = new Point(segment.EndPoint.X, segment.EndPoint.Y);
					var arc2d = new Arc2D(winLinePoint1, winLinePoint2, winLinePoint3);
					ret.AddArc(arc2d, pp, null);

				}

			}
		}

		internal Scene2D DrawOutLine()
		{
			// The outline and every opening use the same LCS, so the holes line up with the
			// outline.
			var lcs = GetLcs(structElem.GeometricRegion);
			Scene2D ret = new Scene2D();
			AddPolyLine(ret, structElem.GeometricRegion.Outline, lcs);

			foreach (var op in structElem.GeometricRegion.Openings)
			{
				AddPolyLine(ret, op, lcs);
			}
			return ret;
		}

		internal Matrix44 GetLcs(GALVENO.Geometry3D.IRegion3D reg)
		{
			// ViewLCS wins when set. Because of the as cast, it must be a Matrix44 instance: any
			// other IMatrix44 implementation gives null here.
			var lcs = GeomOperation.MatrixRegion(reg);
			if (this.viewLCS != null)
				lcs = viewLCS as Matrix44;
			return lcs;

		}

		/// <summary>
		/// in local coordinates
		/// </summary>
		internal Scene2D DrawMesh(IList<ISegment3D> segments, System.Windows.Media.Color penColor, double penValue, double opacity)
		{
			// Each segment end point is passed through TransformToLCS and drawn by its X and Y as
			// a straight line, so arcs in the list are drawn as chords.
			var lcs = GetLcs(structElem.GeometricRegion);
			Scene2D ret = new Scene2D();

			Scene2D.Pen pp = new Scene2D.Pen(MediaExtend.Opacity(penColor, opacity), penValue);
			for (int i = 0; i < segments.Count; i++)
			{
				var s = segments[i];
				var pl = lcs.TransformToLCS(s.StartPoint);
				var pe = lcs.TransformToLCS(s.EndPoint);
				ret.AddLine(new Point(pl.X, pl.Y), new Point(pe.X, pe.Y), pp, null);
			}
			return ret;
		}

		/// <summary>
		/// in local coordinates
		/// </summary>
		internal Scene2D DrawMesh(double opacity = 1)
		{
			// Mesh edges are drawn black with width 0.001; reading FemMeshSegments builds the mesh
			// if needed.
			return DrawMesh(this.FemMeshSegments, System.Windows.Media.Colors.Black,
				0.001, opacity);
		}

		/// <summary>
		///  in local coordinates
		/// </summary>
		internal Scene2D DrawMeshNode(double opacity = 1)
		{
			// Reading FemMeshPoints builds the mesh if needed; each node gets a cross mark.
			return DrawMeshNode(this.FemMeshPoints.Values, System.Windows.Media.Colors.Black, 0.001, opacity);
		}

		/// <summary>
		/// penValue is used as the mark size, and the colour carries the opacity.
		/// </summary>
		internal Scene2D DrawMeshNode(ICollection<IPoint3D> nodes, System.Windows.Media.Color penColor, double penValue, double opacity)
		{
			var lcs = GetLcs(structElem.GeometricRegion);
			Scene2D ret = new Scene2D();

			var penDot = MediaExtend.Opacity(penColor, opacity);
			foreach (var ipoi in nodes)
			{
				var pl = lcs.TransformToLCS(ipoi);
				ret.AddMark(new Point(pl.X, pl.Y), Scene2D.MarkShape.Cross, penValue, penDot, null);
			}

			return ret;
		}


		public Scene2D DrawIsobands(double opacity)
		{
			var isobands = Isobands;
			// Reading Isobands builds the cache if needed.
			Scene2D ret = new Scene2D();
			if (isobands == null)
				return ret;

			var lcs = GetLcs(structElem.GeometricRegion);
			// Each isoband becomes one filled Path2D with a closed polyline per band. A band's
			// segments are chained: the first start point, then every end point, so three segments
			// give four points.
			foreach (var isoband in isobands)
			{
				Scene2D.Brush brush = new Scene2D.Brush(MediaExtend.Opacity(isoband.Color, opacity));
				Path2D path = new Path2D();
				foreach (var bands in isoband.BaseBands)
				{
					List<System.Windows.Point> v = new List<System.Windows.Point>();
					for (int i = 0; i < bands.Count; i++)
					{
						IPoint3D pl = lcs.TransformToLCS(bands[i].StartPoint);
						IPoint3D pe = lcs.TransformToLCS(bands[i].EndPoint);
						if (i == 0)
						{
							v.Add(new Point(pl.X, pl.Y));
						}
						v.Add(new Point(pe.X, pe.Y));
					}
					path.AddPolyline(new Path2D.Polyline(v, true, null));
				}
				ret.AddRegion(path, brush, null);
			}
			return ret;
		}



		/// <summary>
		/// in local coordinates
		/// </summary>
		/// <param name="opacity">0-1</param>
		internal Scene2D DrawIsolines(double opacity)
		{
			// Isolines are chained like isobands, but as open polylines drawn with a width-0 pen
			// and no fill.
			var isoline = this.Isolines;
			Scene2D ret = new Scene2D();

			foreach (var isob in isoline)
			{
				Scene2D.Pen pp = new Scene2D.Pen(MediaExtend.Opacity(isob.Color, opacity), 0);
				Path2D path = new Path2D();
				foreach (var bands in isob.BasePolylines)
				{
					List<System.Windows.Point> v = new List<System.Windows.Point>();
					for (int i = 0; i < bands.Count; i++)
					{
						if (i == 0)
						{
							v.Add(new Point(bands[i].StartPoint.X, bands[i].StartPoint.Y));
						}
						v.Add(new Point(bands[i].EndPoint.X, bands[i].EndPoint.Y));
					}
					path.AddPolyline(new Path2D.Polyline(v, false, null));
				}
				ret.AddRegion(path, pp, null);
			}
			return ret;
		}

		public Scene2D DrawLegend()
		{

			// Reading the property fills myIsobands; the local x itself is not used.
			if (myIsobands == null)
			{
				var x = this.Isobands;
			}

			double minValue = myIsobands.MinValue;
			double maxValue = myIsobands.MaxValue;
			// A zero range has no legend, and the caller receives null.
			if (GALVENO.GiCL2D.Extension.IsZero(maxValue - minValue))
				return null;

			var nameValues = myResultsData.ResultsSettings.ActResultsProp.IdentString;
			var unit = myResultsData.ResultsSettings.ActResultsProp.Unit;
			string unitString = unit.Convert(0.0, typeof(double), "signOnly", null) as string;

			// Min and max are formatted in display units without formatting and parsed back to
			// doubles. A failed parse leaves 0.
			string minValueString = unit.Convert(minValue, typeof(double), "defaultNoFormat", null) as string;
			string maxValueString = unit.Convert(maxValue, typeof(double), "defaultNoFormat", null) as string;

			double.TryParse(minValueString, out var minValueV);
			double.TryParse(maxValueString, out var maxValueV);

			var title = string.Format("{0} [{1}]", nameValues, unitString);
			if (myResultsData.ResultsSettings.TypeResults == TypeResults.Stress)
			{
				title = string.Format("{0} [{1}]", nameValues, unitString);
			}

			// Check values in stress mode get a check meter; all other results get a colour
			// palette.
			if (myResultsData.ResultsSettings.TypeResults == TypeResults.CheckValues
				&& myResultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.Stress)
			{
				IList<double> checkValues = new List<double>();
				this.myResultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);
				double maxValBar = 0;
				double maxlimitStress = 0;
				double okPercent = 0;

				if (myResultsData.ResultsSettings.ActResultsProp.magnitude == (int)ResultsValues.Stress)
				{
					double.TryParse(unit.Convert(myResultsData.MaxValue, typeof(double), "defaultNoFormat", null) as string, out maxValBar);
					double.TryParse(unit.Convert(myResultsData.LimitStress100Per, typeof(double), "defaultNoFormat", null) as string, out maxlimitStress);
					okPercent = myResultsData.LimitEqStress;
				}

				if (myResultsData.ResultsSettings.ActResultsProp.magnitude == (int)ResultsValues.PlasticStrain)
				{
					double.TryParse(unit.Convert(myResultsData.MaxValue, typeof(double), "defaultNoFormat", null) as string, out maxValBar);
					double.TryParse(unit.Convert(myResultsData.LimitPlasticStrain, typeof(double), "defaultNoFormat", null) as string, out maxlimitStress);
					// For plastic strain, the ok share is MinValue divided by LimitPlasticStrain,
					// raised to 0.09 when under 0.1. For example, MinValue 0.002 and limit 0.05
					// give 0.04, which becomes 0.09.
					okPercent = (myResultsData.MinValue) / myResultsData.LimitPlasticStrain;
					if (okPercent < 0.1)
						okPercent = 0.09;
				}
				var data = new ExpressPictures.CheckMeterData(title, maxValBar, maxlimitStress, myResultsData.ResultsSettings.ActResultsProp.magnitude == (int)ResultsValues.PlasticStrain)
				{ OkPercent = okPercent };

				return ExpressPictures.CheckMeter(data);
			}
			else
			{
				// The palette takes its colours from the cached isobands and the converted min and
				// max as range ends.
				var colors = this.myIsobands.GetColorList(this.myIsobands.NumberColors);
				return ExpressPictures.PaletteInfo(title, colors, minValueV, maxValueV, 2, 1, null, 1.4);
			}

		}
	}
}
