/*
 * Static helpers for building the DRD model. They provide factory getters that set up a shared
 * Unity container, a projection of a 3D region onto its own plane, a mapping from national annex
 * codes to annex types, and default member data. GetLibDataFactory and GetDRDMaterialFactory both
 * go through GetContainerFactory, which calls GetContainer and then wraps a new
 * DRDesignCommandFactory for that container. GetContainer works on SharedAppData.Container, so its
 * registrations are shared with every other user of that container.
 */
using GALVENO.Common;
using GALVENO.Geometry3D;
using GALVENO.Services.Common;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Structure;
using DRDModeler.Data;
using DRDModeler.DRDPlugIn;
using SyneLin.DRDesign;
using SyneLin.DRDesignBuilder;
using SyneLin.WsBase;
using SyneLin.WsBasicTypes.Data;
using SyneLin.WsLibCssService;
using System;
using System.Linq;
using System.Windows;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.Geometry2D;
using GALVENO.ProjectData;
using SyneLin.DRDesign.Data;
using Unity;

namespace PrideZa.DRDStructuralModel
{
    public static class CreatorTools
    {
        public static LibDataFactory GetLibDataFactory()
        {
            var result = GetContainerFactory();
            return new LibDataFactory(result.container, result.factory);
        }

        public static DRDMaterialFactory GetDRDMaterialFactory()
        {
            var result = GetContainerFactory();
            return new DRDMaterialFactory(result.container, result.factory);
        }

        /// <summary>
        /// Each call creates a new command factory instead of resolving the one that GetContainer
        /// registers.
        /// </summary>
        private static (IUnityContainer container, DRDesignCommandFactory factory) GetContainerFactory()
        {
            var container = GetContainer();
            return (container, new DRDesignCommandFactory(container));
        }

        /// <summary>
        /// Builds a local coordinate system with the outline's area vector as its normal, then
        /// expresses the outline and each opening in it, keeping local X and Y and dropping local
        /// Z.
        /// </summary>
        public static IRegion2D ConvertTo2D(IRegion3D region3D)
        {
            IRegion2D region2D = new Region2D();

            Vector3D normalVector = new Vector3D();
            GeomOperation.GetAreaVector(region3D.Outline, ref normalVector);
            Matrix44 LCSMatrix = GeomOperation.GetLCSMatrix(normalVector);

            // Half turns about the local Y axis (when AxisX points mostly into negative global
            // directions) and about the local X axis (when AxisY does) make both in-plane axes point
            // into positive global directions, so walls facing opposite ways map the same way; the
            // axes stay perpendicular.
            if (Vector3D.DotProduct(LCSMatrix.AxisX, GetPositiveVector(LCSMatrix.AxisX)) < 0)
            {
                // Example: AxisX (-0.8, 0.6, 0) dotted with (0.8, 0.6, 0) gives -0.64 + 0.36 =
                // -0.28, so it becomes (0.8, -0.6, 0). AxisZ flips together with it, and since two
                // axes change sign the system stays right-handed.
                LCSMatrix.AxisX = -LCSMatrix.AxisX;
                LCSMatrix.AxisZ = -LCSMatrix.AxisZ;
            }

            if (Vector3D.DotProduct(LCSMatrix.AxisY, GetPositiveVector(LCSMatrix.AxisY)) < 0)
            {
                LCSMatrix.AxisY = -LCSMatrix.AxisY;
                LCSMatrix.AxisZ = -LCSMatrix.AxisZ;
            }

            // The same value is passed to GetLinearSegments for the outline and for the openings,
            // so both are segmented with one setting.
            double angularProximity = 0.3;

            IPolyLine2D translatedOutline = new PolyLine2D();
            LineSegment2D lineSegment2D = null;
            foreach (var seg3D in GeomOperation.GetLinearSegments(region3D.Outline, angularProximity).Segments)
            {
                // Each 3D segment adds one 2D segment built from its transformed start point, so n
                // segments give n vertices in the same order.
                IPoint3D translated = LCSMatrix.TransformToLCS(seg3D.StartPoint);

                lineSegment2D = new LineSegment2D(new Point(translated.X, translated.Y));
                translatedOutline.Segments.Add(lineSegment2D);
            }
            // The polyline starts at the last segment's end point, which closes the outline on
            // itself; an outline with no segments makes Last throw InvalidOperationException.
            translatedOutline.StartPoint = new IdaComPoint2D(translatedOutline.Segments.Last().EndPoint.X, translatedOutline.Segments.Last().EndPoint.Y);

            IPolyLine2D translatedOpening = null;
            foreach (var opening3D in region3D.Openings)
            {
                translatedOpening = new PolyLine2D();
                foreach (var seg3D in GeomOperation.GetLinearSegments(opening3D, angularProximity).Segments)
                {
                    IPoint3D translated = LCSMatrix.TransformToLCS(seg3D.StartPoint);

                    lineSegment2D = new LineSegment2D(new Point(translated.X, translated.Y));
                    translatedOpening.Segments.Add(lineSegment2D);
                }

                // Each opening is closed the same way and is added to the region only after all of
                // its segments are in place.
                translatedOpening.StartPoint = new IdaComPoint2D(translatedOpening.Segments.Last().EndPoint.X, translatedOpening.Segments.Last().EndPoint.Y);
                region2D.Openings.Add(translatedOpening);
            }

            region2D.Outline = translatedOutline;

            return region2D;
        }

