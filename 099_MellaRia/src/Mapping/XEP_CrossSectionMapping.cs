/*
 * Turns the shapes in the cross-section EMD data into one reinforced cross-section and its
 * cross-section component for the current staged check section. Run needs both the check member
 * and the staged check section to be set. It links the new reinforced section to the staged
 * section, records it in m_reinforcedCrossSections and stores its id in m_iomRcsCssID. Each
 * shape's flat point list is split into closed loops: the first loop becomes the component outline
 * and the rest become openings, which are thinned when large and cleared of the outline's first
 * point. Shapes with an unmatched material or no closed loop are skipped.
 */
using MellaRia.Common;
using MellaRia.Infrastructure;
using SyneLin.OpenModel;
using SyneLin.OpenModel.Concrete;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using XEP_EsaModelData.EmdData.Interface;

namespace MellaRia.Mapping
{
    class XEP_CrossSectionMapping : XEP_BaseIomMapping
    {
        /// <summary>
        /// An opening with at least this many points is thinned before it is stored.
        /// </summary>
        private const int num_point_whole_circle = 36;
        /// <summary>
        /// Divisor for the thinning step; a 36-point opening keeps every 4th point.
        /// </summary>
        private const int minCircleSegmentation = 8;

        public XEP_CrossSectionMapping() : base("CrossSection.emd")
        {
        }

        public override void Run(XEP_MappingCurrentData mapCrtData)
        {
            if (mapCrtData.m_checkMember == null)
            {
                throw new Exception("Check member not set!");
            }

            if (mapCrtData.m_stagedCheckSection == null)
            {
                throw new Exception("Staged check section not set!");
            }

            var iomOpenModel = mapCrtData.m_iom;

            var iomCrssReinforced = new ReinforcedCrossSection();
            // Each new object gets an id one above the highest that GetMaxId reports for its type
            // in the model.
            iomCrssReinforced.Id = iomOpenModel.GetMaxId(iomCrssReinforced) + 1;
            iomCrssReinforced.Name = "R " + iomCrssReinforced.Id.ToString();

            mapCrtData.m_stagedCheckSection.ReinfSection = new ReferenceElement(
                iomCrssReinforced
            );
            iomOpenModel.AddObject(iomCrssReinforced);
            mapCrtData.m_reinforcedCrossSections.Add(iomCrssReinforced);

            var iomCrss = new CrossSectionComponent();
            iomCrss.Id = iomOpenModel.GetMaxId(iomCrss) + 1;
            mapCrtData.m_iomRcsCssID = iomCrssReinforced.Id;
            // The component is named after the reinforced section's id, not its own, so "S n"
            // pairs with "R n" even if iomCrss.Id differs.
            iomCrss.Name = "S " + iomCrssReinforced.Id.ToString();
            iomCrssReinforced.CrossSection = new ReferenceElement(iomCrss);
            iomOpenModel.AddObject(iomCrss);

            IXEP_ShapesIO shapesIO = XEP_EmdDir.GetData().CrossSectionFile.GetShapes();

            foreach (IXEP_ShapeIO shape in shapesIO.Shapes)
            {
                // RefMaterial is resolved to a material name and matched against the model's
                // MatConcrete objects. Those materials must therefore be in the model before this
                // Run, and shapes with no match are skipped without any error.
                string matName = XEP_EmdDir.GetData().MaterialEmdFile.GetMaterialName4MaterialIDOrName(shape.RefMaterial);

                MatConcrete iomMaterial = iomOpenModel.MatConcrete.FirstOrDefault(mat => mat.Name == matName);

                if (iomMaterial == null)
                {
                    continue;
                }

                List<List<Point>> Shapes = SplitShapes(shape.Shape);
                // Skips shapes whose points never close into a loop.
                if (Shapes.Count == 0 || Shapes[0].Count == 0)
                {
                    continue;
                }

                // Component ids count up from 1 within this cross-section, and the phase is always
                // 0.
                CssComponent iomCssComponent = new CssComponent
                {
                    Id = iomCrss.Components.Count() == 0 ? 1 : iomCrss.Components.Max(cmp => cmp.Id) + 1,
                    Material = new ReferenceElement(iomMaterial),
                    Phase = 0
                };

                Region2D iomRegion = new Region2D();
                AddCrossSectionOutline(iomRegion, Shapes[0]);
                // The outline's first point is passed along so that the openings can drop any
                // points equal to it.
                AddOpenings(iomRegion, Shapes.Skip(1).ToList(), Shapes[0][0]);

                iomCssComponent.Geometry = iomRegion;

                iomCrss.Components.Add(iomCssComponent);
            }
        }

