using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GALVENO.Common;
using GALVENO.DataModel;
using SyneLin.BriviDex;

namespace GALVENO.StructModel.Structure
{
	/// <summary>
	/// The drapes of a pretensioned tendon group: where along the reference curve the tendons are
	/// deflected and by how much. A change of a drape or of the list is told to the group as a
	/// change of the drapes.
	/// </summary>
	[BriviDexIgnoreClass]
	internal class TendonSourceGeometryPretensionedDrapes : PersistentBase, ITendonSourceGeometryPretensionedDrapes
	{
		private List<ITendonSourceGeometryPretensionedDrape> drapes = new List<ITendonSourceGeometryPretensionedDrape>();

		/// <summary>
		/// A drape at an absolute position (length along the reference curve) with the offset of
		/// the tendons there (local y, local z).
		/// </summary>
		internal class Offset
		{
			public Offset(double position, Vector value)
			{
				Position = position;
				Value = value;
			}

			public double Position { get; }

			public Vector Value { get; }
		}

		/// <summary>
		/// The drapes at their absolute positions on a reference curve of the given length, in the
		/// order of the positions; a relative position is the fraction of the length, measured from
		/// the start (StartToEnd, the only direction). Drapes off the curve are left out.
		/// </summary>
		internal IList<Offset> Offsets(double length)
		{
			return drapes
				.Select(d => new Offset(d.Relative ? d.Position * length : d.Position, d.Offset))
				.Where(o => o.Position >= -1e-5 && o.Position <= length + 1e-5)
				.OrderBy(o => o.Position)
				.ToList();
		}

		public ITendonSourceGeometryPretensionedDrape this[int index]
		{
			get { return drapes[index]; }
			set
			{
				Detach(drapes[index]);
				drapes[index] = value;
				Attach(value);
				Changed();
			}
		}

		public int Count => drapes.Count;

		public bool IsReadOnly => false;

		public void Add(ITendonSourceGeometryPretensionedDrape item)
		{
			drapes.Add(item);
			Attach(item);
			Changed();
		}

		public void Insert(int index, ITendonSourceGeometryPretensionedDrape item)
		{
			drapes.Insert(index, item);
			Attach(item);
			Changed();
		}

		public bool Remove(ITendonSourceGeometryPretensionedDrape item)
		{
			if (!drapes.Remove(item))
			{
				return false;
			}

			Detach(item);
			Changed();
			return true;
		}

		public void RemoveAt(int index)
		{
			Remove(drapes[index]);
		}

		public void Clear()
		{
			foreach (var drape in drapes)
			{
				Detach(drape);
			}

			drapes.Clear();
			Changed();
		}

		public bool Contains(ITendonSourceGeometryPretensionedDrape item) => drapes.Contains(item);

		public int IndexOf(ITendonSourceGeometryPretensionedDrape item) => drapes.IndexOf(item);

		public void CopyTo(ITendonSourceGeometryPretensionedDrape[] array, int arrayIndex) => drapes.CopyTo(array, arrayIndex);

		public IEnumerator<ITendonSourceGeometryPretensionedDrape> GetEnumerator() => drapes.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => drapes.GetEnumerator();

		public override void OnLoad()
		{
			base.OnLoad();
			foreach (var drape in drapes)
			{
				Attach(drape);
			}
		}

		private void Attach(ITendonSourceGeometryPretensionedDrape drape)
		{
			ObservableItemsTools.AttachObservedValue(drape, OnDrapeChanged);
			if (drape is TendonSourceGeometryPretensionedDrape own)
			{
				own.PretensionedDrapes = this;
			}
		}

		private void Detach(ITendonSourceGeometryPretensionedDrape drape)
		{
			if (drape is INotifyPropertyChanged observed)
			{
				observed.PropertyChanged -= OnDrapeChanged;
			}
		}

		private void OnDrapeChanged(object sender, PropertyChangedEventArgs e)
		{
			Changed();
		}

		private void Changed()
		{
			Modify();
			OnPropertyChanged("Drapes");
		}
	}
}
