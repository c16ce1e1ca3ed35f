/*
 * Edits the relaxation table of a steel strand material. The table is a list of ratio rows with a
 * final relaxation, each owning delta rows, plus one common delta table that can replace the
 * per-row ones. LoadFromData copies the stored table into bindable RatioRelaxation and DeltaRatio
 * rows, and the view edits those rows. SaveToData validates them with CheckData before writing
 * them back, leaving the stored table unchanged when validation fails. The selected ratio row and
 * the OneDeltaTable switch decide which delta list ActualDeltaRatios exposes.
 */
using GALVENO;
using GALVENO.Common;
using GALVENO.Common.UnitConverters;
using GALVENO.StructModel.Libraries.Material.ECEN;
using GALVENO.StructModel.Libraries.Material.SIA;
using SyneLin.MprlClient.Properties;
using SyneLin.MprlModel;
using SyneLin.MprlModel.SteelStrands;
using PrideZa.Mvvm.Vm;
using MprlModel.Material.SIA;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows;

namespace SyneLin.MprlClient.ViewModel
{
	public class MprlRelaxationTableEc2VM : BindableBase
	{
		private IList<RatioRelaxation> relaxations;
		private IMprlRelaxationTableECEN dataTable;
		private RatioRelaxation actualRatioRelaxation;
		private IList<DeltaRatio> actualDeltaRatios;
		private IList<DeltaRatio> commonDeltaRatios;
		private bool oneDeltaTable;
		private string materialName;
		public MprlRelaxationTableEc2VM(IMprlSteelStrandsECEN mat)
		{
			// A material without a table gets an empty one assigned, so the material itself is
			// changed even if nothing is saved later.
			if (mat.RelaxationTable == null)
			{
				mat.RelaxationTable = new MprlRelaxationTableECEN() as IMprlRelaxationTableECEN;
			}

			dataTable = mat.RelaxationTable;
			materialName = (mat as IMprlElement).Name;

			LoadFromData();
		}

		public IList<RatioRelaxation> Relaxations
		{
			get { return relaxations; }
		}
		public IList<DeltaRatio> ActualDeltaRatios
		{
			get { return actualDeltaRatios; }
		}

		/// <summary>
		/// Write-only. Only the first selected item is used, and an item that is not a
		/// RatioRelaxation counts as no selection. In common-table mode the common deltas are shown
		/// whatever is selected.
		/// </summary>
		public IEnumerable SelectedRelaxationItems
		{
			set
			{
				IEnumerable selectedRelaxations = value;
				actualRatioRelaxation = null;
				actualDeltaRatios = null;

				if (selectedRelaxations != null)
				{
					foreach (object item in selectedRelaxations)
					{
						actualRatioRelaxation = item as RatioRelaxation;
						break;
					}
				}

				if (oneDeltaTable)
				{
					actualDeltaRatios = commonDeltaRatios;
				}
				else if (actualRatioRelaxation != null)
				{
					actualDeltaRatios = actualRatioRelaxation.Deltas;
				}

				RaisePropertyChanged("ActualDeltaRatios");
				RaisePropertyChanged("ActualRatioString");
			}
		}

		public string ActualRatioString
		{
			get
			{
				// In common-table mode the text spans all ratios; for example, rows 0, 0.4 and 0.7
				// give the converted values of 0 and 0.7 joined by a dash. Otherwise it is the
				// selected row's ratio, or the NoSelected text.
				string res = Properties.Resources.NoSelected;

				if (oneDeltaTable)
				{
					if (relaxations.Any())
					{
						double min = relaxations.Min(it => it.Ratio);
						double max = relaxations.Max(it => it.Ratio);

						var converter = new CoeffConverter();
						res = $"{converter.Convert(min, typeof(double), null, Thread.CurrentThread.CurrentUICulture)} - {converter.Convert(max, typeof(double), null, Thread.CurrentThread.CurrentUICulture)}";
					}
				}
				else if (actualRatioRelaxation != null)
				{
					var converter = new CoeffConverter();
					res = $"{converter.Convert(actualRatioRelaxation.Ratio, typeof(double), null, Thread.CurrentThread.CurrentUICulture)}";
				}

				return res;
			}
		}
		/// <summary>
		/// Material name
		/// </summary>
		public string MaterialName
		{
			get { return materialName; }
		}

