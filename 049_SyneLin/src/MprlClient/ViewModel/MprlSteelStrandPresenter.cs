/*
 * Builds two 2D graph scenes for a prestressing steel strand material and supplies relaxation
 * figures for it. CreateScene stores the material in the data field and builds the characteristic
 * and design stress-strain polylines. It draws them through one graph presenter, adds dashed
 * reference lines and a title, and pushes the scene to the first control.
 * CreateSceneForRelaxationTable stores the same field and samples or copies final relaxation
 * losses against stress ratio; on the way it sets the second presenter's axis intervals, then
 * draws that curve. The internal static helpers give the relaxation class, ro1000 and the ratio-1
 * loss for an ECEN or an ACI strand, using one parameter table and one loss formula.
 */
using GALVENO;
using GALVENO.Common;
using GALVENO.Common.UnitConverters;
using GALVENO.StructModel.Common;
using GALVENO.StructModel.Libraries.Material;
using GALVENO.StructModel.Libraries.Material.American;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.UI.Presentation2D;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Material;
using SyneLin.MprlModel.SteelStrands;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using static GALVENO.SceneDrw2D.Scene2D;
using GALVENO.ControlLibraryWpf;
using GALVENO.ControlLibraryWpf.Controls;
using GALVENO.SceneDrw2D;
using static GALVENO.UI.Presentation2D.GraphData;
using GALVENO.SceneDrw2D.Objects;

namespace SyneLin.MprlClient.ViewModel;

public class MprlSteelStrandPresenter
{
    /// <summary>
    /// Factor applied to stored stresses and to E before they become plot values; 1e-6 turns 1500e6
    /// into 1500. It is also the second argument of the diameter check in GetRelaxationParams.
    /// </summary>
    private const double FckUnits = 1e-6;
    /// <summary>
    /// Set by both Create methods and read by the point builders and helper drawers, so those
    /// private methods only work after a Create call has stored a material.
    /// </summary>
    private IMprlSteelStrandsECEN data;
    /// <summary>
    /// Scene for the stress-strain diagram; kept apart from the relaxation scene so clearing one
    /// leaves the other intact.
    /// </summary>
    private Scene2D currentScene = new();
    private Scene2D scene = new();
    private SceneControl2D scene2Dcontrol;
    private SceneControl2D scene2Dcontrol2;

    private MprlMaterialGraphPresenter graphPresenterRelaxationTable;
    private MprlMaterialGraphPresenter graphPresenterStressStrain;
    /// <summary>
    /// Same value as FckUnits but mutable; it scales Fp01k and Fpk, while FckUnits scales E, so the
    /// two factors cancel in a strain such as fpd / E.
    /// </summary>
    private double fpkUnits = 1e-6;

    public MprlSteelStrandPresenter(SceneControl2D scene2Dcontrol, SceneControl2D scene2Dcontrol2)
    {
        this.scene2Dcontrol = scene2Dcontrol;
        this.scene2Dcontrol2 = scene2Dcontrol2;
        graphPresenterRelaxationTable = new MprlMaterialGraphPresenter(scene2Dcontrol);
        graphPresenterStressStrain = new MprlMaterialGraphPresenter(scene2Dcontrol2);
    }

