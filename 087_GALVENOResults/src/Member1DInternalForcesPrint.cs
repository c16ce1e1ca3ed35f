/*
 * Turns selected extreme internal-force values on members into table rows of a printed results
 * document. Each method walks the ExtremeItem list, builds BeamResults rows from the floats in
 * each item's obj array, and adds presentation sections whose DataContext is that row list.
 * PreparePrintObjectForDocumentPD handles members and design members with six force components and
 * bold markers. The fatigue variant copies eighteen values per row into two sections that share
 * one list. PreparePrintObjectForDocument is the 2D-frame variant and builds rows only for
 * IMember1D items.
 */
using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.Results;
using GALVENO.Services.Common;
using GALVENO.StructModel.Loading;
using GALVENO.StructModel.Structure;
using GALVENO.UI.Common;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Documents;

namespace GALVENO.Results
{
	public class Member1DInternalForcesPrint
	{
		/// <summary>
		/// Writes a header control and then the internal-force table. Every item needs a non-null
		/// SelectedItem.ModelItem, CombiDescription and dx, and a float array of at least six
		/// values in obj.
		/// </summary>
		public static void PreparePrintObjectForDocumentPD(List<ExtremeItem> extremeSelectionList, IServiceInputParam serviceInputParam, System.Windows.Documents.BlockCollection document, IResultsSettings resultsSettings, IResultClass resultClassSA)
		{
			// Add a header
			HeaderTableOfResultsControl headerTableOfResults = new HeaderTableOfResultsControl();
			HeaderTableOfResults hrdResult = new HeaderTableOfResults(Results.Properties.Resources.InternalForces, serviceInputParam.StructuralModel.ContainerStorage, resultsSettings, extremeSelectionList, true, resultClassSA);
			((FrameworkContentElement)headerTableOfResults).DataContext = hrdResult;
			document.Add(headerTableOfResults);

			// Only the count is used: the number of distinct model item ids in the list. For
			// example, items on members 4, 4 and 9 give 2.
			Dictionary<int, int> tt = new Dictionary<int, int>();

			ArrayList arLResultObjects = new ArrayList();

			foreach (ExtremeItem item in extremeSelectionList)
			{
				int ikol;
				int id = (item).SelectedItem.ModelItem.Id;
				if (!tt.TryGetValue(id, out ikol))
					tt.Add(id, 0);

				float[] vRes;
				vRes = item.obj as float[];

				BeamResults beamResults = new BeamResults();
				// ako je presek na gredi to je ovo ostalo je ostali detalji
				if (item.SelectedItem.ModelItem is IMember1D)
				{
					IMember1D member1D = item.SelectedItem.ModelItem as IMember1D;
					if (member1D == null)
						continue;

					// Label rule: the member's name when it is non-empty, else 'M' plus the id, so
					// an unnamed member 7 shows as M7.
					if (member1D.Name.Length > 0)
						beamResults.Beam = member1D.Name;
					else
						beamResults.Beam = "M" + member1D.Id.ToString();
					beamResults.SetBeam(member1D);
				}
				// Not an else branch, so an item matching both interfaces ends up with the design
				// member's label, which is 'DM' plus the id when unnamed.
				if (item.SelectedItem.ModelItem is IDesignMember)
				{
					IDesignMember designMember = item.SelectedItem.ModelItem as IDesignMember;
					if (designMember == null)
						continue;
					if (designMember.Name.Length > 0)
						beamResults.Beam = designMember.Name;
					else
						beamResults.Beam = "DM" + designMember.Id.ToString();
					beamResults.SetBeam(designMember);
				}
				beamResults.Dx = item.dx.GetDx();
				if (item.CombiDescription.CombinationInput != null)
				{
					beamResults.Lc = item.CombiDescription.CombinationInput.Name;
					// Only combination or load case inputs give the row an IdKey, taken from the
					// CombiDescription id. Without any input, Lc gets a placeholder text instead.
					if (item.CombiDescription.CombinationInput is ICombiInput || item.CombiDescription.CombinationInput is ILoadCase)
						beamResults.IdKey = item.CombiDescription.Id.ToString();
				}
				else
					beamResults.Lc = "CombinationInput == null";


				// The order of vRes is N, Vy, Vz, Mx, My, Mz for indexes 0 to 5.
				beamResults.Result = new InternalForces();
				(beamResults.Result as InternalForces).N = vRes[0];
				(beamResults.Result as InternalForces).Vy = vRes[1];
				(beamResults.Result as InternalForces).Vz = vRes[2];
				(beamResults.Result as InternalForces).Mx = vRes[3];
				(beamResults.Result as InternalForces).My = vRes[4];
				(beamResults.Result as InternalForces).Mz = vRes[5];

				// Each index in BoldInxProperty flags one component for bold print, in the same
				// order. For example, 0 and 5 bold N and Mz; other values match no case and change
				// nothing.
				foreach (int boldI in item.BoldInxProperty)
				{
					switch(boldI)
					{
						case 0: (beamResults.Result as InternalForces).NBold = true; break;
						case 1: (beamResults.Result as InternalForces).VyBold = true; break;
						case 2: (beamResults.Result as InternalForces).VzBold = true; break;
						case 3: (beamResults.Result as InternalForces).MxBold = true; break;
						case 4: (beamResults.Result as InternalForces).MyBold = true; break;
						case 5: (beamResults.Result as InternalForces).MzBold = true; break; }
				}

				arLResultObjects.Add(beamResults);
			}

			PresentationExtremeHorizontal presentationControl;
			// A per-member table is used when every value is selected or the rows cover more than
			// one model item. A single item under extreme selection gets the compact
			// InternalForcesPresent.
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
		/// Fatigue variant: it uses the same header and row labelling as
		/// PreparePrintObjectForDocumentPD, but each row carries eighteen values, so obj must hold
		/// at least eighteen floats.
		/// </summary>
		public static void PreparePrintObjectForDocumentPDFatigue(List<ExtremeItem> extremeSelectionList, IServiceInputParam serviceInputParam, System.Windows.Documents.BlockCollection document, IResultsSettings resultsSettings, IResultClass resultClassSA)
		{
			// Add a header
			HeaderTableOfResultsControl headerTableOfResults = new HeaderTableOfResultsControl();
			HeaderTableOfResults hrdResult = new HeaderTableOfResults(Results.Properties.Resources.InternalForces, serviceInputParam.StructuralModel.ContainerStorage, resultsSettings, extremeSelectionList, true, resultClassSA);
			((FrameworkContentElement)headerTableOfResults).DataContext = hrdResult;
			document.Add(headerTableOfResults);

			Dictionary<int, int> tt = new Dictionary<int, int>();

			ArrayList arLResultObjects = new ArrayList();

			foreach (ExtremeItem item in extremeSelectionList)
			{
				int ikol;
				int id = (item).SelectedItem.ModelItem.Id;
				if (!tt.TryGetValue(id, out ikol))
					tt.Add(id, 0);

				float[] vRes;
				vRes = item.obj as float[];

				BeamResults beamResults = new BeamResults();
				// ako je presek na gredi to je ovo ostalo je ostali detalji
				if (item.SelectedItem.ModelItem is IMember1D)
				{
					IMember1D member1D = item.SelectedItem.ModelItem as IMember1D;
					if (member1D == null)
						continue;

					if (member1D.Name.Length > 0)
						beamResults.Beam = member1D.Name;
					else
						beamResults.Beam = "M" + member1D.Id.ToString();
					beamResults.SetBeam(member1D);
				}
				if (item.SelectedItem.ModelItem is IDesignMember)
				{
					IDesignMember designMember = item.SelectedItem.ModelItem as IDesignMember;
					if (designMember == null)
						continue;
					if (designMember.Name.Length > 0)
						beamResults.Beam = designMember.Name;
					else
						beamResults.Beam = "DM" + designMember.Id.ToString();
					beamResults.SetBeam(designMember);
				}
				beamResults.Dx = item.dx.GetDx();
				if (item.CombiDescription.CombinationInput != null)
				{
					beamResults.Lc = item.CombiDescription.CombinationInput.Name;
					if (item.CombiDescription.CombinationInput is ICombiInput || item.CombiDescription.CombinationInput is ILoadCase)
						beamResults.IdKey = item.CombiDescription.Id.ToString();
				}
				else
					beamResults.Lc = "CombinationInput == null";

				// Val and ValBold are new arrays of length 18 for each row, and the float values
				// widen to double when copied.
				beamResults.Result = new InternalForcesFatigue();
				(beamResults.Result as InternalForcesFatigue).Val = new double[18];
				(beamResults.Result as InternalForcesFatigue).ValBold = new bool[18];
				// Copies indexes 0 to 17 of vRes in order and clears every bold flag before the
				// marked ones are set.
				for (int i = 0; i < 18; i++)
				{
					(beamResults.Result as InternalForcesFatigue).Val[i] = vRes[i];
					(beamResults.Result as InternalForcesFatigue).ValBold[i] = false;
				}
				// Here a bold index addresses ValBold directly, so each must lie between 0 and 17;
				// for example, index 12 bolds Val[12].
				foreach (int boldI in item.BoldInxProperty)
				{
					(beamResults.Result as InternalForcesFatigue).ValBold[boldI] = true;
				}


				arLResultObjects.Add(beamResults);
			}

			{
				// The same row list feeds both sections, which are added one after the other, so
				// every row appears in each. Each section's code-behind binds the list as its
				// ItemsSource once DataContext is set.
				InternalForcesPresentMemberFatigueNMyMz section1 = new InternalForcesPresentMemberFatigueNMyMz();
				InternalForcesPresentMemberFatigueVyVzMx section2 = new InternalForcesPresentMemberFatigueVyVzMx();
				section1.DataContext = arLResultObjects;
				section2.DataContext = arLResultObjects;
				document.Add(section1);
				document.Add(section2);
			}
		}

		/// <summary>
		/// 2D-frame variant: it uses a plain section header, builds rows only for IMember1D items,
		/// and sets no bold marks or IdKey.
		/// </summary>
		public static void PreparePrintObjectForDocument(List<ExtremeItem> extremeSelectionList, IServiceInputParam serviceInputParam, System.Windows.Documents.BlockCollection document, IResultsSettings resultsSettings)
		{
			Section sectionData = new Section();
			Paragraph pDataHead = FlowDocumentHelpers.CreateSectionHeader(Results.Properties.Resources.InternalForces);
			sectionData.Blocks.Add(pDataHead);
			document.Add(sectionData);

			// Filled before the IMember1D test, so items that yield no row still raise tt.Count
			// and can switch to the per-member table.
			Dictionary<int, int> tt = new Dictionary<int, int>();

			ArrayList arLResultObjects = new ArrayList();

			foreach (ExtremeItem item in extremeSelectionList)
			{
				int ikol;
				int id = (item).SelectedItem.ModelItem.Id;
				if (!tt.TryGetValue(id, out ikol))
					tt.Add(id, 0);

				float[] vRes;
				vRes = item.obj as float[];

				BeamResults objR = new BeamResults();
				IMember1D member1D = item.SelectedItem.ModelItem as IMember1D;

				if (member1D != null)
				{
					// The label is always 'M' plus the id here, even for named members.
					objR.Beam = "M" + member1D.Id.ToString();
					objR.SetBeam(member1D);
					objR.Dx = item.dx.GetDx();
					objR.Lc = item.CombiDescription.CombinationInput != null ? item.CombiDescription.CombinationInput.Name : "CombinationInput == null";

					// Same component order as in the PD variant: N, Vy, Vz, Mx, My, Mz.
					objR.Result = new InternalForces();
					(objR.Result as InternalForces).N = vRes[0];
					(objR.Result as InternalForces).Vy = vRes[1];
					(objR.Result as InternalForces).Vz = vRes[2];
					(objR.Result as InternalForces).Mx = vRes[3];
					(objR.Result as InternalForces).My = vRes[4];
					(objR.Result as InternalForces).Mz = vRes[5];

					arLResultObjects.Add(objR);
				}
			}

			Section presentationControl = null;
			// Under the same rule, InternalForcesPresentMember2DFrame may be chosen, and its
			// code-behind puts the row list into PresentationControl.
			if (resultsSettings.ResultsSettingsGlobal.ValueSelectionCheckType == ValueSelectionCheckType.All || tt.Count > 1)
			{
				presentationControl = new InternalForcesPresentMember2DFrame();
			}
			else
			{
				presentationControl = new InternalForcesPresent2DFrame();
			}
			presentationControl.DataContext = arLResultObjects;
			document.Add(presentationControl);
		}
	}
}
