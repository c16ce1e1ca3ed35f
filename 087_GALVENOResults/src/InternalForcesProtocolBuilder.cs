/*
 * Builds the internal-forces part of a printed protocol from sections collected beforehand.
 * Callers fill the list with AddSection, or empty it with ClearSection, and then call
 * AddTableInternalForces. That method adds a small header and then one table row per collected
 * section. Each row takes the member, the position on it, the combination name and the forces
 * stored on the check position. The table switches to a per-member layout when all values are
 * requested or when the rows span more than one member.
 */
using GALVENO.DataModel;
using GALVENO.Results.Checks;
using GALVENO.Results.Properties;
using GALVENO.Services.Common;
using GALVENO.StructModel.Export;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.UI.Common;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
	public class InternalForcesProtocolBuilder
	{
		#region Variables
		private IServiceInputParam serviceInputParam;
		private IResultsSettings resultsSettings;
		#endregion

		public void ClearSection()
		{
			sectionIdentification.Clear();
		}

		public void AddSection(SectionIdentification sec)
		{
			sectionIdentification.Add(sec);
		}

		/// <summary>
		/// Sections stay in this list across calls to AddTableInternalForces until ClearSection
		/// empties it; duplicates are kept and give duplicate rows.
		/// </summary>
		private List<SectionIdentification> sectionIdentification = new List<SectionIdentification>();
		private IList<ExtremeItem> listExtremeMin = new List<ExtremeItem>();


		public InternalForcesProtocolBuilder(IServiceInputParam serviceInputParam, IResultsSettings resultsSettings)
		{
			this.serviceInputParam = serviceInputParam;
			this.resultsSettings = resultsSettings;
		}

		/// <summary>
		/// Adds a header and a table with internal forces.
		/// </summary>
		public void AddTableInternalForces(BlockCollection document)
		{
			// Add a header
			HeaderTableOfResultsControlSmall headerTableOfResults = new HeaderTableOfResultsControlSmall();
			IResultClass resultClassSA = null;
			List<ExtremeItem> extremeSelectionList = null;
			// The header gets null for both the extreme selection list and the result class; only
			// the title, the model storage and the settings are passed.
			HeaderTableOfResults hrdResult = new HeaderTableOfResults(Resources.InternalForces, serviceInputParam.StructuralModel.ContainerStorage, resultsSettings, extremeSelectionList, true, resultClassSA);
			((FrameworkContentElement)headerTableOfResults).DataContext = hrdResult;
			document.Add(headerTableOfResults);

			// Keyed by model item id. Only its count is read, and that count is the number of
			// distinct members among the rows.
			Dictionary<int, int> tt = new Dictionary<int, int>();
			ArrayList arLResultObjects = new ArrayList();
			serviceInputParam.ProjectResultManager.GetFirstSolverResultManager().GetResultProvider(serviceInputParam, TypeResults.RO);

			foreach (SectionIdentification item in sectionIdentification)
			{
				int ikol;
				int id = item.ModelItem.Id;
				if(!tt.TryGetValue(id, out ikol))
					tt.Add(id, 0);

				IResultCheckBasePosition check = null;
				check = item.ResultCheckBasePosition; 
				int ix = item.ResultCheckBasePosition.IndexOfPositionOnMember;
				BeamResults objR = new BeamResults();
				IMember1D mm = item.ModelItem as IMember1D;

				// Each ModelItem must be an IMember1D. The label is always 'M' plus the id, for
				// example M12, and the member name is not used.
				objR.Beam = "M" + mm.Id.ToString();
				objR.SetBeam(mm);
				objR.Dx = item.ResultCheckBasePosition.PositionOnTheMember;
				objR.Lc = item.CombiDescription.CombinationInput.Name;

				// The check's Qy and Qz are shown as Vy and Vz; N, Mx, My and Mz copy over under
				// the same names.
				objR.Result = new InternalForces();
				(objR.Result as InternalForces).N = check.InternalForcesUsedForCheck.N;
				(objR.Result as InternalForces).Vy = check.InternalForcesUsedForCheck.Qy;
				(objR.Result as InternalForces).Vz = check.InternalForcesUsedForCheck.Qz;
				(objR.Result as InternalForces).Mx = check.InternalForcesUsedForCheck.Mx;
				(objR.Result as InternalForces).My = check.InternalForcesUsedForCheck.My;
				(objR.Result as InternalForces).Mz = check.InternalForcesUsedForCheck.Mz;

				arLResultObjects.Add(objR);
			}

			PresentationExtremeHorizontal presentationControl;
			// Example: three sections on member 5, with a selection type other than All, give
			// tt.Count 1 and the compact InternalForcesPresent. Adding one section on member 7
			// raises the count to 2 and switches to InternalForcesPresentMember.
			if (resultsSettings.ResultsSettingsGlobal.ValueSelectionCheckType == ValueSelectionCheckType.All || tt.Count > 1)
			{
				presentationControl = new InternalForcesPresentMember();
			}
			else
			{
				presentationControl = new InternalForcesPresent();
			}
			presentationControl.DataContext = arLResultObjects;
			document.Add(presentationControl);
		}

		/// <summary>
		/// Pairs a model item with the check position and the combination whose forces become one
		/// table row.
		/// </summary>
		public class SectionIdentification
		{
			public IModelItem ModelItem { get; set; }
			public IResultCheckBasePosition ResultCheckBasePosition { get; set; }
			public CombiDescription CombiDescription { get; set; }
		}

	}
}
