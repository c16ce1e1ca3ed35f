/*
 * Reads and writes model objects as XML one property at a time by reflection. Each model's Process
 * method calls Process once per property with a lambda such as x => x.Name and a direction, and
 * Process dispatches to Serialize or Deserialize. Each property becomes a child element named
 * after the property, so the call order in a model's Process sets the element order on save, while
 * loading finds scalar elements by name. Nested objects, collections and arrays recurse through
 * each child's own Process. ProcessHandle writes or reads the handle attribute that lets the
 * loader create the right class through LorvaraHandleRegistry.
 */
using Lorvara.TSDCellbeam.Model;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Xml.Linq;

namespace Lorvara.TSDCellbeam.Helpers
{
    /// <summary>
    /// This is a helper class with a set of static methods that were crate to simplify the code and ease the process of developing additional code.
    /// </summary>
    public static class LorvaraHelper
    {
        /// <summary>
        /// Process Handle
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="xmlElement">XML element</param>
        /// <param name="obj">Object</param>
        /// <param name="expression">Expression, to be defined</param>
        /// <param name="pType">Process type</param>
        public static void ProcessHandle<TModel, TProperty>(this XElement xmlElement, WBeamObject obj, Expression<Func<TModel, TProperty>> expression, LorvaraProcessType pType)
        {
            // On load the handle attribute overwrites the Handle the object's constructor set; if
            // the attribute is absent, the constructor's value stays.
            if (pType == LorvaraProcessType.Deserialize && xmlElement.Attribute("handle") != null)
            {
                //// Deserializing and it has a valid handle.
                obj.Handle = int.Parse(xmlElement.Attribute("handle").Value);
            }

            if (pType == LorvaraProcessType.Serialize)
            {
                //// Serializing, a missing object is written with handle -1.
                xmlElement.SetAttributeValue("handle", obj == null ? "-1" : obj.Handle.ToString());
            }

        }

        /// <summary>
        /// Process method
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TProperty"></typeparam>
        /// <param name="xmlElement">XML element</param>
        /// <param name="obj">Object</param>
        /// <param name="expression">Expression</param>
        /// <param name="pType">process type</param>
        public static void Process<TModel, TProperty>(this XElement xmlElement, TModel obj, Expression<Func<TModel, TProperty>> expression, LorvaraProcessType pType) where TModel : WBeamObject
        {
            if (pType == LorvaraProcessType.Deserialize)
            {
                Deserialize<TModel, TProperty>(xmlElement, obj, expression);
            }

            if (pType == LorvaraProcessType.Serialize)
            {
                Serialize<TModel, TProperty>(xmlElement, obj, expression);
            }
        }

