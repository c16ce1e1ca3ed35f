/*
 * Draws a fatigue check section as a thin solid strip around its section line. Region takes the
 * first and last points of the subject's section line and moves them into the plate's local frame.
 * There it offsets them above and below along local z by half the plate thickness plus 0.02, and
 * it returns a closed four-point outline. The region is rebuilt on every read, including reads
 * through NodesCount. Its colour becomes the palette's current colour when a selected item of the
 * subject's type has the subject's Id, and no associated entities are prepared.
 */
using AnalysisModel;
using GALVENO;
using GALVENO.Geometry3D;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.Strategy;
using GALVENO.GraphlorlaNex.Strategy.RegionStrategy;
using CI.Palettes;
using CI.Presenter;
using GALVENO.PresentationStrategy;
using GALVENO.Results;
using GALVENO.StructModel.StructElement;
using SyneLin.ConnectionPresenter;
using SyneLin.Connections.Model;
using Region3D = GALVENO.Geometry3D.Region3D;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using Media3D = System.Windows.Media.Media3D;

namespace SyneLin.ResultsConnectionPresenter
{
  internal class FatiguePresenter : IPresenter,
    GALVENO.Strategy.RegionStrategy.IRegionDrawStrategyData,
    ICompleteDrawStrategyData
  {
    CheckResultVM checkResult;
    IConnectionPresenterSetup connectionPresentSetup;

    public FatiguePresenter(IConnectionPresenterSetup connectionPresentSetup, CheckResultVM checkResult)
    {
      this.checkResult = checkResult;
      this.connectionPresentSetup = connectionPresentSetup ;

    }

    /// <summary>
    /// When the subject is not a FatigueVM, the region is returned with no outline set.
    /// </summary>
    public IRegion3D Region
    {
      get
      {
        var plate = (checkResult.Subject as FatigueVM)?.Plate;
        IRegion3D r = new Region3D();

        var subject = checkResult.Subject as FatigueVM;

		    if (subject != null)
        {
          var pt0 = subject.SectionLine.FirstOrDefault();
          var pt1 = subject.SectionLine.Last();
          
          r.Outline = CreateRegion(new Point3D(pt0), new Point3D(pt1), plate.LCS, plate.Thickness*0.5);
        }

        return r;
      }
    }

    /// <summary>
    /// Example: with a half thickness of 0.005, delta is 0.025; the corners run pt0 up, pt1 up, pt1
    /// down and pt0 down, which forms a loop that does not cross itself, and Close joins the last
    /// corner back to the first.
    /// </summary>
    IPolyLine3D CreateRegion(Point3D pt0, Point3D pt1, IMatrix44 lCS, double th05)
    {
      double delta = th05 + 0.02;

      var pts = new List<IPoint3D>();
      // Despite their names, these hold local coordinates; the corners are built there and then
      // transformed back to global ones.
      var pts0GCS = lCS.TransformToLCS( pt0);
      var pts1GCS = lCS.TransformToLCS( pt1);


      var eta00 =new Point3D(pts0GCS.X, pts0GCS.Y, pts0GCS.Z + delta);
      var eta10 = new Point3D(pts1GCS.X, pts1GCS.Y, pts1GCS.Z + delta);
      
      var eta01 = new Point3D(pts1GCS.X, pts1GCS.Y, pts1GCS.Z - delta);
      var eta11 = new Point3D(pts0GCS.X, pts0GCS.Y, pts0GCS.Z - delta);

      
      pts.Add(lCS.TransformToGCS(eta00));
      pts.Add(lCS.TransformToGCS(eta10));
      pts.Add(lCS.TransformToGCS(eta01));
      pts.Add(lCS.TransformToGCS(eta11));
     
      var plg = GeomOperation.GetPolylineFromPointList(pts, false);
      plg.Close();

      return plg;
    }

    public double OffsetX
    {
      get { return 0; }
    }

    public double OffsetY
    {
      get { return 0; }
    }

    public double OffsetZ
    {
      get { return 0; }
    }

    public double ScaleXYZ
    {
      get { return 1; }
    }

    public bool DrawNodeLabels
    {
      get { return false; }
    }

    public int NodesCount
    {
      get { return Region.Outline.Count; }
    }

    /// <summary>
    /// The default is dark blue at alpha 50. A selected FatigueSectionsVM with the subject's Id is
    /// checked first, then a FatigueVM, and either match gives the palette colour.
    /// </summary>
    public System.Windows.Media.Color Color
    {
      get
      {
        System.Windows.Media.Color color = System.Windows.Media.Color.FromArgb(50, 0, 0, 139);
        bool lIsSelected = checkResult.Subject is FatigueSectionsVM && connectionPresentSetup.SelectedItems.Any(item => item is FatigueSectionsVM && (item as FatigueSectionsVM).Id == checkResult.Subject.Id);

        if (lIsSelected)
        {
          color = connectionPresentSetup.PaletteSetting.Current;
        }
        else
        {
          lIsSelected = checkResult.Subject is FatigueVM && connectionPresentSetup.SelectedItems.Any(item => item is FatigueVM && (item as FatigueVM).Id == checkResult.Subject.Id);
          if (lIsSelected)
          {
            color = connectionPresentSetup.PaletteSetting.Current;
          }
        }

        return color;
      }
    }

    public System.Enum TypeStrategy
    {
      get
      {
        return RegionStrategyTypes.RegionEntitySolid;
      }
    }

    public string FontFamilyName
    {
      get { return string.Empty; }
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
      get { return false; }
    }

    public System.Windows.Media.Color LabelColor
    {
      get { return System.Windows.Media.Color.FromArgb(255, 0, 0, 0 ); }
    }

    public System.Windows.Media.Color LabelBackgroundColor
    {
      get { return System.Windows.Media.Color.FromArgb(255, 125, 125, 125);}
    }

    public int UniqueID
    {
      get
      {
        return this.GetHashCode();
      }
    }

    public bool IsSelected
    {
      get;
      private set;
    }

    public string GetNodeLabel(int nodeIndex)
    {
      return string.Empty;
    }

    public IPoint3D GetNode(int nodeIndex)
    {
      return null;
    }

    public IDrawEntity PrepareDrawEntity()
    {
      IDrawStrategy str = StrategyFactory.GetRegionStrategy(TypeStrategy);
      
      if (str == null)
        return null;
      
      var entity = str.BuildDrawElement(this);
      
      return entity;
    }

    public IList<IDrawEntity> PrepareAssociatedDrawEntities()
    {
      return null;
    }

    /// <summary>
    /// Reports the check result; assigning throws NotSupportedException.
    /// </summary>
    public IModelItem DataElement { get => checkResult; set => throw new NotSupportedException(); }

    public Alignment Alignment => Alignment.PlaneRight;

    public double Thickness => 0.0005;

    public Vector3D? Normal => null;
  }
}
