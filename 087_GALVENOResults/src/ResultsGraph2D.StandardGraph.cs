/*
 * Draws the 2D result diagram of one beam-like item and records where its value labels go; AddText
 * later turns one recorded label into scene text. DrawOneBeamGraphStandard first has GetMatrix44
 * collect one placement matrix per result section. It then walks the sections and reduces each
 * section's load-case values to a minimum, a maximum, or both (Moon mode). Each section's values
 * become graph points, gathered into an outline list (defFill) and a base or upper list
 * (listPoly1); these are filled and stroked, and are split into separately coloured pieces where
 * the value crosses the limit. Along the way the method adds hatch lines and fills the shared
 * listTextLocation with label positions keyed by ComparePair, keeping the stronger label where a
 * key is already taken so several diagrams can share one list. AddText picks the text alignment
 * from the label's quadrant and the sign of its value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;


using GALVENO.ResultsStorage;
using GALVENO.BasicTypes;
using GALVENO.SceneDrw2D;
using GALVENO.Geometry2D;
using GALVENO.Geometry3D;

using GALVENO.StructModel;
using GALVENO.StructModel.Structure;
using GALVENO.StructModel.CrisBim;
using GALVENO.StructModel.Materials;
using GALVENO.StructModel.Loads;
using GALVENO.StructModel.Connection;
using GALVENO.Common.CheckMember;
using GALVENO.Graph2D;
using GALVENO.Settings;

namespace GALVENO.Results
 {
  public partial class ResultsGraph2D  
  {
   /// <summary>
   /// Draws one member's diagram into scene2D, adds its labels to listTextLocation, and returns in
   /// lastDx the largest section position seen. minimum picks what is drawn: Minimum or Maximum
   /// draw one curve against the member axis, while Moon draws both the smallest and the largest
   /// curve and tracks their biggest spread. Nothing is drawn when the item is none of the five
   /// accepted kinds, or when GetMatrix44 did not give exactly one section per position.
   /// </summary>
   public static void DrawOneBeamGraphStandard(Scene2D scene2D, AnalysisModel.IAnalysisModel analysisModel, IResultsSettings resultsSettings, 
       IResultsBeamDrawData3D member, double endPos, ref double lastDx, double minDistHatch, MinMaxMoon minimum, TypeofColorsExtreme useLimit, SortedList<ComparePair, TextLocation> listTextLocation,
       Result2DDrawingSettings result2DDrawingSettings)
   {
        TextLocation txtlocMin = new TextLocation();
        TextLocation txtlocMax = new TextLocation();
        TextLocation txtlocExt = null;
        // Item is tested against five kinds and several may match at once; when more than one
        // length source matches, the later assignment wins.
        ILineSupportSegment lss = member.Item as ILineSupportSegment;
        IMember1D m = member.Item as IMember1D;
        ICheckMember cm = member.Item as ICheckMember;
        IDesignMember dm = member.Item as IDesignMember;
        IPolyLine3D ipl3d = member.Item as IPolyLine3D;
        
        
   if (m == null && cm == null && dm == null && lss == null && ipl3d == null) return;

        // The default of 1 keeps the dx/length ratios finite for check or design members, whose
        // length is not read here.
        double memberLength = 1;

        if (m != null) memberLength = m.Geometry.GetLength();
        if (lss != null) memberLength = lss.GeoSegment.GetLength();
        if (ipl3d != null) memberLength = ipl3d.GetLength();

        txtlocMin.Id = member.Item.Id;
        txtlocMax.Id = member.Item.Id;
        // nDx is the number of result sections along the member; nCase is the number of values per
        // section, of which only val[0] is used.
        int nDx = member.NumDx();
        int nCase = member.NumCase();
        bool is_printed = false;

        
        // Holds the previous section's graph point, used to start a new fill piece one section
        // back after an upward limit crossing.
        Point3D pos_before = new Point3D();

        // When a crossing is detected, tempMatrix44 still holds the previous section's matrix;
        // lastm44 then gets the current one for hatches and labels.
        IMatrix44 tempMatrix44 = null;
        IMatrix44 lastm44 = null;
        // extSection, extPositive and extNegative are created on the first value and then persist
        // across all sections, so they hold member-wide extremes; extMOON is member-wide too
        // unless the MomentPole setting resets it per section.
        ExtremeInSection extSection = null;
        ExtremeInSection extPositive = null;
        ExtremeInSection extNegative = null;
        ExtremeInSection extMOON = null;

        // The minimum and maximum of the section that last widened the Moon spread; they feed the
        // spread label.
        double? lastExtremVal = null;
        double? lastSeccondExtremVal = null;

        // The second point of each section: in Minimum and Maximum modes its Z stays 0, so it
        // traces the member axis; in Moon mode it carries the scaled largest value.
        Point3D actualPoint = new Point3D();

        double thick = 0;

        // listPoly1 gathers the actualPoint trace and defFill the tmp trace, one transformed point
        // per section; both are flushed and restarted at limit crossings.
        IList<Point> listPoly1 = new List<Point>();
        // Becomes true after the first section, so limit-crossing checks always have a previous
        // value to compare with.
        bool isAfterLimitExceed = false;
        IList< IdentSection > idSections = new List<IdentSection>();

        IList<Point> defFill = new List<Point>();
        // X of the section origin where the last hatch line was drawn, used to space hatches by
        // minDistHatch.
        double? initmilestonePosition = null;

        // thick is filled here and only passed on to the hatch-line calls.
        GetScale(member, ref thick);

        // This pass only collects one IdentSection per position into idSections. temppos is the
        // relative position: dx 2.5 on a member 10 long gives 0.25.
        for (int i = 0; i < nDx; i++)
        {
            double dx = member.GetDx(i);
  
          double temppos = member.GetDx(i) / memberLength;
          GetMatrix44(analysisModel, resultsSettings, member, endPos, result2DDrawingSettings.UncoiledView, memberLength, temppos, false, false, ref idSections);     
        }

        // kvuli neprogresivnimu prirustku
        double b_val_m = 0, b_val_p = 0;
        // Reset before being raised to the largest dx of this member.
        lastDx = 0;

        // Every later step indexes idSections by section, so a partial set aborts the drawing.
        if (idSections.Count!= nDx) return;

        // A zero spacing means a hatch at every section; otherwise hatches are thinned out.
        bool isZeroMinDist = minDistHatch.IsZero();
        Color color_line = member.ColorLine;
        Color color_fill = member.ColorFill;

        // vyber barev pro mez soucinitele vyuzitosti
        if (useLimit == TypeofColorsExtreme.ColoringMemberUsageRatio
            && !member.LimitValue.IsZero())
        {
            // Set only once a value has been read, so an item without sections or cases never
            // switches colours here.
            bool isOverOne = false;

            for (int i = 0; i < nDx; i++)
            {
                for (int j = 0; j < nCase; j++)
                {
                    double[] val = null;
                    member.GetVal(i, j, ref val);

                    if (extSection == null)
                    {
                        extSection = new ExtremeInSection();
                        extSection.Val = val[0];
                        isOverOne = true;
                    }
                    // Keeps the largest first value over all sections and cases of the member.
                    if (extSection.Val < val[0]) extSection.Val = val[0];
                }
            }

            // Example: with limit 1.0 and a largest value of 1.15 anywhere on the member, the
            // whole diagram starts in ColorFillNoSatisfy.
            if (isOverOne != false && extSection.Val > member.LimitValue)
            {
                color_line = member.ColorFillNoSatisfy;
                color_fill = member.ColorFillNoSatisfy;
            }

            // Reset so that the main loop starts its own extreme search.
            extSection = null;
        }

        // tisk jen jedne hodnoty pro dva useky vedle sebe
        bool TextAfter = false;
        // Without pairing, every section may carry a MomentPole label; with pairing, TextAfter
        // starts false and toggles per section, so only odd-indexed sections get one.
        if (!result2DDrawingSettings.PrintOneValueFor2Sections) TextAfter = true;
        
        for (int i = 0; i < nDx; i++)
        {
            // Raised when this section sets a new member-wide extreme (or the first one); this
            // triggers recomputing the matching label location below.
            bool isMinEx = false;
            bool isMaxEx = false;
            bool isMoonEx = false;
            // Per-section extremes over the load cases: in Minimum mode maxValue ends as the
            // smallest value, and in Maximum mode as the largest; in Moon mode minValue is the
            // smallest and maxPick the largest.
            double? maxValue = null;
            double? minValue = null;
            double? maxPick = null;

           double dx = member.GetDx(i);
            // With MomentPole the spread is judged per section, so every section with cases gets
            // isAddedMoon.
            if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.MomentPole)
            {
                extMOON = null;
            }

            if (lastDx < dx) lastDx = dx;
            double temppos = member.GetDx(i) / memberLength;
     
            // The section's graph point in the section's local frame: X stays 0 and Z becomes the
            // scaled value.
            Point3D tmp = new Point3D();

             for (int j = 0; j < nCase; j++)
            {
                double[] val = null;
                member.GetVal(i, j, ref val);
                
                // The first case seeds all three per-section extremes.
                if (minValue == null)
                {
                    minValue = val[0];
                    maxValue = val[0];
                    maxPick = val[0]; 
                }

                // True only for the member's very first value; all three flags are raised so the
                // first section always gets its labels located.
                if (extSection == null)
                {
                    extSection = new ExtremeInSection();
                    extSection.Val = val[0];
                    isMinEx = true;

                    extPositive = new ExtremeInSection();
                    extPositive.Val = val[0];
                    isMaxEx = true;

                    extNegative = new ExtremeInSection();
                    extNegative.Val = val[0];
                    isMoonEx = true;
                }



                // The section value and the member-wide extreme are updated together, and the flag
                // tells whether this section improved the extreme.
                switch (minimum)
                {
                    case MinMaxMoon.Minimum:

                        if (maxValue > val[0]) maxValue = val[0];
                        if (extSection.Val > val[0])
                        {
                            extSection.Val = val[0];
                            isMinEx = true;
                        }
                     break;
                    case MinMaxMoon.Maximum:

                            if (maxValue < val[0]) maxValue = val[0];
                            if (extSection.Val < val[0])
                            {
                                extSection.Val = val[0];
                                isMinEx = true;
                            }
                     break;
                    case MinMaxMoon.Moon:

                            // In Moon mode extNegative keeps the member's largest value (flag
                            // isMoonEx) and extPositive its smallest (flag isMaxEx).
                            if (maxPick < val[0]) maxPick = val[0];
                            if (extNegative.Val < val[0])
                            {
                                extNegative.Val = val[0];
                                isMoonEx = true;
                            }

                            if (minValue >  val[0]) minValue = val[0];
                            if (extPositive.Val > val[0])
                            {
                                extPositive.Val = val[0];
                                isMaxEx = true;
                            }

                     break;

                }


                // Direct labels are made inside the case loop, so Val is the running extreme over
                // cases 0..j. Example: with values 3, 7, 5 in Maximum mode, a label at case 1
                // shows 7 times Multiple. In Moon mode maxValue stays at the first case's value.
                if (member.DirectLabels)
                {
                    bool prn = false;
                    member.GetLabel(i, j, ref prn);
                    if (prn)
                    {
                        TextLocation txtloc = new TextLocation();
                        txtloc.Id = member.Item.Id;
                        txtloc.dx = dx;
                        // tmp is freshly created for the section, so this X is 0.
                        txtloc.Xpos = tmp.X;
                        txtloc.memberLength = memberLength;

                        bool less90 = false;


                        // TransOnBeam also fills the quadrant that AddText uses for alignment;
                        // single-line members get 90 and the default quadrant.
                        if (member.PrezentOnlySingleLine == false)
                        { 
                        txtloc.Angle = TransOnBeam(member, result2DDrawingSettings.UncoiledView, ref txtloc.quadrant, ref less90);
                        }
                        else txtloc.Angle = 90;

                      
                        txtloc.Val = maxValue.Value * resultsSettings.ActResultsProp.Multiple;
                        txtloc.pt = tmp;
                        txtloc.PrezentOnlySingleLine = member.PrezentOnlySingleLine;



                        // The label is anchored halfway between this section's origin and the next
                        // one's, keeping this section's orientation; origins at X 2 and 3 give
                        // 2.5. The last section has no neighbour and keeps its own matrix.
                        if (result2DDrawingSettings.PrintOneValueFor2Sections)
                        {
                            if (i< idSections.Count-1)
                            {
                              Matrix44 t = new Matrix44(idSections[i].matrix44);
                              Point3D p = new Point3D();
                              p.X = (idSections[i + 1].matrix44.Origin.X + idSections[i].matrix44.Origin.X) / 2;
                              p.Y = (idSections[i + 1].matrix44.Origin.Y + idSections[i].matrix44.Origin.Y) / 2;
                              p.Z = (idSections[i + 1].matrix44.Origin.Z + idSections[i].matrix44.Origin.Z) / 2;
                              t.Origin = p;       
                              txtloc.lastmm44 = t;
                            }
                            else
                                txtloc.lastmm44 = idSections[i].matrix44;
                        }
                        else
                            txtloc.lastmm44 = idSections[i].matrix44;

                        txtloc.NameForConverter = resultsSettings.ActResultsProp.IdentString;
                        txtloc.minimum = minimum;
                   

                        // The key starts at the current list count and skips any key already taken,
                        // so each direct label gets its own entry instead of replacing an earlier one.
                        int keyIndex = listTextLocation.Count;
                        while (listTextLocation.ContainsKey(new ComparePair(keyIndex, 0))) keyIndex++;
                        GALVENO.Graph2D.ComparePair cp = new ComparePair(keyIndex, 0);
                        listTextLocation.Add(cp, txtloc);
                    }
                }
            }

            // True when this section became the member's largest spread, or always under
            // MomentPole.
            bool isAddedMoon = false;
            if (nCase > 0)
            {
                // Example: values -4 and 6 give a spread of 10; the section becomes the Moon
                // extreme if no earlier section had a larger spread. maxPick and minValue are set
                // whenever nCase > 0.
                double diffo = maxPick.Value - minValue.Value;
                if(extMOON== null)
                {
                    extMOON = new ExtremeInSection();
                    extMOON.Val = Math.Abs( diffo);
                    lastExtremVal = minValue.Value;
                    lastSeccondExtremVal = maxPick.Value;
                    isAddedMoon = true;

                 }

                if (extMOON.Val < Math.Abs(diffo))
                {
                    extMOON.Val = Math.Abs(diffo);
                    lastExtremVal = minValue.Value;
                    lastSeccondExtremVal = maxPick.Value;
                    isAddedMoon = true;

                }
            }


            Point3D moonPoint = new Point3D();
            // Turns the section's extreme into a graph ordinate: maxValue 12 with ScaleOfGraph
            // 0.05 gives Z 0.6. A section without cases stays at 0.
            switch(minimum)
            { 
                case  MinMaxMoon.Minimum :


                tmp.X = 0;
                    if (maxValue != null)
                        {
                        tmp.Z = maxValue.Value * result2DDrawingSettings.ScaleOfGraph;
                    }else tmp.Z = 0;

                    break;

                case MinMaxMoon.Maximum:

                    tmp.X = 0;

                    if (maxValue != null)
                    {
                        tmp.Z = maxValue.Value * result2DDrawingSettings.ScaleOfGraph;
                    }else tmp.Z = 0;
                    

                    break;
                case MinMaxMoon.Moon:

                    tmp.X = 0;

                    if (minValue != null)
                    {
                        tmp.Z = minValue.Value * result2DDrawingSettings.ScaleOfGraph;
                    }else tmp.Z = 0;

                    if (maxPick != null)
                    {
                        actualPoint.Z = maxPick.Value * result2DDrawingSettings.ScaleOfGraph;
                    } else  actualPoint.Z = 0;

                    // moonPoint gets a height only in sections that became the Moon extreme;
                    // otherwise it stays at 0.
                    if (isAddedMoon == true)
                     {
                        moonPoint.Z = lastSeccondExtremVal.Value * result2DDrawingSettings.ScaleOfGraph;

                     }

                    break;
            }

                    


            //production 4288 - the graph of distribution of stresses not filled
            if (isAfterLimitExceed || member.WeldDiagramTrafficLights)
            {
  
                // From the second section on, or at every section for traffic-light weld diagrams,
                // a multi-line diagram may be split here before this section's points are
                // appended.
                if (!member.PrezentOnlySingleLine)
                {

                if (defFill.Count > 0)
                {
                    // A split happens when the usage check is on and this value and the previous
                    // one (b_val_p) lie on different sides of LimitValue, for example previous 0.9
                    // and current 1.1 with limit 1.0. Traffic-light diagrams pass this test at
                    // every section.
                    if (  useLimit == TypeofColorsExtreme.ColoringUsageRatio && ((maxValue <= member.LimitValue && b_val_p > member.LimitValue) || (maxValue > member.LimitValue && b_val_p <= member.LimitValue)
                        || member.WeldDiagramTrafficLights))
                    {
                            if (minimum == MinMaxMoon.Maximum)
                            {
                                // Axes and fill use only the points collected so far, before this
                                // section's points are added.
                                if (result2DDrawingSettings.DrawMemberAxe) AddLineAxe(scene2D, listPoly1);
                                if (result2DDrawingSettings.DrawNullAxe)   AddNullLineAxe(scene2D, listPoly1);
                            }

                            if (result2DDrawingSettings.Opacity > 0)
                            { 
                                FillRegionBase(defFill, listPoly1, scene2D, color_fill, result2DDrawingSettings.Opacity);

                                if (member.WeldDiagramTrafficLights)
                                {
                                   
                                    // Keeps the lists as a window ending at the previous section,
                                    // so each traffic-light fill covers only the strip between two
                                    // neighbouring sections; the colour picked below is used for
                                    // the next strip filled.
                                    if (defFill.Count() > 1)
                                    { defFill.RemoveAt(0);
                                      listPoly1.RemoveAt(0);
                                    }

                                  

                                    // The colour comes from the first load case only: above
                                    // LimitValue is red, above WarnCheckLevel times the limit
                                    // orange, above OptimalCheckLevel times the limit
                                    // green-yellow, and anything else dark grey. With limit 1,
                                    // warn 0.9, optimal 0.5 and value 0.95 the strip is orange.
                                    int tempCount = 0;

                                    double[] val = null;
                                    member.GetVal(i, tempCount, ref val);


                                    if (val[0]> member.LimitValue)
                                    {
                                        color_fill = Brushes.Red.Color;

                                    }
                                    else

                                   if (val[0] > member.Results.WarnCheckLevel* member.LimitValue)
                                    {
                                        color_fill = Brushes.Orange.Color;

                                    }
                                   else
                                   if (val[0] > member.Results.OptimalCheckLevel* member.LimitValue)
                                    {
                                        color_fill = Brushes.GreenYellow.Color;

                                    }
                                   else
                                   {
                                        color_fill = Brushes.DarkGray.Color;

                                   }
                                  

                                    // Adds a thin dark grey line on the zero ordinate, from the
                                    // last section's position to twice that position.
                                    Point[] altLine = { new Point(member.GetDx(nDx - 1),0) ,new Point(member.GetDx(nDx - 1)*2 ,0) };
                                    IList<Point> l = new List<Point>(altLine);


                                    AddPolyLine(scene2D,l, Colors.DarkGray,0.0001);



                                }

                            }

                            
                        // Upward crossing: outlines the piece so far, then starts new lists at the
                        // previous section (pos_before and actualPoint under the previous matrix)
                        // so the new piece joins the old one.
                        if (maxValue> member.LimitValue && b_val_p <= member.LimitValue)
                            {
                                AddPolyLine(scene2D, defFill, color_line);
                                listPoly1 = new List<Point>();
                                defFill = new List<Point>();

                                AddPointsPolyLine(actualPoint, tempMatrix44, listPoly1);
                                AddPointsPolyLine(pos_before, tempMatrix44, defFill);

                                tempMatrix44 = idSections[i].matrix44;
                            }

                            // Downward crossing: closes the piece at this section and outlines it;
                            // the emptied lists are refilled with this section's points just
                            // below.
                            if (maxValue <= member.LimitValue && b_val_p > member.LimitValue)
                            {
                                tempMatrix44 = idSections[i].matrix44;
                                AddPointsPolyLine(actualPoint, (IMatrix44)(tempMatrix44), listPoly1);
                                AddPointsPolyLine(tmp, (IMatrix44)(tempMatrix44), defFill);
                                AddPolyLine(scene2D, defFill, color_line);
                                defFill = new List<Point>();
                                listPoly1 = new List<Point>();
                            }
                            // After a split, colours follow this section's side of the limit,
                            // except in traffic-light mode, where the fill colour was already
                            // chosen above.
                            if(maxValue > member.LimitValue && !member.WeldDiagramTrafficLights)
                            {
                                color_line = member.ColorFillNoSatisfy;
                                color_fill = member.ColorFillNoSatisfy;
                            }
                            else
                            if (!member.WeldDiagramTrafficLights)
                            {
                                color_line = member.ColorLine;
                                color_fill = member.ColorFill;
                            }
                        }
                    }
            
                    // Every section appends its two points; the matrices then point at this
                    // section for the hatch and label steps.
                    tempMatrix44 = idSections[i].matrix44;
                    AddPointsPolyLine(actualPoint, (IMatrix44)(tempMatrix44), listPoly1);
                    AddPointsPolyLine(tmp, (IMatrix44)(tempMatrix44), defFill);

                  
                    lastm44 = tempMatrix44;
                        }
                    else
                    {
                        // Single-line presentation still collects points; only the colour follows
                        // the limit.
                        lastm44 = idSections[i].matrix44;
                        tempMatrix44 = lastm44;
                    AddPointsPolyLine(actualPoint, (IMatrix44)(lastm44), listPoly1);
                    AddPointsPolyLine(tmp, (IMatrix44)(lastm44), defFill);

                        if (useLimit == TypeofColorsExtreme.ColoringUsageRatio)
                        {
                        if (maxValue > member.LimitValue)
                        {
                            color_line = member.ColorFillNoSatisfy;
                            color_fill = member.ColorFillNoSatisfy;
                        }
                        else
                        {
                            color_line = member.ColorLine;
                            color_fill = member.ColorFill;
                        }
                    }
                    }
                }
                else
                {
                   // First section without traffic lights: there is no previous value to compare
                   // with, so only the starting colour is set.
                   lastm44 = idSections[i].matrix44;
                   tempMatrix44 = lastm44;
                   AddPointsPolyLine(actualPoint, (IMatrix44)(lastm44), listPoly1);
                   AddPointsPolyLine(tmp, (IMatrix44)(lastm44), defFill);
                   if (useLimit == TypeofColorsExtreme.ColoringUsageRatio)
                   {
                    if (maxValue > member.LimitValue)
                    {
                        color_line = member.ColorFillNoSatisfy;
                        color_fill = member.ColorFillNoSatisfy;
                    }
                    else
                    {
                        color_line = member.ColorLine;
                        color_fill = member.ColorFill;
                    }
                }
                }

                // MomentPole labels are per section and keyed by (Item.Id, i); if another diagram
                // already placed a label under that key, the one with the larger absolute value
                // stays.
                if (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.MomentPole && TextAfter && member.DirectLabels == false)
                {
                    if (minimum == MinMaxMoon.Moon)
                    { if (isAddedMoon)
                        {
                            TextLocation tempTxtlocation = new TextLocation();

                            #region GetTextLocationSectionExtreme

            if(member.DirectLabels == false)

             { 							   
            GetTextLocationSectionExtreme(resultsSettings, member, minimum, result2DDrawingSettings, memberLength, lastm44, actualPoint, idSections, i, lastExtremVal,lastSeccondExtremVal, dx, tmp, moonPoint, ref tempTxtlocation);

            ComparePair key = new ComparePair(member.Item.Id, i);

                            if (listTextLocation.ContainsKey(key))
                            {
                                if (Math.Abs(listTextLocation[key].Val) < Math.Abs(tempTxtlocation.Val))
                                {
                                    listTextLocation[key] = tempTxtlocation;
                                }

                            }
                            else listTextLocation.Add(key, tempTxtlocation);
             }
                    #endregion
                }
              }
            else
                    {
                
                        TextLocation tempTxtlocation = new TextLocation();

                // Single-extreme modes pass only maxValue; the second value and second point are
                // null.
                GetTextLocationSectionExtreme(resultsSettings, member, minimum, result2DDrawingSettings, memberLength, lastm44, actualPoint, idSections, i, maxValue, null, dx, tmp, null, ref tempTxtlocation);

                ComparePair key = new ComparePair(member.Item.Id, i);

                if (listTextLocation.ContainsKey(key))
                {
                    if (Math.Abs(listTextLocation[key].Val) < Math.Abs(tempTxtlocation.Val))
                    {
                        listTextLocation[key] = tempTxtlocation;
                    }

                }
                else listTextLocation.Add(key, tempTxtlocation);
            }
            }     
                   
            
              // tisk jen jedne hodnoty pro dva useky vedle sebe
              if (result2DDrawingSettings.PrintOneValueFor2Sections)    
              { 
              // Toggling makes MomentPole labels appear on every second section when pairing is
              // on.
              if (TextAfter)
              {
               TextAfter = false;
              }
              else
              {
               TextAfter = true;
              }
           
              }

            // Kept at 0 so that actualPoint and tmp differ only in Z.
            actualPoint.X = 0;
            


            // No hatch where both points coincide, such as a zero value in Minimum or Maximum
            // mode, or equal minimum and maximum in Moon mode.
            if (!(actualPoint.IsEqualWithTolerance(tmp, 1e-9)))
            {
                if (!isZeroMinDist) // odstupnova
                {
                    // Hatches are spaced along the section origin's X. With minDistHatch 0.5 and
                    // origins 0, 0.2, 0.4, 0.6, 0.8 and 1.0 (the last), lines are drawn at 0, 0.6
                    // and 1.0, because the first and last sections always get one.
                    if ((initmilestonePosition != null && lastm44.Origin.X - initmilestonePosition > minDistHatch) || i == 0 || i == nDx - 1)
                    {                           
                        AddLine(scene2D, null, null, actualPoint, tmp, lastm44, tempMatrix44, false, thick);
                        initmilestonePosition = (lastm44.Origin.X); // pocatecni axe zacina na tomto miste
                    }
                    // If earlier sections had no hatch because their points coincided, spacing
                    // starts counting here without a line being drawn.
                    if (initmilestonePosition == null)
                     {
                        initmilestonePosition = (lastm44.Origin.X);
                     }                  
                }
                else
                {

             // With zero spacing, multi-line diagrams hatch every section when DrawHatch is on;
             // single-line ones use AddLineCheck, which is told whether the value stays within
             // LimitValue.
             if (!member.PrezentOnlySingleLine)
             {
                
                    if (result2DDrawingSettings.DrawHatch)
                     {
                     AddLine(scene2D, null, null, actualPoint, tmp, lastm44, tempMatrix44, false, thick);
                     }
             }
             else
                  AddLineCheck(scene2D, tmp,  lastm44, tempMatrix44, maxValue <= member.LimitValue,thick, result2DDrawingSettings);

                }
            }

            // Label locations are recomputed only in sections that set a new member-wide extreme,
            // so the labels end at the member's extremes: txtlocMin at the smallest value,
            // txtlocMax at the largest, txtlocExt at the largest spread.
            if (minimum == MinMaxMoon.Moon)
            {
                if (isMaxEx)
                {
                  is_printed = GetTextLocation(resultsSettings, result2DDrawingSettings.WillBeRotated, result2DDrawingSettings.UncoiledView, member, ref txtlocMin,
                      memberLength, lastm44, is_printed, minValue, maxPick, dx, tmp, actualPoint, MinMaxMoon.Minimum);
               }
                if (isMoonEx)
                {
                  is_printed = GetTextLocation(resultsSettings, result2DDrawingSettings.WillBeRotated, result2DDrawingSettings.UncoiledView, member, ref txtlocMax,
                      memberLength, lastm44, is_printed, maxPick, minValue, dx, actualPoint, tmp, MinMaxMoon.Maximum);
                }

                if (isAddedMoon)
                {
                    GetTextLocation(resultsSettings, result2DDrawingSettings.WillBeRotated, result2DDrawingSettings.UncoiledView, member, ref txtlocExt,
                       memberLength, lastm44, is_printed, lastSeccondExtremVal, lastExtremVal, dx, moonPoint, tmp, MinMaxMoon.Moon);
                }
            }
            else
            {          
                // In Minimum and Maximum modes, txtlocMin carries the single extreme label for
                // either mode.
                if (isMinEx) is_printed = GetTextLocation(resultsSettings, result2DDrawingSettings.WillBeRotated, result2DDrawingSettings.UncoiledView, member, ref txtlocMin, 
                    memberLength, lastm44, is_printed, maxValue, null, dx, tmp, null, minimum);
                    
            }

            // Saved for the next section: pos_before starts a new piece after an upward crossing,
            // and b_val_p is the previous value for the crossing tests.
            pos_before.X = tmp.X;
            pos_before.Z = tmp.Z;
                if (maxValue != null)
            {
                    b_val_p = maxValue.Value;
            }

            isAfterLimitExceed = true;
            b_val_m = b_val_p;
        }

        // Extreme labels can be switched off per mode through ExLabelMinimum and ExLabelMaximum;
        // Moon mode ignores both.
        bool checkExtreme = true;
        if (minimum==MinMaxMoon.Minimum && member.ExLabelMinimum==false) checkExtreme = false;
        if (minimum == MinMaxMoon.Maximum && member.ExLabelMaximum == false) checkExtreme = false;

        if (checkExtreme && member.DirectLabels == false)
        {

            // For the global and min/max extreme settings, one label per member and mode is kept
            // under (Item.Id, (int)mode): Minimum keeps the smaller scaled value, while Maximum
            // and the Moon spread keep the larger. Values are compared after multiplying by
            // Multiple, so a negative Multiple swaps which label wins.
            if (is_printed && (resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.GlobalExtreme || resultsSettings.ResultsSettingsGlobal.Extreme == ResultsExtreme.MinimumMaximumExtreme ||
                    ResultsExtreme.MaximumExtreme == resultsSettings.ResultsSettingsGlobal.Extreme || ResultsExtreme.MinimumExtreme == resultsSettings.ResultsSettingsGlobal.Extreme)
                    && listTextLocation.Count > 0)
            {
                        switch (minimum)
                        {
                            case MinMaxMoon.Minimum:


                                ComparePair key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Minimum);



                                if (listTextLocation.ContainsKey(key))
                                {
                                    if (listTextLocation[key].Val * resultsSettings.ActResultsProp.Multiple > txtlocMin.Val * resultsSettings.ActResultsProp.Multiple)
                                    {
                                        listTextLocation[key] = txtlocMin; //step for comparison extreme in 2 diagrams
                                    }
                                }
                                else listTextLocation.Add(key, txtlocMin);
                                break;
                            case MinMaxMoon.Maximum:
                              // Maximum also stores txtlocMin, which holds the maximum label in
                              // this mode.
                              key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Maximum);



                                if (listTextLocation.ContainsKey(key))
                                {
                                    if (listTextLocation[key].Val * resultsSettings.ActResultsProp.Multiple < txtlocMin.Val * resultsSettings.ActResultsProp.Multiple)
                                    {
                                        listTextLocation[key] = txtlocMin; //step for comparison extreme in 2 diagrams
                                    }
                                }
                                else listTextLocation.Add(key, txtlocMin);
                                break;
                            case MinMaxMoon.Moon:

                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Minimum);
                                if (listTextLocation.ContainsKey(key))
                                {
                                    if (listTextLocation[key].Val * resultsSettings.ActResultsProp.Multiple > txtlocMin.Val * resultsSettings.ActResultsProp.Multiple)
                                    {
                                        listTextLocation[key] = txtlocMin; //step for comparison extreme in 2 diagrams
                                    }
                                }
                                else listTextLocation.Add(key, txtlocMin);

                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Maximum);



                                if (listTextLocation.ContainsKey(key))
                                {
                                    if (listTextLocation[key].Val * resultsSettings.ActResultsProp.Multiple < txtlocMax.Val * resultsSettings.ActResultsProp.Multiple)
                                    {
                                        listTextLocation[key] = txtlocMax; //step for comparison extreme in 2 diagrams
                                    }
                                }
                                else listTextLocation.Add(key, txtlocMax);

                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Moon);
                                if (listTextLocation.ContainsKey(key))
                                {
                                    if (listTextLocation[key].Val * resultsSettings.ActResultsProp.Multiple < txtlocExt.Val * resultsSettings.ActResultsProp.Multiple)
                                    {
                                        listTextLocation[key] = txtlocExt; //step for comparison extreme in 2 diagrams
                                    }
                                }
                                else listTextLocation.Add(key, txtlocExt);



                                break;
                        }
            }
            else //v pripade, ze se nevyskytuje ani moment pole ani minimum maximum, ale vysledky jsou kazdy podle jineho materialu
            {
                    // Outside MomentPole, the first label stored under a key stays, except the
                    // Moon spread label, which still keeps the larger scaled value.
                    if (resultsSettings.ResultsSettingsGlobal.Extreme != ResultsExtreme.MomentPole)
                    {

                        switch (minimum)
                        {
                            case MinMaxMoon.Minimum:
                                ComparePair key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Minimum);

                                if (listTextLocation.ContainsKey(key) == false)
                                {
                                    listTextLocation.Add(key, txtlocMin);
                                }
                                break;
                            case MinMaxMoon.Maximum:
                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Maximum);

                                if (listTextLocation.ContainsKey(key) == false)
                                {

                                    listTextLocation.Add(key, txtlocMin);
                                }
                                break;
                            case MinMaxMoon.Moon:
                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Minimum);
                                if (txtlocMin != null)
                                {
                                    if (listTextLocation.ContainsKey(key) == false)
                                    {
                                        listTextLocation.Add(key, txtlocMin);
                                    }
                                }

                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Maximum);
                                if (txtlocMax != null)
                                {
                                    if (listTextLocation.ContainsKey(key) == false)
                                    {
                                        listTextLocation.Add(key, txtlocMax);
                                    }
                                }
                                key = new ComparePair(member.Item.Id, (int)MinMaxMoon.Moon);

                                if (listTextLocation.ContainsKey(key))
                                {

                                    if (listTextLocation[key].Val * resultsSettings.ActResultsProp.Multiple < txtlocExt.Val * resultsSettings.ActResultsProp.Multiple)
                                    {
                                        listTextLocation[key] = txtlocExt; //step for comparison extreme in 2 diagrams
                                    }
                                }
                                else listTextLocation.Add(key, txtlocExt);
                                break;
                        }
                    } 
            }
         }

            // Final drawing uses whatever piece is still open after the loop: axes first, then the
            // fill between defFill and listPoly1, then the outlines.
            if (minimum == MinMaxMoon.Maximum)
            {
                if (result2DDrawingSettings.DrawMemberAxe) AddLineAxe(scene2D, listPoly1);
                if (result2DDrawingSettings.DrawNullAxe) AddNullLineAxe(scene2D, listPoly1);
            }

            if (defFill.Count > 0)
            {
                if (result2DDrawingSettings.Opacity > 0 && member.PrezentOnlySingleLine == false)
                    FillRegionBase(defFill, listPoly1, scene2D, color_fill, result2DDrawingSettings.Opacity);
            }

            if (member.PrezentOnlySingleLine == false)
            {
                AddPolyLine(scene2D, defFill, color_line);
                // In Moon mode both curves are outlined; in the other modes listPoly1 is only the
                // member axis and is not stroked.
                if (minimum == MinMaxMoon.Moon)
                {
                    AddPolyLine(scene2D, listPoly1, color_line);
                }
            }



        }



        /// <summary>
        /// Writes one label into ret and reports whether any text was added; a null label, or one
        /// without a matrix, gives false. The main value is skipped when it converts to zero within
        /// 1e-10, and a label with a second point can also print "second/difference" at that point.
        /// </summary>
        public static bool AddText(Scene2D ret, TextLocation txt, IResultsSettings myResultsSettings, Color ColorPen, double height)
        {
            if (txt == null || txt.lastmm44 == null) return false;
            bool PrintVal = true;
            bool is_printed = false;


            
            if (txt != null)
            {

                if (((double)myResultsSettings.ActResultsProp.Unit.Convert(txt.Val, typeof(double), "double", null)).IsEqual(0, 1e-10))
                        PrintVal = false;


            }
            else return false;

            // The label point is in the section's local frame; after the transform, its global X
            // and Z become the 2D drawing coordinates.
            GALVENO.Geometry3D.IPoint3D tmp = (txt.lastmm44 as Matrix44).TransformToGCS(txt.pt);
            Point p = new Point(tmp.X, tmp.Z);
            new Scene2D.Pen(ColorPen, -1e-4);

            Scene2D.TextAlign halignement = Scene2D.TextAlign.Left;
            // valToPrint only decides the vertical side; the printed text comes from converting
            // Val itself.
            double valToPrint = txt.Val * myResultsSettings.ActResultsProp.Multiple;
            double kofSign = 1;

            // For positive Val, kofSign is 1 when ValSeccond is smaller; for zero or negative Val,
            // when ValSeccond is larger; otherwise it is -1. So Val 5 with ValSeccond 2 gives 1,
            // with 8 gives -1, and Val -5 with -2 gives 1.
            if (txt.seccondPoint != null)
            {
                kofSign = (-1);
                if (txt.Val > 0)
                {
                    if (txt.ValSeccond < txt.Val) kofSign = 1;
                }
                else   if (txt.ValSeccond > txt.Val) kofSign = 1;
            }


            // A positive signed value gets BottomCenter in quadrants 1 and 3 and TopCenter in 2
            // and 4. Beyond 90% of the member length (dx 9.5 on length 10) the horizontal side
            // flips: Right in quadrants 1 and 2, Left in 3 and 4. Any other quadrant keeps plain
            // Left.
            switch (txt.quadrant)
            {
                case 1:
                    if (valToPrint * kofSign > 0)
                        halignement = Scene2D.TextAlign.BottomCenter;
                    else
                        halignement = Scene2D.TextAlign.TopCenter;

                    if (txt.dx > 0.9 * txt.memberLength)
                    {
                        halignement |= Scene2D.TextAlign.Right;
                    }
                    else
                    {
                        halignement |= Scene2D.TextAlign.Left;
                    }
                    break;
                case 2:
                    if (valToPrint * kofSign > 0)
                        halignement = Scene2D.TextAlign.TopCenter;
                    else
                        halignement = Scene2D.TextAlign.BottomCenter;
                    if (txt.dx > 0.9 * txt.memberLength)
                    {
                        halignement |= Scene2D.TextAlign.Right;
                    }
                    else
                    {
                        halignement |= Scene2D.TextAlign.Left;
                    }
                    break;
                case 3:
                    if (valToPrint * kofSign > 0)
                        halignement = Scene2D.TextAlign.BottomCenter;
                    else
                        halignement = Scene2D.TextAlign.TopCenter;
                    if (txt.dx > 0.9 * txt.memberLength)
                    {
                        halignement |= Scene2D.TextAlign.Left;
                    }
                    else
                    {
                        halignement |= Scene2D.TextAlign.Right;
                    }
                    break;
                case 4:
                    if (valToPrint * kofSign > 0)
                        halignement = Scene2D.TextAlign.TopCenter;
                    else
                        halignement = Scene2D.TextAlign.BottomCenter;
                    if (txt.dx > 0.9 * txt.memberLength)
                    {
                        halignement |= Scene2D.TextAlign.Left;
                    }
                    else
                    {
                        halignement |= Scene2D.TextAlign.Right;
                    }
                    break;
            }


           
            if (PrintVal)
            {
                

                string val = myResultsSettings.ActResultsProp.Unit.Convert(txt.Val, typeof(string), txt.NameForConverter, null) as string;
                ret.AddText(val, height, p, txt.Angle, halignement);
                is_printed = true;
            }


           
            // The second value is printed only when it differs from Val, with its vertical
            // alignment swapped so the two texts sit on opposite sides. Val 5 and ValSeccond -3
            // give the converted -3, a slash, and the converted 8.
            if (txt.seccondPoint != null && txt.ValSeccond.IsEqual(txt.Val, 1e-10) == false)
            {
                tmp = (txt.lastmm44 as Matrix44).TransformToGCS(txt.seccondPoint);
                p = new Point(tmp.X, tmp.Z);

                if ( (halignement & Scene2D.TextAlign.TopCenter) != 0)
                {
                    halignement ^= Scene2D.TextAlign.TopCenter;
                    halignement |= Scene2D.TextAlign.BottomCenter;
                }
                else
                  if ((halignement & Scene2D.TextAlign.BottomCenter) != 0)
                {
                    halignement ^= Scene2D.TextAlign.BottomCenter;
                    halignement |= Scene2D.TextAlign.TopCenter;
                }



                string val = myResultsSettings.ActResultsProp.Unit.Convert(txt.ValSeccond, typeof(string), txt.NameForConverter, null) as string;
                string difVal = myResultsSettings.ActResultsProp.Unit.Convert(Math.Abs(txt.Val - txt.ValSeccond), typeof(string), txt.NameForConverter, null) as string;

                ret.AddText(val + "/" + difVal, height, p, txt.Angle, halignement);
                is_printed = true;
            }

            return is_printed;
        }
 }
}