    /// <summary>
    /// The final X scale depends on the largest strain of the characteristic curve, so pointsFpk is
    /// built before the scales are fixed.
    /// </summary>
    public void CreateScene(IMprlSteelStrandsECEN data)
    {
        this.data = data;
        // Cleared first so that a second call replaces the earlier diagram instead of drawing over
        // it.
        currentScene.ClearItems();

        GraphSetting gSetting = MprlMaterialGraphPresenter.GetGraphSettings();
        gSetting.ScaleDraw.X = 1 / 0.012;
        gSetting.ScaleDraw.Y = 0.001 / 1.2;
        gSetting.ScaleDraw.X = gSetting.VectAxis.X >= 0 ? Math.Abs(gSetting.ScaleDraw.X) : -Math.Abs(gSetting.ScaleDraw.X);
        gSetting.ScaleDraw.Y = gSetting.VectAxis.Y >= 0 ? Math.Abs(gSetting.ScaleDraw.Y) : -Math.Abs(gSetting.ScaleDraw.Y);
        gSetting.DepictAxisX = "ε";
        gSetting.DepictAxisY = "σ";
		
		List<Point> pointsFpk = PointsToDrawFpk(data.DiagramType);
		List<Point> pointsFpd = PointsToDrawFpd(data.DiagramType);

		Tuple<double, double, double, double> mm = MprlMaterialGraphPresenter.MinMaxPoints(pointsFpk);

        // These assignments replace the scales set above, so the final values are X = largest x
        // times 2500 and Y = 0.001 / 1.2; a largest strain of 0.02 gives an X scale of 50.
        gSetting.ScaleDraw.X = mm.Item2 * 2500;
        gSetting.ScaleDraw.Y = 0.001 / 1.2;

        graphPresenterStressStrain.TextHeight = -0.003;
        graphPresenterStressStrain.TextAlignmentX = TextAlign.Top | TextAlign.Left;
        graphPresenterStressStrain.TextAlignmentY = TextAlign.Bottom | TextAlign.Left;
        graphPresenterStressStrain.DrawAxisPoints = false;
        graphPresenterStressStrain.AxisTextAngleY = 0;
        graphPresenterStressStrain.DrawGraph(gSetting, pointsFpk, pointsFpd, currentScene);
        // Runs after DrawGraph because the reference lines and title go into the same scene, and
        // DrawTextStressStrain reads the presenter's MaxX and MaxY.
        DrawAdditionalLinesStressStrain(gSetting, currentScene, data.DiagramType);
        DrawTextStressStrain(gSetting, currentScene);
        // The control must also be a Scene2DAutoZoom, because the cast result on the next line is
        // used without a null check to zoom to the new items.
        scene2Dcontrol.UpdateScene(currentScene, true);
        (scene2Dcontrol as Scene2DAutoZoom).ZoomAll();
    }

    public void CreateSceneForRelaxationTable(IMprlSteelStrandsECEN data)
    {
        this.data = data;
        scene.ClearItems();

        GraphSetting gSetting = MprlMaterialGraphPresenter.GetGraphSettings();
        gSetting.DepictAxisX = "σ/fpk";
        gSetting.DepictAxisY = "Δσ/σ";
        // Both axes use CoeffConverter, because ratio and loss are plain coefficients rather than
        // stresses.
        gSetting.ConvertorX = new CoeffConverter();
        gSetting.ConvertorY = new CoeffConverter();
        gSetting.ScaleDraw.X = gSetting.VectAxis.X >= 0 ? Math.Abs(gSetting.ScaleDraw.X) : -Math.Abs(gSetting.ScaleDraw.X);
        gSetting.ScaleDraw.Y = gSetting.VectAxis.Y >= 0 ? Math.Abs(gSetting.ScaleDraw.Y) : -Math.Abs(gSetting.ScaleDraw.Y);

        // Besides returning the points, this call sets AxisIntervalX and AxisIntervalY on the
        // relaxation presenter, so it has to run before DrawGraph.
        List<Point> pointsFinalRelaxationLoss = PointsToDrawFinalRelaxationLoss();
        var mm = MprlMaterialGraphPresenter.MinMaxPoints(pointsFinalRelaxationLoss);

        double xRange = mm.Item2 - mm.Item1;
        double yRange = mm.Item4 - mm.Item3;
        // Keeps the plotted height at half the plotted width: x from 0 to 1 and y from 0 to 0.15
        // give a ratio of about 6.67 and a Y scale of about 3.33, so y reaches 0.5. A flat curve
        // with zero y range uses a ratio of 1 instead of dividing by zero.
        double ratio = yRange.IsZero() ? 1 : xRange / yRange;
        gSetting.ScaleDraw.X = 1;
        gSetting.ScaleDraw.Y = ratio / 2;

        graphPresenterRelaxationTable.TextHeight = -0.003;
        graphPresenterRelaxationTable.TextAlignmentX = TextAlign.Bottom | TextAlign.Right;
        graphPresenterRelaxationTable.TextAlignmentY = TextAlign.Bottom | TextAlign.Right;
        graphPresenterRelaxationTable.TextOffsetX = 0.16;
        graphPresenterRelaxationTable.TextOffsetY = 0.1;
        graphPresenterRelaxationTable.DrawAxisPoints = true;
        graphPresenterRelaxationTable.AxisTextAngleY = 90;
        // Both axis point lists are emptied so this draw starts from empty lists and not from
        // points left by an earlier call.
        graphPresenterRelaxationTable.AxisPointsX.Clear();
        graphPresenterRelaxationTable.AxisPointsY.Clear();
        // No characteristic curve is passed here, only the loss curve as the second series.
        graphPresenterRelaxationTable.DrawGraph(gSetting, null, pointsFinalRelaxationLoss, scene);
        DrawTextRelaxationTable(gSetting, scene);
        scene2Dcontrol2.UpdateScene(scene, true);
        (scene2Dcontrol2 as Scene2DAutoZoom).ZoomAll();
    }

