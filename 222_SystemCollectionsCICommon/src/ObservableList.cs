using System.Collections.ObjectModel;

namespace System.Collections.CI.Common
{
	/// <summary>
	/// A list that tells its observers when items are added, removed or replaced
	/// (CollectionChanged) and when its count changes (PropertyChanged). The openings of a
	/// cross-section region and the segments of a tendon's reference line are kept in one.
	/// </summary>
	public class ObservableList<T> : ObservableCollection<T>
	{
	}
}