        private static void Deserialize<TModel, TProperty>(this XElement xmlElement, WBeamObject obj, Expression<Func<TModel, TProperty>> expression)
        {
            // The lambda body must be a plain property access such as x => x.Name; a cast, a
            // method call or a field would fail one of these casts before any XML is touched.
            PropertyInfo pInf = (PropertyInfo)((MemberExpression)expression.Body).Member;
            object value = null;

            // The branch is chosen by the property's current value. A List<WBeamObject> here is
            // the item list of a WBeamCollection processing itself, which is why obj, not the
            // list, is cast to WBeamCollection.
            if (pInf.GetValue(obj) is List<WBeamObject>)
            {
                WBeamCollection aSet = (WBeamCollection)(object)obj;
                // Only elements named with the item label are read, in document order; the count
                // element written on save is skipped, and each item is appended to whatever the
                // list already holds.
                foreach (XElement xe in xmlElement.Elements(aSet.ItemLabel).ToArray())
                {
                    // The handle picks the class through CreateObject, which throws for an
                    // unregistered value; the new item then fills its own properties from the same
                    // element.
                    int h = int.Parse(xe.Attribute("handle").Value);
                    WBeamObject m = aSet.AddNewItem(h);
                    m.Process(xe, LorvaraProcessType.Deserialize);
                }
            }
            else if (pInf.GetValue(obj) is WBeamObject)
            {
                WBeamObject cObj = (WBeamObject)pInf.GetValue(obj);
                XElement xe = xmlElement.Element(pInf.Name);
                // Reading the handle into the default child first lets a saved null be detected:
                // an element saved for a null object carries handle -1, so the child's Handle
                // becomes -1 and the property is set back to null instead of being filled.
                xe.ProcessHandle<WBeamObject, int>(cObj, x => x.Handle, LorvaraProcessType.Deserialize);
                if (cObj.Handle != -1)
                {
                ((WBeamObject)pInf.GetValue(obj)).Process(xe, LorvaraProcessType.Deserialize);
                }
                else
                {
                    //// Set object as null
                    pInf.SetValue(obj, null);
                }
              
            }
            else if (pInf.GetValue(obj) is WBeamArray)
            {
                WBeamArray aSet = (WBeamArray)pInf.GetValue(obj);

                // A WBeamArray has no element of its own, so its items are read straight from the
                // parent element into the existing array instance.
                foreach (XElement xe in xmlElement.Elements(aSet.ItemLabel).ToArray())
                {
                    int h = int.Parse(xe.Attribute("handle").Value);
                    WBeamObject m = aSet.AddNewItem(h);
                    m.Process(xe, LorvaraProcessType.Deserialize);
                }
            }
            else if (typeof(TProperty) == typeof(double[]))
            {
                // Expects the property's element to wrap an ArrayOfDouble element with one double
                // child per value, for example two children holding 1.5 and 2. A new array of that
                // length is filled and parsed with InvariantCulture, so a decimal point reads the
                // same on every machine.
                XElement[] items = xmlElement.Element(pInf.Name).Element("ArrayOfDouble").Elements("double").ToArray();
                double[] dd = new double[items.Length];
                for (int i = 0; i < items.Count(); i++)
                {
                    dd[i] = Convert.ToDouble(items[i].Value, CultureInfo.InvariantCulture);
                }
                pInf.SetValue(obj, dd);
            }
          
            else
            {
                XElement xe = xmlElement.Element(pInf.Name);
                // An empty element, like the one saved for a null string, gives null, while an
                // element with empty text gives an empty string.
                var elementText = xe.IsEmpty ? null : xe.Value;
                if (typeof(TProperty).IsEnum)
                {
                    // Parses the member name written on save; the EnumId attribute is not
                    // consulted.
                    value = Enum.Parse(typeof(TProperty), elementText.ToString());
                }
                else if (typeof(TProperty) == typeof(int))
                {
                    value = int.Parse(elementText.ToString(), CultureInfo.InvariantCulture);
                }
                else if (typeof(TProperty) == typeof(double))
                {
                    value = double.Parse(elementText.ToString(), CultureInfo.InvariantCulture);
                }
                else if (typeof(TProperty) == typeof(bool))
                {
                    value = bool.Parse(elementText.ToString());
                }
                else if (typeof(TProperty) == typeof(DateTime))
                {
                    // Uses the same fixed pattern as Serialize: day first, and the hour may have
                    // one digit. Text in any other layout throws FormatException.
                    value = DateTime.ParseExact(elementText.ToString(), "dd/MM/yyyy H:mm:ss",
                     CultureInfo.InvariantCulture, DateTimeStyles.None);
                }
                else if (typeof(TProperty) == typeof(string))
                {
                    value = elementText;
                }

                pInf.SetValue(obj, value);

            }

        }

