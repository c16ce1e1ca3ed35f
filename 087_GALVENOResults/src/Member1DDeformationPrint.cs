/*
 * Turns selected extreme deformation values on members into rows of a printed results document.
 * Both methods walk the ExtremeItem list. Each entry is wrapped in a BeamResults holding a
 * DeformationOnBeam, built from the first six floats of the entry's obj array. One presentation
 * section, whose DataContext is the row list, is then added to the document.
 * PreparePrintObjectForDocumentPD also handles design members, name labels, load-case keys and
 * bold markers, while PreparePrintObjectForDocument is the 2D-frame variant that builds rows only
 * from IMember1D items.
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
	public class Member1DDeformationPrint
	{
		/// <summary>
		/// Adds a header control first and then the deformation table, so the header comes before
		/// the rows. Every item needs a non-null SelectedItem.ModelItem, CombiDescription and dx,
		/// and a float array of at least six values in obj.
		/// </summary>
		public static void PreparePrintObjectForDocumentPD(List<ExtremeItem> extremeSelectionList, IServiceInputParam serviceInputParam, System.Windows.Documents.BlockCollection document, IResultsSettings resultsSettings, IResultClass resultClassSA)
		{
			// Add a header
			HeaderTableOfResultsControl headerTableOfResults = new HeaderTableOfResultsControl();
			HeaderTableOfResults hrdResult = new HeaderTableOfResults(Results.Properties.Resources.Deformations, serviceInputParam.StructuralModel.ContainerStorage, resultsSettings, extremeSelectionList, true, resultClassSA);
			((FrameworkContentElement)headerTableOfResults).DataContext = hrdResult;
			document.Add(headerTableOfResults);

			// The values are never read. tt.Count gives the number of distinct model items, for
			// example 2 for items on members 3, 3 and 8.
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

					// A member with a non-empty name is labelled by that name; otherwise the label
					// is 'M' plus the id, for example M3.
					if (member1D.Name.Length > 0)
						beamResults.Beam = member1D.Name;
					else
						beamResults.Beam = "M" + member1D.Id.ToString();
					beamResults.SetBeam(member1D);
				}
				// This is a separate test, not an else branch, so an item that is both IMember1D
				// and IDesignMember ends with the design member's label, and SetBeam runs for
				// both. An item that is neither kind still adds a row with no Beam set.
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
				// Without a CombinationInput, Lc shows a placeholder text and IdKey stays unset.
				if (item.CombiDescription.CombinationInput != null)
				{
					beamResults.Lc = item.CombiDescription.CombinationInput.Name;
					// IdKey gets the CombiDescription id only for combination or load case inputs;
					// other input kinds leave it unset.
					if (item.CombiDescription.CombinationInput is ICombiInput || item.CombiDescription.CombinationInput is ILoadCase)
						beamResults.IdKey = item.CombiDescription.Id.ToString();
				}
				else
					beamResults.Lc = "CombinationInput == null";
				// Indexes 0 to 5 of vRes map in order to x, y, z, fix, fiy and fiz.
				beamResults.Result = new DeformationOnBeam();
				(beamResults.Result as DeformationOnBeam).x = vRes[0];
				(beamResults.Result as DeformationOnBeam).y = vRes[1];
				(beamResults.Result as DeformationOnBeam).z = vRes[2];
				(beamResults.Result as DeformationOnBeam).fix = vRes[3];
				(beamResults.Result as DeformationOnBeam).fiy = vRes[4];
				(beamResults.Result as DeformationOnBeam).fiz = vRes[5];

				// BoldInxProperty lists vRes indexes to highlight. For example, {2, 4} bolds z and
				// fiy; values outside 0 to 5 match no case and change nothing.
				foreach (int boldI in item.BoldInxProperty)
				{
					switch(boldI)
					{
						case 0: (beamResults.Result as DeformationOnBeam).xBold = true; break;
						case 1: (beamResults.Result as DeformationOnBeam).yBold = true; break;
						case 2: (beamResults.Result as DeformationOnBeam).zBold = true; break;
						case 3: (beamResults.Result as DeformationOnBeam).fixBold = true; break;
						case 4: (beamResults.Result as DeformationOnBeam).fiyBold = true; break;
						case 5: (beamResults.Result as DeformationOnBeam).fizBold = true; break; }
				}

				arLResultObjects.Add(beamResults);
			}

			PresentationExtremeHorizontal presentationControl;
			// When all values are selected, or when the rows come from several model items, the
			// per-member table is used; otherwise DeformationOnBeamPresent is used.
			if (resultsSettings.ResultsSettingsGlobal.ValueSelectionCheckType == ValueSelectionCheckType.All || tt.Count > 1)
			{
				presentationControl = new DeformationOnBeamPresentMember();
			}
			else
			{
				presentationControl = new DeformationOnBeamPresent();
			}
			presentationControl.DataContext = arLResultObjects;
			document.Add(presentationControl);
		}

		/// <summary>
		/// Simpler 2D-frame variant: a plain section header replaces the header control, and there
		/// are no name labels, IdKey or bold marks.
		/// </summary>
		public static void PreparePrintObjectForDocument(List<ExtremeItem> extremeSelectionList, IServiceInputParam serviceInputParam, System.Windows.Documents.BlockCollection document, IResultsSettings resultsSettings)
		{
			Section sectionData = new Section();
			Paragraph pDataHead = FlowDocumentHelpers.CreateSectionHeader(Results.Properties.Resources.Deformations);
			sectionData.Blocks.Add(pDataHead);
			document.Add(sectionData);

			// Ids are recorded before the IMember1D test, so an item that yields no row still
			// counts toward tt.Count.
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

					objR.Result = new DeformationOnBeam();
					(objR.Result as DeformationOnBeam).x = vRes[0];
					(objR.Result as DeformationOnBeam).y = vRes[1];
					(objR.Result as DeformationOnBeam).z = vRes[2];
					(objR.Result as DeformationOnBeam).fix = vRes[3];
					(objR.Result as DeformationOnBeam).fiy = vRes[4];
					(objR.Result as DeformationOnBeam).fiz = vRes[5];

					arLResultObjects.Add(objR);
				}
			}

			Section presentationControl = null;
			// Uses the same rule as the PD variant to choose between the two 2D-frame layouts.
			if (resultsSettings.ResultsSettingsGlobal.ValueSelectionCheckType == ValueSelectionCheckType.All || tt.Count > 1)
			{
				presentationControl = new DeformationOnBeamPresentMember2DFrame();
			}
			else
			{
				presentationControl = new DeformationOnBeamPresent2DFrame();
			}
			presentationControl.DataContext = arLResultObjects;
			document.Add(presentationControl);
		}
	}
}
