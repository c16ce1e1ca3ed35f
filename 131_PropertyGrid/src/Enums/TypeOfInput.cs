/*
 * Lists three input kinds: two combo-related kinds and a text box.
 */
namespace PropertyGrid.Enums
{
    public enum TypeOfInput
    {
        ComboItem,
        ComboBox,

        TextBox,
    }
}
