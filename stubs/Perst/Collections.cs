// Stand-in for Perst's persistent collections (the Perst object database): IPersistentMap,
// Index (B-tree index, unique or not), Link, IPersistentList, SpatialIndex and Rectangle.
// Each keeps its items in memory and in stored arrays that the storage file holds.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Perst
{
	/// <summary>Persistent dictionary, ordered by key when the key is comparable.</summary>
	public interface IPersistentMap<K, V> : IDictionary<K, V>, IReadOnlyDictionary<K, V>, IPersistent where V : class
	{
		new int Count { get; }
		new V this[K key] { get; set; }
		new ICollection<K> Keys { get; }
		new ICollection<V> Values { get; }
		new bool ContainsKey(K key);
		new bool TryGetValue(K key, out V value);
	}

	/// <summary>Index of values by key; a unique index holds one value for each key.</summary>
	public interface Index<K, V> : IPersistent, IEnumerable<V> where V : class
	{
		int Count { get; }

		/// <summary>Value with the greatest key, null when the index is empty.</summary>
		V Last { get; }

		V this[K key] { get; set; }

		/// <summary>Value of the key, null when absent; a key with several values throws.</summary>
		V Get(K key);

		/// <summary>Values of keys from..till, both included, in key order.</summary>
		V[] Get(K from, K till);

		/// <summary>Adds the pair; false when a unique index has the key already.</summary>
		bool Put(K key, V obj);

		/// <summary>Adds or replaces; returns the value replaced, or null.</summary>
		V Set(K key, V obj);

		/// <summary>Removes the pair; throws when it is not in the index.</summary>
		void Remove(K key, V obj);

		/// <summary>Removes the key and returns its value, or null when absent.</summary>
		V RemoveKey(K key);

		void Clear();
	}

	/// <summary>Embedded list of references to persistent objects.</summary>
	public interface Link<T> : IList<T> where T : class
	{
		T Get(int i);
	}

	/// <summary>Persistent list.</summary>
	public interface IPersistentList<T> : IList<T>, IPersistent where T : class
	{
	}

	/// <summary>Index of objects by rectangle.</summary>
	public interface SpatialIndex<T> : IPersistent where T : class
	{
		void Put(Rectangle r, T obj);

		/// <summary>Objects whose rectangle overlaps r.</summary>
		T[] Get(Rectangle r);
	}

	/// <summary>Rectangle with integer coordinates, edges included.</summary>
	public struct Rectangle
	{
		private int top;
		private int left;
		private int bottom;
		private int right;

		public Rectangle(int top, int left, int bottom, int right)
		{
			this.top = top;
			this.left = left;
			this.bottom = bottom;
			this.right = right;
		}

		public int Top => top;
		public int Left => left;
		public int Bottom => bottom;
		public int Right => right;

		public bool Intersects(Rectangle r)
		{
			return left <= r.right && top <= r.bottom && right >= r.left && bottom >= r.top;
		}
	}

	internal static class KeyOrder
	{
		internal static IComparer<K> Comparer<K>()
		{
			return System.Collections.Generic.Comparer<K>.Default;
		}

		internal static bool IsOrdered<K>()
		{
			var t = typeof(K);
			return typeof(IComparable<K>).IsAssignableFrom(t) || typeof(IComparable).IsAssignableFrom(t);
		}
	}

	internal sealed class PersistentMap<K, V> : Persistent, IPersistentMap<K, V> where V : class
	{
		[NonSerialized] private IDictionary<K, V> map;
		private K[] keys;
		private V[] values;

		internal PersistentMap(Storage storage) : base(storage)
		{
			map = NewMap();
		}

		private static IDictionary<K, V> NewMap()
		{
			return KeyOrder.IsOrdered<K>() ? (IDictionary<K, V>)new SortedDictionary<K, V>(KeyOrder.Comparer<K>()) : new Dictionary<K, V>();
		}

		internal override void PackForStore()
		{
			keys = map.Keys.ToArray();
			values = map.Values.ToArray();
		}

		internal override void UnpackAfterLoad()
		{
			map = NewMap();
			for (int i = 0; keys != null && i < keys.Length; i++)
			{
				map[keys[i]] = values[i];
			}

			keys = null;
			values = null;
		}

		public V this[K key]
		{
			get => map[key];
			set { map[key] = value; Modify(); }
		}

		public ICollection<K> Keys => map.Keys;
		public ICollection<V> Values => map.Values;
		IEnumerable<K> IReadOnlyDictionary<K, V>.Keys => map.Keys;
		IEnumerable<V> IReadOnlyDictionary<K, V>.Values => map.Values;
		public int Count => map.Count;
		public bool IsReadOnly => false;

		public void Add(K key, V value)
		{
			map.Add(key, value);
			Modify();
		}

		public void Add(KeyValuePair<K, V> item) => Add(item.Key, item.Value);

		public void Clear()
		{
			map.Clear();
			Modify();
		}

		public bool Contains(KeyValuePair<K, V> item) => map.Contains(item);
		public bool ContainsKey(K key) => map.ContainsKey(key);
		public void CopyTo(KeyValuePair<K, V>[] array, int arrayIndex) => map.CopyTo(array, arrayIndex);
		public IEnumerator<KeyValuePair<K, V>> GetEnumerator() => map.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => map.GetEnumerator();

		public bool Remove(K key)
		{
			bool removed = map.Remove(key);
			if (removed)
			{
				Modify();
			}

			return removed;
		}

		public bool Remove(KeyValuePair<K, V> item)
		{
			bool removed = map.Remove(item);
			if (removed)
			{
				Modify();
			}

			return removed;
		}

		public bool TryGetValue(K key, out V value) => map.TryGetValue(key, out value);
	}

	internal sealed class BtreeIndex<K, V> : Persistent, Index<K, V> where V : class
	{
		[NonSerialized] private SortedDictionary<K, List<V>> tree;
		private bool unique;
		private K[] keys;
		private V[] values;

		internal BtreeIndex(Storage storage, bool unique) : base(storage)
		{
			this.unique = unique;
			tree = new SortedDictionary<K, List<V>>(KeyOrder.Comparer<K>());
		}

		internal override void PackForStore()
		{
			var k = new List<K>();
			var v = new List<V>();
			foreach (var pair in tree)
			{
				foreach (var value in pair.Value)
				{
					k.Add(pair.Key);
					v.Add(value);
				}
			}

			keys = k.ToArray();
			values = v.ToArray();
		}

		internal override void UnpackAfterLoad()
		{
			tree = new SortedDictionary<K, List<V>>(KeyOrder.Comparer<K>());
			for (int i = 0; keys != null && i < keys.Length; i++)
			{
				Add(keys[i], values[i]);
			}

			keys = null;
			values = null;
		}

		private void Add(K key, V obj)
		{
			if (!tree.TryGetValue(key, out var list))
			{
				list = new List<V>();
				tree.Add(key, list);
			}

			list.Add(obj);
		}

		public int Count => tree.Values.Sum(l => l.Count);

		public V Last => tree.Count == 0 ? null : tree.Last().Value.Last();

		public V this[K key]
		{
			get => Get(key);
			set => Set(key, value);
		}

		public V Get(K key)
		{
			if (!tree.TryGetValue(key, out var list))
			{
				return null;
			}

			if (list.Count > 1)
			{
				throw new StorageError("Key is not unique");
			}

			return list[0];
		}

		public V[] Get(K from, K till)
		{
			var comparer = tree.Comparer;
			return tree.Where(p => comparer.Compare(p.Key, from) >= 0 && comparer.Compare(p.Key, till) <= 0)
				.SelectMany(p => p.Value).ToArray();
		}

		public bool Put(K key, V obj)
		{
			if (unique && tree.ContainsKey(key))
			{
				return false;
			}

			Add(key, obj);
			Modify();
			return true;
		}

		public V Set(K key, V obj)
		{
			V old = null;
			if (tree.TryGetValue(key, out var list))
			{
				if (list.Count > 1)
				{
					throw new StorageError("Key is not unique");
				}

				old = list[0];
				list[0] = obj;
			}
			else
			{
				Add(key, obj);
			}

			Modify();
			return old;
		}

		public void Remove(K key, V obj)
		{
			if (!tree.TryGetValue(key, out var list) || !list.Remove(obj))
			{
				throw new StorageError("Key not found");
			}

			if (list.Count == 0)
			{
				tree.Remove(key);
			}

			Modify();
		}

		public V RemoveKey(K key)
		{
			if (!tree.TryGetValue(key, out var list))
			{
				return null;
			}

			tree.Remove(key);
			Modify();
			return list[0];
		}

		public void Clear()
		{
			tree.Clear();
			Modify();
		}

		public IEnumerator<V> GetEnumerator() => tree.Values.SelectMany(l => l).ToList().GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}

	internal sealed class LinkImpl<T> : List<T>, Link<T> where T : class
	{
		public T Get(int i) => this[i];
	}

	internal sealed class PersistentListImpl<T> : Persistent, IPersistentList<T> where T : class
	{
		private List<T> items = new List<T>();

		internal PersistentListImpl(Storage storage) : base(storage)
		{
		}

		public T this[int index]
		{
			get => items[index];
			set { items[index] = value; Modify(); }
		}

		public int Count => items.Count;
		public bool IsReadOnly => false;

		public void Add(T item) { items.Add(item); Modify(); }
		public void Clear() { items.Clear(); Modify(); }
		public bool Contains(T item) => items.Contains(item);
		public void CopyTo(T[] array, int arrayIndex) => items.CopyTo(array, arrayIndex);
		public IEnumerator<T> GetEnumerator() => items.GetEnumerator();
		IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
		public int IndexOf(T item) => items.IndexOf(item);
		public void Insert(int index, T item) { items.Insert(index, item); Modify(); }

		public bool Remove(T item)
		{
			bool removed = items.Remove(item);
			if (removed)
			{
				Modify();
			}

			return removed;
		}

		public void RemoveAt(int index) { items.RemoveAt(index); Modify(); }
	}

	internal sealed class SpatialIndexImpl<T> : Persistent, SpatialIndex<T> where T : class
	{
		private List<Rectangle> rectangles = new List<Rectangle>();
		private List<T> members = new List<T>();

		internal SpatialIndexImpl(Storage storage) : base(storage)
		{
		}

		public void Put(Rectangle r, T obj)
		{
			rectangles.Add(r);
			members.Add(obj);
			Modify();
		}

		public T[] Get(Rectangle r)
		{
			var found = new List<T>();
			for (int i = 0; i < rectangles.Count; i++)
			{
				if (rectangles[i].Intersects(r))
				{
					found.Add(members[i]);
				}
			}

			return found.ToArray();
		}
	}
}
