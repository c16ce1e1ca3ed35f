/*
 * Stores per-user settings in an XML file; AppUserSettingsHelper.Create picks this class whenever
 * the OS is not Windows. The file has a Configuration root holding Setting elements keyed by node
 * name, each holding Key elements with name, value and type attributes, while string-array keys
 * carry Item children instead of a value. Every read or write loads the whole file while holding a
 * named mutex and edits an in-memory XmlDocument; writes then truncate and save the file before
 * the mutex is released. The settings file is created on construction and again before each write,
 * so a write never starts from a missing file.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.XPath;

namespace DotNetKit
{
    public class AppUserSettingsFile : AppUserSettingsHelper
    {
        /// <summary>
        /// The mutex is named, so all instances share it, along with other processes that open a
        /// mutex of the same name. Each method that takes it releases it in a finally block, early
        /// returns included.
        /// </summary>
        private static readonly Mutex Mutex = new Mutex(false, "GlobalMutexForTSUserSettingsFileAccess");

        /// <summary>
        /// Normalized node name, written to and matched against the name attribute of Setting
        /// elements; it is an empty string when no node was given.
        /// </summary>
        private readonly string node;
        /// <summary>
        /// Backing field for SettingsFile; it stays null until the first read or an explicit set.
        /// </summary>
        private string fullFileSettingPath;

        private static readonly string XmlVersion = "1.0";
        private static readonly string XmlEncoding = "UTF-8";
        private static readonly string XmlSection = "Configuration";

        /// <summary>
        /// Element names are compared case-insensitively through CheckXmlElement, while name and
        /// value attributes are compared as exact text.
        /// </summary>
        private static readonly string XmlNode = "Setting";
        private static readonly string XmlKey = "Key";
        private static readonly string XmlItem = "Item";

        private static readonly string XmlName = "name";
        private static readonly string XmlValue = "value";
        private static readonly string XmlType = "type";

        /// <summary>
        /// Type tags for the type attribute; GetType chooses among them, and readers compare them
        /// case-insensitively.
        /// </summary>
        private static readonly string XmlString = "String";
        private static readonly string XmlStringArray = "StringArray";
        private static readonly string XmlInt = "Int";
        private static readonly string XmlUInt = "UInt";
        private static readonly string XmlBoolean = "Boolean";
        private static readonly string XmlBinary = "Binary";

        /// <summary>
        /// Store setting values according to the file, applicable for Linux or macOS only
        /// </summary>
        /// <param name="root">The root level string of the settings, e.g. "TSEP"</param>
        /// <param name="node">The node level string of the settings, e.g. "Organization.Product"</param>
        public AppUserSettingsFile(string root, string node = null)
            : base(root, node)
        {
            // Backslashes become dots, so a node given as "Org\Product" is stored and looked up as
            // "Org.Product".
            this.node = NormalizeNodeForAppSettings(node);
            // SettingsFile reads the virtual ApplicationDataDir and UserSettingsFileName, so a
            // subclass's overrides run here, before that subclass's constructor body. The default
            // file is created at that path even if SettingsFile is reassigned afterwards.
            CreateSettingsFile(SettingsFile);
        }

        private static string NormalizeNodeForAppSettings(string node)
        {
            // Null and empty both give an empty string; only backslashes are replaced, so "A/B" is
            // kept as it is.
            return string.IsNullOrEmpty(node) ? string.Empty : node.Replace("\\", ".");
        }

        public virtual string ApplicationDataDir
        {
            // Each read goes through GetSettingPath, which creates the directory if it is missing.
            get { return GetSettingPath(); }
        }

        public virtual string UserSettingsFileName
        {
            get
            {
                return "private.tekla.settings";
            }
        }

        public string SettingsFile
        {
            get
            {
                // A blank value counts as unset, so assigning an empty or whitespace path makes
                // the next read recompute the default path.
                if (string.IsNullOrWhiteSpace(fullFileSettingPath))
                {
                    fullFileSettingPath = Path.Combine(ApplicationDataDir, UserSettingsFileName);
                }

                return fullFileSettingPath;
            }

            set
            {
                fullFileSettingPath = value;
            }
        }

        private static string GetSettingPath()
        {
            var dir = CommonInteropData.GetUserDataSettingsFolderPerTeklaVersion();
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir;
        }

        private void CreateSettingsFile(string filePath)
        {
            try
            {
                Mutex.WaitOne();
                // An existing file is never overwritten, which makes this cheap to call before
                // every write. The early return still passes through finally, so the mutex is
                // released.
                if (string.IsNullOrWhiteSpace(filePath) || File.Exists(filePath))
                {
                    return;
                }

                XmlDocument defaultDoc = new XmlDocument();
                CheckAndCreateXmlRoot(defaultDoc);
                // OpenOrCreate followed by SetLength(0) saves over an empty stream, and
                // FileShare.None keeps other handles out while the file is written.
                using (Stream stream = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    stream.SetLength(0);
                    defaultDoc.Save(stream);
                }
            }
            catch (Exception ex)
            {
                // Failures are only traced. Later reads then find no file and return null, and
                // writes fail when they open it.
                Trace.WriteLine("Can not create the user settings file: " + ex);
            }
            finally
            {
                Mutex.ReleaseMutex();
            }
        }

        private void CheckAndCreateXmlRoot(XmlDocument doc)
        {
            var root = doc.DocumentElement;
            if (root == null)
            {
                // For a new document this produces an empty Configuration element; the XML
                // declaration is added in front of it below.
                root = doc.CreateElement(XmlSection);
                doc.AppendChild(root);
            }

            // The root exists by this point, so FirstChild is never null. A new document saves as
            // a version 1.0, UTF-8 declaration followed by the Configuration element.
            if (doc.FirstChild.NodeType != XmlNodeType.XmlDeclaration)
            {
                var xmlDeclaration = doc.CreateXmlDeclaration(XmlVersion, XmlEncoding, null);
                doc.InsertBefore(xmlDeclaration, root);
            }
        }

        /// <summary>
        /// Gets the node of setting values
        /// Multiple nodes named same are only allowed to be instance,
        /// gets the same first one if the other nodes named same as this one
        /// </summary>
        /// <returns>The node of setting values</returns>
        private XmlNode GetXmlNode()
        {
            // Checked before the mutex is taken; a missing file simply means there are no
            // settings, and the method returns null.
            if (!File.Exists(SettingsFile))
            {
                return null;
            }

            XmlNode result = null;
            try
            {
                // Malformed XML gives null, the same as a missing node. Other exceptions, such as
                // IO errors, propagate once finally has released the mutex.
                Mutex.WaitOne();

                var doc = new XmlDocument();
                using (Stream stream = new FileStream(SettingsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    doc.Load(stream);
                }

                // The node returned belongs to a local document, so editing it never reaches the
                // file; writers reload the file and use the overload instead.
                result = GetXmlNode(doc);
            }
            catch (XPathException)
            {
            }
            catch (XmlException)
            {
            }
            finally
            {
                Mutex.ReleaseMutex();
            }

            return result;
        }

        /// <summary>
        /// Overload for thread-safe usage
        /// </summary>
        private XmlNode GetXmlNode(XmlDocument doc)
        {
            XmlNode result = null;

            var docElement = doc.DocumentElement;
            if (docElement == null)
            {
                return result;
            }

            foreach (XmlNode eachNode in docElement.ChildNodes)
            {
                var nameAttr = eachNode.Attributes[XmlName];
                if (CheckXmlElement(XmlNode, eachNode.Name))
                {
                    // Only the first Setting whose name equals node exactly (ordinal,
                    // case-sensitive) is returned. A Setting with no name attribute never matches,
                    // even for an empty node, because null differs from "".
                    if (nameAttr?.InnerText == node)
                    {
                        result = eachNode;
                        break;
                    }
                }
            }

            return result;
        }

        private XmlElement[] GetSettingKeys(XmlNode node, string settingName)
        {
            var result = new List<XmlElement>();

            // OfType skips non-element children such as comments. Every matching Key is returned
            // in document order, so callers treat index 0 as the live key and the rest as
            // duplicates.
            foreach (XmlElement eachKey in node.ChildNodes.OfType<XmlElement>())
            {
                var nameAttr = eachKey.Attributes?[XmlName];
                if (CheckXmlElement(XmlKey, eachKey.Name))
                {
                    if (nameAttr?.InnerText == settingName)
                    {
                        result.Add(eachKey);
                    }
                }
            }

            return result.ToArray();
        }

        private XmlElement CreateSettingKey<T>(XmlDocument doc, string name, T value)
        {
            System.Xml.XmlElement key = doc.CreateElement(XmlKey);
            key.SetAttribute(XmlName, name);
            var convertedType = GetType(value);
            if (CheckXmlElement(convertedType, XmlStringArray))
            {
                // Example: {"a", "a", " ", "b"} yields two Items, "a" and "b". An empty or
                // all-blank list returns null, and SetValueForUserSettings then reports false
                // without saving.
                var items = value as IEnumerable<string> ?? new List<string>();
                items = items.Distinct().Where(x => !string.IsNullOrWhiteSpace(x));
                if (!items.Any())
                {
                    return null;
                }

                foreach (var each in items)
                {
                    var item = doc.CreateElement(XmlItem);
                    item.SetAttribute(XmlValue, each);
                    item.SetAttribute(XmlType, XmlString);
                    key.AppendChild(item);
                }
            }
            else
            {
                // Scalars go into the value attribute. A byte[] becomes Base64 and anything else
                // uses ToString, so true is written as "True" and 5u as "5".
                key.SetAttribute(XmlValue, ToXmlValue(value));
            }

            // Set last, so an array key ends up tagged StringArray and a scalar key gets its own
            // type.
            key.SetAttribute(XmlType, convertedType);
            return key;
        }

        private string GetType<T>(T value)
        {
            string result;
            // Cases are tested in order, and a string is not an IEnumerable<string>, so text is
            // never stored as an array. Any unlisted type, such as long, double or an enum, is
            // stored as String.
            switch (value)
            {
                case bool _:
                    result = XmlBoolean;
                    break;
                case int _:
                    result = XmlInt;
                    break;
                case uint _:
                    result = XmlUInt;
                    break;
                case string _:
                    result = XmlString;
                    break;
                case byte[] _:
                    result = XmlBinary;
                    break;
                case IEnumerable<string> _:
                    result = XmlStringArray;
                    break;
                case null:
                    // SetValueForUserSettings turns a null value into a removal before any type
                    // lookup, so null is never written to the file.
                    throw new ArgumentNullException(nameof(value), "Value cannot be null.");
                default:
                    result = CheckObjectToString(value);
                    break;
            }

            return result;
        }

        private string CheckObjectToString(object value)
        {
            try
            {
                // The result is thrown away; the call only checks that ToString works. A throwing
                // ToString becomes an ArgumentException, which SetValueForUserSettings traces and
                // reports as false.
                value.ToString();
                return XmlString;
            }
            catch
            {
                throw new ArgumentException(
                    "Invalid input value. Your type should have .ToString() supported.",
                    nameof(value));
            }
        }

        private static string ToXmlValue<T>(T value)
        {
            return value is byte[] bytes ? Convert.ToBase64String(bytes) : value.ToString();
        }

        private static bool CheckXmlElement(string expected, string actual)
        {
            // Ordinal ignore-case comparison that accepts null: two nulls count as equal, and a
            // single null never matches.
            return string.Equals(expected, actual, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Clears a value from the user settings file based on given value name.
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        /// <description><c>true</c> if setting value removed;</description>
        /// </item>
        /// <item>
        /// <description>Typically <c>false</c> if setting value is not removed.</description>
        /// </item>
        /// </list>
        /// </returns>
        /// <param name="valueName">A specific or the default (<see langword="null"/>) setting within this key.</param>
        public bool ClearValues(string valueName)
        {
            // isClear=true removes the whole key and its duplicates whatever its type, so the
            // empty value is never compared.
            return RemoveValueForUserSettings(valueName, string.Empty, true);
        }

        public override bool RemoveValue(string valueName, string value)
        {
            // For a string-array key, only Items whose text equals value are removed; for any
            // other key type, the whole key goes whatever value says.
            return RemoveValueForUserSettings(valueName, value, false);
        }

        /// <summary>
        /// Adds a single value to the user settings file based on the value name.
        /// </summary>
        /// <param name="valueName">Name of the setting</param>
        /// <param name="value">Default setting as a <typeparamref name="System.String"/></param>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        /// <description><c>true</c> if setting value added or changed;</description>
        /// </item>
        /// <item>
        /// <description>Typically <c>false</c> if setting value is not added or changed.</description>
        /// </item>
        /// </list>
        /// </returns>
        public override bool AddValue(string valueName, string value)
        {
            // Wrapping the single string makes the key a StringArray and merges it into the
            // existing items. For example, AddValue("P","a") then AddValue("P","b") leaves Items a
            // and b.
            var strings = new List<string> { value };
            return SetValueForUserSettings(valueName, strings);
        }

        /// <summary>
        /// Adds multiple values to the user settings file based on the value name.
        /// </summary>
        /// <param name="valueName">Name of the setting</param>
        /// <param name="values">Default setting as a <typeparamref name="System.IEnumerable&lt;string&gt;"/></param>
        /// <returns>
        /// <list type="bullet">
        /// <item>
        /// <description><c>true</c> if setting value added or changed;</description>
        /// </item>
        /// <item>
        /// <description>Typically <c>false</c> if setting value is not added or changed.</description>
        /// </item>
        /// </list>
        /// </returns>
        public bool AddValues(string valueName, IEnumerable<string> values)
        {
            // Merges the values: only items not already stored are appended, and the call returns
            // false when nothing new was added.
            return SetValueForUserSettings(valueName, values);
        }

        public override IList<string> GetValueList(string valueName)
        {
            // A scalar key comes back as a plain string, which fails the IList cast, so a
            // non-array key yields an empty list.
            var result = GetValueFromUserSettings(valueName, null) as IList<string>;
            return result ?? new List<string>();
        }

        public override SortedSet<string> GetValues(string valueName)
        {
            var result = GetValueFromUserSettings(valueName, null) as IList<string>;
            // Duplicates collapse, and the items come back ordered by the set's default string
            // comparer.
            return result == null ? new SortedSet<string>() : new SortedSet<string>(result);
        }

        public override bool SetValue<T>(string valueName, T value)
        {
            if (string.IsNullOrWhiteSpace(valueName))
            {
                throw new ArgumentNullException(nameof(valueName));
            }

            // Clearing first makes SetValue replace a list instead of merging it. With Items a,b
            // stored, SetValue("P", new[]{"c"}) leaves only c, whereas AddValues would leave a, b
            // and c.
            if (value is IEnumerable<string>)
            {
                ClearValues(valueName);
            }

            return SetValueForUserSettings(valueName, value);
        }

        internal override bool SetValueForUserSettings<T>(string valueName, T value)
        {
            bool success = true;
            // A null or blank string means delete. The value is passed on to
            // RemoveValueForUserSettings, which drops a scalar key entirely.
            if (value == null || (value is string strValue && string.IsNullOrWhiteSpace(strValue)))
            {
                return RemoveValueForUserSettings(valueName, value, false);
            }

            try
            {
                // Runs before the lock is taken, because CreateSettingsFile takes and releases the
                // mutex itself; it ensures the open below finds a file.
                CreateSettingsFile(SettingsFile);
                Mutex.WaitOne();

                var doc = new XmlDocument();
                // FileShare.Read allows other readers during the load; the file is reopened
                // exclusively for the save.
                using (Stream stream = new FileStream(SettingsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    doc.Load(stream);
                }

                var node = GetXmlNode(doc);
                // On the first write for this node a Setting is created. Its name attribute is set
                // even when node is empty, so later lookups with "" can match it.
                if (node == null)
                {
                    CheckAndCreateXmlRoot(doc);
                    node = doc.CreateElement(XmlNode);
                    ((XmlElement)node).SetAttribute(XmlName, this.node);
                    doc.DocumentElement.AppendChild(node);
                }

                var keyElements = GetSettingKeys(node, valueName);
                if (keyElements.Length == 0)
                {
                    var newKey = CreateSettingKey(doc, valueName, value);
                    if (newKey == null)
                    {
                        // Nothing to store from an empty or all-blank list; returning here skips
                        // the save and leaves the file untouched.
                        return false;
                    }

                    node.AppendChild(newKey);
                }
                else if (CheckXmlElement(XmlStringArray, keyElements[0].Attributes[XmlType]?.InnerText))
                {
                    // The stored key is a string array. An incoming list is merged into it, while
                    // a scalar replaces it outright.
                    var element = keyElements[0];
                    var convertedType = GetType(value);
                    if (CheckXmlElement(convertedType, XmlStringArray))
                    {
                        var items = value as IEnumerable<string>;
                        if (items == null)
                        {
                            items = new List<string>();
                        }

                        var existItems = element.ChildNodes.Cast<XmlNode>().Select(x => x.Attributes[XmlValue]?.InnerText);
                        // Example: with a,b stored, an incoming {"b","c","c"," "} gives newItems
                        // {"c"}, while an incoming {"a"} gives none and the method returns false
                        // without saving.
                        var newItems = items.Distinct().Where(y => !string.IsNullOrWhiteSpace(y)).Except(existItems).ToList();
                        if (newItems.Count == 0)
                        {
                            return false;
                        }

                        foreach (var each in newItems)
                        {
                            var item = doc.CreateElement(XmlItem);
                            item.SetAttribute(XmlValue, each);
                            item.SetAttribute(XmlType, XmlString);
                            element.AppendChild(item);
                        }
                    }
                    else
                    {
                        // RemoveAll drops every attribute as well as the Item children, so the
                        // name has to be set again along with value and type.
                        element.RemoveAll();
                        element.SetAttribute(XmlName, valueName);
                        element.SetAttribute(XmlValue, ToXmlValue(value));
                        element.SetAttribute(XmlType, convertedType);
                    }
                }
                else
                {
                    var convertedType = GetType(value);
                    var element = keyElements[0];
                    // A scalar key receiving a list loses its value attribute and gains Items.
                    // Here an empty or all-blank list leaves a StringArray key with no Items.
                    if (CheckXmlElement(convertedType, XmlStringArray))
                    {
                        element.RemoveAttribute(XmlValue);
                        element.SetAttribute(XmlType, XmlStringArray);
                        foreach (var each in (value as IEnumerable<string> ?? new List<string>()).Distinct().Where(x => !string.IsNullOrWhiteSpace(x)))
                        {
                            var item = doc.CreateElement(XmlItem);
                            item.SetAttribute(XmlValue, each);
                            item.SetAttribute(XmlType, XmlString);
                            element.AppendChild(item);
                        }
                    }
                    else
                    {
                        // Scalar over scalar: value and type are overwritten, so a change of type,
                        // such as Int to String, is accepted.
                        element.SetAttribute(XmlValue, ToXmlValue(value));
                        element.SetAttribute(XmlType, convertedType);
                    }
                }

                // Remove duplicated key
                if (keyElements.Length > 1)
                {
                    // Only keyElements[0] was updated above; the other keys with the same name are
                    // dropped, leaving a single key per name.
                    for (int i = 1; i < keyElements.Length; i++)
                    {
                        node.RemoveChild(keyElements[i]);
                    }
                }

                // The file is truncated and saved while the mutex is still held, so a reader that
                // takes the mutex sees either the old file or the complete new one.
                using (Stream stream = new FileStream(SettingsFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    stream.SetLength(0);
                    doc.Save(stream);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a throwing ToString or an unreadable file, is traced and
                // reported as false.
                Trace.WriteLine(ex);
                success = false;
            }
            finally
            {
                Mutex.ReleaseMutex();
            }

            return success;
        }

        internal override bool RemoveValueForUserSettings<T>(string valueName, T value, bool isClear = false)
        {
            // Starts as false, so every early exit reports that nothing was removed; a blank name
            // never touches the file.
            bool success = false;
            if (string.IsNullOrWhiteSpace(valueName))
            {
                return success;
            }

            try
            {
                // As in SetValueForUserSettings, the file is created before the lock so that the
                // open below succeeds.
                CreateSettingsFile(SettingsFile);
                Mutex.WaitOne();

                var doc = new XmlDocument();
                using (Stream stream = new FileStream(SettingsFile, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    doc.Load(stream);
                }

                var node = GetXmlNode(doc);
                if (node == null)
                {
                    // A missing Setting or key returns false without saving.
                    return success;
                }

                var keyElements = GetSettingKeys(node, valueName);
                if(keyElements.Length == 0)
                {
                    return success;
                }

                var element = keyElements[0];
                var convertedType = element.Attributes[XmlType]?.InnerText;
                if (!isClear && CheckXmlElement(convertedType, XmlStringArray))
                {
                    // Items are compared as exact text against value.ToString(), so removing 5
                    // matches an Item "5". A null value matches only Items that have no value
                    // attribute.
                    var itemValue = value?.ToString();
                    // ToList takes a snapshot of the children, because removing from the live
                    // XmlNodeList while iterating over it would skip nodes.
                    foreach (XmlNode eachItem in element.ChildNodes.Cast<XmlNode>().ToList())
                    {
                        if (CheckXmlElement(XmlItem, eachItem.Name))
                        {
                            if (eachItem.Attributes[XmlValue]?.InnerText == itemValue)
                            {
                                element.RemoveChild(eachItem);
                                success = true;
                            }
                        }
                    }

                    // Example: with Items a,b, removing "a" leaves b and returns true; removing
                    // "b" next empties the key, so the key element itself is removed.
                    if (element.ChildNodes.Count == 0)
                    {
                        node.RemoveChild(element);
                        success = true;
                    }
                }
                else
                {
                    // Clear requests and non-array keys remove the whole key whatever value was
                    // passed.
                    node.RemoveChild(element);
                    success = true;
                }

                // Remove duplicated key
                for (int i = 1; i < keyElements.Length; i++)
                {
                    // Any duplicate removed also counts as a successful removal.
                    node.RemoveChild(keyElements[i]);
                    success = true;
                }

                // The file is saved even when no Item matched; in that case success stays false.
                using (Stream stream = new FileStream(SettingsFile, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None))
                {
                    stream.SetLength(0);
                    doc.Save(stream);
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                success = false;
            }
            finally
            {
                Mutex.ReleaseMutex();
            }

            return success;
        }

        /// <summary>
        /// Returns a List&lt;string&gt; for string-array keys with blanks and duplicates skipped,
        /// the bytes for binary keys, otherwise the raw value text. A missing node or key, or an
        /// error, gives null rather than defaultValue.
        /// </summary>
        internal override object GetValueFromUserSettings(string valueName, object defaultValue)
        {
            try
            {
                // Uses the overload that loads the file under the mutex and turns XML parse errors
                // into null.
                var node = GetXmlNode();
                if (node == null)
                {
                    return null;
                }

                var keyElements = GetSettingKeys(node, valueName);
                if(keyElements.Length == 0)
                {
                    return null;
                }
                var element = keyElements[0];

                // Only StringArray keys return a list; every other type falls through to the value
                // attribute.
                if (CheckXmlElement(XmlKey, element.Name))
                {
                    var elementType = element.Attributes[XmlType]?.InnerText;
                    if (CheckXmlElement(XmlStringArray, elementType))
                    {
                        var result = new List<string>();
                        foreach (XmlNode eachNode in element.ChildNodes.Cast<XmlNode>())
                        {
                            var value = eachNode.Attributes[XmlValue]?.InnerText;
                            if (!string.IsNullOrWhiteSpace(value) && !result.Contains(value))
                            {
                                result.Add(value);
                            }
                        }

                        return result;
                    }
                }

                var attr = element.Attributes[XmlValue];
                // The type tag is compared case-insensitively; invalid Base64 throws a
                // FormatException, which the catch below turns into null.
                if (attr != null && CheckXmlElement(XmlBinary, element.Attributes[XmlType]?.InnerText))
                {
                    // Binary values are stored as Base64 text.
                    return Convert.FromBase64String(attr.InnerText);
                }

                // Other types return raw text such as "True" or "5", which
                // AppUserSettingsHelper.GetValue converts to T through TypeDescriptor. A key with
                // no value attribute returns defaultValue.
                return attr == null ? defaultValue : attr.InnerText;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
                return null;
            }
        }

        public override bool Exists()
        {
            // True only when the file holds a Setting for this node, not merely when the file
            // exists; a malformed file counts as absent.
            return GetXmlNode() != null;
        }
    }
}
