/*
 * Creates the source, reference, span, span point, polygon point and drape objects that describe a
 * tendon's geometry. Source and reference objects are created as persistent objects through the
 * base factory. Each family has its own counter field, which is passed by reference to
 * CreatePersistentObj and then written into the new object's Id. Span, point and drape objects are
 * plain instances made with new and get no id here. The span and span point creators return null
 * for a type value that has no matching case.
 */
using GALVENO.DataModel;
using SyneLin.BriviDex;
using GALVENO.Geometry3D;

namespace GALVENO.StructModel.Structure
{
    /// <summary>
    /// Creates new objects of items representing a tendon geometry.
    /// </summary>
    [BriviDexIgnoreClass]
    internal class TendonGeometryItemFactory : ModelItemFactoryBase, ITendonGeometryItemFactory
    {
        #region public constructors

        public TendonGeometryItemFactory(IContainerStorage containerStorage)
            : base(containerStorage)
        {
        }

        #endregion

        #region public methods

        public ITendonSourceGeometry CreateSourceGeometryCurve()
        {
            // All seven source creators use the same sourceGeometryId counter, so source ids are
            // not kept separately for each kind.
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometryCurve, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonSourceGeometry CreateSourceGeometry2DProjection()
        {
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometry2DProjection, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonSourceGeometry CreateSourceGeometry2DSpans()
        {
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometry2DSpans, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonSourceGeometry CreateSourceGeometry2DPolygons()
        {
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometry2DPolygons, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonSourceGeometry CreateSourceGeometry2DCurve()
        {
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometry2DCurve, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonSourceGeometry CreateSourceGeometryPretensionedGroupOnEdge()
        {
            // The on-edge creator produces the TendonSourceGeometryPretensionedGroup type, while
            // the in-line creator produces its own type.
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometryPretensionedGroup, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonSourceGeometry CreateSourceGeometryPretensionedGroupInLine()
        {
            ITendonSourceGeometry obj = CreatePersistentObj<TendonSourceGeometryPretensionedGroupInLine, ITendonSourceGeometry>(ref this.sourceGeometryId);
            obj.Id = sourceGeometryId;
            return obj;
        }

        public ITendonReferenceGeometry CreateReferenceGeometry()
        {
            // The three reference creators share the referenceGeometryId counter in the same way
            // as the source creators share theirs.
            ITendonReferenceGeometry obj = CreatePersistentObj<TendonReferenceGeometryMember1D, ITendonReferenceGeometry>(ref this.referenceGeometryId);
            obj.Id = referenceGeometryId;
            return obj;
        }

        public ITendonSourceGeometrySpan CreateSourceGeometrySpan(SourceGeometrySpanType type)
        {
            ITendonSourceGeometrySpan spanObj = null;

            // A type value without a case leaves spanObj null, and that null is returned.
            switch (type)
            {
                case SourceGeometrySpanType.T1:
                    {
                        spanObj = new TendonSourceGeometrySpanType1();
                    } break;

                case SourceGeometrySpanType.T2:
                    {
                        spanObj = new TendonSourceGeometrySpanType2();
                    } break;

                case SourceGeometrySpanType.T3:
                    {
                        spanObj = new TendonSourceGeometrySpanType3();
                    } break;

                case SourceGeometrySpanType.T4:
                    {
                        spanObj = new TendonSourceGeometrySpanType4();
                    } break;

                case SourceGeometrySpanType.T5:
                    {
                        spanObj = new TendonSourceGeometrySpanType5();
                    } break;

                case SourceGeometrySpanType.T6:
                    {
                        spanObj = new TendonSourceGeometrySpanType6();
                    } break;

                case SourceGeometrySpanType.T7:
                    {
                        spanObj = new TendonSourceGeometrySpanType7();
                    } break;
            }

            return spanObj;
        }

        public ITendonSourceGeometrySpanPointBase CreateSourceGeometrySpanPoint(SourceGeometrySpanPointType type)
        {
            ITendonSourceGeometrySpanPointBase spanObj = null;

            // Only Basic, HorizontalLength and Radius are handled. Any other value returns null.
            switch (type)
            {
                case SourceGeometrySpanPointType.Basic:
                    {
                        spanObj = new TendonSourceGeometrySpanPoint();
                    } break;

                case SourceGeometrySpanPointType.HorizontalLength:
                    {
                        spanObj = new TendonSourceGeometrySpanPointHorizontalLength();
                    } break;

                case SourceGeometrySpanPointType.Radius:
                    {
                        spanObj = new TendonSourceGeometrySpanPointRadius();
                    } break;
            }

            return spanObj;
        }

        public ITendonSourceGeometryPolygonPoint CreateSourceGeometryPolygonPoint()
        {
            // Polygon points and drapes are not persistent objects, so no id is assigned to them.
            return new TendonSourceGeometryPolygonPoint();
        }

        public ITendonSourceGeometryPretensionedDrape CreateTendonSourceGeometryPretensionedDrape()
        {
            return new TendonSourceGeometryPretensionedDrape();
        }

        public ITendonReferenceGeometry CreateReferenceGeometryPointVector()
        {
            ITendonReferenceGeometry obj = CreatePersistentObj<TendonReferenceGeometryPointVector, ITendonReferenceGeometry>(ref this.referenceGeometryId);
            obj.Id = referenceGeometryId;
            return obj;
        }

        public ITendonReferenceGeometry CreateReferenceGeometryLine()
        {
            ITendonReferenceGeometry obj = CreatePersistentObj<TendonReferenceGeometryLine, ITendonReferenceGeometry>(ref this.referenceGeometryId);
            obj.Id = referenceGeometryId;
            return obj;
        }

        #endregion

        #region private fields

        /// <summary>
        /// The counters start at 0 and belong to this factory instance, so two factories keep
        /// separate counters.
        /// </summary>
        private int sourceGeometryId;

        private int referenceGeometryId;

        #endregion
    }
}
