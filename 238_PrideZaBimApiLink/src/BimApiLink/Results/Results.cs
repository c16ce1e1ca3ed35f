using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PrideZa.BimApi;
using PrideZa.BimApiLink.Identifiers;

namespace PrideZa.BimApiLink.Results
{
	/// <summary>
	/// Local system the internal forces are given in.
	/// </summary>
	public enum ResultLocalSystemType
	{
		/// <summary>
		/// The member's local system as the open model has it (y left, z up).
		/// </summary>
		Local,

		/// <summary>
		/// y to the left, z up, signs as the program gives them.
		/// </summary>
		YLeftZTop,

		/// <summary>
		/// y to the right, z down.
		/// </summary>
		YRightZBottom,
	}

	/// <summary>
	/// Internal forces at one relative position (0 to 1) along a member for one loading.
	/// </summary>
	public class InternalForcesSection
	{
		public double Position { get; set; }

		public double N { get; set; }

		public double Vy { get; set; }

		public double Vz { get; set; }

		public double Mx { get; set; }

		public double My { get; set; }

		public double Mz { get; set; }
	}

	/// <summary>
	/// The results of one item: per loading (a load case or combination identifier) its sections.
	/// </summary>
	public class ResultsData<T> where T : IIdeaObject
	{
		public ResultsData(T obj, ResultLocalSystemType localSystemType)
		{
			Object = obj;
			LocalSystemType = localSystemType;
		}

		public T Object { get; }

		public ResultLocalSystemType LocalSystemType { get; }

		public Dictionary<IIdentifier, List<InternalForcesSection>> InternalForces { get; } = new Dictionary<IIdentifier, List<InternalForcesSection>>();
	}

	/// <summary>
	/// Reads the results of the items of kind T that an import made.
	/// </summary>
	public interface IInternalForcesImporter<T> where T : IIdeaObject
	{
		IEnumerable<ResultsData<T>> GetResults(IReadOnlyList<T> objects);
	}

	/// <summary>
	/// Collects the internal forces of items, item by item and loading by loading.
	/// </summary>
	public class InternalForcesBuilder<T> : IEnumerable<ResultsData<T>> where T : IIdeaObject
	{
		private readonly ResultLocalSystemType localSystemType;
		private readonly List<ResultsData<T>> results = new List<ResultsData<T>>();

		public InternalForcesBuilder(ResultLocalSystemType localSystemType)
		{
			this.localSystemType = localSystemType;
		}

		/// <summary>
		/// The sections of the item for the loading, to add to.
		/// </summary>
		public Sections For(T obj, IIdentifier loading)
		{
			ResultsData<T> data = results.FirstOrDefault(r => ReferenceEquals(r.Object, obj));
			if (data == null)
			{
				data = new ResultsData<T>(obj, localSystemType);
				results.Add(data);
			}
			if (!data.InternalForces.TryGetValue(loading, out List<InternalForcesSection> list))
			{
				list = new List<InternalForcesSection>();
				data.InternalForces.Add(loading, list);
			}
			return new Sections(list);
		}

		public IEnumerator<ResultsData<T>> GetEnumerator() => results.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

		/// <summary>
		/// The sections of one item for one loading.
		/// </summary>
		public class Sections
		{
			private readonly List<InternalForcesSection> sections;

			internal Sections(List<InternalForcesSection> sections)
			{
				this.sections = sections;
			}

			public Sections Add(double position, double n, double vy, double vz, double mx, double my, double mz)
			{
				sections.Add(new InternalForcesSection { Position = position, N = n, Vy = vy, Vz = vz, Mx = mx, My = my, Mz = mz });
				return this;
			}
		}
	}

	/// <summary>
	/// The results importers of a link, one per item kind.
	/// </summary>
	public class ResultsImportersConfiguration
	{
		private readonly List<Func<IReadOnlyList<IIdeaObject>, IEnumerable<(IIdeaObject obj, ResultLocalSystemType system, Dictionary<IIdentifier, List<InternalForcesSection>> forces)>>> importers
			= new List<Func<IReadOnlyList<IIdeaObject>, IEnumerable<(IIdeaObject, ResultLocalSystemType, Dictionary<IIdentifier, List<InternalForcesSection>>)>>>();

		public ResultsImportersConfiguration RegisterImporter<T>(IInternalForcesImporter<T> importer) where T : IIdeaObject
		{
			if (importer == null)
			{
				throw new ArgumentNullException(nameof(importer));
			}
			importers.Add(objects =>
			{
				List<T> ofKind = objects.OfType<T>().ToList();
				if (ofKind.Count == 0)
				{
					return Enumerable.Empty<(IIdeaObject, ResultLocalSystemType, Dictionary<IIdentifier, List<InternalForcesSection>>)>();
				}
				return importer.GetResults(ofKind)
					.Select(r => ((IIdeaObject)r.Object, r.LocalSystemType, r.InternalForces))
					.ToList();
			});
			return this;
		}

		/// <summary>
		/// The results of the items, from every importer whose kind they are.
		/// </summary>
		public IEnumerable<(IIdeaObject obj, ResultLocalSystemType system, Dictionary<IIdentifier, List<InternalForcesSection>> forces)> GetResults(IReadOnlyList<IIdeaObject> objects)
		{
			return importers.SelectMany(i => i(objects)).ToList();
		}
	}
}