        /// <summary>
        /// Takes the component-wise absolute value; its dot product with the original vector is the
        /// signed sum of the squared components.
        /// </summary>
        private static Vector3D GetPositiveVector(Vector3D vector3D)
        {
            return new Vector3D(Math.Abs(vector3D.DirectionX), Math.Abs(vector3D.DirectionY), Math.Abs(vector3D.DirectionZ));
        }

        /// <summary>
        /// Codes that have no case of their own, including the default code, map to AnnexType.None.
        /// </summary>
        public static AnnexType GetAnnexType(NationalAnnexCode annexCode)
        {  //"3 - DK + N";"6 - SE";"1 - DE";"5 - NO";"8 - SK";"4 - GB";"10 - TR";"9 - Standard";"2 - FI";"0 - Default";
            return annexCode switch
            {
                NationalAnnexCode.DK_N => AnnexType.DanishAnnex,
                NationalAnnexCode.SE => AnnexType.SwedishAnnex,
                NationalAnnexCode.DE => AnnexType.DE_DIN,
                NationalAnnexCode.NO => AnnexType.NorwegianAnnex,
                NationalAnnexCode.SK => AnnexType.SK_STN,
                NationalAnnexCode.GB => AnnexType.UKAnnex,
                NationalAnnexCode.TR => AnnexType.NAD_TR,
                NationalAnnexCode.Standart => AnnexType.StandardRecommandation,
                NationalAnnexCode.FI => AnnexType.FinishAnnex,

                _ => AnnexType.None,
            };
        }

        /// <summary>
        /// Returns default member data with its Id set to 1.
        /// </summary>
        public static MemberDataData CreateMemberData()
        {
            var memberData = MemberDataData.Default;
            memberData.Id = 1;
            return memberData;
        }

        /// <summary>
        /// Registers the command factory and all DRD design registrations when the container does
        /// not report DRDesignCommandFactory as registered, and then registers a LibDataFactory
        /// when none is registered yet.
        /// </summary>
        public static IUnityContainer GetContainer()
        {
            var container = SharedAppData.Container;

            if (!container.IsRegistered<DRDesignCommandFactory>())
            {
                var fac = new DRDesignCommandFactory(container);
                container.RegisterInstance<IDRDesignCommandFactory>(fac);
                
                DRDesignRegistration.RegisterAll(container);
            }
            
            if (!container.IsRegistered<LibDataFactory>())
            {
                var fac = container.Resolve<IDRDesignCommandFactory>();
                var ldfac = new LibDataFactory(container, fac);
                container.RegisterInstance<LibDataFactory>(ldfac);
            }

            // A new editor context provider with null arguments is registered on every call, not
            // only on the first.
            var contextProvider = new SelfDRDesignEditorContextProvider(null, null, null);
            container.RegisterInstance<IDRDEditorContextProvider>(contextProvider);

            return container;
        }

    }
}
