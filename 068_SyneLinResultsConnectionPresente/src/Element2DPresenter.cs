/*
 * Supplies the drawing data for one 2D structural element of a results model and builds its 3D
 * draw entities. Either constructor takes the element, analysis model, results and settings, and
 * caches a high-strength-steel flag from the element's material. PrepareDrawEntity asks
 * StrategyFactory for the region strategy that the setup's UseTexture1D flag selects and passes
 * this object in as the strategy's data. The strategy then reads region geometry, mesh, isolines,
 * isobands and palette through the properties below. The mesh, isoline and isoband objects belong
 * to the instance and are refilled on each property read, so the FEM node and label collections
 * return whatever the last refill left.
 */
using AnalysisModel;
using GALVENO.Results;
using GALVENO.Results.Graphic;
using GALVENO.Results.Presenter;
using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.Geometry3D;
using GALVENO.PresentationStrategy;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using CI.Presenter;
using CI.Presenter.Segment;
using GALVENO.DataModel;

using System.Collections.Generic;
using SyneLin.ConnectionPresenter;
using System.Linq;
using System.Windows.Media;
using System;
using System.Windows.Data;
using System.Windows.Controls;
using SegmentStrategyType = GALVENO.GraphlorlaNex.Strategy.SegmentStrategy.SegmentStrategy;

namespace SyneLin.ResultsConnectionPresenter
{
  using System.Windows.Media;
  using GALVENO;
  using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
  using GALVENO.Results;
  using GALVENO.StructModel.Libraries.Material;
  using GALVENO.StructModel.StructElement;
  using SyneLin.ConnectionPresenter;
  using System;
  using System.Collections.Generic;
  using System.Windows.Data;

