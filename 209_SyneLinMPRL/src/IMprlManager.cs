using System.Collections;
using System.Collections.Generic;
using GALVENO;
using GALVENO.MPRL;
using SyneLin.MprlModel;

namespace SyneLin.MPRL
{
	/// <summary>
	/// Finds items of the material and section library (MPRL) by name.
	/// </summary>
	public interface IGetMprlElement
	{
		/// <summary>
		/// The library item of this name in the tables the filters of the manager let through
		/// (every table when none is set); null when none has that name.
		/// </summary>
		object GetMprlElement(string name);

		/// <summary>
		/// The library item of this name in the tables the filter lets through; null when none has
		/// that name.
		/// </summary>
		object GetMprlElement(IMprlFilter filter, string name);
	}

	/// <summary>
	/// The program's access to the library: lookups by name, narrowed by the filters it holds.
	/// </summary>
	public interface IMprlManager : IGetMprlElement
	{
		/// <summary>Filters the lookups by name go through; the first one that finds the name wins.</summary>
		IFilterContainer FilterContainer { get; }

		/// <summary>Makes the filters to put in <see cref="FilterContainer"/>.</summary>
		IFilterFactory FilterFactory { get; }
	}

	/// <summary>
	/// One filter of the manager: which library tables it lets through.
	/// </summary>
	public interface IFilterContext
	{
		IMprlFilter Filter { get; }
	}

	/// <summary>
	/// The filters of a manager, in the order they were added.
	/// </summary>
	public interface IFilterContainer : IEnumerable<IFilterContext>
	{
		void Add(IFilterContext context);

		void RemoveAll();
	}

	/// <summary>
	/// Makes the manager's filters.
	/// </summary>
	public interface IFilterFactory
	{
		/// <summary>Tables of materials of a code, of one kind or (construction) of every kind.</summary>
		IFilterContext CreateMaterialFilter(CountryCode code, MprlMaterialType materialType);

		/// <summary>Tables of prestressing steel (strands, wires, bars) of a code.</summary>
		IFilterContext CreateSteelStrandMaterialFilter(CountryCode code);
	}

	/// <summary>
	/// A filter of the manager over one library filter.
	/// </summary>
	public class FilterContext : IFilterContext
	{
		public FilterContext(IMprlFilter filter)
		{
			Filter = filter;
		}

		public IMprlFilter Filter { get; }
	}

	/// <summary>
	/// The filters of a manager, in the order they were added.
	/// </summary>
	public class FilterContainer : IFilterContainer
	{
		private readonly List<IFilterContext> contexts = new List<IFilterContext>();

		public void Add(IFilterContext context)
		{
			contexts.Add(context);
		}

		public void RemoveAll()
		{
			contexts.Clear();
		}

		public IEnumerator<IFilterContext> GetEnumerator()
		{
			return contexts.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}

	/// <summary>
	/// Makes the manager's filters over the library's table kinds.
	/// </summary>
	public class FilterFactory : IFilterFactory
	{
		public IFilterContext CreateMaterialFilter(CountryCode code, MprlMaterialType materialType)
		{
			MaterialType type;
			switch (materialType)
			{
				case MprlMaterialType.Concrete:
					type = MaterialType.Concrete;
					break;
				case MprlMaterialType.Steel:
					type = MaterialType.Steel;
					break;
				case MprlMaterialType.Reinforcement:
					type = MaterialType.Reinforcement;
					break;
				default:
					type = MaterialType.None;
					break;
			}

			return new FilterContext(new MprlFilter { ContainerType = TableContainerType.Materials, MaterialFilter = type, CountryCodeFilter = code });
		}

		public IFilterContext CreateSteelStrandMaterialFilter(CountryCode code)
		{
			return new FilterContext(new MprlFilter { ContainerType = TableContainerType.SteelStrands, CountryCodeFilter = code });
		}
	}
}
