/*
 * Builds a LibItemDefinition from a flat list of define records in which group records act as
 * headers for the property records that follow them. Each record gets a running 1-based index
 * shared by groups and properties, and every property is linked to the id of the most recent
 * group. Property records are mapped to typed LibItemProperty classes by their value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Common;
using SyneLin.WsLib;
using PrideZa.PropertyGrid.Controls;

namespace PrideZa.PropertyGrid.WsLib
{
	public class LibItemDefineConverter : ILibItemDefineConverter
    {
        private readonly IValueConverterFactory _valueConverterFactory;

        public LibItemDefineConverter(IValueConverterFactory valueConverterFactory)
        {
            _valueConverterFactory = valueConverterFactory ?? throw new ArgumentNullException(nameof(valueConverterFactory));
        }

        /// <summary>
        /// Unit keys are cast to TypeUnit to build the value converter factory; a null dictionary
        /// throws from ToDictionary.
        /// </summary>
        public LibItemDefineConverter(IDictionary<int, IUnitData> units)
        {
            var dict = units.ToDictionary(x => (TypeUnit)x.Key, x => x.Value);

            _valueConverterFactory = new ValueConverterFactory(dict);
        }

        public LibItemDefinition Process(Guid guid, LibItemDefine libItemDef)
        {
            if(libItemDef == null)
            {
                throw new ArgumentNullException(nameof(libItemDef));
            }

            var props = new List<LibItemProperty>();
            var groups = new List<LibItemGroup>();

            LibItemGroup currentGroup = null;
            int index = 0;
            foreach (var recDef in libItemDef.Define)
            {
                // Incremented before use, so indexes start at 1. Example: [Group A, Double x,
                // Group B, Bool y] gives A=1, x=2 in A, B=3, y=4 in B.
                index++;
                if (recDef.TypeValue == TypeValue.Group)
                {
                    currentGroup = Convert(recDef, index);
                    groups.Add(currentGroup);
                }
                else
                {
                    if (currentGroup == null)
                    {
                        // A property before any group has no group to belong to, so the whole
                        // definition is rejected.
                        throw new ArgumentException("First record must be a group");
                    }

                    props.Add(Convert(recDef, currentGroup, index));
                }
            }

            return new LibItemDefinition(guid, props, groups);
        }

        /// <summary>
        /// Virtual, so a subclass can map further value types; object records typed as StringParam
        /// are treated as strings and receive the converter factory.
        /// </summary>
        protected virtual LibItemProperty Convert(DefineRec rec, LibItemGroup group, int index)
        {
            if (rec.TypeValue == TypeValue.Object && rec.TypeOf == typeof(StringParam))
            {
                return new LibItemPropertyString(rec, group.Id, index, _valueConverterFactory);
            }

            return rec.TypeValue switch
            {
                TypeValue.Double => new LibItemPropertyDouble(rec, group.Id, index),
                TypeValue.Integer => new LibItemPropertyInt(rec, group.Id, index),
                TypeValue.String => new LibItemPropertyString(rec, group.Id, index, _valueConverterFactory),
                TypeValue.Bool => new LibItemPropertyBool(rec, group.Id, index),
                TypeValue.Enum => new LibItemPropertyEnum(rec, group.Id, index),
                TypeValue.RadioEnums => new LibItemPropertyEnumRadioButtons(rec, group.Id, index),
                TypeValue.Object => new LibItemPropertyObject(rec, group.Id, index),
                _ => throw new ArgumentException($"TypeValue {rec.TypeValue} is not supported", nameof(rec))
            };
        }

        private LibItemGroup Convert(DefineRec rec, int index)
        {
            return new LibItemGroup(rec.Id, rec.Header, rec.Description, index);
        }
    }
}
