/*
 * Applies one edited tree item to a settings object held in a state, writing the value by
 * reflection through the item's PropertyInfo. Each overload serves one state type, and the
 * reducers pass it a fresh copy of the state, so the copy is changed in place. Most overloads
 * share one path: skip when there is no property, store Guid content as is, map an enum name to
 * its position, convert text to the property's type, then store the double scaled by
 * TitleConversionFactor when it is nonzero and the converted value otherwise. The cost overload
 * edits lists of cost items and cost sets instead.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using GALVENO.ApplicationSettings.Cost;
using GALVENO.ApplicationSettings.FireDesign;
using GALVENO.ApplicationSettings.PreDesign;
using GALVENO.ApplicationSettings.Solver;
using GALVENO.Common.UnitConverters;
using GALVENO.StructModel.Structure.FireExposure;
using PrideZa.SettingsStore.Properties;
using PrideZa.SettingsStore.States;

namespace PrideZa.SettingsStore.Reducers
{
    public static class ReducerHelper
    {

        /// <summary>
        /// Matches entries by SuperTitle when it is set, otherwise by Title. For list-valued
        /// properties it adds, updates or removes entries by that name. For other properties it
        /// stores the scaled number, or the raw content when that number is zero. actionType only
        /// matters when a matching entry already exists.
        /// </summary>
        public static void UpdateSettings(CostSettingsState costSettingsState, BasicTypes.IHierarchicalItem item, Actions.ActionType actionType)
        {
            PropertyInfo property = item.PropertyInfo;
            string propName = string.IsNullOrEmpty(item.SuperTitle) ? item.Title : item.SuperTitle;
            var content = item.Content;
            var conversionFactor = item.TitleConversionFactor;
            _ = item.Parent.Title;
            if (property == null)
                return;

            // An existing item named propName is updated or removed according to actionType. A
            // missing one is added for every action, so Update or Remove on an unknown title
            // creates it. Example: Update with content "12,5" and factor 2 sets Value to 25.
            if (property.PropertyType == typeof(List<CostItem>))
            {
                IList<CostItem> costItems = property.GetValue(costSettingsState.CostSettings) as IList<CostItem>;

                CostItem costItem = costItems.ToList().Find(c => c.Title == propName);
                if (costItem != null)
                {
                    switch (actionType)
                    {
                        case Actions.ActionType.Add:
                            // do nothing
                            break;
                        case Actions.ActionType.Update:
                            costItem.Value = ConvertToDouble(content, conversionFactor);
                            break;
                        case Actions.ActionType.Remove:
                            costItems.Remove(costItem);
                            break;

                    }

                }
                else
                    costItems.Add(new CostItem() { Title = propName, Value = ConvertToDouble(content, conversionFactor) });
            }
            else if (property.PropertyType == typeof(List<CostSet>))
            {
                IList<CostSet> costSets = property.GetValue(costSettingsState.CostSettings) as IList<CostSet>;

                // Under a bolt-grade parent the item toggles a whole set keyed by its own Title,
                // whatever actionType is. An existing set is removed, and a missing one is added
                // with an empty item list.
                if (item.ParentTitleEqualsTo(Resource.BoltGrade))
                {
                    CostSet costSet = costSets.ToList().Find(c => c.HeaderItem == item.Title);
                    if (costSet != null)
                        costSets.Remove(costSet);
                    else
                        costSets.Add(new CostSet() { HeaderItem = item.Title, CostItems = new List<CostItem>() });
                }

                // Under a bolt-diameter parent the set is found by the grandparent's title, and
                // its items are edited as in the flat list; new items also carry the item's
                // MetaData. If no set has that title, nothing changes.
                if (item.ParentTitleEqualsTo(Resource.BoltDiameter))
                {
                    string grandParentName = item.Parent.Parent.Title;
                    CostSet costSet = costSets.ToList().Find(c => c.HeaderItem == grandParentName);
                    if (costSet != null)
                    {
                        CostItem costItem = costSet.CostItems.ToList().Find(c => c.Title == propName);

                        if (costItem != null)
                        {
                            switch (actionType)
                            {
                                case Actions.ActionType.Add:
                                    // do nothing
                                    break;
                                case Actions.ActionType.Update:
                                    costItem.Value = ConvertToDouble(content, conversionFactor);
                                    break;
                                case Actions.ActionType.Remove:
                                    costSet.CostItems.Remove(costItem);
                                    break;

                            }

                        }
                        else
                            costSet.CostItems.Add(new CostItem() { Title = propName, Value = ConvertToDouble(content, conversionFactor), MetaData = item.MetaData });
                    }
                }
            }
            else
            {
                Convert.ChangeType(content.ToString().Replace(',', '.'), Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);

                // A nonzero parsed number is stored as a double. Unparsable text, or a value of
                // zero, stores the content object itself.
                double convertedValue = ConvertToDouble(content, conversionFactor);
                if (convertedValue != 0)
                {
                    property.SetValue(costSettingsState.CostSettings, convertedValue);
                }
                else
                {
                    property.SetValue(costSettingsState.CostSettings, content);
                }
            }
        }



        /// <summary>
        /// Writes one predesign setting. Numeric text is detected with double.TryParse under the
        /// current culture, while later conversions replace commas with dots and use the invariant
        /// culture. Text that does not parse is turned into a double by
        /// ThicknessUnitConverter.ConvertBack.
        /// </summary>
        public static void UpdateSettings(PDSettingsState pDSettingsState, BasicTypes.IHierarchicalItem item)
        {
            PropertyInfo property = item.PropertyInfo;
            object itemContent = item.Content;

            if (property == null)
                return;

            // Guid properties take the content with no conversion.
            if (property.PropertyType == typeof(Guid))
            {
                property.SetValue(pDSettingsState.PDSettings, itemContent);
                return;
            }
            object convertedValue = itemContent;

            var converter = new ThicknessUnitConverter();

            var convertedToDouble = double.TryParse(convertedValue.ToString(), out var tmp);
            // NaN and infinity parse as doubles but are treated as non-numeric, so they are sent
            // to the thickness converter.
            if (double.IsNaN(tmp) || double.IsInfinity(tmp))
                convertedToDouble = false;

            // An enum name is replaced by its position in Enum.GetNames, converted to the enum's
            // underlying type code. Content that matches no name is left unchanged.
            if (property.PropertyType.IsEnum)
            {
                string[] enumNames = Enum.GetNames(property.PropertyType);

                for (int i = 0; i < enumNames.Length; i++)
                {
                    string name = enumNames[i];
                    if (itemContent.ToString() == name)
                    {
                        convertedValue = Convert.ChangeType(i, Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
                        break;
                    }
                }
            } else
            {
                convertedValue = convertedToDouble
                    ? Convert.ChangeType(itemContent.ToString().Replace(',', '.'), Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture)
                    : (double)converter.ConvertBack(itemContent, typeof(double), null, CultureInfo.InvariantCulture);
            }

            // If the value is a key/value pair for one of these preference types, only its Key is
            // stored.
            if (property.PropertyType == typeof(ManufacturingPreference) && convertedValue is KeyValuePair<ManufacturingPreference, string>)
            {
                convertedValue = ((KeyValuePair<ManufacturingPreference, string>)convertedValue).Key;
            }

            if (property.PropertyType == typeof(PreferredRounding) && convertedValue is KeyValuePair<PreferredRounding, string>)
            {
                convertedValue = ((KeyValuePair<PreferredRounding, string>)convertedValue).Key;
            }

            // Int32 content, and text converted to an Int32 (an enum index too), is stored
            // unchanged, ahead of both the enum and the double path.
            if (itemContent is Int32 || convertedValue is Int32)
            {
                property.SetValue(pDSettingsState.PDSettings, convertedValue);
                return;
            }
            else if (property.PropertyType.IsEnum)
            {
                property.SetValue(pDSettingsState.PDSettings, convertedValue);
                return;
            }

            // For values that are neither enums nor Int32, numeric text is parsed again with the
            // invariant culture and scaled by TitleConversionFactor; other text goes through the
            // thickness converter. Example: "3" with factor 0.001 stores 0.003, while a zero
            // result stores convertedValue instead.
            double x = convertedToDouble ? ConvertToDouble(itemContent, item.TitleConversionFactor) : (double)converter.ConvertBack(itemContent, typeof(double), null, CultureInfo.InvariantCulture);
            if (x != 0)
            {
                property.SetValue(pDSettingsState.PDSettings, x);
            }
            else
            {
                property.SetValue(pDSettingsState.PDSettings, convertedValue);
            }
        }



        /// <summary>
        /// Handles enums and Guids as the predesign overload does, but converts non-enum text
        /// straight to the property's type. Convert.ChangeType throws when it cannot do this,
        /// before anything is written.
        /// </summary>
        public static void UpdateSettings(SolverSettingsState solverSettings, BasicTypes.IHierarchicalItem item)
        {
            PropertyInfo property = item.PropertyInfo;
            object itemContent = item.Content;
            if (property == null)
                return;

            if (property.PropertyType == typeof(Guid))
            {
                property.SetValue(solverSettings.SolverSettings, itemContent);
                return;
            }

            object convertedValue = itemContent;

            if (property.PropertyType.IsEnum)
            {
                string[] enumNames = Enum.GetNames(property.PropertyType);

                for (int i = 0; i < enumNames.Length; i++)
                {
                    string name = enumNames[i];
                    if (itemContent.ToString() == name)
                    {
                        convertedValue = Convert.ChangeType(i, Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
            else
            {
                convertedValue = Convert.ChangeType(itemContent.ToString().Replace(',', '.'), Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
            }

            // An Int32 result, such as an integer property or an enum name's index for an
            // int-backed enum, is stored directly and is not scaled.
            if (convertedValue is Int32)
            {
                property.SetValue(solverSettings.SolverSettings, convertedValue);
                return;
            }

            // Otherwise a nonzero scaled double is stored; for example, "0,5" with factor 1000
            // stores 500. A zero result falls back to convertedValue, so "0" stores the
            // type-converted zero.
            double convertedToDouble = ConvertToDouble(itemContent, item.TitleConversionFactor);
            if (convertedToDouble != 0)
            {
                property.SetValue(solverSettings.SolverSettings, convertedToDouble);
            }
            else
            {
                property.SetValue(solverSettings.SolverSettings, convertedValue);
            }
        }




        /// <summary>
        /// Follows the solver path, except for StrutAngle. Its double comes from
        /// AngleConverter.ConvertBack applied to the already converted value, not from
        /// ConvertToDouble, so TitleConversionFactor is not applied to it.
        /// </summary>
        public static void UpdateSettings(ConcreteSettingsState state, BasicTypes.IHierarchicalItem item)
        {
            PropertyInfo property = item.PropertyInfo;
            object itemContent = item.Content;
            if (property == null)
                return;

            if (property.PropertyType == typeof(Guid))
            {
                property.SetValue(state.ConcreteSettings, itemContent);
                return;
            }

            object convertedValue = itemContent;

            if (property.PropertyType.IsEnum)
            {
                string[] enumNames = Enum.GetNames(property.PropertyType);

                for (int i = 0; i < enumNames.Length; i++)
                {
                    string name = enumNames[i];
                    if (itemContent.ToString() == name)
                    {
                        convertedValue = Convert.ChangeType(i, Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
            else
            {
                convertedValue = Convert.ChangeType(itemContent.ToString().Replace(',', '.'), Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
            }

            if (convertedValue is Int32)
            {
                property.SetValue(state.ConcreteSettings, convertedValue);
                return;
            }

            var conv = new AngleConverter();
            var convertedToDouble = item.PropertyInfo.Name != nameof(state.ConcreteSettings.StrutAngle) ? ConvertToDouble(itemContent, item.TitleConversionFactor) : (double)conv.ConvertBack(convertedValue, typeof(double), "double", CultureInfo.InvariantCulture);
            if (convertedToDouble != 0)
            {
                property.SetValue(state.ConcreteSettings, convertedToDouble);
            }
            else
            {
                property.SetValue(state.ConcreteSettings, convertedValue);
            }
        }




        /// <summary>
        /// Has no general type conversion: non-enum content goes straight to ConvertToDouble. Zero
        /// or unparsable content is stored as the original object.
        /// </summary>
        public static void UpdateSettings(ConcreteFireDesignSettingsState state, BasicTypes.IHierarchicalItem item)
        {
            PropertyInfo property = item.PropertyInfo;
            object itemContent = item.Content;
            if (property == null)
                return;

            if (property.PropertyType == typeof(Guid))
            {
                property.SetValue(state.FireDesignSettings, itemContent);
                return;
            }

            object convertedValue = itemContent;

            if (property.PropertyType.IsEnum)
            {
                string[] enumNames = Enum.GetNames(property.PropertyType);

                for (int i = 0; i < enumNames.Length; i++)
                {
                    string name = enumNames[i];
                    if (itemContent.ToString() == name)
                    {
                        convertedValue = Convert.ChangeType(i, Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
            // Only this Int32 path runs Validate, so dependent values are reset only when the
            // stored value is an Int32, such as a matched enum name.
            if (convertedValue is Int32)
            {
                property.SetValue(state.FireDesignSettings, convertedValue);
                Validate(state.FireDesignSettings, property.Name);
                return;
            }

            double convertedToDouble = ConvertToDouble(convertedValue, item.TitleConversionFactor);
            if (convertedToDouble != 0)
            {
                property.SetValue(state.FireDesignSettings, convertedToDouble);
            }
            else
            {
                property.SetValue(state.FireDesignSettings, convertedValue);
            }
        }

        /// <summary>
        /// Ties AlphaC to the fire curve: 50 for the hydrocarbon curve and 25 for any other,
        /// overwriting any AlphaC set earlier. Changes to other properties leave AlphaC alone.
        /// </summary>
        private static void Validate(IConcreteFireDesignSettings fireDesignSettings, string propertyName)
        {
            if (propertyName == nameof(fireDesignSettings.FireCurve))
            {
                if (fireDesignSettings.FireCurve == FireCurveType.Hydrocarbon)
                {
                    fireDesignSettings.AlphaC = 50;
                }
                else
                {
                    fireDesignSettings.AlphaC = 25;
                }
            }
        }

        public static void UpdateSettings(SteelFireDesignSettingsState state, BasicTypes.IHierarchicalItem item)
        {
            PropertyInfo property = item.PropertyInfo;
            object itemContent = item.Content;
            if (property == null)
                return;

            if (property.PropertyType == typeof(Guid))
            {
                property.SetValue(state.SteelFireDesignSettings, itemContent);
                return;
            }

            object convertedValue = itemContent;

            if (property.PropertyType.IsEnum)
            {
                string[] enumNames = Enum.GetNames(property.PropertyType);

                for (int i = 0; i < enumNames.Length; i++)
                {
                    string name = enumNames[i];
                    if (itemContent.ToString() == name)
                    {
                        convertedValue = Convert.ChangeType(i, Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
                        break;
                    }
                }
            }
            else
            {
                convertedValue = Convert.ChangeType(itemContent.ToString().Replace(',', '.'), Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);
            }

            if (convertedValue is Int32)
            {
                property.SetValue(state.SteelFireDesignSettings, convertedValue);
                return;
            }

            double convertedToDouble = ConvertToDouble(itemContent, item.TitleConversionFactor);
            if (convertedToDouble != 0)
            {
                property.SetValue(state.SteelFireDesignSettings, convertedToDouble);
            }
            else
            {
                property.SetValue(state.SteelFireDesignSettings, convertedValue);
            }
        }

        /// <summary>
        /// Shared parser: commas become dots, then the text is parsed with the invariant culture
        /// and multiplied by conversionFactor. Example: "1,2" with factor 10 gives 12, and "1,000"
        /// becomes 1.000, which is 1. Text that does not parse gives 0, which callers take as the
        /// signal to store their other value. A null obj throws on ToString.
        /// </summary>
        private static double ConvertToDouble(object obj, double conversionFactor)
        {
            var strObj = obj.ToString().Replace(',', '.');

            if (double.TryParse(strObj, NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                return result * conversionFactor;
            }

            return 0.0;
        }


        /// <summary>
        /// Always converts the content to the property's type first, so unconvertible text throws.
        /// A zero scaled double stores that converted value; any other result stores the scaled
        /// double.
        /// </summary>
        public static void UpdateSettings(LEXSettingsState state, BasicTypes.IHierarchicalItem item)
        {
            PropertyInfo property = item.PropertyInfo;
            object itemContent = item.Content;
            if (property == null)
                return;

            if (property.PropertyType == typeof(Guid))
            {
                property.SetValue(state.LoadExtremesSetings, itemContent);
                return;
            }
            object convertedValue = Convert.ChangeType(itemContent.ToString().Replace(',', '.'), Type.GetTypeCode(property.PropertyType), CultureInfo.InvariantCulture);

            double convertedToDouble = ConvertToDouble(itemContent, item.TitleConversionFactor);
            if (convertedToDouble == 0)
            {
                property.SetValue(state.LoadExtremesSetings, convertedValue);
                return;
            }
            property.SetValue(state.LoadExtremesSetings, convertedToDouble);
        }
    }
}