    private void DrawTextRelaxationTable(GraphSetting graphSetting, Scene2D scene)
    {
        // The title is centred at half the presenter's MaxX and placed 0.2 above its MaxY, drawn
        // at 1.3 times the axis text height.
        double left = graphPresenterRelaxationTable.MaxX / 2;
        double bottom = graphPresenterRelaxationTable.MaxY + 0.2;

        scene.AddText(Resources.FinalRelaxationLosses, graphPresenterRelaxationTable.TextHeight * 1.3, new Point(left, bottom), 0, TextAlign.Top | TextAlign.HCenter, new FontPattern("Arial", Colors.Black, Scene2D.FontStyle.Bold));
	}

	/// <summary>
	/// Fills the curve in one of three ways chosen by RelaxationTableType; any other value leaves
	/// the list empty.
	/// </summary>
	private List<Point> PointsToDrawFinalRelaxationLoss()
	{
        List<Point> result = new List<Point>();

		if (data.RelaxationTableType == RelaxationTableECENType.ECENUniversal)
		{
            GetRelaxationParams(data, data.RelaxationClass, out double ro1000, out double k1, out double k2);

            // Samples stress ratios from 0 up to about 1 in steps of 0.1, each through the shared
            // loss formula.
            for (double ratio = 0; ratio <= 1; ratio += 0.1)
            {
                result.Add(new Point(ratio, CalculateFinalRelaxataion(ratio, ro1000, k1, k2)));
            }
        }
		else if (data.RelaxationTableType == RelaxationTableECENType.Ec2NA)
        {
            // The user's ro1000 is used, and only k1 and k2 come from the class table.
            GetRelaxationParams(data, data.RelaxationUser.RelaxationClass, out _, out double k1, out double k2);

            for (double ratio = 0; ratio <= 1; ratio += 0.1)
            {
                result.Add(new Point(ratio, CalculateFinalRelaxataion(ratio, data.RelaxationUser.Ro1000, k1, k2)));
            }
        }
		else if (data.RelaxationTableType == RelaxationTableECENType.User)
		{
            // A missing table gives an empty curve instead of an exception; the user's ratio and
            // loss pairs are copied in their stored order.
            if (data.RelaxationTable != null)
            {
                foreach (var item in data.RelaxationTable.RatioTable)
                {
                    result.Add(new Point(item.Ratio, item.FinalRelaxation));
                }
            }
        }

        var bounds = MprlMaterialGraphPresenter.MinMaxPoints(result);

        double xRange = bounds.Item2 - bounds.Item1;
        double yRange = bounds.Item4 - bounds.Item3;

        // About five ticks per axis: a y range of 0.15 gives 0.03. For small ranges the loop below
        // adds decimals: a y range of 0.0004 gives 0.00008, which rounds to 0 at 2 and 3 digits
        // and to 0.0001 at 4.
        graphPresenterRelaxationTable.AxisIntervalX = Math.Round(xRange / 5, 1);
        graphPresenterRelaxationTable.AxisIntervalY = Math.Round(yRange / 5, 2);
        int i = 3;
        // If rounding to 3 through 8 digits still gives zero, the interval falls back to 0.01, so
        // the axis never gets a zero step.
        while (graphPresenterRelaxationTable.AxisIntervalY.IsZero())
        {
            graphPresenterRelaxationTable.AxisIntervalY = Math.Round(yRange / 5, i);
            i++;
            if (i == 10)
            {
                // -> user has defined ratio = 0 -> RelaxationParameter = 0 -> FinalRelaxation = 0 -> ratio vs 0 -> zero
                graphPresenterRelaxationTable.AxisIntervalY = 0.01;
                break;
            }
        }

        return result;
    }

