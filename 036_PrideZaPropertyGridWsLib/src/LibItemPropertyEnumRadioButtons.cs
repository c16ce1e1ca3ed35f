/*
 * Maps an enum-typed DefineRec to a radio-button grid value. GetValue reads the stored text from
 * the DataRec, builds one option per EnumDef entry and preselects the option whose value prints as
 * that text. SetValue writes the selected option's text back. Printing, hashing and equality defer
 * to the base record because this record adds no state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using PrideZa.PropertyGrid.Types;
using SyneLin.WsLib;

namespace PrideZa.PropertyGrid.WsLib
{
    /// <summary>
    /// Data models for workflows with LibItems user controls.
    /// </summary>
    public record LibItemPropertyEnumRadioButtons(
        int Id,
        int GroupId,
        string DisplayName,
        string ToolTip,
        int Index,
        DefineRec Define) : LibItemProperty(Id, GroupId, DisplayName, ToolTip, typeof(RadioButtonsPropertyValue<object, string>), Index, Define)
    {
        /// <summary>
        /// The rec argument is typeOf="Enum"
        /// </summary>
        /// <param name="rec"></param>
        /// <param name="groupId"></param>
        /// <param name="index"></param>
        public LibItemPropertyEnumRadioButtons(DefineRec rec, int groupId, int index)
            : this(rec.Id, groupId, rec.Header, rec.Description, index, rec)
        {
        }

        /// <inheritdoc/>
        public override object GetValue(DataRec rec)
        {
            // The enum value is held as text in a StringParam inside the DataRec.
            string value = new DataWrapper<StringParam>(rec).Value.Value;
            // options is a deferred query, so each enumeration of it builds new option objects.
            IEnumerable<RadioButtonsPropertyOption<object, string>> options = Define.EnumDef.Select(edef =>
                new RadioButtonsPropertyOption<object, string>(edef.Value, edef.Description));
            // Matching compares each option value's ToString with the stored text. For example,
            // stored "Fair" selects the option whose Value prints "Fair", and no match gives a
            // null selection.
            return new RadioButtonsPropertyValue<object, string>(options.FirstOrDefault(item => item.Value.ToString() == value), options);
        }

        /// <inheritdoc />
        public override DataRec SetValue(object value, DataRec rec)
        {
            if (value is not RadioButtonsPropertyValue<object, string> enumPropertyValue)
            {
                // Any other value type is rejected with an ArgumentException that carries no
                // message.
                throw new ArgumentException();
            }

            // The object initializer overwrites the wrapper's StringParam with the selected
            // option's text before UpdateData runs.
            DataWrapper<StringParam> wrapper = new(rec) { Value = { Value = enumPropertyValue.SelectedOption.Value.ToString() } };
            wrapper.UpdateData();
            // The same rec instance that was passed in is returned.
            return rec;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(nameof(LibItemPropertyEnumRadioButtons));
            builder.Append(" { ");
            // The output has the form "LibItemPropertyEnumRadioButtons { members }", and the space
            // before the closing brace is added only when PrintMembers reports that it wrote
            // something.
            if (PrintMembers(builder))
            {
                builder.Append(' ');
            }
            builder.Append('}');
            return builder.ToString();
        }

        /// <inheritdoc />
        protected override bool PrintMembers(StringBuilder builder)
        {
            return base.PrintMembers(builder);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <inheritdoc />
        public virtual bool Equals(LibItemPropertyEnumRadioButtons? other)
        {
            // Reference identity short-circuits; otherwise the base check alone decides.
            return (object)this == other || base.Equals(other);
        }

        /// <inheritdoc />
        protected LibItemPropertyEnumRadioButtons(LibItemPropertyEnumRadioButtons original)
            : base(original)
        {
        }
    }
}