		public bool OneDeltaTable
		{
			get { return oneDeltaTable; }
			set
			{
				// The same value is ignored. Otherwise the delta list shown is recomputed with the
				// same rules as a selection change, and all three dependent properties are raised.
				if (value != oneDeltaTable)
				{
					oneDeltaTable = value;

					if (oneDeltaTable)
					{
						actualDeltaRatios = commonDeltaRatios;
					}
					else if (actualRatioRelaxation != null)
					{
						actualDeltaRatios = actualRatioRelaxation.Deltas;
					}
					else
					{
						actualDeltaRatios = null;
					}

					RaisePropertyChanged("OneDeltaTable");
					RaisePropertyChanged("ActualDeltaRatios");
					RaisePropertyChanged("ActualRatioString");
				}
			}
		}

		public void LoadFromData()
		{
			// Init drops any edited rows, so reloading discards unsaved changes and clears the
			// current selection.
			Init();

			if (dataTable == null)
			{
				return;
			}


			int id = 0;

			foreach (IMprlRatioRelaxationTable item in dataTable.RatioTable)
			{
				// Row IDs are the zero-based positions in the stored lists.
				RatioRelaxation r = new RatioRelaxation(item.Ratio, item.FinalRelaxation, id);

				int id2 = 0;

				foreach (IMprlRatioDeltaTable ratioDelta in item.DeltaTable)
				{
					// RelativeRelaxation becomes the row's Ratio and DeltaT its Delta; SaveToData
					// passes them back with Delta first and Ratio second.
					r.Deltas.Add(new DeltaRatio(ratioDelta.RelativeRelaxation, ratioDelta.DeltaT, id2));
					id2++;
				}

				relaxations.Add(r);
				id++;
			}


			int id3 = 0;

			foreach (IMprlRatioDeltaTable commonDelta in dataTable.CommonDeltaTable)
			{
				commonDeltaRatios.Add(new DeltaRatio(commonDelta.RelativeRelaxation, commonDelta.DeltaT, id3));
				id3++;
			}

			// Set through the field, so no change notification is raised here.
			oneDeltaTable = dataTable.UseCommonDeltatTable;
		}

		public bool SaveToData()
		{
			if (!CheckData())
			{
				return false;
			}

			if (dataTable == null)
			{
				return false;
			}

			// Both the per-row and the common delta tables are written whatever the switch says;
			// only CheckData looks at just the one in use.
			dataTable.UseCommonDeltatTable = oneDeltaTable;

			// Stored rows are cleared and rebuilt from the edited rows in list order.
			dataTable.RatioTable.Clear();

			foreach (RatioRelaxation r in relaxations)
			{
				IMprlRatioRelaxationTable ratioTable = dataTable.AddRatioTableItem(r.Ratio, r.Relaxation);

				foreach (DeltaRatio delta in r.Deltas)
				{
					ratioTable.AddDeltaTableItem(delta.Delta, delta.Ratio);
				}
			}

			dataTable.CommonDeltaTable.Clear();

			foreach (DeltaRatio delta in commonDeltaRatios)
			{
				dataTable.AddCommonDeltaTableItem(delta.Delta, delta.Ratio);
			}

			return true;
		}