    private static void GetRelaxationParams(IMprlSteelStrandsECEN data, RelaxationClassType relaxationClass, out double ro1000, out double k1, out double k2)
    {
        // The three arrays are read in parallel by one index: 0 for Class1, 1 for Class2, 2 or 3
        // for Class3, and 2 when data is null or the class is anything else.
        double[] ro1000s = { 0.08, 0.025, 0.04, 0.06 };
        double[] k1s = { 5.39, 0.66, 1.98, 1.98 };
        double[] k2s = { 6.7, 9.1, 8, 8 };

        int i = 2;
        if (data != null)
        {
            switch (relaxationClass)
            {
                case RelaxationClassType.Class1:
                    i = 0;
                    break;

                case RelaxationClassType.Class2:
                    i = 1;
                    break;

                case RelaxationClassType.Class3:
                    // Class3 chooses between two rows by diameter: index 2 when IsGreater reports
                    // the diameter above 0.015, otherwise index 3.
                    if (data.Diameter.IsGreater(0.015, FckUnits))
                        i = 2;
                    else
                        i = 3;
                    break;

                default:
                    i = 2;
                    break;
            }
        }

        ro1000 = ro1000s[i];
        k1 = k1s[i];
        k2 = k2s[i];
    }

    /// <summary>
    /// Same table and selection as the ECEN overload, keyed by the ACI class enumeration.
    /// </summary>
    private static void GetRelaxationParams(IMprlSteelStrandsACI data, RelaxationClassTypeACI relaxationClass, out double ro1000, out double k1, out double k2)
    {
        double[] ro1000s = { 0.08, 0.025, 0.04, 0.06 };
        double[] k1s = { 5.39, 0.66, 1.98, 1.98 };
        double[] k2s = { 6.7, 9.1, 8, 8 };

        int i = 2;
        if (data != null)
        {
            switch (relaxationClass)
            {
                case RelaxationClassTypeACI.Class1:
                    i = 0;
                    break;

                case RelaxationClassTypeACI.Class2:
                    i = 1;
                    break;

                case RelaxationClassTypeACI.Class3:
                    if (data.Diameter.IsGreater(0.015, FckUnits))
                        i = 2;
                    else
                        i = 3;
                    break;

                default:
                    i = 2;
                    break;
            }
        }

        ro1000 = ro1000s[i];
        k1 = k1s[i];
        k2 = k2s[i];
    }

    private static double CalculateFinalRelaxataion(double ratio, double ro1000, double k1, double k2)
    {
        // Without this guard the formula at ratio 0 would give k1 * ro1000 * 100 * 500^0.75 *
        // 1e-5, which is not zero; returning 0 makes the curve start at the origin.
        if (ratio.IsZero())
            return 0;

        // Loss fraction for a stress ratio: k1 * (ro1000 * 100) * e^(k2*ratio) * 500^(0.75*(1-ratio)) *
        // 1e-5, with ro1000 given as a fraction and used in percent. With class 2 values (ro1000 0.025,
        // k1 0.66, k2 9.1) at ratio 1 the last power is 1, giving 0.66 * 2.5 * e^9.1 * 1e-5, about 0.15.
        return k1 * (ro1000 * 100) * Math.Exp(k2 * ratio) * Math.Pow(500, 0.75 * (1 - ratio)) * 0.00001;
    }

    private void DrawTextStressStrain(GraphSetting graphSetting, Scene2D scene)
    {
        double left = graphPresenterStressStrain.MaxX / 2;
        double bottom = graphPresenterStressStrain.MaxY + 1;

        // The title needs data to also be an IMprlElement; otherwise the cast yields null and
        // reading Name throws.
        string depict = $"{Resources.StressStrainDiagram} ({(data as IMprlElement).Name})";
        scene.AddText(depict, graphPresenterStressStrain.TextHeight * 1.3, new Point(left, bottom), 0, TextAlign.Top | TextAlign.HCenter, new FontPattern("Arial", Colors.Black, Scene2D.FontStyle.Bold));
    }

