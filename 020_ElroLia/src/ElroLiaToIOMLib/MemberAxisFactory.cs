/*
 * Builds open-model 1D members from ElroLia lines, cross-sections and materials, caching converted
 * cross-sections and materials by ElroLia index. AddElem1D creates an element and links it to its
 * member. SetElem1D refreshes the geometry and cross-section references of an element that already
 * exists. AddPointOnRealMember keeps a per-point list of the members that meet at each point.
 * Dispose(true) calls ReleaseResources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ElroLia;
using SyneLin.OpenModel;
using PrideZa.Plugin;
using PrideZa.Plugin.Messages;
using SyneLin.OpenModel.Model;
using System.Windows;
using SyneLin.OpenModel.CrossSection;
using PrideZa.Plugin.Utilities;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.Metadata;
using SyneLin.OpenModel.Message;
using SyneLin.OpenModel.Result;
using ElroLiaToIOMLib;


namespace ElroLiaToIOMLib
{
    public partial class MemberAxisFactory : IDisposable
    {
		private Element1D AddElem1D(SyneLin.OpenModel.ReferenceElement seg, Member1D memberSm, SyneLin.OpenModel.CrossSection.CrossSection startCrossSection, SyneLin.OpenModel.CrossSection.CrossSection endCrossSection, 
		                            PrideZa.Plugin.ModelBIM openStructModel, int ideLine)
		{
			// The element id is the line number passed in, so one ElroLia line corresponds to one
			// element id.
			Element1D elemSm = new Element1D();
			elemSm.Id = ideLine;
			
			// The reference is added to the member only when the model has no existing object for
			// this element, so a repeated id is not linked to the member twice.
			if (openStructModel.Model.GetExistingObject(elemSm) == null)
			{
				memberSm.Elements1D.Add(new ReferenceElement(elemSm));
			}
			
			// Segment and cross-sections are set in every case, and the new instance is returned
			// even when the model already held one.
			elemSm.Segment = seg;
			elemSm.CrossSectionBegin = new ReferenceElement(startCrossSection);
			elemSm.CrossSectionEnd = new ReferenceElement(endCrossSection);
			
			return elemSm;
		}

		private void SetElem1D(Element1D elemSm, SyneLin.OpenModel.ReferenceElement seg, Member1D memberSm, SyneLin.OpenModel.CrossSection.CrossSection startCrossSection, SyneLin.OpenModel.CrossSection.CrossSection endCrossSection,
		                            PrideZa.Plugin.ModelBIM openStructModel, int ideLine)
		{
			// Only the segment and the begin and end cross-section references are replaced.
			elemSm.Segment = seg;
			elemSm.CrossSectionBegin = new ReferenceElement(startCrossSection);
			elemSm.CrossSectionEnd = new ReferenceElement(endCrossSection);
		}

		private void AddPointOnRealMember(IList<ConnectionPointData> connectionPointDataList, int stPointId, int memberId)
		{
			ConnectionPointData cPD = null;
			bool foundCpd = false;
			// The search stops at the first entry whose IdPoint matches.
			foreach (ConnectionPointData cpdItem in connectionPointDataList)
			{
				if (cpdItem.IdPoint == stPointId)
				{
					foundCpd = true;
					cPD = cpdItem;
					break;
				}
			}
			// An unseen point gets a new entry holding just this member; point 3 with member 10
			// gives {3: [10]}.
			if (foundCpd == false)
			{
				ConnectionPointData cpd = new ConnectionPointData();
				cpd.IdPoint = stPointId;
				cpd.ConnectedMembers.Add(memberId);
				connectionPointDataList.Add(cpd);
			}
			else
			{
				// A member is recorded once per point, so a second call with point 3 and member 10
				// leaves [10] unchanged.
				if (!cPD.ConnectedMembers.Contains(memberId))
				{
					cPD.ConnectedMembers.Add(memberId);
				}
			}
		}
		/// <summary>
		/// Native ElroLia interface pointers read during conversion.
		/// </summary>
		unsafe private IElroLiaModel* m_axisModel;

		unsafe private IElroLiaMaterials* m_avmMaterials;

		unsafe private IElroLiaLines* m_avmLines;

		unsafe private IElroLiaCrossSections* m_avmCsss;

		private PrideZa.Plugin.RequestedItemsType m_RequestedType;

		/// <summary>
		/// A conversion table between axis and IDEA IDs.
		/// </summary>
		private ConversionTable m_ConversionTable;

		/// <summary>
		/// Valid country code.
		/// </summary>
		private CountryCode m_CountryCode;

		/// <summary>
		/// Caches keyed by ElroLia index: cross-sections, cross-sections per material, and
		/// materials.
		/// </summary>
		private IDictionary<int, SyneLin.OpenModel.CrossSection.CrossSection> m_mapCss;
		/// <summary>
		/// Each ElroLia cross-section index maps to one converted cross-section per material, so
		/// one section used with two materials yields two entries.
		/// </summary>
		private IDictionary<int, IDictionary<Material, SyneLin.OpenModel.CrossSection.CrossSection>> m_mapMatCss;
		private IDictionary<int, Material> m_mapMaterial;

		#region IDisposable Members
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				ReleaseResources();
			}
		}

		public void Dispose()
        {
            // Runs the managed release and then skips finalization.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
	}
}
