using System.Collections.Generic;
namespace PrideZa.Plugin.ConversionTables
{
    /// <summary>
    /// Extension method to ensure non null values of list
    /// </summary>
    public static class Extensions
    {
         /// <summary>
        /// Ensures non null value of list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static IList<T> EnsureNotNull<T>(this IList<T> list)
        {
            // Returns the same list when it is not null, so callers may add to the result and
            // change the caller's list; a null gives a new empty list.
            return list ?? new List<T>();
        }
    }

    /// <summary>
    /// Conversition item
    /// </summary>
    public class ConvertItem
    {
        /// <summary>
        /// Original name
        /// </summary>
        public string Original { get; set; }
        /// <summary>
        /// New name
        /// </summary>
        public string New { get; set; }
        /// <summary>
        /// IDEA id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// Original Id
        /// </summary>
        public int OriginId { get; set; }
    }

    /// <summary>
    /// Persistent conversion
    /// </summary>
    public class PersistentConversion
    {
        /// <summary>
        /// Group of items
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// Original name
        /// </summary>
        public string Original { get; set; }
        /// <summary>
        /// New Original
        /// </summary>
        public string New { get; set; }
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }
    }

    /// <summary>
    /// Persisten container
    /// </summary>
    public class PesistentContainer
    {
        /// <summary>
        /// List of convertion
        /// </summary>
        public List<PersistentConversion> Conversions { get; set; }
    }

    /// <summary>
    /// Database item
    /// </summary>
    public class Item
    {
        /// <summary>
        /// Name of item
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Group of item
        /// </summary>
        public string Group { get; set; }
        /// <summary>
        /// Identifier is kept alongside Name and Group but nothing in these dialogs reads it.
        /// </summary>
        public string Identifier { get; set; }
    }


    /// <summary>
    /// Database item of cross section
    /// </summary>
    public class Crossection : Item
    {

    }

    /// <summary>
    /// Database item of material
    /// </summary>
    public class Material : Item
    {

    }
}