  /// <summary>
  /// Implements several draw-strategy data interfaces at once, so whichever region strategy is
  /// chosen reads the same instance; an interface member with the same name and type as a public
  /// member here shares that implementation unless it is implemented explicitly.
  /// </summary>
  internal class Element2DPresenter : IPresenter,
    GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData,
    IIsolinesDrawStrategyData,
    IIsobandsDrawStrategyData,
    ICompleteDrawStrategyData,
    IIsobands1DTextureDrawStrategyData
  {
    Isolines isolines;
    Isobands isobands;

    /// <summary>
    /// Shared mesh graphic: FemMeshSegments clears and rebuilds it, Isolines hands it to isoline
    /// generation, and the label and FemNodes properties read from it.
    /// </summary>
    GraphicFemMesh geometryFemMesh;

    AnalysisModel.IAnalysisModel analysisModel;
    IConnectionPresenterSetup element2DPresenterSetup;
    IResultsData resultsData;
    IResultsSettings resultsSettings;

    TypeResults originTypeResult;

		/// <summary>
		/// The data element of this instance.
		/// </summary>
		IElement2D StructElement2D { get; set; }

    /// <summary>
    /// Set by InitDataMaterial and passed to every GetIsobandsCheckValues call below.
    /// </summary>
    bool highStrengthSteel;

    /// <summary>
    /// Reads everything from the bundled draw data, taking the results settings from the bundle
    /// itself rather than from its results object; InitDataMaterial comes last because it reads the
    /// element's material.
    /// </summary>
    internal Element2DPresenter(IResults2DDataDraw3D dataElmt, IConnectionPresenterSetup element2DPresenterSetup)
    {
      StructElement2D = dataElmt.StructElement2D;
      this.analysisModel = dataElmt.AnalysisModel;
      this.resultsData = dataElmt.Results;
      this.element2DPresenterSetup = element2DPresenterSetup;
      this.resultsSettings = dataElmt.ResultsSettings;
      this.isolines = new Isolines();
      // The count of 20 matches the 20 later passed to PrepareIsobandLimits.
      this.isobands = new Isobands(20);
      this.geometryFemMesh = new GraphicFemMesh();

      InitDataMaterial();
    }

    /// <summary>
    /// Here resultsSettings is what resultsData.ResultsSettings returned at construction; the
    /// isoband code reads both of them.
    /// </summary>
    internal Element2DPresenter(IConnectionPresenterSetup element2DPresenterSetup, AnalysisModel.IAnalysisModel analysisModel, IResultsData resultsData, IElement2D structElement2D)
    {
      StructElement2D = structElement2D;
      this.analysisModel = analysisModel;
      this.element2DPresenterSetup = element2DPresenterSetup;
      this.resultsData = resultsData;
      this.resultsSettings = resultsData.ResultsSettings;
      this.isolines = new Isolines();
      this.isobands = new Isobands(20);
      this.geometryFemMesh = new GraphicFemMesh();
      this.originTypeResult = resultsSettings.TypeResults;

      InitDataMaterial();
    }

    /// <summary>
    /// The flag ends true only when the material is steel and reports high strength; a non-steel or
    /// null material fails the pattern match and leaves it false.
    /// </summary>
    private void InitDataMaterial()
    {
      highStrengthSteel = false;

      if (StructElement2D.Material is IMatSteel steel)
      {
        if (steel.IsHighStrengthSteel())
        {
          highStrengthSteel = true;
        }
      }
    }

		#region IDrawElement interface implementation

		/// <summary>
		/// Gets or sets the data element of this instance.
		/// </summary>
		public IModelItem DataElement
		{
			get
			{
				return StructElement2D;
			}
			// An element assigned directly replaces only the element; any other value is treated
			// as bundled results draw data, from which the element, analysis model and results are
			// all replaced.
			set
			{
				StructElement2D = value as IElement2D;

        if(StructElement2D == null)
        {
          var elmt = value as IResults2DDataDraw3D;
          StructElement2D = elmt.StructElement2D;
          analysisModel = elmt.AnalysisModel;
          resultsData = elmt.Results;
        }
			}
		}

    /// <summary>
    /// Whether to draw element label or not.
    /// </summary>
    public bool DrawElement2DLabel
    {
      // Always false, so FemMeshSegments never enters its element-label branch.
      get { return false; }
    }

    /// <summary>
    /// The color of label
    /// </summary>
    public System.Windows.Media.Color Color
    {
      // Selected elements take the palette's current colour and all others black; AddEdge copies
      // this colour onto every edge.
      get
      {
        if (element2DPresenterSetup.SelectedItems.Contains(DataElement))
          return element2DPresenterSetup.PaletteSetting.Current;

        return System.Windows.Media.Colors.Black;
      }
    }

    public System.Enum TypeStrategy
    {
      get
      {
        return RegionStrategy();
      }
    }

    public string FontFamilyName
    {
      get { return "Tahoma"; }
    }

    public float FontSize
    {
      get { return 8.25f; }
    }

    public string Label
    {
      get { return string.Empty; }
    }

    public bool FillLabelBackGround
    {
      get { return true; }
    }

    public System.Windows.Media.Color LabelColor
    {
      get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0); }
    }

    public System.Windows.Media.Color LabelBackgroundColor
    {
      get { return System.Windows.Media.Color.FromArgb(255, 125, 125, 125); }
    }

    /// <summary>
    /// Picks the 1D-texture isoband strategy when the setup asks for textures, otherwise solid
    /// regions coloured per node. Neither type is among those IsDrawEdge accepts, so no outline
    /// edges are added while this choice stands.
    /// </summary>
    private System.Enum RegionStrategy()
    {
      if (element2DPresenterSetup.UseTexture1D)
        return RegionStrategyTypes.RegionTypeIsobands1DTexture;

      return RegionStrategyTypes.RegionEntitySolidNodeColor;
    }

    #endregion

    #region IIdeaDrawStrategy

    /// <summary>
    /// Based on the object hash, so the ID tells presenter instances apart, not elements; two
    /// presenters for the same element get separate IDs unless their hashes collide.
    /// </summary>
    public int UniqueID
    {
      get
      {
        return this.GetHashCode();
      }
    }

    public bool IsSelected
    {
      get
      {
        return false;
      }
    }
    #endregion

    #region IRegionDrawStrategyData Members

    public GALVENO.Geometry3D.IRegion3D Region
    {
      get { return StructElement2D.GeometricRegion; }
    }

    public double OffsetX
    {
      get { return 0; }
    }

    public double OffsetY
    {
      get { return 0; }
    }

    /// <summary>
    /// Only the Z offset is non-zero: the region is shifted by the element's eccentricity and drawn
    /// unscaled.
    /// </summary>
    public double OffsetZ
    {
      get { return StructElement2D.EccentricityZ; }
    }

    public double ScaleXYZ
    {
      get { return 1; }
    }

    public bool DrawNodeLabels
    {
      get { return false; }
    }

    /// <summary>
    /// No separate node list is exposed: the count is zero and GetNode returns null for any index.
    /// </summary>
    public int NodesCount
    {
      get { return 0; }
    }

    public string GetNodeLabel(int nodeIndex)
    {
      return string.Empty;
    }

    public GALVENO.Geometry3D.IPoint3D GetNode(int nodeIndex)
    {
      return null;
    }

    /// <summary>
    /// Alignment is mustered relative to plane: face of column or top flange of beam.
    /// </summary>
    public Alignment Alignment
    {
      get { return Alignment.PlaneRight; }
    }

    public double Thickness
    {
      get { return StructElement2D.Thickness; }
    }

    public GALVENO.Geometry3D.Vector3D? Normal
    {
      get { return null; }
    }
    #endregion

    #region IInternalNodesDrawStrategyData
    public ICollection<GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ElementLabel> Element1DLabels
    {
      get { return geometryFemMesh.Element1DLabels; }
    }

    public ICollection<GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ElementLabel> Element2DLabels
    {
      get { return geometryFemMesh.Element2DLabels; }
    }
    #endregion

    #region IFemMeshDrawStrategyData Members

    /// <summary>
    /// Rebuilds the mesh on every read. With results present, node displacements and the global
    /// deformed-mesh switch and scale shape the mesh; without results it is built undeformed,
    /// though the scale is still passed.
    /// </summary>
    public ICollection<ISegment3D> FemMeshSegments
    {
      get
      {
        geometryFemMesh.Clear();

        IDictionary<int, IPoint3D> nodesDxyz;

        if (resultsData != null)
        {
          nodesDxyz = resultsData.NodesDxyz;
          FemMeshHelper.ConvertToGeometry(StructElement2D.Id, analysisModel, nodesDxyz, geometryFemMesh,
				    resultsSettings.ResultsSettingsGlobal.MeshDeformed, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);
        }
        else
        {
          FemMeshHelper.ConvertToGeometry(StructElement2D.Id, analysisModel, null, geometryFemMesh,
				    false, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);
        }

				// Prepare values

        IList<IFemElement2D> elements2D;

				// Label values are built only when labels are enabled, the analysis model maps
				// this element's id to FE elements and the results hold 2D values for the element.
				if (DrawElement2DLabel && analysisModel.MapStructuralElem2D.TryGetValue(StructElement2D.Id, out elements2D))
				{
					// Only one plate
					if(resultsData.Member2DResultsValue.TryGetValue(StructElement2D.Id, out IMember2DResultValue memValues))
					{
						// Cleared first so that repeated reads do not pile up labels.
						geometryFemMesh.Element2DLabels.Clear();

						IDictionary<int, String> lValues = CreateFormatedValues(memValues);

						// Use settings values
						IDictionary<int, IPoint3D> nodesMesh = FemMeshHelper.PrepareDictionaryOfNodesOneElem2D(StructElement2D.Id, analysisModel, resultsData.NodesDxyz,
							resultsSettings.ResultsSettingsGlobal.MeshDeformed, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);

						FemMeshHelper.PrepareElement2DUserLabels(lValues, elements2D,nodesMesh, geometryFemMesh.Element2DLabels);
					}
				}

        return geometryFemMesh.FemMeshSegments;
      }
    }

    /// <summary>
    /// Maps each FE element id to its node-0 value, formatted by the active result's unit
    /// converter; elements without a node 0 get no entry. For example, element 7 with a node-0
    /// value of 0.25 yields key 7 and the converter's string for 0.25. The keys come from a
    /// dictionary, so Add never meets a duplicate.
    /// </summary>
    private IDictionary<int, String> CreateFormatedValues(IMember2DResultValue memValues)
    {
      IDictionary<int, String> lValues = new Dictionary<int, String>();
      IValueConverter lConverter = resultsData.ResultsSettings.ActResultsProp.Unit;

      foreach (KeyValuePair<int, IElementResultValue> elemValues in memValues.ElementResults)
      {
        // Only first node
        if (elemValues.Value.NodeResults.TryGetValue(0, out var nodeResult))
        {
          // Get values only in base units so don't care about ResultSerie
          string lValFormated = lConverter.Convert(nodeResult.Value, typeof(System.Double), "", null) as String;
          lValues.Add(elemValues.Key, lValFormated);
        }

      }
      return lValues;
    }


    #region INodeLabelsDrawStrategyData Members

    public ICollection<GALVENO.GraphlorlaNex.Strategy.RegionStrategy.ElementLabel> NodeLabels
    {
      get { return geometryFemMesh.NodeLabels; }
    }
    #endregion
    #endregion

    #region IIsolinesDrawStrategyData Members

    /// <summary>
    /// Isolines are drawn without the mesh and without a colour spectrum; the public DrawFemMesh
    /// below serves the isoband interface instead.
    /// </summary>
    bool IIsolinesDrawStrategyData.DrawFemMesh
    {
			get { return false; }
		}

    bool IIsolinesDrawStrategyData.DrawColorSpectrum
    {
      get { return false; }
    }

    /// <summary>
    /// Regenerated into the shared isolines object on every read, with 20 steps plus the zero
    /// isoline, before its base isolines are returned.
    /// </summary>
    public ICollection<Isoline> Isolines
    {
      get
      {
        bool plateBucklingFactor = true;

        isolines.AddZeroIsoline = true;
        isolines.StepCount = 20;

        isolines.GenerateIsolines(StructElement2D, analysisModel, resultsData, resultsSettings,
				  plateBucklingFactor, geometryFemMesh, false, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);

        return isolines.BaseIsolines;
      }
    }
    #endregion

    #region IIsobandsDrawStrategyData Members

    public bool DrawFemMesh
    {
      get
      {
        return resultsSettings.ResultsSettingsGlobal.DrawMesh;
      }
    }

    bool IIsobandsDrawStrategyData.DrawColorSpectrum
    {
      get { return false; }
    }

    /// <summary>
    /// Gets the isobands
    /// </summary>
    public ICollection<Isoband> Isobands
    {
      get
      {
        // Black - highest value
        // Red	- lowest value
        isobands.SetIndigo();

        // No display of isoband value fields
        isobands.DisplayLabelElement1D = false;
        isobands.DisplayLabelElement2D = false;
        isobands.DisplayLabelNodes = false;

        if ((resultsSettings.TypeResults == TypeResults.SumRatio) &&
          (resultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.StrainCheck))
        {
          IList<double> effAreaValues = new List<double>();

          resultsData.GetIsobandsCheckValuesEffArea(effAreaValues);
          isobands.PrepareCheckIsobandsStrain(effAreaValues);

          isobands.AddResultsToIsobandsUser(StructElement2D, analysisModel,
		resultsData, resultsSettings, resultsSettings.ResultsSettingsGlobal.MeshDeformed, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);
        }
        else if ((resultsSettings.TypeResults == TypeResults.Check) &&
          (resultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.StrainCheck))
        {
          IList<double> checkValues = new List<double>();

          resultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);

          // 0 - Strains, 1 - Stresses
          if (resultsData.ResultsSettings.ActResultsProp.magnitude == 0)
          {
            isobands.PrepareCheckIsobandsStrain(checkValues);

          }else
          {
            isobands.PrepareCheckIsobandsStress(checkValues);
          }

          isobands.AddResultsToIsobandsUser(StructElement2D, analysisModel,
		resultsData, resultsSettings, resultsSettings.ResultsSettingsGlobal.MeshDeformed, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);
        }
        else
        {
          // Before the limits are made, check results in strains and the thickness-usage,
          // sum-ratio and plastic-group result types switch to the empty-indigo palette.
          if ((resultsSettings.TypeResults == TypeResults.Check) &&
            (resultsData.ResultsSettings.ActResultsProp.magnitude == 0))
            isobands.SetEmptyIndigo();

          if (resultsData.ResultsSettings.TypeResults == TypeResults.ThicknessUsage ||
            resultsData.ResultsSettings.TypeResults == TypeResults.SumRatio ||
            resultsData.ResultsSettings.TypeResults == TypeResults.ResultGroupPlastic
            )
            isobands.SetEmptyIndigo();

          isobands.PrepareIsobandLimits(20,
		resultsData.MinValue, resultsData.MaxValue);

          // After the limits are made, check results in stresses get an empty red band.
          if ((resultsData.ResultsSettings.TypeResults == TypeResults.Check) &&
            (resultsData.ResultsSettings.ActResultsProp.magnitude == 1))
            isobands.InsertEmptyRed();

          // Check results in strains get an empty isoband from the first to the second check
          // value; for example, values 0.002 and 0.05 give a band from 0.002 to 0.05, and fewer
          // than two values insert nothing.
          if ((resultsData.ResultsSettings.TypeResults == TypeResults.Check) &&
            (resultsData.ResultsSettings.ActResultsProp.magnitude == 0))
          {
            IList<double> checkValues = new List<double>();

            resultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);

            // First two results cer the strain range
            if (checkValues.Count > 1)
              isobands.InsertEmptyIsoband(checkValues[0], checkValues[1], 0);
          }

          isobands.AddResultsToIsobandsUser(StructElement2D, analysisModel,
		resultsData, resultsSettings, resultsSettings.ResultsSettingsGlobal.MeshDeformed, resultsSettings.ResultsSettingsGlobal.DeformationIncrease);
        }
        return isobands.BaseBands;
      }

    }
      #endregion

    #region IIsobands1DTexture3DDrawStrategyData Members

    /// <summary>
    /// Points of the shared mesh as the last rebuild left them; this getter does not refill the
    /// mesh.
    /// </summary>
    public IDictionary<int, IPoint3D> FemNodes
    {
      get
      {
        return geometryFemMesh.FemMeshPoints;
      }
    }

    /// <summary>
    /// Null when the analysis model maps no FE elements to this element's id.
    /// </summary>
    public IList<IFemElement2D> FemElements
    {
      get
      {
        analysisModel.MapStructuralElem2D.TryGetValue(StructElement2D.Id, out var elems);
        return elems;
      }
    }

    /// <summary>
    /// Per-FE-element results for this element, or null when the results hold none for it.
    /// </summary>
    public IDictionary<int, IElementResultValue> FemElementValues
    {
      get
      {
        if(resultsData.Member2DResultsValue.TryGetValue(StructElement2D.Id, out IMember2DResultValue values))
        {
          return values.ElementResults;
        }

        return null;
      }
    }

    /// <summary>
    /// Returns the same node displacement dictionary that the mesh rebuild uses.
    /// </summary>
    public IDictionary<int, IPoint3D> BucklingValues
    {
      get { return resultsData.NodesDxyz; }
    }

    public IResultsSettings ResultsSettings
    {
      get { return resultsSettings; }
    }

    /// <summary>
    /// Repeats the Isobands palette logic step for step but stops before AddResultsToIsobandsUser,
    /// so it yields bands without element results mapped onto them. Both properties work on the one
    /// isobands object, so a read of either reshapes it and the two branches must be changed
    /// together.
    /// </summary>
    public List<Isoband> ColorPalete
    {
      get
      {
        // Black - highest value
        // Red	- lowest value
        isobands.SetIndigo();

        // No display of isoband value fields
        isobands.DisplayLabelElement1D = false;
        isobands.DisplayLabelElement2D = false;
        isobands.DisplayLabelNodes = false;

        if ((resultsSettings.TypeResults == TypeResults.SumRatio) &&
                (resultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.StrainCheck))
        {
          IList<double> effAreaValues = new List<double>();

          resultsData.GetIsobandsCheckValuesEffArea(effAreaValues);
          isobands.PrepareCheckIsobandsStrain(effAreaValues);
        }
        else if ((resultsSettings.TypeResults == TypeResults.Check) &&
          (resultsSettings.ResultsSettingsGlobal.PlasticityMode == PlasticityMode.StrainCheck))
        {
          IList<double> checkValues = new List<double>();
          
          resultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);

          // 0 - Strains, 1 - Stresses
          if (resultsData.ResultsSettings.ActResultsProp.magnitude == 0)
          {
            isobands.PrepareCheckIsobandsStrain(checkValues);
          }
          else
          {
            isobands.PrepareCheckIsobandsStress(checkValues);
          }
        }
        else
        {
          if ((resultsSettings.TypeResults == TypeResults.Check) &&
            (resultsData.ResultsSettings.ActResultsProp.magnitude == 0))
            isobands.SetEmptyIndigo();

          if (resultsData.ResultsSettings.TypeResults == TypeResults.ThicknessUsage ||
            resultsData.ResultsSettings.TypeResults == TypeResults.SumRatio ||
            resultsData.ResultsSettings.TypeResults == TypeResults.ResultGroupPlastic
            )
            isobands.SetEmptyIndigo();

          isobands.PrepareIsobandLimits(20,
        resultsData.MinValue, resultsData.MaxValue);

          if ((resultsData.ResultsSettings.TypeResults == TypeResults.Check) &&
            (resultsData.ResultsSettings.ActResultsProp.magnitude == 1))
            isobands.InsertEmptyRed();

          if ((resultsData.ResultsSettings.TypeResults == TypeResults.Check) &&
            (resultsData.ResultsSettings.ActResultsProp.magnitude == 0))
          {
            IList<double> checkValues = new List<double>();

            resultsData.GetIsobandsCheckValues(checkValues, highStrengthSteel);

            // First two results cer the strain range
            if (checkValues.Count > 1)
              isobands.InsertEmptyIsoband(checkValues[0], checkValues[1], 0);
          }
        }
        return isobands.BaseBands;
      }
    }
    #endregion

    #region IPresenter Members

    /// <summary>
    /// Returns null when the factory has no strategy for the chosen type; otherwise the built
    /// entity is marked selectable.
    /// </summary>
    public IDrawEntity PrepareDrawEntity()
    {
      IDrawStrategy str = StrategyFactory.GetRegionStrategy(TypeStrategy);

      if (str == null)
        return null;

      var entity = str.BuildDrawElement(this);
      entity.EntitySelectable = true;

      return entity;
    }

    /// <summary>
    /// Null without an element; otherwise a list of the outline's edges followed by each opening's
    /// edges, or an empty list when the region type does not draw edges.
    /// </summary>
    public IList<IDrawEntity> PrepareAssociatedDrawEntities()
    {
      if (StructElement2D == null)
        return null;

      IList<IDrawEntity> entities = new List<IDrawEntity>();

      if (IsDrawEdge((RegionStrategyTypes)TypeStrategy))
      {
        AddEdge(StructElement2D.GeometricRegion.Outline, entities);

        foreach (IPolyLine3D opening in StructElement2D.GeometricRegion.Openings)
        {
          AddEdge(opening, entities);
        }
      }

      return entities;
    }

    private void AddEdge(IPolyLine3D outline, IList<IDrawEntity> drawEntityList)
    {
      IDrawStrategy segmentStrategy = StrategyFactory.GetSegmentStrategy(default(SegmentStrategyType));

      foreach (ISegment3D segment in outline.Segments)
      {
        var edge = new Edge(segment, StructElement2D);
        edge.Color = Color;

        if (element2DPresenterSetup.SelectedItems.Contains(DataElement))
        {
          edge.LineThickness = 3f;
        }
        else
        {
          edge.LineThickness = 0.8f;
        }

        edge.TypeStrategy = TypeStrategy;

        IDrawStrategyData edgeData = edge;
        var entity = segmentStrategy.BuildDrawElement(edgeData);

        if (entity != null)
        {
          entity.DataElement = edge;
          drawEntityList.Add(entity);
        }
      }
    }

    /// <summary>
    /// Only the four plain region types draw edges.
    /// </summary>
    private bool IsDrawEdge(RegionStrategyTypes regionStrategy)
    {
      return regionStrategy == RegionStrategyTypes.RegionEntitySolid ||
        regionStrategy == RegionStrategyTypes.RegionEntitySolidTransparent ||
        regionStrategy == RegionStrategyTypes.RegionEntityTransparent ||
        regionStrategy == RegionStrategyTypes.RegionEntity;
    }
    #endregion
  }
}
