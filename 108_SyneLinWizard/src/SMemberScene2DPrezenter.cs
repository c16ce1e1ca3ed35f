/*
 * Draws into a 2D scene the beams of the analysed design members and the connections at the
 * selected nodes. UpdateScene2D draws each beam that is found in the model's IMember1D container.
 * Each beam becomes red lines in a Scene3D with its name as billboard text. The Scene3D is then
 * inserted into the 2D scene through one fixed view matrix. Next a single
 * ConnectionScene2DPrezenter draws every selected node, and Finish is called once at the end. The
 * set of drawn member names is shared with that presenter by reference.
 */
using GALVENO.ControlLibraryWpf.Controls;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.SceneDrw2D;
using GALVENO.SceneDrw3D;
using GALVENO.Services.Common;
using GALVENO.StructModel.Structure;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace SyneLin.Wizard
{
    internal class SMemberScene2DPrezenter
    {
        private Scene2DAutoZoom scene2D;

        public SMemberScene2DPrezenter()
        {
            scene2D = new Scene2DAutoZoom();
        }

        internal void UpdateScene2D(Scene2D scene, IServiceInputParam serviceInputParam, BIMWizardVMSMember bIMWizardVMSMember)
        {
            IContainer<IMember1D> containerMember1D = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IMember1D>();
            Scene2D.Pen memberLinePen = new Scene2D.Pen(MediaExtend.Opacity(Colors.Black, 0.6), -0.0006);
            Scene2D.Pen memberLinesPen = new Scene2D.Pen(MediaExtend.Opacity(Colors.Gray, 0.6), -0.0002);
            Scene2D.Pen redPen = new Scene2D.Pen(MediaExtend.Opacity(Colors.Red, 1.0), -0.001);
            Scene3D scene3D = new Scene3D();
            // Collects the names of members drawn here and is passed by ref to every node call, so
            // one set is shared across all nodes and this method.
            HashSet<string> updatedBC = new HashSet<string>();

            foreach (DesignMemberBIM dmBIM in bIMWizardVMSMember.AnylysedDesignMembers)
            {
                foreach (BeamVM beamVM in dmBIM.ModelItemsProp)
                {
                    IMember1D nd;
                    // Beams whose id is not in the container are skipped, with no line or label
                    // drawn.
                    containerMember1D.GetElements().TryGetValue(beamVM.Id, out nd);
                    if (nd != null)
                    {
                        DrawMember1D(serviceInputParam, scene3D, beamVM, nd, redPen);
                        updatedBC.Add(nd.Name);
                        // Keeps the default font family, color and style and passes White as the
                        // fourth argument.
                        Scene2D.FontPattern fp = new Scene2D.FontPattern(Scene2D.FontPattern.Default.FontFamily, Scene2D.FontPattern.Default.Color, Scene2D.FontPattern.Default.Style, new Color?(Colors.White));

                        // The label anchor is the point GetPointOnPolyLine gives for 0.35 on the
                        // member's geometry.
                        IPoint3D pPpoint = GeomOperation.GetPointOnPolyLine(nd.Geometry, 0.35);
                        System.Windows.Media.Media3D.Point3D point3D = new System.Windows.Media.Media3D.Point3D(pPpoint.X, pPpoint.Y, pPpoint.Z);
                        scene3D.AddBilboardText(nd.Name, -0.0035, point3D, null, 0, Scene2D.TextAlign.Left, fp, null);
                    }
                }
            }

            // The view matrix uses fixed arguments, so the view is the same whatever the model
            // holds.
            System.Windows.Media.Media3D.Matrix3D viewMatrix = MatrixHelper.GlobeViewMatrixD(-30.0, 20.0);
            // The 3D block is inserted once, after all beams have been added to it.
            scene.AddBlockInsert3D(scene3D, viewMatrix, 1.0, 0.0, new Point(0.0, 0.0), null, "", null);

            // One presenter serves all selected nodes; its Finish is called only after the loop.
            ConnectionScene2DPrezenter conPr = new ConnectionScene2DPrezenter(false);

            foreach (NodeVM selNode in bIMWizardVMSMember.SelectedNodes)
            {
                conPr.UpdateScene2D(scene, serviceInputParam, selNode, null, bIMWizardVMSMember.SelectedItem, ref updatedBC);
            }

            conPr.Finish(scene);
        }

        /// <summary>
        /// Add to scene3D
        /// </summary>
        /// <param name="serviceInputParam"></param>
        /// <param name="scene3D"></param>
        /// <param name="mb"></param>
        /// <param name="mbSM"></param>
        /// <param name="pen"></param>
        /// <returns></returns>
        private List<IScene3DItem> DrawMember1D(IServiceInputParam serviceInputParam, Scene3D scene3D, BeamVM mb, IMember1D mbSM, Scene2D.Pen pen)
        {
            List<IScene3DItem> items = new List<IScene3DItem>();
            if (mbSM == null)
            {
                return items;
            }

            foreach (IElement1D el in mbSM.Elements1D)
            {
                System.Windows.Media.Media3D.Point3D sp = new System.Windows.Media.Media3D.Point3D(el.LineSegment.StartPoint.X, el.LineSegment.StartPoint.Y, el.LineSegment.StartPoint.Z);
                // Each end point is cast to IModelItem to pass its Id along with the coordinates.
                AddPointToScene(items, scene3D, (el.LineSegment.StartPoint as IModelItem).Id, sp);

                System.Windows.Media.Media3D.Point3D ep = new System.Windows.Media.Media3D.Point3D(el.LineSegment.EndPoint.X, el.LineSegment.EndPoint.Y, el.LineSegment.EndPoint.Z);
                AddPointToScene(items, scene3D, (el.LineSegment.EndPoint as IModelItem).Id, ep);
                IScene3DItem s3it = scene3D.AddLine(sp, ep, pen, mb);
                items.Add(s3it);
            }
            return items;
        }

        private void AddPointToScene(List<IScene3DItem> items, Scene3D scene3D, int id, System.Windows.Media.Media3D.Point3D ndP)
        {
        }
    }
}
