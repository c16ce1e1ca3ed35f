/*
 * Pairs an arbitrary key object with its display description; the parameterless constructor leaves
 * Key null and Description empty.
 */
namespace GALVENO.UI.Common
{
    public class ValueDescriptionPair
    {
        public ValueDescriptionPair()
        {
            // DO NOT REMOVE - NEEDED FOR XAML

            Key = null;
            Description = string.Empty;
        }
        
        public ValueDescriptionPair(object key, string description)
        {
            Key = key;
            Description = description;
        }
        
        public object Key { get; set; }
        public string Description { get; set; }
    }
}
