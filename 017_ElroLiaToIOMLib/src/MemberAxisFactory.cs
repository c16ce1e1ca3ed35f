/*
 * Converts source members into Member1D objects, building their elements and recording which
 * members meet at each point. SetMemberProp sets the member type from the curved and
 * inclined-frame flags, AddElem1D creates an element and SetElem1D refills an existing one with a
 * segment and start and end cross-section references. AddPointOnRealMember keeps member ids per
 * point id in a list owned by the caller. Cleanup runs ReleaseResources only on the explicit
 * Dispose path.
 */
using System;
using System.Numerics;
using System.Collections.Generic;
using System.Linq;
using ElroLia;
using SyneLin.OpenModel;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry2D;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;
using SyneLin.OpenModel.Connection;
using PrideZa.Plugin;

namespace ElroLiaToIOMLib
{
    /// <summary>
    /// Converts IElroLiaMember to Member1D
    /// </summary>
    public partial class MemberAxisFactory : IDisposable
    {
        #region fields

        /// <summary>
        /// Raw native pointers to the source model and its materials, lines and cross sections;
        /// each is valid only while its native object is alive.
        /// </summary>
        private unsafe IElroLiaModel* m_axisModel;
        private unsafe IElroLiaMaterials* m_avmMaterials;
        private unsafe IElroLiaLines* m_avmLines;
        private unsafe IElroLiaCrossSections* m_avmCsss;
 
        private RequestedItemsType m_RequestedType;
        private ConversionTable m_ConversionTable;

        private CountryCode m_CountryCode;

        //dictionaries with cross sections, to avoid adding several same css
        private IDictionary<int, CrossSection> m_mapCss;

        /// <summary>
        /// Cross sections per integer key and then per material, so one key can hold a different
        /// cross section for each material.
        /// </summary>
        private IDictionary<int, IDictionary<Material, CrossSection>> m_mapMatCss;

        /// <summary>
        /// Materials cached by integer key.
        /// </summary>
        private IDictionary<int, Material> m_mapMaterial;

        #endregion fields

        #region methods

        /// <summary>
        /// The inclined-frame check runs second, so a member flagged both curved and inclined ends
        /// as Column; when neither flag is set, the existing Member1DType is kept.
        /// </summary>
        private unsafe void SetMemberProp(Member1D memberSm, IElroLiaMember* avmMember, bool isrib, bool ribsForcesAdapted)
        {
            if (avmMember->GetCurved() != 0) {
                memberSm.Member1DType = Member1DType.Beam;
            }
            if (avmMember->IsInclinedFrame() != 0) {
                memberSm.Member1DType = Member1DType.Column;
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// The element is added to the member's list only if the model holds no matching object, so
        /// a repeated ideLine adds no second reference; segment and cross sections are set on the
        /// new instance either way.
        /// </summary>
        private Element1D AddElem1D(ReferenceElement seg, Member1D memberSm, CrossSection startCrossSection, CrossSection endCrossSection, ModelBIM openStructModel, int ideLine)
        {
            Element1D element1D = new Element1D();
            element1D.Id = ideLine;
            if (openStructModel.Model.GetExistingObject(element1D) == null) {
                memberSm.Elements1D.Add(new ReferenceElement(element1D));
            }
            element1D.Segment = seg;
            // Start and end sections get separate references and may be the same object.
            element1D.CrossSectionBegin = new ReferenceElement(startCrossSection);
            element1D.CrossSectionEnd = new ReferenceElement(endCrossSection);
            GC.KeepAlive(this);
            return element1D;
        }

        /// <summary>
        /// Updates an existing element in place with the same assignments AddElem1D makes, without
        /// touching the member's element list.
        /// </summary>
        private void SetElem1D(Element1D elemSm, ReferenceElement seg, Member1D memberSm, CrossSection startCrossSection, CrossSection endCrossSection, ModelBIM openStructModel, int ideLine)
        {
            elemSm.Segment = seg;
            elemSm.CrossSectionBegin = new ReferenceElement(startCrossSection);
            elemSm.CrossSectionEnd = new ReferenceElement(endCrossSection);
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Keeps at most one entry per point id and lists each member once per point; e.g. adding
        /// member 4 to point 9 twice leaves one entry for 9 holding [4], and adding member 6 then
        /// gives [4, 6].
        /// </summary>
        private void AddPointOnRealMember(IList<ConnectionPointData> connectionPointDataList, int stPointId, int memberId)
        {
            bool found = false;

            ConnectionPointData tempData = null;
            // Linear search that stops at the first entry with the point id.
            foreach (ConnectionPointData data in connectionPointDataList) {
                if (data.IdPoint == stPointId) {
                    found = true;
                    tempData = data;
                    break;
                }
            }

            if (!found) {
                ConnectionPointData connectionPointData = new ConnectionPointData();
                connectionPointData.IdPoint = stPointId;
                connectionPointData.ConnectedMembers.Add(memberId);
                connectionPointDataList.Add(connectionPointData);
            } else {
                if (!tempData.ConnectedMembers.Contains(memberId)) {
                    tempData.ConnectedMembers.Add(memberId);
                }
            }
            GC.KeepAlive(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing) {
                ReleaseResources();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        #endregion methods
    }
}
