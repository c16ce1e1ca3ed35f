/*
 * Draws the stress–strain diagram of a steel strand material into a 2D scene control. CreateScene
 * stores the strand data and builds a list of (strain, stress) points. It passes those points,
 * with adjusted graph settings, to the shared material graph presenter. It then adds dashed
 * reference lines, labels and a title, pushes the scene to the control and zooms to fit. The
 * helper methods read the data field that CreateScene sets, so they only work after it has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using GALVENO.SceneDrw2D;
using GALVENO.UI.Presentation2D;
using GALVENO.ControlLibraryWpf;
using SyneLin.MprlModel;
using SyneLin.MprlClient.Properties;
using GALVENO.ControlLibraryWpf.Controls;
using CI.Presentation2D;
using SyneLin.MprlModel.SteelStrands;

namespace SyneLin.MprlClient.ViewModel
{
    public class MprlSteelStrandPresenterSIA
    {
        Scene2D currentScene;
        Scene2D scene;
        SceneControl2D scene2Dcontrol;
        private IMprlSteelStrandsSIA data;
        /// <summary>
        /// Both factors are 1E-6. Stresses and E taken from the data are multiplied by one of them
        /// before plotting, while strains are plotted as they are.
        /// </summary>
        const double FckUnits = 1E-6; //units
        private double fpkUnits = 1E-6;

        /// <summary>
        /// Bound to the second control given to the constructor, but CreateScene has it draw into
        /// currentScene, which is then shown on the first control.
        /// </summary>
        private MprlMaterialGraphPresenter graphPresenterStressStrain;

        public MprlSteelStrandPresenterSIA(SceneControl2D scene2Dcontrol, SceneControl2D scene2Dcontrol2)
        {
            currentScene = new Scene2D();
            scene = new Scene2D();
            this.scene2Dcontrol = scene2Dcontrol;
            graphPresenterStressStrain = new MprlMaterialGraphPresenter(scene2Dcontrol2);
        }

        /// <summary>
        /// Create Scene2D
        /// </summary>
        /// <param name="data"></param>
        public void CreateScene(IMprlSteelStrandsSIA data)
        {
            this.data = data;
            currentScene.ClearItems();

            GraphSetting graphSetting = MprlMaterialGraphPresenter.GetGraphSettings();

            // override some setting for this graph
            graphSetting.ScaleDraw.X = 100.0 / 1.2;
            graphSetting.ScaleDraw.Y = 1.0 / 1200;
            // Makes the sign of each scale factor follow the direction of its axis vector, so a
            // negative axis direction gives a negative scale.
            graphSetting.ScaleDraw.X = graphSetting.VectAxis.X >= 0.0 ? Math.Abs(graphSetting.ScaleDraw.X) : -Math.Abs(graphSetting.ScaleDraw.X);
            graphSetting.ScaleDraw.Y = graphSetting.VectAxis.Y >= 0.0 ? Math.Abs(graphSetting.ScaleDraw.Y) : -Math.Abs(graphSetting.ScaleDraw.Y);
            graphSetting.DepictAxisX = "ε";
            graphSetting.DepictAxisY = "σ";
            List<System.Windows.Point> points = PointsToDrawFpk(data.DiagramType);
            var minMax = MprlMaterialGraphPresenter.MinMaxPoints(points);
            // The X scale is recomputed from the second value MinMaxPoints returns for these
            // points, replacing the value set above.
            graphSetting.ScaleDraw.X = minMax.Item2 * 2500.0;
            graphSetting.ScaleDraw.Y = 1 / 1200.0;
            graphPresenterStressStrain.TextHeight = -0.003;
            graphPresenterStressStrain.TextAlignmentX = Scene2D.TextAlign.RIGHTBASE;
            graphPresenterStressStrain.TextAlignmentY = Scene2D.TextAlign.BASERIGHT;
            graphPresenterStressStrain.DrawAxisPoints = false;
            graphPresenterStressStrain.AxisTextAngleY = 0.0;
            graphPresenterStressStrain.DrawGraph(graphSetting, null, points, currentScene);

            // Runs after DrawGraph because the title position is read from the presenter's MaxX
            // and MaxY.
            DrawAdditionalLinesStressStrain(graphSetting, currentScene, data.DiagramType);
            DrawTextStressStrain(graphSetting, currentScene);

            // The control must be a Scene2DAutoZoom, otherwise the as-cast yields null and ZoomAll
            // throws.
            scene2Dcontrol.UpdateScene(currentScene, true);
            (scene2Dcontrol as GALVENO.ControlLibraryWpf.Controls.Scene2DAutoZoom).ZoomAll();
        }

        /// <summary>
        /// Places the bold title centred at half of MaxX and one unit above MaxY, at 1.3 times the
        /// presenter's text height. data must also implement IMprlElement, otherwise the cast
        /// yields null and reading Name throws.
        /// </summary>
        private void DrawTextStressStrain(GraphSetting graphSetting, Scene2D scene)
        {
            double x = graphPresenterStressStrain.MaxX / 2;
            double y = graphPresenterStressStrain.MaxY + 1.0;
            string depict = string.Format("{0} ({1})", Resources.StressStrainDiagram, (data as IMprlElement).Name);
            scene.AddText(depict, 1.3 * graphPresenterStressStrain.TextHeight, new System.Windows.Point(x, y), 0.0, Scene2D.TextAlign.BASECENTER, new Scene2D.FontPattern("Arial", System.Windows.Media.Colors.Black, Scene2D.FontStyle.BOLD, null));
        }

        /// <summary>
        /// Builds the design curve with strengths divided by 1.15. The points are the origin, the
        /// elastic limit, a point at 0.9·Epsuk and the end at Epsuk. Each Point is built as (y, x),
        /// so y holds strain and x holds stress.
        /// </summary>
        private List<System.Windows.Point> PointsToDrawFpd()
        {
            List<System.Windows.Point> points = new List<System.Windows.Point>();
            double gammaS = 1.15;
            double fp01 = data.Fp01k * fpkUnits / gammaS;
            double x, y;
            double eps1 = 0.0;
            x = 0.0;
            y = 0.0;
            points.Add(new System.Windows.Point(y, x));
            y = fp01 / (data.E * FckUnits);
            x = fp01;
            points.Add(new System.Windows.Point(y, x));
            const double k3 = 0.9;
            eps1 = k3 * data.Epsuk;
            // y still holds the elastic strain here, so this interpolates linearly between (y,
            // fp01) and (Epsuk, fpd). For example, Epsuk 0.035, y 0.007 and eps1 0.0315 give
            // 0.0035/0.028 = 0.125 of the gap below fpd.
            x = data.Fpk * fpkUnits / gammaS
                - ((data.Epsuk - eps1) / (data.Epsuk - y) * (data.Fpk * fpkUnits / gammaS - fp01));
            y = eps1;
            points.Add(new System.Windows.Point(y, x));
            x = data.Fpk * fpkUnits / gammaS;
            y = data.Epsuk;
            points.Add(new System.Windows.Point(y, x));
            return points;
        }

        /// <summary>
        /// Builds three points: the origin, the elastic limit at strain Fp01k/E, and the end at
        /// strain Epsuk. RAMBO ends at Fp01k, giving a flat plateau, while other types rise to Fpk.
        /// For example, Fp01k 1.6E9 and E 2E11 give strain 0.008 and a plotted stress of 1600.
        /// </summary>
        private List<System.Windows.Point> PointsToDrawFpk(GALVENO.StructModel.Libraries.Material.ReinfDiagramType diagramType)
        {
            List<System.Windows.Point> points = new List<System.Windows.Point>();
            double x = 0, y = 0;
            x = 0.0;
            y = 0.0;
            points.Add(new System.Windows.Point(y, x));
            x = data.Fp01k * FckUnits;
            y = data.Fp01k / data.E;
            points.Add(new System.Windows.Point(y, x));
            x = diagramType == GALVENO.StructModel.Libraries.Material.ReinfDiagramType.RAMBO ? data.Fp01k * FckUnits : data.Fpk * FckUnits;
            y = data.Epsuk;
            points.Add(new System.Windows.Point(y, x));
            return points;
        }

        /// <summary>
        /// Draws a dashed fp0,1k line from the stress axis to the elastic strain for every diagram
        /// type. Only BILINEAR adds the fpk line out to Epsuk and a vertical line down from there,
        /// each with its label. All coordinates are multiplied by ScaleDraw.
        /// </summary>
        private void DrawAdditionalLinesStressStrain(GraphSetting graphSetting, Scene2D scene, GALVENO.StructModel.Libraries.Material.ReinfDiagramType diagramType)
        {
            Scene2D.Pen pen = new Scene2D.Pen(System.Windows.Media.Colors.Gray, -0.00015);
            pen.Dash(-0.001);

            // Passed to every AddText as the text height, the same value CreateScene gives the
            // presenter's TextHeight.
            double x = -0.003;
            double fp01 = data.Fp01k * fpkUnits;
            double fpk = data.Fpk * fpkUnits;

            string unitfpk = (string)graphSetting.ConvertorY.Convert(data.Fpk, typeof(string), null, null);
            if (diagramType == GALVENO.StructModel.Libraries.Material.ReinfDiagramType.BILINEAR)
            {
                //vodorovna caryara
                scene.AddLine(new System.Windows.Point(0, fpk * graphSetting.ScaleDraw.Y),
                    new System.Windows.Point(data.Epsuk * graphSetting.ScaleDraw.X, fpk * graphSetting.ScaleDraw.Y), pen); //dashed

                string depict = "fpk = " + unitfpk;
                scene.AddText(depict,
                        x,
                        new System.Windows.Point(-0.10, fpk * graphSetting.ScaleDraw.Y),
                        0.0, Scene2D.TextAlign.MIDDLERIGHT, null);
            }

            //vodorovna carafp01
            double eps01 = fp01 / (data.E * FckUnits);

            // eps01 equals Fp01k/E, the strain where the diagram's first segment reaches fp0,1k,
            // so the line stops on the curve.
            scene.AddLine(new System.Windows.Point(0, fp01 * graphSetting.ScaleDraw.Y),
                    new System.Windows.Point(eps01 * graphSetting.ScaleDraw.X, fp01 * graphSetting.ScaleDraw.Y), pen); //dashed

            StringBuilder sb = new StringBuilder();
            sb.Append("fp 0,1k");
            scene.AddText(sb.ToString(),
                    x,
                    new System.Windows.Point(-0.10, fp01 * graphSetting.ScaleDraw.Y),
                    0.0, Scene2D.TextAlign.UPPERRIGHT, null);

            if (diagramType == GALVENO.StructModel.Libraries.Material.ReinfDiagramType.BILINEAR)
            {
                scene.AddLine(new System.Windows.Point(data.Epsuk * graphSetting.ScaleDraw.X, fpk * graphSetting.ScaleDraw.Y),
                 new System.Windows.Point(data.Epsuk * graphSetting.ScaleDraw.X, 0), pen); //dashed

                string depict = "εuk";
                scene.AddText(depict,
                       x,
                       new System.Windows.Point(data.Epsuk * graphSetting.ScaleDraw.X, 0),
                       0.0, Scene2D.TextAlign.BASECENTER, null);
            }
        }
    }
}