        /// <summary>
        /// Each opening with 36 or more points is thinned first. Every point equal to
        /// backToOutSidePoint is then removed before the opening becomes a polyline.
        /// </summary>
        private void AddOpenings(Region2D region, List<List<Point>> openings, Point backToOutSidePoint)
        {
            if (openings.Count == 0)
            {
                return;
            }

            foreach (var opening in openings)
            {
                List<Point> pointsAfterCircleSimplify = opening;

                if (opening.Count >= num_point_whole_circle)
                {
                    pointsAfterCircleSimplify = DecreaseCircleNoOfPoints(opening);
                }
                region.Openings.Add(GeomHelper.GetPolyLine2D(RemoveBackToOutSidePoint(pointsAfterCircleSimplify, backToOutSidePoint)));
            }
        }

        /// <summary>
        /// Keeps every faktor-th point starting at index 0. faktor is Count divided by 8 using
        /// integer division. For example, 36 points give faktor 4 and keep indices 0, 4, …, 32,
        /// which is nine points. It is only called with at least 36 points, so faktor is at least 4
        /// and the loop always advances.
        /// </summary>
        private List<Point> DecreaseCircleNoOfPoints(List<Point> opening)
        {
            if(!opening.Any())
            {
                return opening;
            }

            int faktor = (int)Math.Ceiling((double)(opening.Count / minCircleSegmentation));
            List<Point> decreasedList = new List<Point>();
            int i = 0;
            do
            {
                decreasedList.Add(opening[i]);
                i += faktor;
            } while (i < opening.Count);

            return decreasedList;
        }

        /// <summary>
        /// An empty list leaves the region's outline unset.
        /// </summary>
        private void AddCrossSectionOutline(Region2D region, List<Point> lst)
        {
            if (lst.Count == 0)
            {
                return;
            }

            region.Outline = GeomHelper.GetPolyLine2D(lst);
        }

        /// <summary>
        /// After consecutive duplicates are collapsed, a loop starts at a point and closes when
        /// that same point reappears by exact Point.Equals, and the closing point stays in the
        /// loop. For example, A,B,C,A,D,E,D yields [A,B,C,A] and [D,E,D]. Points after the last
        /// closure that never return to their start are dropped.
        /// </summary>
        private List<List<Point>> SplitShapes(IList<Point> Shapes)
        {
            List<List<Point>> RetValue = new List<List<Point>>();
            if (Shapes.Count == 0)
            {
                return RetValue;
            }
            Shapes = RemoveDuplicatePoints(Shapes);

            var aNewList = new List<Point>();
            var aFirstPoint = new Point();
            bool StartNewList = true;

            for (int aIndex = 0; aIndex < Shapes.Count; aIndex++)
            {
                if (StartNewList)
                {
                    // prvni inicializace
                    aNewList.Clear();
                    aFirstPoint = new Point
                    {
                        X = Shapes[aIndex].X,
                        Y = Shapes[aIndex].Y
                    };
                    aNewList.Add(aFirstPoint);
                    StartNewList = false;
                }
                else
                {
                    var aNewPoint = new Point
                    {
                        X = Shapes[aIndex].X,
                        Y = Shapes[aIndex].Y
                    };

                    aNewList.Add(aNewPoint);
                    if (aFirstPoint.Equals(aNewPoint))
                    {
                        StartNewList = true;
                        RetValue.Add(new List<Point>(aNewList));
                    }
                }
            }

            return RetValue;
        }

        /// <summary>
        /// Keeps a point only when it is the last one or differs from its successor by IsEqual, so
        /// A,A,B,B,A becomes A,B,A.
        /// </summary>
        private List<Point> RemoveDuplicatePoints(IList<Point> shapes)
        {
            List<Point> clearedShapes = new List<Point>();

            for (int i = 0; i < shapes.Count(); i++)
            {
                if ((i == shapes.Count() - 1) || !shapes[i].IsEqual(shapes[i + 1]))
                {
                    clearedShapes.Add(shapes[i]);
                }
            }
            return clearedShapes;
        }

        /// <summary>
        /// Removes every point that matches, not only the first one, and keeps the order of the
        /// rest.
        /// </summary>
        private List<Point> RemoveBackToOutSidePoint(IList<Point> shapes, Point backToOutSidePoint)
        {
            List<Point> clearedShapes = new List<Point>();

            for (int i = 0; i < shapes.Count(); i++)
            {
                if (!shapes[i].IsEqual(backToOutSidePoint))
                {
                    clearedShapes.Add(shapes[i]);
                }
            }

            return clearedShapes;
        }
    }
}