    /// <summary>
    /// Design curve: each stress is the characteristic value divided by 1.15. It rises linearly to
    /// (fpd / E, fpd), then either stays flat to Epsuk (bilinear) or adds a point at 0.9 Epsuk and
    /// ends at (Epsuk, Fpk / 1.15).
    /// </summary>
    private List<Point> PointsToDrawFpd(ReinfDiagramType diagramType)
    {
        List<Point> points = new();
        double sigma = 1.15;
        double fpd = data.Fp01k * fpkUnits / sigma;
        double y = 0;
        double x = 0;
        points.Add(new Point(x, y));

        double xy = fpd / (data.E * FckUnits);
        y = fpd;
        x = xy;
        points.Add(new Point(x, y));

        if (diagramType == ReinfDiagramType.Bilinear)
        {
            y = data.Fp01k * fpkUnits / sigma;
            x = data.Epsuk;
            points.Add(new Point(x, y));
        }
        else // trilinear
        {
            // fpd je dáno konstrukcí fp0,1k/sigma, musím spočítat přímku, která prochází bodem fpd a 0.9 epsuk, přímka je k epsuk
            double val = 0.9 * data.Epsuk;
            // Interpolates along the line from (fpd / E, fpd) to (Epsuk, Fpk / 1.15). With fpd
            // 100, Fpk / 1.15 at 120, fpd / E at 0.005 and Epsuk 0.025, x is 0.0225, the fraction
            // is 0.0025 / 0.02 = 0.125, and y is 120 - 0.125 * 20 = 117.5.
            y = data.Fpk * fpkUnits / sigma - ((data.Epsuk - val) / (data.Epsuk - fpd / (data.E * FckUnits))) * (data.Fpk * fpkUnits / sigma - fpd);
            x = val;
            points.Add(new Point(x, y));

            y = data.Fpk * fpkUnits / sigma;
            x = data.Epsuk;
            points.Add(new Point(x, y));
        }
        return points;
    }

    /// <summary>
    /// Characteristic curve of three points: origin, the elastic limit at Fp01k, and the end at
    /// Epsuk, which stays at Fp01k for a bilinear diagram and rises to Fpk otherwise.
    /// </summary>
    private List<Point> PointsToDrawFpk(ReinfDiagramType diagramType)
    {
        List<Point> points = new();

        // fp0,1k
        double y = 0;
        double x = 0;
        points.Add(new Point(x, y));

        // Both stress and E are left unscaled here, so this strain equals the scaled ratio used in
        // PointsToDrawFpd.
        double xy = data.Fp01k / data.E;
        y = data.Fp01k * FckUnits;
        x = xy;
        points.Add(new Point(x, y));

        y = diagramType != ReinfDiagramType.Bilinear ? data.Fpk * FckUnits : data.Fp01k * FckUnits;
        x = data.Epsuk;
        points.Add(new Point(x, y));

        return points;
    }

