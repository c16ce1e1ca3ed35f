/*
 * Keeps an observable list of in-layer duct creators and runs them as a group. Layers are appended
 * as copies of an existing layer or parsed from import lines, or the list is reset to a single
 * default layer. Deletion never removes the last remaining layer. CreateTendonDuctLayer hands the
 * collection's CurSection and WorkingComposite to each layer, records each outcome in that layer's
 * IsDataCommited, and reports success only when no layer failed.
 */
namespace GALVENO.Services.Concrete.ReinforcedSection
{
	using System;
	using System.Collections.ObjectModel;
	using System.Collections.Generic;
    using System.Windows.Data;

	public class TendonDuctCreatorInLayerCollection : TendonCreatorCollectionBase
	{
		public TendonDuctCreatorInLayerCollection()
		{
			this.Layers = new ObservableCollection<TendonDuctCreatorInLayer>();
			this.DrawActLayerDimLines = false;
			this.DrawComponentEdgeNumbers = true;
		}

		public ObservableCollection<TendonDuctCreatorInLayer> Layers { get; set; }

		public bool DrawActLayerDimLines { get; set; }

		public bool DrawComponentEdgeNumbers { get; set; }

		public TendonDuctCreatorInLayer AddNewLayer(int indexLayerToCopy)
		{
			TendonDuctCreatorInLayer res = new TendonDuctCreatorInLayer();
			// The new layer is filled from the layer at indexLayerToCopy before it is added, so
			// the copy always lands at the end of the list.
			res.CreateNewLayerAsCopyExisting(indexLayerToCopy);
			this.Layers.Add(res);

			return res;
		}

		public void DeleteLayer(TendonDuctCreatorInLayer layer)
		{
			if (layer == null)
			{
				return;
			}

			if (this.Layers.Contains(layer))
			{
				// A null layer, or one not in the list, is ignored. A single remaining layer is
				// kept, so the list stays non-empty after any delete.
				if (this.Layers.Count > 1)
				{
					bool r = this.Layers.Remove(layer);
				}
			}
		}

		public bool CreateLayerFromImportLine(string line, IValueConverter unitLen)
		{
			TendonDuctCreatorInLayer res = new TendonDuctCreatorInLayer();
			if (res.CreateLayerFromImportLine(line, unitLen))
			{
				this.Layers.Add(res);
			}

			// The result is true whether or not the line parsed; a line that fails to parse adds
			// no layer.
			return true;
		}

		public override void CreateDefaultLayer()
		{
			this.Layers.Clear();
			this.Layers.Add(new TendonDuctCreatorInLayer());
			// Clearing first puts the fresh layer at index 0 before it is configured.
			this.Layers[0].SetNewActiveLayer(1);
		}

		// Success of data entry
		protected override bool CheckBaseData()
		{
			return true;
		}

		public override bool CreateTendonLayer()
        {
            return true;
		}

		/// <summary>
		/// Creating a ducts layer.
		/// </summary>
		/// <returns>Success/Success.</returns>
		public override bool CreateTendonDuctLayer()
		{
			// Each layer is marked committed only when its call succeeds. An empty
			// layer list gives true.
			List<bool> isProcessed = new List<bool>(this.Layers.Count);
			foreach (var layer in this.Layers)
			{
				// Every layer is attempted even after an earlier one fails, so one failing layer
				// does not block the others from being created or marked.
				bool res = layer.CreateTendonDuctLayer(this.CurSection, this.WorkingComposite);
				layer.IsDataCommited = res;
				isProcessed.Add(layer.IsDataCommited);
			}

			// Success
			return !isProcessed.Contains(false);
		}
	}
}
