/*
 * Pairs a typed Id with a name, and ToString returns the name for display.
 */
namespace PrideZa.Configurator.ViewModels
{
	public class TypeRecTempl<T>
	{
		public string Name;
		public T Id;

		public TypeRecTempl(T id, string name)
		{
			Name = name;
			Id = id;
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