    /// <summary>
    /// Unlike the curve points given to DrawGraph, these lines are placed in already scaled
    /// coordinates, with each x and y multiplied by ScaleDraw. Labels sit at x = -0.1, to the left
    /// of the stress axis.
    /// </summary>
    private void DrawAdditionalLinesStressStrain(GraphSetting graphSetting, Scene2D scene, ReinfDiagramType diagramType)
    {
        Scene2D.Pen pen = new(Colors.Gray, -0.00015);
        pen.Dash(-0.001);
        double fontHeight = -0.003;
        double sigma = 1.15;

        double fpk = data.Fpk * fpkUnits;

        if (diagramType != ReinfDiagramType.Bilinear)
        {
            // The label formats the raw Fpk through the Y converter, while the line is placed at
            // the value scaled by fpkUnits.
            string sfpk = (string)graphSetting.ConvertorY.Convert(data.Fpk, typeof(string), null, null);

            scene.AddLine(new Point(0, fpk * graphSetting.ScaleDraw.Y), new Point(data.Epsuk * graphSetting.ScaleDraw.X, fpk * graphSetting.ScaleDraw.Y), pen);
            string depict = $"fpk = {sfpk}";
            scene.AddText(depict, fontHeight, new Point(-1e-1, fpk * graphSetting.ScaleDraw.Y), 0, TextAlign.VCenter | TextAlign.Right, null);
        }

        // Strain where the elastic line reaches Fp01k; the vertical dashed line below is drawn
        // from this point down to the strain axis.
        double xfp01k = data.Fp01k * fpkUnits / (data.E * FckUnits);

        scene.AddLine(new Point(0, data.Fp01k * fpkUnits * graphSetting.ScaleDraw.Y), new Point(xfp01k * graphSetting.ScaleDraw.X, data.Fp01k * fpkUnits * graphSetting.ScaleDraw.Y), pen);

        StringBuilder sb = new StringBuilder();
        sb.Append("fp 0,1k");
        scene.AddText(sb.ToString(), fontHeight, new Point(-1e-1, data.Fp01k * fpkUnits * graphSetting.ScaleDraw.Y), 0, TextAlign.Top | TextAlign.Right, null);

        // pro stanovení fpd
        double fpd = data.Fp01k * fpkUnits / sigma;
        double xfpd = fpd / (data.E * FckUnits);
        scene.AddLine(new Point(0, fpd * graphSetting.ScaleDraw.Y), new Point(xfpd * graphSetting.ScaleDraw.X, fpd * graphSetting.ScaleDraw.Y), pen);

        StringBuilder sb2 = new StringBuilder();
        sb2.Append("fpd = fp 0,1k/γs");
        scene.AddText(sb2.ToString(), fontHeight, new Point(-1e-1, fpd * graphSetting.ScaleDraw.Y), 0, TextAlign.Top | TextAlign.Right, null);

        string xText = "εuk";
        // The horizontal fpk line and the εuk marker are both drawn only for non-bilinear
        // diagrams, the only case where the curve reaches Fpk.
        if (diagramType != ReinfDiagramType.Bilinear)
        {
            scene.AddLine(new Point(data.Epsuk * graphSetting.ScaleDraw.X, fpk * graphSetting.ScaleDraw.Y), new Point(data.Epsuk * graphSetting.ScaleDraw.X, 0), pen);
            scene.AddText(xText, fontHeight, new Point(data.Epsuk * graphSetting.ScaleDraw.X, 0), 0, TextAlign.Top | TextAlign.HCenter);
        }

        scene.AddLine(new Point(xfpd * graphSetting.ScaleDraw.X, fpd * graphSetting.ScaleDraw.Y), new Point(xfpd * graphSetting.ScaleDraw.X, 0), pen);

        scene.AddLine(new Point(xfp01k * graphSetting.ScaleDraw.X, data.Fp01k * fpkUnits * graphSetting.ScaleDraw.Y), new Point(xfp01k * graphSetting.ScaleDraw.X, 0), pen);

        xText = "fpd/Ep";
        scene.AddText(xText, fontHeight, new Point(xfpd * graphSetting.ScaleDraw.X, 0), 0, TextAlign.Top | TextAlign.HCenter);

        // horní mez SDEN
        double val = 0.9 * data.Epsuk;
        // Repeats the interpolation of the trilinear point in PointsToDrawFpd with fpd written out
        // in full, so the εud marker lands on that curve point. It is drawn for bilinear diagrams
        // as well.
        double vf = data.Fpk * fpkUnits / sigma - (data.Epsuk - val) / (data.Epsuk - (data.Fp01k * fpkUnits / sigma) / (data.E * FckUnits)) * (data.Fpk * fpkUnits / sigma - data.Fp01k * fpkUnits / sigma);

        scene.AddLine(new Point(val * graphSetting.ScaleDraw.X, vf * graphSetting.ScaleDraw.Y), new Point(val * graphSetting.ScaleDraw.X, 0), pen);

        xText = "εud";
        scene.AddText(xText, fontHeight, new Point(val * graphSetting.ScaleDraw.X, 0), 0, TextAlign.Top | TextAlign.HCenter);
    }

    /// <summary>
    /// Returns the class that GetRelaxationParams would use for this material. It returns null when
    /// the values come from a user table or when the Ec2NA branch has no RelaxationUser.
    /// </summary>
    internal static RelaxationClassType? GetRelaxationClass(IMprlSteelStrandsECEN mat)
    {
        switch (mat.RelaxationTableType)
        {
            case RelaxationTableECENType.ECENUniversal:
                return mat.RelaxationClass;

            case RelaxationTableECENType.Ec2NA:
                return mat.RelaxationUser?.RelaxationClass;

            case RelaxationTableECENType.User:
                return null;

            default:
                return null;
        }
    }