        private static void Serialize<TModel, TProperty>(this XElement xmlElement, WBeamObject obj, Expression<Func<TModel, TProperty>> expression)
        {
            PropertyInfo pInf = (PropertyInfo)((MemberExpression)expression.Body).Member;
            object value = pInf.GetValue(obj, null);


            if (pInf.GetValue(obj) is List<WBeamObject>)
            {
                WBeamCollection aSet = (WBeamCollection)(object)obj;
                // The count goes under the length label before the items; it is informational
                // only, since loading counts item elements instead.
                xmlElement.Add(new XElement(aSet.LengthLabel, aSet.Count));
                for (int i = 0; i < aSet.Count; i++)
                {
                    XElement xe = new XElement(aSet.ItemLabel);
                    // Each item carries its handle so Deserialize can recreate the same class
                    // through the registry before reading its properties.
                    xe.ProcessHandle<WBeamObject, int>(aSet[i], x => x.Handle, LorvaraProcessType.Serialize);
                    aSet[i].Process(xe, LorvaraProcessType.Serialize);
                    xmlElement.Add(xe);
                }
            }
           
            else if (pInf.GetValue(obj) is WBeamArray)
            {

                // Array items go directly under the parent element, with no count and no wrapper,
                // unlike a collection.
                WBeamArray aSet = (WBeamArray)pInf.GetValue(obj);
                for (int i = 0; i < aSet.Count; i++)
                {
                    XElement xe = new XElement(aSet.ItemLabel);
                    xe.ProcessHandle<WBeamObject, int>(aSet[i], x => x.Handle, LorvaraProcessType.Serialize);
                    aSet[i].Process(xe, LorvaraProcessType.Serialize);
                    xmlElement.Add(xe);
                }
            }
            else if (typeof(TProperty).IsSubclassOf(typeof(WBeamObject)))
            {
                XElement xe = new XElement(pInf.Name);
                xe.ProcessHandle<WBeamObject, int>((WBeamObject)pInf.GetValue(obj), x => x.Handle, LorvaraProcessType.Serialize);
                if(pInf.GetValue(obj)!=null)
                {
                (((WBeamObject)pInf.GetValue(obj))).Process(xe, LorvaraProcessType.Serialize);
                }
                xmlElement.Add(xe);
            }
            else if (typeof(TProperty) == typeof(double[]))
            {
                double[] values = (double[])pInf.GetValue(obj);
                // A null array writes no element at all.
                if (values != null)
                {
                    XElement inner = new XElement("ArrayOfDouble");
                    for (int i = 0; i < values.Length; i++)
                    {
                        inner.Add(new XElement("double", values[i]));
                    }

                    inner = new XElement(pInf.Name, inner);
                    xmlElement.Add(inner);
                }
            }
            else
            {
                if (typeof(TProperty).IsEnum)
                {
                    // The element text is the enum member name, which Deserialize parses, and
                    // EnumId holds its integer value alongside it.
                    var enumeratedInt = (int)Enum.Parse(typeof(TProperty), value.ToString());
                    XElement xElement = new XElement(pInf.Name, value);
                    xElement.SetAttributeValue("EnumId", enumeratedInt);
                    xmlElement.Add(xElement);
                }
                else if (typeof(TProperty) == typeof(int))
                {
                    xmlElement.Add(new XElement(pInf.Name, (int)value));
                }
                else if (typeof(TProperty) == typeof(double))
                {
                    xmlElement.Add(new XElement(pInf.Name, (double)value));
                }
                else if (typeof(TProperty) == typeof(DateTime))
                {
                    // InvariantCulture keeps the text independent of the machine's culture,
                    // matching the ParseExact call on load.
                    string stringValue = ((DateTime)value).ToString("dd/MM/yyyy H:mm:ss",
                   CultureInfo.InvariantCulture);
                    xmlElement.Add(new XElement(pInf.Name, stringValue));
                }
                else
                {
                    // Strings, bools and other types use XElement's own text conversion. A bool
                    // becomes true or false, which bool.Parse reads back, and a null string yields
                    // an empty element that loads back as null.
                    xmlElement.Add(new XElement(pInf.Name, value));
                }
            }
        }


    }
}