		/// <summary>
		/// Shows an error box and returns false at the first broken rule. Ratio rows need at least
		/// two entries, a first ratio of zero within 1e-9, a last ratio of at most 1.0, and
		/// strictly ascending values; for example, 0, 0.5, 1.0 passes but 0, 0.5, 0.5 fails. The
		/// delta table in use must have at least two rows with strictly ascending Delta.
		/// </summary>
		public bool CheckData()
		{
			if (relaxations.Count < 2)
			{
				MessageBox.Show(SyneLin.MprlClient.Properties.Resources.MinNumberRowsFinalRelaxation, SyneLin.MprlClient.Properties.Resources.RelaxationTable,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			if (relaxations.First().Ratio.IsZero(1e-9) == false)
			{
				MessageBox.Show(SyneLin.MprlClient.Properties.Resources.FirstValFinalRelaxationZero, SyneLin.MprlClient.Properties.Resources.RelaxationTable,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			if (relaxations.Last().Ratio.IsLesserOrEqual(1.0, 1e-10) == false)
			{
				MessageBox.Show(SyneLin.MprlClient.Properties.Resources.LastValFinalRelaxationOne, SyneLin.MprlClient.Properties.Resources.RelaxationTable,
					MessageBoxButton.OK, MessageBoxImage.Error);
				return false;
			}

			bool first = true;
			double prev = 0.0;

			foreach (RatioRelaxation r in Relaxations)
			{
				if (first)
				{
					prev = r.Ratio;
					first = false;
				}
				else
				{
					// A pair counts as not ascending when the earlier value is greater than or
					// equal to the later one within 1e-10, so near-equal neighbours fail.
					if (prev.IsGreaterOrEqual(r.Ratio, 1e-10))
					{
						MessageBox.Show(SyneLin.MprlClient.Properties.Resources.RatioValsFinalRelaxationAscending, SyneLin.MprlClient.Properties.Resources.RelaxationTable,
							MessageBoxButton.OK, MessageBoxImage.Error);
						return false;
					}

					prev = r.Ratio;
				}
			}

			// delta tables
			if (oneDeltaTable == false)
			{
				foreach (RatioRelaxation r in Relaxations)
				{
					// Per-row messages name the ratio so the failing row can be found.
					string ratioS = $"{Properties.Resources.Ratio} {r.Ratio}";

					IList<DeltaRatio> delta = r.Deltas;

					if (delta.Count < 2)
					{
						MessageBox.Show($"{SyneLin.MprlClient.Properties.Resources.MinNumberRowsRelativeDecrease} - {ratioS}", SyneLin.MprlClient.Properties.Resources.RelaxationTable,
							MessageBoxButton.OK, MessageBoxImage.Error);
						return false;
					}

					first = true;
					double previous = 0.0;

					foreach (DeltaRatio d in delta)
					{
						if (first)
						{
							previous = d.Delta;
							first = false;
						}
						else
						{
							if (previous.IsGreaterOrEqual(d.Delta, 1e-10))
							{
								MessageBox.Show($"{SyneLin.MprlClient.Properties.Resources.DeltaValsRelativeDecreaseAscending} - {ratioS}", SyneLin.MprlClient.Properties.Resources.RelaxationTable,
									MessageBoxButton.OK, MessageBoxImage.Error);
								return false;
							}

							previous = d.Delta;
						}
					}
				}
			}
			else
			{
				if (commonDeltaRatios.Count < 2)
				{
					MessageBox.Show($"{SyneLin.MprlClient.Properties.Resources.MinNumberRowsRelativeDecrease}", SyneLin.MprlClient.Properties.Resources.RelaxationTable,
						MessageBoxButton.OK, MessageBoxImage.Error);
					return false;
				}


				first = true;
				double previous = 0.0;


				foreach (DeltaRatio d in commonDeltaRatios)
				{
					if (first)
					{
						previous = d.Delta;
						first = false;
					}
					else
					{
						if (previous.IsGreaterOrEqual(d.Delta, 1e-10))
						{
							MessageBox.Show(SyneLin.MprlClient.Properties.Resources.DeltaValsRelativeDecreaseAscending, 
								SyneLin.MprlClient.Properties.Resources.RelaxationTable,
								MessageBoxButton.OK, MessageBoxImage.Error);
							return false;
						}

						previous = d.Delta;
					}
				}
			}

			return true;
		}

		private void Init()
		{
			// Fresh lists are created rather than cleared, so lists handed to the view earlier are
			// no longer the ones edited.
			relaxations = new List<RatioRelaxation>();
			actualDeltaRatios = null;
			commonDeltaRatios = new List<DeltaRatio>();
			actualRatioRelaxation = null;
		}
	}
}