    internal static RelaxationClassTypeACI? GetRelaxationClass(IMprlSteelStrandsACI mat)
    {
        switch (mat.RelaxationTableType)
        {
            case RelaxationTableTypeACI.ACI:
                return mat.GetRelaxationClass();

            case RelaxationTableTypeACI.User:
                return mat.RelaxationUser?.RelaxationClass;

            case RelaxationTableTypeACI.No:
                return null;

            default:
                return null;
        }
    }

    /// <summary>
    /// Universal materials read ro1000 from the class table, Ec2NA materials take the user's value,
    /// and any other table type has none.
    /// </summary>
    internal static double? GetRo1000(IMprlSteelStrandsECEN mat)
    {
		switch (mat.RelaxationTableType)
		{
			case RelaxationTableECENType.ECENUniversal:
				GetRelaxationParams(mat, mat.RelaxationClass, out double ro1000, out double k1, out double k2);
				return ro1000;

			case RelaxationTableECENType.Ec2NA:
				return mat.RelaxationUser?.Ro1000;

			case RelaxationTableECENType.User:
				return null;

			default:
				return null;
		}
	}

    internal static double? GetRo1000(IMprlSteelStrandsACI mat)
    {
		switch (mat.RelaxationTableType)
		{
			case RelaxationTableTypeACI.ACI:
				GetRelaxationParams(mat, mat.GetRelaxationClass(), out double ro1000, out double k1, out double k2);
				return ro1000;

			case RelaxationTableTypeACI.User:
				return mat.RelaxationUser?.Ro1000;

			case RelaxationTableTypeACI.No:
				return null;

			default:
				return null;
		}
	}

    /// <summary>
    /// Gives the loss at ratio 1. The universal branch applies the formula without a cap: class 2
    /// values give about 0.15. The Ec2NA branch needs RelaxationUser to be set, since it reads it
    /// without a null check.
    /// </summary>
    internal static double? GetRoInfinity(IMprlSteelStrandsECEN mat)
	{
		switch (mat.RelaxationTableType)
		{
			case RelaxationTableECENType.ECENUniversal:
				GetRelaxationParams(mat, mat.RelaxationClass, out double ro1000, out double k1, out double k2);
				return CalculateFinalRelaxataion(1, ro1000, k1, k2);

			case RelaxationTableECENType.Ec2NA:
                GetRelaxationParams(mat, mat.RelaxationUser.RelaxationClass, out _, out double k1_, out double k2_);
				// Like the universal branch, this one multiplies the user ro1000 by 100; unlike it, the
				// result is capped at 0.5. Math.Pow(500, 0) is 1, the ratio-1 case of the general
				// formula.
				return Math.Min(k1_ * (mat.RelaxationUser.Ro1000 * 100) * Math.Exp(k2_ * 1) * Math.Pow(500, 0) * 0.00001, 0.5);

			case RelaxationTableECENType.User:
				return null;

			default:
				return null;
		}
	}

    /// <summary>
    /// Mirrors the ECEN overload: the ACI class table is used without a cap, and the User branch
    /// takes the user's ro1000 with the 0.5 cap and needs RelaxationUser to be set.
    /// </summary>
    internal static double? GetRoInfinity(IMprlSteelStrandsACI mat)
    {
		switch (mat.RelaxationTableType)
		{
			case RelaxationTableTypeACI.ACI:
				GetRelaxationParams(mat, mat.GetRelaxationClass(), out double ro1000, out double k1, out double k2);
				return CalculateFinalRelaxataion(1, ro1000, k1, k2);

			case RelaxationTableTypeACI.User:
                GetRelaxationParams(mat, mat.RelaxationUser.RelaxationClass, out _, out double k1_, out double k2_);
                return Math.Min(k1_ * (mat.RelaxationUser.Ro1000 * 100) * Math.Exp(k2_ * 1) * Math.Pow(500, 0) * 0.00001, 0.5);

			case RelaxationTableTypeACI.No:
				return null;

			default:
				return null;
		}
	}
}
