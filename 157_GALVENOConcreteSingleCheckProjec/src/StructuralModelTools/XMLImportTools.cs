using System;
using System.Collections.CI.Common;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Xml.Linq;
using GALVENO;
using GALVENO.DataModel;
using GALVENO.Geometry2D;
using GALVENO.Geometry2D.Characteristics;
using GALVENO.GiCL2D;
using GALVENO.Services.Setup;
using GALVENO.StructModel.Conversion;
using GALVENO.StructModel.Libraries.CrossSection;
using GALVENO.StructModel.Libraries.Material;
using SyneLin.MPRL;
using SyneLin.WsLibCssService.Gcss;

namespace StructuralModelTools
{
    public partial class XMLImportTools
    {
        /// <summary>
        /// Message texts that ExceptionCheck combines into the exception text when no specific
        /// message is passed. CreateCrossSections, the message-taking GetCssParameters overload,
        /// AddArbitraryBeamData, AddHaunches, CreateHauchCss and CreateNumericalCrossSections
        /// overwrite them. A failure raised by a shared helper therefore uses the texts of
        /// whichever of those methods ran last, not necessarily the texts of the caller that
        /// triggered it.
        /// </summary>
        private static string missingParamMsg = string.Empty;
        /// <summary>
        /// errorMsg also serves as the format string when the first GetHeaderString overload finds
        /// a table without an h header and check is set. Any {0} in it is then filled with the
        /// quoted word Table.
        /// </summary>
        private static string errorMsg = string.Empty;
        /// <summary>
        /// containerMsg only appears in the default exception text, placed after errorMsg and
        /// before the line break that precedes missingMsg.
        /// </summary>
        private static string containerMsg = string.Empty;
        /// <summary>
        /// missingMsg becomes part of a String.Format pattern in ExceptionCheck, so braces inside
        /// it are read as placeholders rather than literal text.
        /// </summary>
        private static string missingMsg = string.Empty;

        // Names of cross-sections in XML importer used only for LOG test, in addition to LOG are displayed warnings when is this items different to elements in alnorix
        private static string actualCssName = string.Empty;

        // Store all nonconformity from XML in format id SteelItem in Idea and nonconformity from xml. Id of idea cross-section in Idea is stored in SteelMemberItem.Id (Parameter SteelItem.Item.Id isn't used, because I want to be sure, that always is id correct)
        private static IDictionary<string, IList<Guid>> nonConformity = null;

        /// <summary>
        /// Gets the container.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="ideString">The ide string.</param>
        /// <returns></returns>
        public static XElement GetContainer(XNamespace ns, XElement root, string ideString)
        {
            // Scans every descendant container element at any depth and returns the first whose id
            // attribute equals ideString. The comparison is ordinal and case-sensitive, and the
            // result is null when nothing matches. Each container visited before the match must
            // carry an id attribute, because its Value is read directly from the result of
            // Attribute.
            foreach (XElement cont in root.Descendants(ns + "container"))
            {
                if (cont.Attribute("id").Value.Equals(ideString))
                {
                    return cont;
                }
            }
            // null tells callers that the model has no such table; most of them then skip the
            // whole section of the import.
            return null;
        }

        /// <summary>
        /// Gets the container definition.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="ideString">The ide string.</param>
        /// <param name="progid">The progid.</param>
        /// <returns></returns>
        public static XElement GetContainerDef(XNamespace ns, XElement root, string ideString, string progid = null)
        {
            // A null definition file is allowed and yields null. Callers can pass that null
            // straight on to GetPropertyName and the parameter readers, where a missing definition
            // means the header captions alone decide the columns.
            if (root != null)
            {
                // Definition containers are searched at any depth and in document order; the first
                // one that satisfies the id and progid rules below is returned.
                foreach (XElement cont in root.Descendants(ns + "def_container"))
                {
                    if (cont.Attribute("id").Value.Equals(ideString))
                    {
                        // With a progid, a definition container only matches when its direct
                        // def_table child carries the same progid. Several def_container entries
                        // with one id but different table types can therefore coexist, and the one
                        // for the actual table type is picked. A non-matching entry does not stop
                        // the scan.
                        if (progid != null)
                        {
                            XElement definition = cont.Element(ns + "def_table");
                            if (definition != null && definition.Attribute("progid").Value.Equals(progid))
                            {
                                return cont;
                            }
                        }
                        else
                        {
                            // Without a progid the first definition container with the id is
                            // taken, whatever its table type.
                            return cont;
                        }
                    }
                }
            }
            // null means no definition for this table; callers fall back to header captions.
            return null;
        }

        /// <summary>
        /// Gets the Column from definition
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="pointDef">The point definition.</param>
        /// <param name="propertyId">The point identifier.</param>
        /// <param name="string"></param>
        /// <returns></returns>
        public static string GetPropertyName(string defaultString, XNamespace ns, XElement pointDef, string propertyId, string dataContainer = "", string itemName = "", string miss = "", bool check = true)
        {
            // No definition means the caller's default stands. Callers pass the column found from
            // the header caption as that default, so a definition only overrides it when it names
            // the property.
            if (pointDef == null)
            {
                return defaultString;
            }

            // Matches def_property elements by id at any depth under the definition and turns the
            // x attribute into the column element name, e.g. x="4" gives "p4". A matching property
            // without an x attribute is passed over and the scan goes on, so a later property with
            // the same id can still supply the column.
            foreach (XElement nnode in pointDef.Descendants(ns + "def_property"))
            {
                XAttribute attId = nnode.Attribute("id");
                if (attId != null)
                {
                    string id = attId.Value;
                    if (id.Equals(propertyId))
                    {
                        XAttribute attX = nnode.Attribute("x");
                        if (attX != null)
                        {
                            return "p" + attX.Value;
                        }
                    }
                }
            }

            // When nothing matched, an exception is raised only if a data container name is given
            // and check is true. Every call in this file passes an empty container name, so here
            // the default string is always returned instead of throwing.
            if (!dataContainer.Equals(string.Empty))
            {
                if (check)
                {
                    // The message joins item name, hint and bracketed container, e.g. item "Beam",
                    // hint "missing" and container "Nodes" give "Beam - missing: [Nodes]".
                    throw new Exception(string.Format("{0} - {1}: [{2}]", itemName, miss, dataContainer));
                }
            }
            return defaultString;
        }

        /// <summary>
        /// Gets the Column from definition
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="pointDef">The point definition.</param>
        /// <param name="propertyId">The point identifier.</param>
        /// <param name="string"></param>
        /// <returns></returns>
        public static IDictionary<int, string> GetEnumNames(XNamespace ns, XElement pointDef, string propertyId)
        {
            // Returns the value-to-text pairs of an enumerated property. The result is null when
            // there is no definition, no matching property, no def_enum block or no usable entry.
            if (pointDef == null)
            {
                return null;
            }

            foreach (XElement nnode in pointDef.Descendants(ns + "def_property"))
            {
                XAttribute attId = nnode.Attribute("id");
                if (attId != null)
                {
                    string id = attId.Value;
                    if (id.Equals(propertyId))
                    {
                        // Only the first def_enum under the property is read; further enum blocks
                        // are ignored.
                        IEnumerable<XElement> enummParams = nnode.Descendants(ns + "def_enum");
                        if (enummParams != null && enummParams.Count() > 0)
                        {
                            IEnumerable<XElement> enumValuesParams = enummParams.FirstOrDefault().Descendants(ns + "it_enum");
                            if (enumValuesParams != null)
                            {
                                Dictionary<int, string> result = new Dictionary<int, string>();
                                foreach (XElement item in enumValuesParams)
                                {
                                    XAttribute vAtt = item.Attribute("v");
                                    XAttribute tAtt = item.Attribute("t");
                                    if (vAtt != null && tAtt != null)
                                    {
                                        // The v value is parsed with the current culture and must
                                        // be unique, since Dictionary.Add throws on a repeated
                                        // key. Entries missing either v or t are skipped.
                                        result.Add(int.Parse(vAtt.Value), tAtt.Value);
                                    }
                                }
                                // An enum with no usable entries is reported as null, the same as
                                // a missing one, so callers only need a null check.
                                return result.Count > 0 ? result : null;
                            }
                        }
                    }
                }
            }

            // null when the property id does not occur or has no enum.
            return null;
        }

        /// <summary>
        /// Gets the header string.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="xnode">The xnode.</param>
        /// <param name="textHeader">The text header.</param>
        /// <param name="pointDef">The point definition.</param>
        /// <param name="propertyId">The property id.</param>
        /// <param name="inputChar">The input char.</param>
        /// <param name="check"></param>
        /// <param name="message"></param>
        /// <param name="missingParamHint"></param>
        /// <returns></returns>
        public static string GetHeaderString(XNamespace ns, XElement xnode, string textHeader, XElement pointDef, string propertyId, string inputChar, bool check, string message = "", string missingParamHint = "")
        {
            // The definition file wins: when it names the property, the column comes from its x
            // attribute and the header is not consulted at all. This call passes no container
            // name, so GetPropertyName cannot throw here.
            string valueHeader = GetPropertyName(string.Empty, ns, pointDef, propertyId);
            if (!valueHeader.Equals(string.Empty))
            {
                return valueHeader;
            }

            // The container must have a table child; only a missing h header inside it is handled
            // as a recoverable case.
            XElement table = xnode.Element(ns + "table");
            XElement header = table.Element(ns + "h");
            if (header == null)
            {
                if (check)
                {
                    // ExceptionCheck always throws for an empty value, so with check set a table
                    // without header ends the import. errorMsg serves as the format, with the
                    // quoted word Table for any {0}.
                    ExceptionCheck(string.Empty, "Table", xnode.ToString(), errorMsg);
                }

                // Without check, a missing header is reported as an empty column name, which
                // callers treat as an absent column.
                return string.Empty;
            }

            // Several captions may be given separated by semicolons and are tried in order until
            // one maps to a column, e.g. "Name;Title" tries Name first and then Title.
            List<string> headerParameters = new List<string>() { textHeader };
            if (textHeader.Contains(";"))
            {
                headerParameters = textHeader.Split(';').ToList();
            }
            bool hasAnyValue = false;
            foreach (string param in headerParameters)
            {
                valueHeader = GetHeaderString(header, param, inputChar);
                // hasAnyValue reflects the caption tried last; since the loop breaks at the first
                // hit, it is true exactly when some caption matched.
                hasAnyValue = !valueHeader.Equals(string.Empty);
                if (hasAnyValue)
                {
                    break;
                }
            }

            if (!hasAnyValue && check)
            {
                var headerStr = header.ToString();
                // The hint is appended on its own line only when both a message and a hint exist.
                // The message is still used as a format string, so {0} receives the caption list.
                if (!string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(missingParamHint))
                {
                    message += "\n" + missingParamHint;
                }

                // Passing an empty value forces the throw. The expected text is the whole caption
                // string, semicolons included, e.g. 'Name;Title'.
                ExceptionCheck("", textHeader, headerStr, message);
            }

            // Empty when nothing matched and check is false; callers then treat the column as
            // absent.
            return valueHeader;
        }

        /// <summary>
        /// Gets the header string.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="xnode">The xnode.</param>
        /// <param name="textHeader">The text header.</param>
        /// <param name="inputChar">The input char.</param>
        /// <param name="check"></param>
        /// <param name="message"></param>
        /// <param name="dontAllowHeader"></param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public static string GetHeaderString(
            XNamespace ns,
            XElement xnode,
            string textHeader,
            string inputChar,
            bool check = true,
            string message = "",
            string dontAllowHeader = "")
        {
            // Unlike the first overload, this one ignores the definition file and relies only on
            // header captions. It can optionally reject one column through dontAllowHeader.
            XElement table = xnode.Element(ns + "table");
            XElement header = table.Element(ns + "h");
            if (header == null)
            {
                if (check)
                {
                    ExceptionCheck(string.Empty, "Table", xnode.ToString(), String.Empty);
                }

                return string.Empty;
            }

            // The four-argument overload does the caption search and skips the forbidden column.
            string valueHeader = GetHeaderString(header, textHeader, inputChar, dontAllowHeader);
            if (check)
            {
                var headerStr = header.ToString();
                // With check set, an empty result throws through ExceptionCheck using message as
                // the format; a found column passes the check silently.
                ExceptionCheck(valueHeader, textHeader, headerStr, message);
            }

            return valueHeader;
        }

        /// <summary>
        /// Gets the header string.
        /// </summary>
        /// <param name="xheader">The xheader.</param>
        /// <param name="textHeader">The text header.</param>
        /// <param name="inputChar">The input char.</param>
        /// <param name="dontAllowHeader">The dont allow header.</param>
        /// <returns></returns>
        public static string GetHeaderString(XElement xheader, string textHeader, string inputChar, string dontAllowHeader = "")
        {
            // The forbidden column is given in data form and turned back into header form for
            // comparison, e.g. "p2" with inputChar "p" becomes "h2".
            string dont = dontAllowHeader.Equals(string.Empty) ? string.Empty : dontAllowHeader.Replace(inputChar, "h");
            foreach (XElement node in xheader.DescendantNodes())
            {
                // Every descendant node of the header is treated as an element and must carry a t
                // attribute. Captions are compared after trimming trailing spaces only, so leading
                // spaces or a different case prevent a match.
                string attr = node.Attribute("t").Value;
                if (attr.TrimEnd(' ').Equals(textHeader))
                {
                    string id = node.Name.LocalName;
                    // A caption match on the forbidden column is skipped and the search continues,
                    // so a second column with the same caption can be returned instead.
                    if (dont.Equals(string.Empty) || dont != id)
                    {
                        // Replace swaps every h in the local name, e.g. header child h12 becomes
                        // p12 for inputChar p.
                        return id.Replace("h", inputChar);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the reference member attribute value.
        /// </summary>
        /// <param name="haunchParam">The haunch parameter.</param>
        /// <param name="nodesDef">The nodes definition.</param>
        /// <param name="refMemberType">Type of the reference member.</param>
        /// <param name="errString"></param>
        /// <param name="nodesDef">e; for every row exceptions are created</param>
        /// <returns></returns>
        public static int GetReferenceMemberId(XElement haunchParam, XElement nodesDef, string refMemberType, string errString = "")
        {
            // The namespace is taken from the reference sub-table itself rather than passed in, so
            // the sub-table's default namespace must be the one used by its header and rows.
            XNamespace ns = haunchParam.GetDefaultNamespace();
            // Member Id and Member Type columns are found first by caption in the sub-table's own
            // h header. If a definition is given, they are replaced by the columns the definition
            // names; without a match the caption result stays.
            string refParamMemberId = GetHeaderString(haunchParam.Element(ns + "h"), "Member Id", "p");
            string refParamMemberType = GetHeaderString(haunchParam.Element(ns + "h"), "Member Type", "p");
            if (nodesDef != null)
            {
                refParamMemberId = GetPropertyName(refParamMemberId, ns, nodesDef, "{DD496603-20BD-4CF1-8C72-351306D89D08}", "", "", "", true);
                refParamMemberType = GetPropertyName(refParamMemberType, ns, nodesDef, "{3334884C-E566-404D-A135-4093CC88257D}", "", "", "", true);
            }

            if (refParamMemberId.Equals(String.Empty))
            {
                ExceptionCheck("Reference Table", "Member Id", haunchParam.ToString(), errString);
            }

            if (refParamMemberType.Equals(String.Empty))
            {
                ExceptionCheck("Reference Table", "Member Type", haunchParam.ToString(), errString);
            }

            // The first row whose Member Type value equals refMemberType supplies the id. A row
            // lacking the type cell cannot be read by GetStringXmlAtt, while a missing id cell
            // gives 0.
            foreach (XElement row in haunchParam.Descendants(ns + "row"))
            {
                string attributeType = GetStringXmlAtt(row.Element(ns + refParamMemberType), "v");
                if (attributeType.Equals(refMemberType))
                {
                    // The id is parsed from the v attribute with the invariant culture.
                    return GetIntXmlAtt(row.Element(ns + refParamMemberId), "v");
                }
            }

            // -1 means that no row references the requested member type; callers treat any id
            // below 1 as a missing reference.
            return -1;
        }

        #region NEW METHODS

        /// <summary>
        /// Builds one cross-section per obj row of the cross-section container and adds it to
        /// mapCrossSections under its converted id. It returns true after the loop, or the result
        /// of CreateNumericalCrossSections for the numerical table type. Missing required columns
        /// throw. Rows that cannot become a section are either skipped or replaced by placeholders
        /// with a nonconformity entry.
        /// </summary>
        public static bool CreateCrossSections(
            XElement defFile,
            XNamespace ns,
            XElement cssElements,
            ISimpleConversionTableID tableCss,
            ISimpleConversionTableID tableGeneratedCss,
            ICssFactory cssFactory,
            IDictionary<int, ICrossSection> mapCrossSections,
            IMaterialFactory matFactory,
            IDictionary<int, IMaterial> mapMaterials,
            string missingParamMsgInp,
            string errorMsgInp,
            string containerMsgInp,
            string missingMsgInp,
            Func<ICrossSection,
                IDictionary<int, IList<FibreSettings>>, bool> recalculateGeneralCrossSection,
            IDictionary<string, IList<Guid>> nonConf = null,
            bool addSteelCss = true,
            string missingParamHint = "")
        {
            // The message texts and the nonconformity dictionary are stored statically first,
            // because every helper called below reads them instead of taking them as arguments.
            nonConformity = nonConf;
            missingParamMsg = missingParamMsgInp;
            errorMsg = errorMsgInp;
            containerMsg = containerMsgInp;
            missingMsg = missingMsgInp;

            // The table's t attribute names its table type. One type holds sections without
            // parametric data and is handled entirely by CreateNumericalCrossSections, whose
            // result is returned without running the code below.
            string progIDString = cssElements.Element(ns + "table").Attribute("t").Value;
            if (progIDString.Equals("EP_CrossSection.EP_.1"))
            {
                return CreateNumericalCrossSections(defFile, ns, cssElements, cssFactory, mapCrossSections, matFactory,
                    mapMaterials, missingParamMsg, errorMsg, containerMsg, missingMsg, nonConf, addSteelCss, missingParamHint);
            }

            // 2.initialize id for css
            int ideCss = -1;
            // ideCss starts at the largest key MaxKey reports for the conversion tables, so ids
            // handed out for colliding rows follow every id already recorded. Without tableCss it
            // stays -1 and no id is converted at all.
            if (tableCss != null)
            {
                ideCss = tableCss.MaxKey();
                if (tableGeneratedCss != null)
                {
                    // The generated table is only consulted when tableCss exists; e.g. keys up to
                    // 12 in tableCss and up to 20 in the generated table make the next handed-out
                    // id 21.
                    ideCss = Math.Max(ideCss, tableGeneratedCss.MaxKey());
                }
            }

            // 3. create cross-section
            XElement csss = GetContainerDef(ns, defFile, "{2127A9B3-36BD-11D4-B337-00104BC3B531}", progIDString);
            // All five column names are resolved before the loop with check set. A table missing
            // the Name, Type, Parameters, Catalog ID or Catalog item column therefore throws
            // before any section is created, with missingParamMsg and the hint as the text.
            string nodeCssName = GetHeaderString(ns, cssElements, "Name", csss, "{4364BC01-AAB7-11D4-B3D9-00104BC3B531}", "p", true, missingParamMsg, missingParamHint);
            string nodeType = GetHeaderString(ns, cssElements, "Type", csss, "{D90C21C0-C7A8-11D4-B415-00104BC3B531}", "p", true, missingParamMsg, missingParamHint);
            string nodeParam = GetHeaderString(ns, cssElements, "Parameters", csss, "{8FB50711-37F9-4FCA-8135-E5EE1D5CCA8F}", "p", true, missingParamMsg, missingParamHint);
            string nodeCatalog = GetHeaderString(ns, cssElements, "Catalog ID", csss, "{AABC561A-C776-41DC-83FE-26DAF0F4A948}", "p", true, missingParamMsg, missingParamHint);
            string nodeCatalogItem = GetHeaderString(ns, cssElements, "Catalog item", csss, "{AABC561B-C776-41DC-83FE-26DAF0F4A948}", "p", true, missingParamMsg, missingParamHint);

            // Each obj row is one cross-section, identified by its own id attribute.
            IEnumerable<XElement> cssRows = cssElements.Descendants(ns + "obj");
            foreach (XElement css in cssRows)
            {
                // GetIntXmlAtt parses the id with the invariant culture; the row must carry it.
                int ixss = GetIntXmlAtt(css, "id");
                if (tableCss != null)
                {
                    object ixssCon = ixss;
                    // Id conversion: an id already in tableCss reuses its mapped value. An
                    // unmapped id is kept unless tableGeneratedCss already holds it, in which case
                    // the next free id is taken. E.g. with ideCss 12 and XML id 5 present in
                    // tableGeneratedCss, tableCss gains 5 -> 13 and the section is stored as 13.
                    if (!tableCss.TryGetValue(ixss, ref ixssCon))
                    {
                        ixssCon = ixss;
                        object ixssRef = -1;
                        if (tableGeneratedCss != null && tableGeneratedCss.TryGetValue(ixss, ref ixssRef))
                        {
                            ixssCon = ++ideCss;
                        }

                        // The new mapping is recorded so later lookups of the same XML id, e.g. in
                        // GetSpanEndsCss, reach the same converted id.
                        tableCss.Add(ixss, ixssCon);
                        // The mapped value is unboxed with an int cast, so every value stored in
                        // tableCss has to be a boxed int.
                        ixss = (int)ixssCon;
                    }
                    else
                    {
                        ixss = (int)ixssCon;
                    }
                }

                // Read parameter and created cross-section
                // Get parameters
                string cssType = string.Empty;
                string cssCatalogItem = string.Empty;
                string cssCata = string.Empty;
                string cssName = string.Empty;
                // Type, catalog item, catalog and name come from their columns in this row.
                // actualCssName is set right after, so every nonconformity recorded by the
                // builders below is filed under this section's name.
                GetCrossSectionParamFromXml(ns, cssElements, css, nodeCssName, nodeType, nodeCatalog, nodeCatalogItem, out cssType, out cssCatalogItem, out cssCata, out cssName);
                actualCssName = cssName;

                // Create css
                ICrossSection cssIdea = null;
                if (nodeParam.Equals(string.Empty))
                {
                    // The Parameters column is required; an empty column name always throws here.
                    ExceptionCheck(nodeParam, "Parameters", css.ToString(), missingParamMsg);
                }

                XElement paramNodes = css.Element(ns + nodeParam);
                // Parameters and material ids both come from the rows of the same Parameters
                // sub-table. The first material id decides the material of parametric shapes, and
                // 0 is used when no row names one.
                IDictionary<string, double> paramCss = GetCssParameters(csss, paramNodes);
                IList<int> idMaterials = GetCssMaterial(csss, paramNodes);
                int ideMaterial = idMaterials != null && idMaterials.Count > 0 ? idMaterials[0] : 0;
                string cssNamePost = String.Empty;
                // Builder choice, in order. The rolled-profile catalog goes to the profile
                // library. A material that is not concrete, including an id missing from
                // mapMaterials, goes through the parametric, fibre and placeholder builders.
                // Concrete with parameters tries the parametric builders and then fibres. Anything
                // still null falls to the Elements handling below.
                if (cssCata.Equals("EP_CssLib.EP_ProfLib_Rolled.1"))
                {
                    // When steel sections are not wanted, the row is recorded as a nonconformity
                    // and skipped, so its id gets no entry in mapCrossSections.
                    if (addSteelCss == false)
                    {
                        AddCssNonconformity(new Guid("45DC2A25-7967-44F3-BDC7-F1FE226DCE8A"), actualCssName);
                        continue;
                    }

                    // cssNamePost receives the profile type in brackets when the library knows the
                    // profile, and stays empty for the fallback shape.
                    cssIdea = CreateMprlCss(cssType, paramCss, ixss, ideMaterial, cssFactory, matFactory, mapMaterials, ref cssNamePost);
                }
                else if (!IsConcreteMaterialCss(ideMaterial, mapMaterials))
                {
                    if (addSteelCss == false)
                    {
                        AddCssNonconformity(new Guid("45DC2A25-7967-44F3-BDC7-F1FE226DCE8A"), actualCssName);
                        continue;
                    }

                    // Parametric builders only run with at least one parameter. For these
                    // non-concrete sections the steel fibre builder is the next attempt, and a
                    // steel 0.1 by 0.1 rectangle the last.
                    if (paramCss.Count > 0)
                    {
                        cssIdea = CreateIdeaCssFromParams(cssCata, cssType, cssCatalogItem, paramCss, ixss, ideMaterial, cssFactory, matFactory, mapMaterials);
                    }

                    if (cssIdea == null)
                    {
                        // Only some closed and sheet-welded catalog items are built from fibres;
                        // other items give null here.
                        cssIdea = CreateGeneralSteelIdeaCssFromFibres(csss, ns, cssElements, css, ixss, idMaterials, cssFactory, matFactory, mapMaterials, missingParamHint, cssCata, cssType, cssCatalogItem, recalculateGeneralCrossSection);
                    }

                    if (cssIdea == null)
                    {
                        // CreateDefaultRectCss returns null when the material exists but is not
                        // steel, which sends the row on to the Elements handling.
                        cssIdea = CreateDefaultRectCss(cssType, paramCss, ixss, ideMaterial, cssFactory, matFactory, mapMaterials);
                    }
                }
                else if (paramCss.Count > 0)
                {
                    // Concrete sections with parameters use the catalog-specific builders.
                    // Catalogs or items without a builder give null and fall back to fibres,
                    // limited to the picked fibres that CreateUsedFibresList lists for some
                    // precast and bridge items.
                    cssIdea = CreateIdeaCssFromParams(cssCata, cssType, cssCatalogItem, paramCss, ixss, ideMaterial, cssFactory, matFactory, mapMaterials);
                    if (cssIdea == null)
                    {
                        IList<CssFibre> usedCssFibres = CreateUsedFibresList(cssCata, cssType, cssCatalogItem);
                        // The fibre settings produced for concrete are not needed, so the out
                        // value is discarded.
                        IDictionary<int, IList<FibreSettings>> dummy = null;
                        cssIdea = CreateIdeaCssFromFibres(csss, ns, cssElements, css, ixss, idMaterials, cssFactory,
                            matFactory, mapMaterials, usedCssFibres, missingParamHint, false, out dummy);
                    }
                }

                // Last resort: the optional Elements column. Without it, fibres are tried and a
                // failure there throws; with it, the polygon rows of the section build the
                // geometry.
                if (cssIdea == null)
                {
                    // check is off here, so a table without the Elements column yields an empty
                    // name instead of an exception.
                    string nodeCssPoints = GetHeaderString(ns, cssElements, "Elements", csss, "{AABC562B-C776-41DC-83FE-26DAF0F4A948}", "p", false, missingParamMsg, missingParamHint);
                    if (nodeCssPoints.Equals(string.Empty))
                    {
                        IList<CssFibre> usedCssFibres = CreateUsedFibresList(cssCata, cssType, cssCatalogItem);
                        IDictionary<int, IList<FibreSettings>> dummy = null;
                        cssIdea = CreateIdeaCssFromFibres(csss, ns, cssElements, css, ixss, idMaterials, cssFactory,
                            matFactory, mapMaterials, usedCssFibres, missingParamHint, false, out dummy);
                        if (cssIdea == null)
                        {
                            // ExceptionCheck with the empty column name always throws, ending the
                            // import when no geometry source worked.
                            ExceptionCheck(nodeCssPoints, "Elements", css.ToString(), missingParamMsg);
                        }
                    }
                    else
                    {
                        XElement pointNodes = css.Element(ns + nodeCssPoints);
                        // A row without an Elements sub-element leaves cssIdea null, so that
                        // section is simply not added.
                        if (pointNodes != null)
                        {
                            // GetCssGeneralParameters never returns null; at worst it returns a
                            // default rectangle with a nonconformity.
                            cssIdea = GetCssGeneralParameters(csss, pointNodes, ixss, ideMaterial, cssFactory, matFactory, mapMaterials);
                        }
                    }
                }

                if (cssIdea != null)
                {
                    // The stored name is the XML name plus any profile suffix, e.g. "Column A"
                    // with suffix "(RD20)" becomes "Column A(RD20)"; sections from other builders
                    // keep the plain name.
                    string fullName = cssName + cssNamePost;
                    cssIdea.Name = cssName;
                    if (cssIdea.Name != fullName)
                    {
                        cssIdea.Name = fullName;
                    }

                    // Dictionary.Add throws when two rows end up with the same converted id.
                    mapCrossSections.Add(ixss, cssIdea);
                }
            }

            // true only means the loop finished; it does not say that every row produced a
            // section.
            return true;
        }

        /// <summary>
        /// Creates the idea Css from parameters.
        /// </summary>
        /// <param name="cssCata">The Css cata.</param>
        /// <param name="cssType">Type of the Css.</param>
        /// <param name="cssCatalogItem">The Css catalogue item.</param>
        /// <param name="paramCss">The parameter Css.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <param name="ideMaterial">The ide material.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <returns></returns>
        public static ICrossSection CreateIdeaCssFromParams(string cssCata, string cssType, string cssCatalogItem, IDictionary<string, double> paramCss,
            int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            // Without any parameter no parametric shape can be sized, so null is returned and the
            // caller tries other sources.
            if (paramCss.Count < 1)
            {
                return null;
            }

            ICrossSection cssIdea = null;
            // The trimmed catalog id selects the builder. A catalog id matching none of these
            // leaves the result null, which callers treat as no parametric shape.
            if (cssCata.Equals("EP_CssLib.EP_ProfLib_Concrete.1"))
            {
                // Builders called here return null for shapes they cannot represent, and the
                // precast and bridge builders also return a default rectangle for unknown items.
                cssIdea = CreateIdeaCss(cssType, cssCatalogItem, paramCss, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCata.Equals("EP_CssLib.EP_ProfLib_Geometric.1"))
            {
                cssIdea = CreateIdeaCssGeom(cssType, cssCatalogItem, paramCss, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCata.Equals("EP_CssLib.EP_ProfLib_Precast.1"))
            {
                cssIdea = CreateIdeaCssPrecast(cssType, cssCatalogItem, paramCss, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCata.Equals("EP_CssLib.EP_ProfLib_Bridge.1"))
            {
                cssIdea = CreateIdeaCssBridge(cssType, cssCatalogItem, paramCss, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCata.Equals("EP_CssLib.EP_ProfLib_SheetWelded.1"))
            {
                cssIdea = CreateIdeaSteelWelwedCss(cssType, cssCatalogItem, paramCss, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCata.Equals("EP_CssLib.EP_ProfLib_Closed.1"))
            {
                cssIdea = CreateIdeaSteelClosedCss(cssType, cssCatalogItem, paramCss, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }

            return cssIdea;
        }

        /// <summary>
        /// Gets the cross section parameter from XML.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="cssElements">The CSS elements.</param>
        /// <param name="css">The css.</param>
        /// <param name="snodeName">Name of the node.</param>
        /// <param name="snodeType">Type of the node.</param>
        /// <param name="snodeCatalog">The node catalog.</param>
        /// <param name="snodeCatalogItem">The node catalog item.</param>
        /// <param name="cssType">Type of the CSS.</param>
        /// <param name="cssCatalogItem">The CSS catalog item.</param>
        /// <param name="cssCata">The CSS cata.</param>
        /// <param name="cssName">Name of the CSS.</param>
        /// <exception cref="System.Exception"></exception>
        public static void GetCrossSectionParamFromXml(
            XNamespace ns,
            XElement cssElements,
            XElement css,
            string snodeName,
            string snodeType,
            string snodeCatalog,
            string snodeCatalogItem,
            out string cssType,
            out string cssCatalogItem,
            out string cssCata,
            out string cssName)
        {
            // Type, catalog item and catalog are optional: an empty column name leaves the value
            // empty. A present column must exist in the row with a v attribute, because Value is
            // read directly.
            cssType = string.Empty;
            if (!snodeType.Equals(string.Empty))
            {
                cssType = css.Element(ns + snodeType).Attribute("v").Value;
            }

            cssCatalogItem = string.Empty;
            if (!snodeCatalogItem.Equals(string.Empty))
            {
                cssCatalogItem = css.Element(ns + snodeCatalogItem).Attribute("v").Value;
            }

            // The name column is read without checking the column name, so the row must always
            // contain it.
            cssName = css.Element(ns + snodeName).Attribute("v").Value;
            cssCata = string.Empty;
            if (!snodeCatalog.Equals(string.Empty))
            {
                cssCata = css.Element(ns + snodeCatalog).Attribute("v").Value;
            }

            // Only the catalog is trimmed here; the builders trim type and catalog item themselves
            // before comparing.
            cssCata = cssCata.TrimEnd(' ');
        }

        /// <summary>
        /// Get css parameters - <param name="name"/> - <param name="value"/>
        /// </summary>
        /// <param name="nodesDef">The nodes definition.</param>
        /// <param name="elemParam">The element parameter.</param>
        /// <returns></returns>
        public static IDictionary<string, double> GetCssParameters(XElement nodesDef, XElement elemParam)
        {
            // Column names come from this sub-table's own header, using the captions Name and
            // Length. They are replaced by definition columns when the definition names the
            // properties.
            XNamespace ns = elemParam.GetDefaultNamespace();
            string paramName = GetHeaderString(elemParam.Element(ns + "h"), "Name", "p");
            string paramLength = GetHeaderString(elemParam.Element(ns + "h"), "Length", "p");
            if (nodesDef != null)
            {
                paramName = GetPropertyName(paramName, ns, nodesDef, "{AABC5619-C776-41DC-83FE-26DAF0F4A948}", "", "", "", true);
                paramLength = GetPropertyName(paramLength, ns, nodesDef, "{948BDEE1-AF48-4B0F-892D-89A701325C9B}", "", "", "", true);
            }

            IDictionary<string, double> paramCss = new Dictionary<string, double>();
            // Rows are taken at any depth below the sub-table, in document order.
            IEnumerable<XElement> rows = elemParam.Descendants(ns + "row");
            foreach (XElement row in rows)
            {
                // Both columns must be known; otherwise the result stays empty and callers treat
                // the section as having no parameters.
                if (!paramName.Equals(string.Empty) && !paramLength.Equals(string.Empty))
                {
                    XElement name = row.Element(ns + paramName);
                    // Rows lacking either cell are skipped. A repeated parameter name throws from
                    // Dictionary.Add. E.g. rows (B, 0.3) and (H, 0.5) give {B: 0.3, H: 0.5}.
                    if (row.Element(ns + paramLength) != null && name != null)
                    {
                        var key = name.Attribute("v").Value;
                        // The value is parsed with the invariant culture, and a missing v
                        // attribute gives 0.
                        double value = GetDoubleXmlAtt(ns, row, paramLength, "v");
                        paramCss.Add(key, value);
                    }
                }
            }

            return paramCss;
        }

        /// <summary>
        /// Create list of cross-section params - name, value.
        /// </summary>
        /// <param name="defFile">The definition file.</param>
        /// <param name="root">The root.</param>
        /// <param name="cssId">The Css identifier.</param>
        /// <param name="missingParamMsgInp">The missing parameter MSG inp.</param>
        /// <param name="errorMsgInp">The error MSG inp.</param>
        /// <param name="containerMsgInp">The container MSG inp.</param>
        /// <param name="missingMsgInp">The missing MSG inp.</param>
        /// <param name="missingParamHint"></param>
        /// <returns></returns>
        public static IDictionary<string, double> GetCssParameters(
            XElement defFile,
            XElement root,
            int cssId,
            string missingParamMsgInp,
            string errorMsgInp,
            string containerMsgInp,
            string missingMsgInp,
            string missingParamHint)
        {
            // Looks up one section's parameters by XML id outside CreateCrossSections. The message
            // texts are stored first because the header lookup may throw with them.
            XNamespace ns = root.GetDefaultNamespace();
            missingParamMsg = missingParamMsgInp;
            errorMsg = errorMsgInp;
            containerMsg = containerMsgInp;
            missingMsg = missingMsgInp;
            // Without a cross-section container the result is null.
            XElement css = GetContainer(ns, root, "{2127A9B3-36BD-11D4-B337-00104BC3B531}");
            if (css != null)
            {
                string Csstype = css.Element(ns + "table").Attribute("t").Value;
                // The definition is chosen by the container's table type, like in
                // CreateCrossSections, so the same columns are found.
                XElement csss = GetContainerDef(ns, defFile, "{2127A9B3-36BD-11D4-B337-00104BC3B531}", Csstype);
                // The Parameters column is resolved with check set, so a missing column throws
                // before any row is examined.
                string nodeParam = GetHeaderString(ns, css, "Parameters", csss, "{8FB50711-37F9-4FCA-8135-E5EE1D5CCA8F}", "p", true, missingParamMsg, missingParamHint);
                IEnumerable<XElement> cssRows = css.Descendants(ns + "obj");
                foreach (XElement row in cssRows)
                {
                    int ccssId = GetIntXmlAtt(row, "id");
                    if (ccssId != cssId)
                    {
                        continue;
                    }

                    if (nodeParam.Equals(string.Empty))
                    {
                        // An empty Parameters column name always throws here, but only once a row
                        // with the id was found.
                        ExceptionCheck(nodeParam, "Parameters", row.ToString(), missingParamMsg);
                    }

                    XElement paramNodes = row.Element(ns + nodeParam);
                    // The first row with the id decides. A missing id gives null, which callers
                    // such as GetSpanEndsCss treat as failure.
                    return GetCssParameters(csss, paramNodes);
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the Css material.
        /// </summary>
        /// <param name="nodesDef">The nodes definition.</param>
        /// <param name="elemParam">The element parameter.</param>
        /// <returns></returns>
        public static IList<int> GetCssMaterial(XElement nodesDef, XElement elemParam)
        {
            // Collects the i attribute of the Material cell of every parameter row, in row order.
            // Rows without a Material cell add nothing, so the list can be shorter than the row
            // count.
            List<int> mIds = new List<int>();
            XNamespace ns = elemParam.GetDefaultNamespace();
            // The column comes from the caption Material and is overridden by the definition when
            // it names the property.
            string matParam = GetHeaderString(elemParam.Element(ns + "h"), "Material", "p");
            if (nodesDef != null)
            {
                matParam = GetPropertyName(matParam, ns, nodesDef, "{B231C204-6CB8-4165-A9F2-ECFC727F1A8A}", "", "", "", true);
            }

            int ixmat = 0;
            IEnumerable<XElement> rows = elemParam.Descendants(ns + "row");
            foreach (XElement row in rows)
            {
                XElement rowMat = row.Element(ns + matParam);
                if (rowMat != null)
                {
                    // The material is referenced by the cell's i attribute, parsed as an invariant
                    // integer.
                    ixmat = GetIntXmlAtt(rowMat, "i");
                    mIds.Add(ixmat);
                }
            }

            return mIds;
        }

        /// <summary>
        /// Gets the rotated cross section identifier.
        /// </summary>
        /// <param name="mapCrossSections">The map Css.</param>
        /// <param name="mapCreatedCssIndex">Index of the map created Css.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="origCssId">The original Css identifier.</param>
        /// <param name="alpha">The alpha.</param>
        /// <param name="newCssId">Id of new cross-section.</param>
        /// <returns></returns>
        public static int GetRotatedCrossSectionId(
            IDictionary<int, ICrossSection> mapCrossSections,
            IDictionary<string, int> mapCreatedCssIndex,
            ICssFactory cssFactory,
            int origCssId,
            double alpha,
            int newCssId,
            Func<ICrossSection, IDictionary<int, IList<FibreSettings>>, bool> recalculateGeneralCrossSection)
        {
            // alpha is an angle in radians, as the later conversion to degrees shows. Within 1e-6
            // of zero no rotated copy is made and the original id is returned.
            if (alpha.IsZero(0.000001))
            {
                return origCssId;
            }

            // An id unknown to the map also yields the original id, so callers always receive a
            // usable id.
            if (!mapCrossSections.TryGetValue(origCssId, out ICrossSection origCss))
            {
                return origCssId;
            }

            ICrossSection cssIdea = null;
            // A section with one steel component that is not a solid circle first goes through the
            // steel path, which also attaches component data. A solid circle goes to the general
            // path, which rebuilds it from its diameter.
            if (origCss.Components.Items.Count == 1 && origCss.Components.Items[0].Material is IMatSteel && origCss.CrossSectionType != CrossSectionType.CircleSolid)
            {
                cssIdea = GetRotatedSteelCrossSectionId(cssFactory, origCss, alpha, newCssId, recalculateGeneralCrossSection);
            }

            if (cssIdea == null)
            {
                // If the steel path gave nothing, the general path is tried; if that fails as
                // well, the member keeps its unrotated section.
                cssIdea = GetRotatedCrossSectionId(cssFactory, origCss, alpha, newCssId, recalculateGeneralCrossSection);

                if (cssIdea == null)
                {
                    return origCssId;
                }
            }

            // mapCreatedCssIndex counts copies per original name, e.g. the first rotated copy of
            // "R1" is named "R1_1" and the next "R1_2". CreateRibCss and CreateHauchCss keep the
            // same kind of counter, so passing one map to all of them keeps suffixes unique per
            // name.
            int index = 1;
            if (mapCreatedCssIndex.TryGetValue(origCss.Name, out index))
            {
                index++;
                // The previous count is removed so the incremented one can be added again with
                // Add.
                mapCreatedCssIndex.Remove(origCss.Name);
            }
            else
            {
                index = 1;
            }

            mapCreatedCssIndex.Add(origCss.Name, index);
            cssIdea.Name = origCss.Name + "_" + index;
            // The id is set explicitly after creation; the factory already received newCssId as
            // well.
            cssIdea.Id = newCssId;

            cssIdea.Name = origCss.Name + "_" + index;

            // Dictionary.Add throws if newCssId is already taken, so callers must supply a free
            // id, such as GetLastCssId plus one.
            mapCrossSections.Add(cssIdea.Id, cssIdea);
            return cssIdea.Id;
        }

        /// <summary>
        /// Gets the rotated cross section identifier.
        /// </summary>
        /// <param name="cssFactory">The css factory.</param>
        /// <param name="origCss">The original css.</param>
        /// <param name="alpha">The alpha.</param>
        /// <param name="newCssId">New cross-section identifier.</param>
        /// <returns>
        /// Identifier of rotated cross-section
        /// </returns>
        private static ICrossSection GetRotatedCrossSectionId(
            ICssFactory cssFactory,
            ICrossSection origCss,
            double alpha,
            int newCssId,
            Func<ICrossSection, IDictionary<int, IList<FibreSettings>>, bool> recalculateGeneralCrossSection)
        {
            // The WPF Matrix starts as identity. Rotate takes degrees, so alpha in radians is
            // converted, e.g. pi/2 gives 90 degrees, turning around the origin.
            Matrix matrix = new Matrix();

            // Radians to Degrees
            matrix.Rotate(alpha / Math.PI * 180);

            List<IRegion2D> regions = new List<IRegion2D>();
            List<IMaterial> materials = new List<IMaterial>();

            // Method Rotate changes straight angle. For simple Rectangle and ShapeO is necessary create rectangle with swapped Width and Height
            bool fromPolyline = false;
            ICrossSection cssIdea = null;
            // Each component is rotated separately and keeps its material, so regions and
            // materials stay index-aligned.
            foreach (var component in origCss.Components.Items)
            {
                IRegion2D rotatedGeom = null;

                // Rectangles turned by a quarter or half turn, within 0.001 rad, are rebuilt as
                // rectangles. A quarter turn swaps width and height and a half turn keeps them,
                // e.g. 0.3 by 0.6 at pi/2 becomes 0.6 by 0.3. Other angles go through the polyline
                // path.
                if (component.Geometry is Rectangle2D && (Math.Abs(alpha).IsEqual(Math.PI / 2, 0.001) || Math.Abs(alpha).IsEqual(Math.PI, 0.001)))
                {
                    if (Math.Abs(alpha).IsEqual(Math.PI / 2, 0.001))
                        rotatedGeom = new Rectangle2D((component.Geometry as
                            Rectangle2D).Height, (component.Geometry as Rectangle2D).Width, true);
                    else if (Math.Abs(alpha).IsEqual(Math.PI, 0.001))
                        rotatedGeom = new Rectangle2D((component.Geometry as Rectangle2D).Width,
                            (component.Geometry as Rectangle2D).Height, true);
                }
                else if (component.Geometry is ShapeO)
                {
                    // A circle is rebuilt with the same diameter whatever the angle.
                    rotatedGeom = new ShapeO((component.Geometry as ShapeO).Diameter);
                }
                else
                {
                    // Any other geometry has its outline and every opening transformed by the
                    // rotation matrix, and the result is marked as polyline-based.
                    PolyLine2D outline = PolyLine2DTransform.Transform(component.Geometry.Outline, ref matrix);

                    var openings = new ObservableList<IPolyLine2D>();
                    foreach (var op in component.Geometry.Openings)
                    {
                        PolyLine2D pl = PolyLine2DTransform.Transform(op, ref matrix);
                        openings.Add(pl);
                    }

                    rotatedGeom = new Region2D(outline, openings);
                    fromPolyline = true;
                }

                // Regions and materials are added together so the factory receives matching lists.
                regions.Add(rotatedGeom);
                materials.Add(component.Material);
            }

            // When no component produced a region, the caller keeps the unrotated section.
            if (regions.Where(r => r != null).Count() < 1)
            {
                return null;
            }

            // A single rectangle or circle from the rebuild branches becomes a parametric section
            // again; polylines and several components become a general shape.
            if (regions.Count == 1 && !fromPolyline)
            {
                IRegion2D reg = regions.FirstOrDefault();
                IMaterial mat = materials.FirstOrDefault();

                if (reg is Rectangle2D)
                {
                    cssIdea = cssFactory.CreateRectangle((reg as Rectangle2D).Width, (reg as Rectangle2D).Height, mat, newCssId);
                }
                else if (reg is ShapeO)
                {
                    cssIdea = cssFactory.CreateShapeO((reg as ShapeO).Diameter, mat, newCssId);
                }
            }

            if (cssIdea == null)
            {
                // CreateGeneralCss moves all regions so their common centroid lies at the origin,
                // and returns null for zero total area.
                IList<IRegion2D> manageRegions = CreateGeneralCss(regions);
                cssIdea = cssFactory.CreateGeneralShapeComponent(materials, manageRegions, 0, 0, 0, newCssId);

                if (recalculateGeneralCrossSection != null)
                {
                    // The recalculation callback runs only when at least one component is steel,
                    // and receives no fibre settings.
                    if (materials.Any(m => m is IMatSteel))
                    {
                        recalculateGeneralCrossSection(cssIdea, null);

                    }
                }
            }

            return cssIdea;
        }

        /// <summary>
        /// Gets the rotated steel cross section identifier.
        /// </summary>
        /// <param name="cssFactory">The css factory.</param>
        /// <param name="origCss">The original css.</param>
        /// <param name="alpha">The alpha.</param>
        /// <param name="newCssId">New cross-section identifier.</param>
        /// <returns>
        /// Identifier of rotated cross-section or null
        /// </returns>
        private static ICrossSection GetRotatedSteelCrossSectionId(
            ICssFactory cssFactory,
            ICrossSection origCss,
            double alpha,
            int newCssId,
            Func<ICrossSection, IDictionary<int, IList<FibreSettings>>, bool> recalculateGeneralCrossSection)
        {
            // Only the first component is rotated; the public caller sends sections with exactly
            // one component here.
            var compOrig = origCss.Components.Items.FirstOrDefault();
            if (compOrig == null)
            {
                return null;
            }

            // The same degree conversion as in the general path is applied to a fresh identity
            // matrix.
            Matrix matrix = new Matrix();

            // Radians to Degrees
            matrix.Rotate(alpha / Math.PI * 180);

            // The whole region, openings included, is transformed with the rotation.
            var rotatedGeom = Region2DTransform.Transform(compOrig.Geometry, ref matrix);

            var regions = new List<IRegion2D>() { rotatedGeom };

            List<double> meshSizes = new List<double>();
            meshSizes.Add(GcssMesh.GetRegionMeshSize(rotatedGeom));

            // The rotated region becomes a one-component general shape with the original material.
            ICrossSection cssIdea = cssFactory.CreateGeneralShapeComponent(compOrig.Material, regions, 0, 0, 0, newCssId);
            if (recalculateGeneralCrossSection != null)
            {
                // The callback result is ignored here, unlike in
                // CreateGeneralSteelIdeaCssFromFibres.
                recalculateGeneralCrossSection(cssIdea, null);

            }

            // A components attribute describes the rotated section as a single component. It
            // records the angle in Rx1, the stage taken from the component phase, a cloned
            // geometry as its own section, and the MPRLName of the original section.
            var gcssComponents = new GcssComponentsAttribute();

            // This local factory is built with null storage and element lookup and is only used to
            // wrap the component geometry.
            CssFactory cssFactryServ = new CssFactory((IContainerStorage)null, (IGetMprlElement)null);
            var itemOrigCss = cssIdea.Components.Items.FirstOrDefault();
            var component = new CssComponentDataItem();
            component.Rx1 = alpha;
            component.StageNumber = itemOrigCss.Phase;
            var geometryClone = itemOrigCss.Geometry.Clone() as IRegion2D;
            // The component section is created from the cloned geometry and material with id -1
            // and at the negated position of the new component.
            component.ComponentAsCss = cssFactryServ.CreateGeneralShape(itemOrigCss.Material, geometryClone, -component.PosY, -component.PosZ, 0, -1);
            int inx = 0;
            component.ComponentAsCss.Name = string.Format("Component {0}", inx + 1);
            component.Name = origCss.MPRLName;
            component.Id = inx + 1;
            component.ComponentAsCss.CrossSectionType = origCss.CrossSectionType;
            // Component links are numbered from 1: Next is 0 for the last component and index+2
            // otherwise, Prev is the zero-based index. With one component both are 0.
            component.NextComponentID = inx + 1 == cssIdea.Components.Items.Count ? 0 : inx + 2;
            component.PrevComponentID = inx;
            gcssComponents.Components.Add(inx + 1, component);


            // Any existing components attribute is removed before the new one is added, so the
            // section carries exactly one.
            var attributeComponents = (cssIdea as ElementWithAttributes).GetAttribute<GcssComponentsAttribute>();
            if (attributeComponents != null)
                (cssIdea as ElementWithAttributes).RemoveAttribute(attributeComponents);
            (cssIdea as ElementWithAttributes).AddAttribute(gcssComponents);

            return cssIdea;
        }

        /// <summary>
        /// Gets the reference slab thickness.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="refTableParam">The ref table parameter.</param>
        /// <param name="nodesDef">The nodes definition.</param>
        /// <param name="defFile">The definition file.</param>
        /// <param name="missingRibParam">The missing rib parameter.</param>
        /// <param name="missingSlabParam">The missing slab parameter.</param>
        /// <param name="missingParamHint">The missing parameter hint.</param>
        /// <returns></returns>
        public static double? GetReferenceSlabThickness(XNamespace ns, XElement root, XElement refTableParam, XElement nodesDef, XElement defFile, string missingRibParam, string missingSlabParam, string missingParamHint)
        {
            // Column names come from the reference table's header captions and are overridden by
            // the definition. GetPropertyName is called without a container here, so it cannot
            // throw.
            string refParamMemberType = GetHeaderString(refTableParam.Element(ns + "h"), "Member Type", "p");
            string refParamMemberId = GetHeaderString(refTableParam.Element(ns + "h"), "Member Id", "p");

            if (nodesDef != null)
            {
                refParamMemberType = GetPropertyName(refParamMemberType, ns, nodesDef, "{3334884C-E566-404D-A135-4093CC88257D}");
                refParamMemberId = GetPropertyName(refParamMemberId, ns, nodesDef, "{DD496603-20BD-4CF1-8C72-351306D89D08}");
            }

            if (refParamMemberType.Equals(String.Empty))
            {
                ExceptionCheck("Reference Table", "Member Type", refTableParam.ToString(), missingRibParam);
            }

            if (refParamMemberId.Equals(String.Empty))
            {
                ExceptionCheck("Reference Table", "Member Id", refTableParam.ToString(), missingRibParam);
            }

            IEnumerable<XElement> refRows = refTableParam.Descendants(ns + "row");
            foreach (XElement row in refRows)
            {
                // The first row that references the same GUID string GetSlabThickness uses as the
                // slab container id, together with a positive member id, decides; its slab's
                // thickness is returned.
                string attType = GetStringXmlAtt(row.Element(ns + refParamMemberType), "v");
                int attId = GetIntXmlAtt(row.Element(ns + refParamMemberId), "v");
                if (attType == "{8708ED31-8E66-11D4-AD94-F6F5DE2BE344}" && attId > 0)
                {
                    // The referenced slab id is positive here, so GetSlabThickness looks for that
                    // exact slab row.
                    return GetSlabThickness(ns, root, defFile, attId, missingSlabParam, missingParamHint);
                }
            }

            // null means the reference table points to no slab.
            return null;
        }

        /// <summary>
        /// Gets the slab thickness.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="defFile">The definition file.</param>
        /// <param name="slabId">The slab identifier.</param>
        /// <param name="missingSlabParam">The missing slab parameter.</param>
        /// <param name="missingParamHint">The missing parameter hint.</param>
        /// <returns></returns>
        public static double? GetSlabThickness(XNamespace ns, XElement root, XElement defFile, int slabId, string missingSlabParam, string missingParamHint)
        {
            // No slab container means no thickness.
            XElement slab = GetContainer(ns, root, "{8708ED31-8E66-11D4-AD94-F6F5DE2BE344}");
            if (slab == null)
            {
                return null;
            }

            string Csstype = slab.Element(ns + "table").Attribute("t").Value;
            // The definition is picked by the slab table's type so the Thickness property resolves
            // to the right column.
            XElement css = GetContainerDef(ns, defFile, "{8708ED31-8E66-11D4-AD94-F6F5DE2BE344}", Csstype);

            IEnumerable<XElement> cssRows = slab.Descendants(ns + "obj");
            foreach (XElement row in cssRows)
            {
                // The id is parsed with the invariant culture; unlike GetIntXmlAtt, this throws
                // when the row has no id attribute.
                int ccssId = int.Parse(row.Attribute("id").Value, CultureInfo.InvariantCulture);
                // A negative slabId accepts the first row, e.g. -1 returns the thickness of the
                // first slab; otherwise rows with other ids are skipped.
                if (ccssId != slabId && slabId >= 0)
                {
                    continue;
                }

                // The Thickness column is required; resolving it with check set throws with
                // missingSlabParam and the hint when it is absent.
                string nodeThickness = GetHeaderString(ns, slab, "Thickness", css, "{82644AB6-D9DD-4636-B771-C6ED05FA9171}", "p", true, missingSlabParam, missingParamHint);
                if (nodeThickness.Equals(string.Empty))
                {
                    ExceptionCheck("Slab", "Thickness", nodeThickness.ToString(), missingSlabParam);
                }

                // The row must contain the thickness cell; a missing v attribute on it gives 0
                // rather than null.
                return GetDoubleXmlAtt(row.Element(ns + nodeThickness), "v");
            }

            // null when no slab row matched the id.
            return null;
        }

        /// <summary>
        /// Creates the rib Css.
        /// </summary>
        /// <param name="cssOrig">The Css original.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="ribCssList">The rib Css list.</param>
        /// <param name="mapCrossSections">The map crossections.</param>
        /// <param name="newCssId">Id of new cross-section.</param>
        /// <param name="mapCreatedCssIndex">Index of the map created Css.</param>
        /// <param name="memberData">The member data.</param>
        /// <param name="memberName">Name of the member.</param>
        /// <param name="nonConf">The non conf.</param>
        /// <returns></returns>
        public static ICrossSection CreateRibCss(ICrossSection cssOrig, ICssFactory cssFactory, IList<ICrossSection> ribCssList,
            IDictionary<int, ICrossSection> mapCrossSections, int newCssId, IDictionary<string, int> mapCreatedCssIndex, MemberDataXml memberData, string memberName, IDictionary<string, IList<Guid>> nonConf = null)
        {
            // Sets the nonconformity dictionary for this call. Entries are filed under
            // actualCssName, which holds the section name last read by CreateCrossSections, not
            // cssOrig's name.
            nonConformity = nonConf;
            // Only a section whose single component is a rectangle can be turned into a rib.
            // Anything else is reported and returned unchanged, so callers always receive a
            // section.
            if (cssOrig.Components.Items == null || cssOrig.Components.Items.Count != 1 || !(cssOrig.Components.Items[0].Geometry is Rectangle2D))
            {
                AddCssNonconformity(new Guid("DDCD584C-57BC-451C-AEFC-8B4783D1DF31"), actualCssName);
                return cssOrig;
            }

            bool updateName = false;

            // The member data supplies alignment, shape, effective width type, both widths and the
            // slab thickness.
            var cssIdea = CreateRibCss(cssOrig, cssFactory, ribCssList, mapCrossSections, newCssId,
                memberData.AlligmentRib, memberData.ShapeRib,
                memberData.EffWidthType, memberData.EffWidth, memberData.EffWidthRight, memberData.SlabThickness, out updateName);

            // A combination without any builder also keeps the original section, with a
            // nonconformity.
            if (cssIdea == null)
            {
                AddCssNonconformity(new Guid("DDCD584C-57BC-451C-AEFC-8B4783D1DF31"), actualCssName);
                return cssOrig;
            }

            if (cssIdea.Equals(cssOrig))
            {
                return cssOrig;
            }

            // Only a newly built rib is renamed; a rib taken from ribCssList keeps the name it
            // received when first built. E.g. the first new rib from "B1" becomes "B1_1".
            if (mapCreatedCssIndex != null && updateName)
            {
                int index = 1;
                if (mapCreatedCssIndex.TryGetValue(cssOrig.Name, out index))
                {
                    index++;
                    mapCreatedCssIndex.Remove(cssOrig.Name);
                }
                else
                {
                    index = 1;
                }

                mapCreatedCssIndex.Add(cssOrig.Name, index);

                cssIdea.Name = cssOrig.Name + "_" + index;
            }

            // The rib section, new or reused, replaces the original for this member.
            return cssIdea;
        }

        /// <summary>
        /// Creates the rib Css.
        /// </summary>
        /// <param name="cssOrig">The Css original.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="ribCssList">The list rib Css list.</param>
        /// <param name="mapCrossSections">The map Css.</param>
        /// <param name="newCssId">Id of new cross-section.</param>
        /// <param name="alligmentRib">The alligment rib.</param>
        /// <param name="shapeRib">The shape rib.</param>
        /// <param name="effWidthType">Type of the eff width.</param>
        /// <param name="effWidth">Width of the eff.</param>
        /// <param name="effWidthRight">The eff width right.</param>
        /// <param name="slabThickness">The slab thickness.</param>
        /// <param name="updateName">The update name.</param>
        /// <returns></returns>
        public static ICrossSection CreateRibCss(
            ICrossSection cssOrig,
            ICssFactory cssFactory,
            IList<ICrossSection> ribCssList,
            IDictionary<int, ICrossSection> mapCrossSections,
            int newCssId,
            int alligmentRib,
            int shapeRib,
            int effWidthType,
            double effWidth,
            double effWidthRight,
            double slabThickness,
            out bool updateName)
        {
            // This overload is public as well, so it checks the input itself; null signals that no
            // rib can be made.
            updateName = false;
            if (cssOrig == null || cssOrig.Components.Items.Count != 1 || !(cssOrig.Components.Items[0].Geometry is Rectangle2D))
            {
                return null;
            }

            double b = 0, h = 0;
            double topFlangeWidth = 0, topFlangeWidthRight = 0;
            // b and h are the rectangle's width and height. The flange widths depend on the
            // effective width type, e.g. type 1 with effWidth 6 and slab 0.2 gives 1.2.
            GetRibParameters(cssOrig, shapeRib, effWidthType, effWidth, effWidthRight, slabThickness, out b, out h, out topFlangeWidth,
                out topFlangeWidthRight);

            // If exists rib with paraameters, they will not be created again and will be used previous created rib
            var ribCss = ribCssList
                .Where(c => CompareRib(c, b, h, alligmentRib, shapeRib, topFlangeWidth, topFlangeWidthRight, slabThickness)).
                Where(c => cssOrig.Components.Items[0].MaterialId == c.Components.Items[0].MaterialId).FirstOrDefault();
            // A rib already in ribCssList that CompareRib accepts for these values and whose first
            // component has the same material id is reused instead of building a duplicate.
            if (ribCss != null)
            {
                return ribCss;
            }

            IMaterial mat = cssOrig.Components.Items[0].Material;
            ICrossSection item = null;
            // Alignments 0 and 2 with shapes 0 to 2 map onto parametric factory shapes whose total
            // height is slab plus rib. E.g. b 0.3, h 0.5, slab 0.2 and flange 1.2 with alignment 0
            // and shape 0 call CreateShapeT(1.2, 0.7, 0.3, 0.2).
            if (alligmentRib == 0)
            {
                if (shapeRib == 0)
                {
                    item = cssFactory.CreateShapeT(topFlangeWidth, slabThickness + h, b, slabThickness, mat, newCssId);
                }
                else if (shapeRib == 1)
                {
                    item = cssFactory.CreateShapeL(slabThickness + h, b, h, topFlangeWidth, mat, newCssId);
                }
                else if (shapeRib == 2)
                {
                    item = cssFactory.CreateShapeLref(slabThickness + h, b, h, topFlangeWidth, mat, newCssId);
                }
            }
            else if (alligmentRib == 2)
            {
                // Alignment 2 uses the reversed T for shape 0 and, for shapes 1 and 2, passes
                // flange width and slab thickness where alignment 0 passes b and h.
                if (shapeRib == 0)
                {
                    item = cssFactory.CreateShapeTrev(topFlangeWidth, slabThickness + h, b, slabThickness, mat, newCssId);
                }
                else if (shapeRib == 1)
                {
                    item = cssFactory.CreateShapeL(slabThickness + h, topFlangeWidth, slabThickness, b, mat, newCssId);
                }
                else if (shapeRib == 2)
                {
                    item = cssFactory.CreateShapeLref(slabThickness + h, topFlangeWidth, slabThickness, b, mat, newCssId);
                }
            }

            // Every other combination, such as alignment 1 or shape 3, is drawn as a polyline
            // outline and created as a general shape.
            if (item == null)
            {
                var polyline = CreateGeneralRibPolyline(b, h, alligmentRib, shapeRib, topFlangeWidth, topFlangeWidthRight, slabThickness);
                if (polyline != null)
                {
                    item = cssFactory.CreateGeneralShape(mat, new Region2D(polyline), 0, 0, 0, newCssId);
                }
            }

            // A new rib is cached in ribCssList and added to mapCrossSections under its id, where
            // a taken id makes Dictionary.Add throw. updateName tells the caller to give it a
            // numbered name.
            if (item != null)
            {
                ribCssList.Add(item);
                updateName = true;
                mapCrossSections.Add(item.Id, item);
                return item;
            }

            // null when neither a parametric shape nor an outline could be made.
            return null;
        }

        /// <summary>
        /// Create rib properties equal in all cases
        /// </summary>
        /// <param name="cssOrig">The Css original.</param>
        /// <param name="shapeRib">The shape rib.</param>
        /// <param name="effWidthType">Type of the eff width.</param>
        /// <param name="effWidth">Width of the eff.</param>
        /// <param name="effWidthRight">The eff width right.</param>
        /// <param name="slabThickness">The slab thickness.</param>
        /// <param name="b">out parameter.</param>
        /// <param name="h">out parameter.</param>
        /// <param name="topFlangeWidth">Width of the top flange.</param>
        /// <param name="topFlangeWidthRight">The top flange width right.</param>
        /// <returns></returns>
        public static bool GetRibParameters(
            ICrossSection cssOrig,
            int shapeRib,
            int effWidthType,
            double effWidth,
            double effWidthRight,
            double slabThickness,
            out double b,
            out double h,
            out double topFlangeWidth,
            out double topFlangeWidthRight)
        {
            // The first component must be a Rectangle2D. This method does not check it, so callers
            // check first, as CreateRibCss does.
            b = (cssOrig.Components.Items[0].Geometry as Rectangle2D).Width;
            h = (cssOrig.Components.Items[0].Geometry as Rectangle2D).Height;
            topFlangeWidth = TopFlangeWidthRib(shapeRib, effWidthType, effWidth, slabThickness);
            topFlangeWidthRight = TopFlangeWidthRightRib(effWidthType, effWidthRight, slabThickness);
            // The result is always true; the values travel through the out parameters.
            return true;
        }

        /// <summary>
        /// Gets the code country.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="defFile">The definition file.</param>
        /// <param name="annex">The annex.</param>
        /// <returns></returns>
        public static CountryCode GetCountryCode(XNamespace ns, XElement root, XElement defFile, out NationalAnnexCode annex)
        {
            // The design-code container decides first. Its columns are looked up with check off,
            // so absent columns are simply skipped.
            XElement designCodes = GetContainer(ns, root, "{AC021036-C943-4B46-88E4-72CFB9D9391C}");
            CountryCode countryCode = CountryCode.None;
            annex = NationalAnnexCode.None;
            if (designCodes != null)
            {
                string type = designCodes.Element(ns + "table").Attribute("t").Value;
                XElement defs = GetContainerDef(ns, defFile, "{AC021036-C943-4B46-88E4-72CFB9D9391C}", type);
                string codeNat = GetHeaderString(ns, designCodes, "National code", defs, "{EC57E0A3-8330-42D6-BD1E-AE1BA3E081F5}", "p", false);
                string codeAnn = GetHeaderString(ns, designCodes, "National annex", defs, "{7E419155-1FCD-4CED-A4C8-1CC1CBE15735}", "p", false);
                // Every obj row is evaluated and each overwrites the previous result, so the last
                // row decides.
                foreach (XElement row in designCodes.Descendants(ns + "obj"))
                {
                    if (!codeNat.Equals(string.Empty))
                    {
                        string eurocode = row.Element(ns + codeNat).Attribute("v").Value;
                        // Substring test in order: any value containing EC or EN counts as
                        // Eurocode, and only otherwise is SIA 26 looked for. E.g. "EN 1992" gives
                        // Eurocode and "SIA 262" gives SIA; any other value resets the code to
                        // None.
                        if (eurocode.Contains("EC") || eurocode.Contains("EN") || eurocode == "EC - EN")
                        {
                            countryCode = CountryCode.Eurocode;
                        }
                        else if (eurocode.Contains("SIA 26"))
                        {
                            countryCode = CountryCode.SIA;
                        }
                        else
                        {
                            countryCode = CountryCode.None;
                        }
                    }

                    // The national annex is read only for Eurocode. The first listed prefix found
                    // in the value wins, e.g. "DIN-EN 1992-1-1" gives Germany, and an unmatched
                    // value leaves the annex as before.
                    if (!codeAnn.Equals(string.Empty) && countryCode == CountryCode.Eurocode)
                    {
                        string annCode = row.Element(ns + codeAnn).Attribute("v").Value;
                        if (annCode.Contains("CSN-EN"))
                        {
                            annex = NationalAnnexCode.CSN;
                        }
                        else if (annCode.Contains("BS-EN"))
                        {
                            annex = NationalAnnexCode.UK;
                        }
                        else if (annCode.Contains("DIN-EN"))
                        {
                            annex = NationalAnnexCode.Germany;
                        }
                        else if (annCode.Contains("NF-EN"))
                        {
                            annex = NationalAnnexCode.France;
                        }
                        else if (annCode.Contains("NEN-EN"))
                        {
                            annex = NationalAnnexCode.Dutch;
                        }
                        else if (annCode.Contains("NORM-EN"))
                        {
                            annex = NationalAnnexCode.Norway;
                        }
                        else if (annCode.Contains("STN-EN"))
                        {
                            annex = NationalAnnexCode.Slovakia;
                        }
                        else if (annCode.Contains("NBN-EN"))
                        {
                            annex = NationalAnnexCode.Belgium;
                        }
                    }
                }
            }

            // Without a country from the code table, the material container's table type is
            // checked for the EC or SIA material type names.
            if (countryCode != CountryCode.None)
            {
                return countryCode;
            }

            string cont = "{77705284-EEB9-11D4-B450-00104BC3B531}";
            XElement materialCont = GetContainer(ns, root, cont);
            if (materialCont != null)
            {
                string type = materialCont.Element(ns + "table").Attribute("t").Value;
                if (type.Contains("EP_MaterialEC"))
                {
                    return CountryCode.Eurocode;
                }
                else if (type.Contains("EP_MaterialSIA"))
                {
                    return CountryCode.SIA;
                }
            }

            // None when neither source names a code; the annex is then None as well unless a
            // Eurocode row set it earlier.
            return CountryCode.None;
        }

        /// <summary>
        /// Gets the project information data.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="defFile">The definition file.</param>
        /// <param name="project">The project.</param>
        /// <param name="part">The part.</param>
        /// <param name="author">The author.</param>
        /// <param name="description">The description.</param>
        /// <returns></returns>
        public static bool GetProjectInfoData(XNamespace ns, XElement root, XElement defFile, out string project, out string part, out string author, out string description)
        {
            // Get project info
            project = string.Empty;
            // All outputs start empty, so a missing container or column leaves empty strings.
            part = string.Empty;
            author = string.Empty;
            description = string.Empty;

            XElement csiProject = GetContainer(ns, root, "{AC021036-C943-4B46-88E4-72CFB9D9391C}");
            if (csiProject != null)
            {
                string type = csiProject.Element(ns + "table").Attribute("t").Value;
                // The columns are looked up with check off, so any of the four may be missing.
                XElement defs = GetContainerDef(ns, defFile, "{AC021036-C943-4B46-88E4-72CFB9D9391C}", type);
                string nodeProject = GetHeaderString(ns, csiProject, "Project", defs, "{EDA4B5A7-8A80-11D4-A414-000000000000}", "p", false);
                string nodePart = GetHeaderString(ns, csiProject, "Part", defs, "{EDA4B5A8-8A80-11D4-A414-000000000000}", "p", false);
                string nodeAuthor = GetHeaderString(ns, csiProject, "Author", defs, "{EDA4B5AA-8A80-11D4-A414-000000000000}", "p", false);
                string nodeDesc = GetHeaderString(ns, csiProject, "Description", defs, "{EDA4B5A9-8A80-11D4-A414-000000000000}", "p", false);
                // Only the first obj row is read, since the loop returns after it. true means a
                // row was found, even if every column was absent.
                foreach (XElement row in csiProject.Descendants(ns + "obj"))
                {
                    if (!nodeProject.Equals(string.Empty))
                    {
                        // Each present column must exist in the row with a v attribute, because
                        // Value is read directly.
                        project = row.Element(ns + nodeProject).Attribute("v").Value;
                    }

                    if (!nodePart.Equals(string.Empty))
                    {
                        part = row.Element(ns + nodePart).Attribute("v").Value;
                    }

                    if (!nodeAuthor.Equals(string.Empty))
                    {
                        author = row.Element(ns + nodeAuthor).Attribute("v").Value;
                    }

                    if (!nodeDesc.Equals(string.Empty))
                    {
                        description = row.Element(ns + nodeDesc).Attribute("v").Value;
                    }

                    return true;
                }
            }

            // false when the container is missing or has no rows.
            return false;
        }

        /// <summary>
        /// Adds the arbitrary beam data.
        /// </summary>
        /// <param name="defFile">The definition file.</param>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="cssArbBeams">The Css arb beams.</param>
        /// <param name="missingParamMsgInp">The missing parameter MSG inp.</param>
        /// <param name="errorMsgInp">The error MSG inp.</param>
        /// <param name="containerMsgInp">The container MSG inp.</param>
        /// <param name="missingMsgInp">The missing MSG inp.</param>
        /// <param name="nonConf">The non conf.</param>
        public static void AddArbitraryBeamData(
            XElement defFile,
            XNamespace ns,
            XElement root,
            IList<ArbitraryBeamDataXml> cssArbBeams,
            string missingParamMsgInp,
            string errorMsgInp,
            string containerMsgInp,
            string missingMsgInp,
            string missingParamHint,
            IDictionary<string, IList<Guid>> nonConf = null)
        {
            // Stores the messages and the nonconformity dictionary for the helpers called below.
            missingParamMsg = missingParamMsgInp;
            errorMsg = errorMsgInp;
            containerMsg = containerMsgInp;
            missingMsg = missingMsgInp;
            nonConformity = nonConf;

            XElement fitemCont = GetContainer(ns, root, "{88B256F1-527E-4CC8-B78F-87BE44CF2E04}");
            if (fitemCont != null)
            {
                string type = fitemCont.Element(ns + "table").Attribute("t").Value;
                XElement fitem = GetContainerDef(ns, defFile, "{88B256F1-527E-4CC8-B78F-87BE44CF2E04}", type);
                // Reference Table is optional (check off). Name, Coord. definition, Cross-section
                // and Spans table are required and throw with missingParamMsg and the hint when
                // absent.
                string nodeReferenceTable = GetHeaderString(ns, fitemCont, "Reference Table", fitem, "{8F96D00B-2125-411D-9218-EF0038D0056F}", "p", false, missingParamMsg, missingParamHint);
                string nodeName = GetHeaderString(ns, fitemCont, "Name", fitem, "{4364BC01-AAB7-11D4-B3D9-00104BC3B5311}", "p", true, missingParamMsg, missingParamHint);
                string nodeCoordDef = GetHeaderString(ns, fitemCont, "Coord. definition", fitem, "{EDA4B5AB-8A80-11D4-A414-000000000000}", "p", true, missingParamMsg, missingParamHint);
                string nodeCss = GetHeaderString(ns, fitemCont, "Cross-section", fitem, "{07CA475A-E8C9-48D6-83CA-4320D1CB7B2A}", "p", true, missingParamMsg, missingParamHint);
                string nodeSpanTable = GetHeaderString(ns, fitemCont, "Spans table", fitem, "{3D7F2F63-0F38-4F4E-A7F8-D153249D862B}", "p", true, missingParamMsg, missingParamHint);
                IEnumerable<XElement> fitemRows = fitemCont.Descendants(ns + "obj");
                foreach (XElement row in fitemRows)
                {
                    // One ArbitraryBeamDataXml per obj row, identified by the row's id.
                    ArbitraryBeamDataXml beamData = new ArbitraryBeamDataXml();
                    beamData.DataId = GetIntXmlAtt(row, "id");
                    XElement node = null;
                    string nameArb = string.Empty;
                    if (!nodeName.Equals(string.Empty))
                    {
                        // The name is only used to file nonconformities for this beam.
                        nameArb = row.Element(ns + nodeName).Attribute("v").Value;
                    }

                    if (!nodeReferenceTable.Equals(string.Empty))
                    {
                        node = row.Element(ns + nodeReferenceTable);
                        // The referenced member of the given member type supplies MemberId. An id
                        // below 1, including -1 for no matching row, files a nonconformity under
                        // the beam name and drops the row.
                        beamData.MemberId = GetReferenceMemberId(node, fitem, "{ECB5D684-7357-11D4-9F6C-00104BC3B443}", missingParamMsg);
                        if (beamData.MemberId < 1)
                        {
                            AddCssNonconformity(new Guid("3D22B977-85A7-4414-88E0-4CB2D5BB6DBF"), nameArb);
                            continue;
                        }
                    }
                    else
                    {
                        // Without a Reference Table column, the beam is still added with the
                        // default MemberId, but a nonconformity is recorded.
                        AddCssNonconformity(new Guid("3D22B977-85A7-4414-88E0-4CB2D5BB6DBF"), nameArb);
                    }

                    if (!nodeCoordDef.Equals(string.Empty))
                    {
                        node = row.Element(ns + nodeCoordDef);
                        // Value 1 means relative coordinates; any other value, or a missing cell
                        // read as 0, means absolute.
                        beamData.RelativeCoordDef = GetIntXmlAtt(node, "v") == 1;
                    }

                    if (!nodeCss.Equals(string.Empty))
                    {
                        node = row.Element(ns + nodeCss);
                        // The cross-section is referenced through the cell's i attribute, the XML
                        // id of a cross-section row.
                        beamData.CssId = GetIntXmlAtt(node, "i");
                    }

                    if (!nodeSpanTable.Equals(string.Empty))
                    {
                        node = row.Element(ns + nodeSpanTable);
                        bool wrongTypeOfCss;
                        // When any span row carries a first-parameter value for its begin or end,
                        // the beam gets a nonconformity but is still added with all its spans.
                        beamData.SpanList = GetArbBeamSpansData(node, fitem, out wrongTypeOfCss);
                        if (wrongTypeOfCss)
                        {
                            AddCssNonconformity(new Guid("912B156E-D906-4D00-BAB5-ED2CBE46079B"), nameArb);
                        }
                    }

                    cssArbBeams.Add(beamData);
                }
            }
        }

        /// <summary>
        /// Gets the span ends css.
        /// </summary>
        /// <param name="defFile">The definition file.</param>
        /// <param name="root">The root.</param>
        /// <param name="tableCss">The table Css.</param>
        /// <param name="tableGeneratedCss">The table generated Css.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapCrossSections">The map crossections.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <param name="span">The span.</param>
        /// <param name="missingParamMsg">The missing parameter MSG.</param>
        /// <param name="errorMsg">The error MSG.</param>
        /// <param name="containerMsg">The container MSG.</param>
        /// <param name="missingMsg">The missing MSG.</param>
        /// <param name="missingParamHint">The missing parameter hint.</param>
        /// <param name="generatedCssList">The generated Css list.</param>
        /// <param name="mapCreatedCssIndex">Index of the map created Css.</param>
        /// <param name="cssIdBegOrig">The original Css identifier beg.</param>
        /// <param name="cssIdEndOrig">The Css identifier end original.</param>
        /// <param name="cssBegin">The Css begin.</param>
        /// <param name="cssEnd">The Css end.</param>
        /// <returns></returns>
        public static bool GetSpanEndsCss(
            XElement defFile,
            XElement root,
            ISimpleConversionTableID tableCss,
            ISimpleConversionTableID tableGeneratedCss,
            ICssFactory cssFactory,
            IMaterialFactory matFactory,
            IDictionary<int, ICrossSection> mapCrossSections,
            IDictionary<int, IMaterial> mapMaterials,
            SpanBeamDataXml span,
            string missingParamMsg,
            string errorMsg,
            string containerMsg,
            string missingMsg,
            string missingParamHint,
            IList<GeneratedCss> generatedCssList,
            IDictionary<string, int> mapCreatedCssIndex,
            int cssIdBegOrig,
            int cssIdEndOrig,
            out ICrossSection cssBegin,
            out ICrossSection cssEnd)
        {
            // Both outputs start null. A false return can still leave cssBegin set, so callers
            // rely on the result rather than the outputs.
            cssBegin = null;
            cssEnd = null;

            // A span without positive length has no ends to create.
            if (span.Length.IsLesserOrEqual(0))
            {
                return false;
            }

            // TypeCrossSection 1 derives the end sections from the begin section's XML parameters;
            // type 2 takes two existing sections by id; other types give false.
            if (span.TypeCrossSection == 1)
            {
                // The XML id is converted through tableCss when mapped, using the conversion
                // CreateCrossSections stored.
                int ideCss = span.CssIdBeg;
                if (tableCss != null)
                {
                    object ixssCon = ideCss;
                    if (tableCss.TryGetValue(ideCss, ref ixssCon))
                    {
                        ideCss = (int)ixssCon;
                    }
                }

                if (!mapCrossSections.TryGetValue(ideCss, out cssBegin))
                {
                    return false;
                }

                if (cssBegin == null)
                {
                    return false;
                }

                if (span.Length.IsLesserOrEqual(0))
                {
                    return false;
                }

                // With neither end marked parametric there is nothing to derive, so the span gives
                // false.
                if (span.CssIdBegParam == 0 && span.CssIdEndParam == 0)
                {
                    return false;
                }

                HaunchDataXml haunch = new HaunchDataXml();
                haunch.CssId = span.CssIdBeg;
                // Parameters are read again from the XML for the unconverted begin id; no
                // parameters means false.
                IDictionary<string, double> paramCss = GetCssParameters(defFile, root, span.CssIdBeg, missingParamMsg, errorMsg, containerMsg, missingMsg, missingParamHint);
                if (paramCss == null || paramCss.Count < 1)
                {
                    return false;
                }

                haunch.CssParameters = new Dictionary<string, double>();
                // Only the first parameter the dictionary enumerates is varied. The span's value
                // replaces it, and all other parameters keep their values.
                KeyValuePair<string, double> param = paramCss.First();
                double relPos = -1;
                if (span.CssIdBegParam == 1)
                {
                    if (span.CssInBegFromDB == false)
                    {
                        // relPos 1 makes CreateNewCssParam take the span value outright: 0.4 +
                        // (0.6 - 0.4) * 1 = 0.6. With CssInBegFromDB set, the begin section looked
                        // up above is kept.
                        relPos = 1;
                        haunch.CssParameters.Add(param.Key, span.CssInBegFirstParam);
                        cssBegin = CreateHauchCss(defFile, root, tableCss, tableGeneratedCss, cssFactory, mapCrossSections, matFactory, mapMaterials, haunch, relPos,
                            missingParamMsg, errorMsg, containerMsg, missingMsg, missingParamHint, generatedCssList, mapCreatedCssIndex, cssIdBegOrig);
                    }
                }
                else
                {
                    // Begin not parametric: the converted begin section from the map is used.
                    ideCss = span.CssIdBeg;
                    if (tableCss != null)
                    {
                        object ixssCon = ideCss;
                        if (tableCss.TryGetValue(ideCss, ref ixssCon))
                        {
                            ideCss = (int)ixssCon;
                        }
                    }

                    mapCrossSections.TryGetValue(ideCss, out cssBegin);
                }

                if (span.CssIdEndParam == 1)
                {
                    if (span.CssInEndFromDB == false)
                    {
                        relPos = 1;
                        // The dictionary is cleared so the end section is derived from the end
                        // value alone.
                        haunch.CssParameters.Clear();
                        haunch.CssParameters.Add(param.Key, span.CssInEndFirstParam);
                        // cssIdEndOrig lets CreateHauchCss take a reserved generated id for the
                        // end section when that id is free.
                        cssEnd = CreateHauchCss(defFile, root, tableCss, tableGeneratedCss, cssFactory, mapCrossSections, matFactory, mapMaterials, haunch, relPos,
                            missingParamMsg, errorMsg, containerMsg, missingMsg, missingParamHint, generatedCssList, mapCreatedCssIndex, cssIdEndOrig);
                    }
                }
                else
                {
                    ideCss = span.CssIdBeg;
                    if (tableCss != null)
                    {
                        object ixssCon = ideCss;
                        if (tableCss.TryGetValue(ideCss, ref ixssCon))
                        {
                            ideCss = (int)ixssCon;
                        }
                    }

                    mapCrossSections.TryGetValue(ideCss, out cssEnd);
                }

                // Both ends must resolve. With the end parametric and CssInEndFromDB set, cssEnd
                // stays null and the result is false.
                return cssBegin != null && cssEnd != null;
            }
            else if (span.TypeCrossSection == 2)
            {
                // Try get values
                int ideCss = span.CssIdBeg;
                // Type 2: begin and end ids are converted and looked up separately; a missing or
                // null entry on either side gives false.
                if (tableCss != null)
                {
                    object ixssCon = ideCss;
                    if (tableCss.TryGetValue(ideCss, ref ixssCon))
                    {
                        ideCss = (int)ixssCon;
                    }
                }

                if (!mapCrossSections.TryGetValue(ideCss, out cssBegin))
                {
                    return false;
                }

                if (cssBegin == null)
                {
                    return false;
                }

                ideCss = span.CssIdEnd;
                if (tableCss != null)
                {
                    object ixssCon = ideCss;
                    if (tableCss.TryGetValue(ideCss, ref ixssCon))
                    {
                        ideCss = (int)ixssCon;
                    }
                }

                if (!mapCrossSections.TryGetValue(ideCss, out cssEnd))
                {
                    return false;
                }

                if (cssEnd == null)
                {
                    return false;
                }

                // Both ends are existing sections, so nothing new is created for type 2.
                return true;
            }

            return false;
        }

        /// <summary>
        /// Create cross section by geometry in XML.
        /// </summary>
        /// <param name="defFile">The definition file.</param>
        /// <param name="ns">The ns.</param>
        /// <param name="cssElements">The CSS elements.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="mapCrossSections">The map crossections.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <param name="missingParamMsgInp">The missing parameter MSG inp.</param>
        /// <param name="errorMsgInp">The error MSG inp.</param>
        /// <param name="containerMsgInp">The container MSG inp.</param>
        /// <param name="missingMsgInp">The missing MSG inp.</param>
        /// <param name="nonConf">The non conf.</param>
        /// <param name="addSteelCss">If true steel css are add into mapping, otherwise there is not</param>
        /// <param name="missingParamHint">The missing parameter hint.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        private static bool CreateNumericalCrossSections(XElement defFile, XNamespace ns, XElement cssElements, ICssFactory cssFactory,
            IDictionary<int, ICrossSection> mapCrossSections, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials,
            string missingParamMsgInp, string errorMsgInp, string containerMsgInp, string missingMsgInp, IDictionary<string, IList<Guid>> nonConf = null, bool addSteelCss = true, string missingParamHint = "")
        {
            // Same shared state set-up as CreateCrossSections; the values passed are the ones it
            // has just stored.
            nonConformity = nonConf;
            missingParamMsg = missingParamMsgInp;
            errorMsg = errorMsgInp;
            containerMsg = containerMsgInp;
            missingMsg = missingMsgInp;

            string progIDString = cssElements.Element(ns + "table").Attribute("t").Value;
            // Guard against other table types, which CreateCrossSections handles itself.
            if (!progIDString.Equals("EP_CrossSection.EP_.1"))
            {
                return false;
            }

            // 3. create cross-section
            XElement csss = GetContainerDef(ns, defFile, "{2127A9B3-36BD-11D4-B337-00104BC3B531}", progIDString);
            string nodeCssName = GetHeaderString(ns, cssElements, "Name", csss, "{4364BC01-AAB7-11D4-B3D9-00104BC3B531}", "p", true, missingParamMsg, missingParamHint);
            // Name and Material columns are required; no geometry column is read for this table
            // type.
            string nodeMaterial = GetHeaderString(ns, cssElements, "Material", csss, "{D90C21B4-C7A8-11D4-B415-00104BC3B531}", "p", true, missingParamMsg, missingParamHint);

            IEnumerable<XElement> cssRows = cssElements.Descendants(ns + "obj");
            foreach (XElement css in cssRows)
            {
                // The raw XML id is used as the section id.
                int ideCss = GetIntXmlAtt(css, "id");

                // Read parameter and created cross-section
                // Get parameters
                string cssName = css.Element(ns + nodeCssName).Attribute("v").Value;
                XElement ns1 = css.Element(ns + nodeMaterial);
                // Rows without a Material cell produce no section.
                if (ns1 != null)
                {
                    int ideMaterial = GetIntXmlAtt(ns1, "i");
                    IMaterial material = null;
                    // A material id not in mapMaterials is reported and replaced by a concrete
                    // material from the factory, so the row still yields a section.
                    if (!mapMaterials.TryGetValue(ideMaterial, out material))
                    {
                        AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), cssName);
                        material = matFactory.CreateMatConcrete(0);
                    }

                    // Every section of this table type is recorded as a nonconformity, since it
                    // receives a fixed placeholder rectangle.
                    AddCssNonconformity(new Guid("953F74FD-305D-4C2E-B302-E5BC15B93327"), cssName);
                    ICrossSection cssIdea = null;
                    if (material is IMatSteel)
                    {
                        // Steel gets a 0.1 by 0.1 rectangle and concrete 0.2 by 0.2; other
                        // material types give no section.
                        cssIdea = cssFactory.CreateRectangle(0.1, 0.1, material, ideCss);
                    }
                    else if (material is IMatConcrete)
                    {
                        cssIdea = cssFactory.CreateRectangle(0.2, 0.2, material, ideCss);
                    }

                    if (cssIdea != null)
                    {
                        cssIdea.Name = cssName;
                        // No conversion table is used here, and a repeated id makes Dictionary.Add
                        // throw.
                        mapCrossSections.Add(ideCss, cssIdea);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the span rows of an arbitrary beam. cssByParams turns true when any row holds a
        /// begin or end first-parameter cell, and only rows with positive length are returned.
        /// </summary>
        private static IList<SpanBeamDataXml> GetArbBeamSpansData(XElement spansParam, XElement nodesDef, out bool cssByParams)
        {
            cssByParams = false;
            XNamespace ns = spansParam.GetDefaultNamespace();
            IList<SpanBeamDataXml> results = new List<SpanBeamDataXml>();

            // Default column names p0 to p10 are used when no definition is given; with a
            // definition, each is replaced when it names the property.
            string nodeLength = "p0";
            string nodeTypeCss = "p1";
            string nodeIdeCss = "p2";
            string nodeTypeIdeCssStr = "p3";

            string nodeIdeCssp = "p4";
            string nodeTypeCsspStr = "p5";
            string nodeBegIdeDb = "p6";
            string nodeBegFirstPar = "p7";
            string nodeEndIdeDb = "p8";
            string nodeEndFirstPar = "p9";

            string nodeHeightAlignment = "p10";
            if (nodesDef != null)
            {
                nodeLength = GetPropertyName(nodeLength, ns, nodesDef, "{00000000-E640-4470-8F9F-275263C95844}", "", "", "", true);
                nodeTypeCss = GetPropertyName(nodeTypeCss, ns, nodesDef, "{A3C75440-4D7E-4F42-98CC-2507E6BC1B54}", "", "", "", true);
                nodeIdeCss = GetPropertyName(nodeIdeCss, ns, nodesDef, "{5AA00426-3642-4D3C-A24B-78C13522C120}", "", "", "", true);
                nodeTypeIdeCssStr = GetPropertyName(nodeTypeIdeCssStr, ns, nodesDef, "{F2CF1921-FD89-422E-9310-BD6F001FF9DA}", "", "", "", true);
                nodeIdeCssp = GetPropertyName(nodeIdeCssp, ns, nodesDef, "{49ADB28E-2C1A-452A-8F92-0AA32352946E}", "", "", "", true);
                nodeTypeCsspStr = GetPropertyName(nodeTypeCsspStr, ns, nodesDef, "{5C034F83-FAF0-4D6B-92C0-5C74AACAFEF9}", "", "", "", true);
                nodeBegIdeDb = GetPropertyName(nodeBegIdeDb, ns, nodesDef, "{F5FA3CE8-D85B-4B0D-0100-000000000000}", "", "", "", true);
                nodeBegFirstPar = GetPropertyName(nodeBegFirstPar, ns, nodesDef, "{09B721F3-D7C0-4B80-0100-000000000000}", "", "", "", true);
                nodeEndIdeDb = GetPropertyName(nodeEndIdeDb, ns, nodesDef, "{F5FA3CE8-D85B-4B0D-0200-000000000000}", "", "", "", true);
                nodeEndFirstPar = GetPropertyName(nodeEndFirstPar, ns, nodesDef, "{09B721F3-D7C0-4B80-0200-000000000000}", "", "", "", true);
                nodeHeightAlignment = GetPropertyName(nodeHeightAlignment, ns, nodesDef, "{BEFDF51A-C4F6-479F-BCF4-CD13230DA5A9}", "", "", "", true);
            }

            IEnumerable<XElement> rows = spansParam.Descendants(ns + "row");
            foreach (XElement row in rows)
            {
                SpanBeamDataXml data = new SpanBeamDataXml();

                // Each cell is optional; a missing one leaves the field at its default.
                XElement node = row.Element(ns + nodeLength);
                if (node != null)
                {
                    data.Length = GetDoubleXmlAtt(ns, row, nodeLength, "v");
                }

                node = row.Element(ns + nodeTypeCss);
                if (node != null)
                {
                    data.TypeCrossSection = GetIntXmlAtt(node, "v");
                }

                node = row.Element(ns + nodeIdeCss);
                if (node != null)
                {
                    // Begin and end section ids come from the i attribute; the remaining flag
                    // cells come from v.
                    data.CssIdBeg = GetIntXmlAtt(node, "i");
                }

                node = row.Element(ns + nodeTypeIdeCssStr);
                if (node != null)
                {
                    data.CssIdEnd = GetIntXmlAtt(node, "i");
                }

                node = row.Element(ns + nodeIdeCssp);
                if (node != null)
                {
                    data.CssIdBegParam = GetIntXmlAtt(node, "v");
                }

                node = row.Element(ns + nodeTypeCsspStr);
                if (node != null)
                {
                    data.CssIdEndParam = GetIntXmlAtt(node, "v");
                }

                node = row.Element(ns + nodeBegIdeDb);
                if (node != null)
                {
                    // The FromDB flags are true only for the value 1.
                    data.CssInBegFromDB = GetIntXmlAtt(node, "v") == 1;
                }

                node = row.Element(ns + nodeBegFirstPar);
                if (node != null)
                {
                    // Any first-parameter cell, begin or end, sets cssByParams, whatever its
                    // value.
                    data.CssInBegFirstParam = GetDoubleXmlAtt(node, "v");
                    cssByParams = true;
                }

                node = row.Element(ns + nodeEndIdeDb);
                if (node != null)
                {
                    data.CssInEndFromDB = GetIntXmlAtt(node, "v") == 1;
                }

                node = row.Element(ns + nodeEndFirstPar);
                if (node != null)
                {
                    data.CssInEndFirstParam = GetDoubleXmlAtt(node, "v");
                    cssByParams = true;
                }

                // Rows with zero or negative length are left out of the result.
                if (data.Length.IsGreater(0))
                {
                    results.Add(data);
                }

                node = row.Element(ns + nodeHeightAlignment);
                if (node != null)
                {
                    data.Alignment = GetIntXmlAtt(node, "v");
                }
            }

            return results;
        }

        #endregion NEW METHODS

        #region HAUNCH

        /// <summary>
        /// Adds the haunches.
        /// </summary>
        /// <param name="defFile">The definition file.</param>
        /// <param name="ns">The ns.</param>
        /// <param name="root">The root.</param>
        /// <param name="cssHaunch">The Css haunch.</param>
        /// <param name="missingParamMsgInp">The missing parameter MSG inp.</param>
        /// <param name="errorMsgInp">The error MSG inp.</param>
        /// <param name="containerMsgInp">The container MSG inp.</param>
        /// <param name="missingMsgInp">The missing MSG inp.</param>
        /// <param name="nonConf">The non conf.</param>
        public static void AddHaunches(
            XElement defFile,
            XNamespace ns,
            XElement root,
            IList<HaunchDataXml> cssHaunch,
            string missingParamMsgInp,
            string errorMsgInp,
            string containerMsgInp,
            string missingMsgInp,
            string missingParamHint,
            IDictionary<string, IList<Guid>> nonConf = null)
        {
            // Stores messages and the nonconformity dictionary for the helpers below.
            missingParamMsg = missingParamMsgInp;
            errorMsg = errorMsgInp;
            containerMsg = containerMsgInp;
            missingMsg = missingMsgInp;
            nonConformity = nonConf;

            XElement haunchCont = GetContainer(ns, root, "{AFA13464-9AD1-4691-880A-9AF1F41351F1}");
            if (haunchCont != null)
            {
                string type = haunchCont.Element(ns + "table").Attribute("t").Value;
                XElement haunc = GetContainerDef(ns, defFile, "{AFA13464-9AD1-4691-880A-9AF1F41351F1}", type);
                // Reference Table and Alignment are optional; Name, Position, Cross-section and
                // Parameters are required.
                string refParam = GetHeaderString(ns, haunchCont, "Reference Table", haunc, "{8F96D00B-2125-411D-9218-EF0038D0056F}", "p", false, missingParamMsgInp, missingParamHint);
                string nodeName = GetHeaderString(ns, haunchCont, "Name", haunc, "{4364BC01-AAB7-11D4-B3D9-00104BC3B531}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeCoordPosition = GetHeaderString(ns, haunchCont, "Position", haunc, "{64C58A80-786F-44D4-AF8E-E72B7F1ACF7F}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeCss = GetHeaderString(ns, haunchCont, "Cross-section", haunc, "{07CA475A-E8C9-48D6-83CA-4320D1CB7B2A}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeParam = GetHeaderString(ns, haunchCont, "Parameters", haunc, "{1DC504C3-85BE-4323-B1EB-BADB2FA6A82B}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeHeightAlignment = GetHeaderString(ns, haunchCont, "Alignment", haunc, "{BEFDF51A-C4F6-479F-BCF4-CD13230DA5A9}", "p", false, missingParamMsgInp, missingParamHint);
                IEnumerable<XElement> haunchRows = haunchCont.Descendants(ns + "obj");
                foreach (XElement row in haunchRows)
                {
                    HaunchDataXml haunch = new HaunchDataXml();
                    // The row id identifies the haunch record.
                    haunch.DataId = GetIntXmlAtt(row, "id");
                    string nameHaunch = string.Empty;
                    if (!nodeName.Equals(string.Empty))
                    {
                        nameHaunch = row.Element(ns + nodeName).Attribute("v").Value;
                    }

                    XElement node = null;
                    if (!refParam.Equals(string.Empty))
                    {
                        node = row.Element(ns + refParam);
                        // A MemberId below 1 means no referenced member; the haunch is reported
                        // under its name and skipped.
                        haunch.MemberId = GetReferenceMemberId(node, haunc, "{ECB5D684-7357-11D4-9F6C-00104BC3B443}", missingParamMsgInp);
                        if (haunch.MemberId < 1)
                        {
                            AddCssNonconformity(new Guid("C343511B-CA5E-4C8A-9CC0-95729079F7CE"), nameHaunch);
                            continue;
                        }
                    }
                    else
                    {
                        // Without a Reference Table column, the haunch is kept with its default
                        // MemberId and reported.
                        AddCssNonconformity(new Guid("C343511B-CA5E-4C8A-9CC0-95729079F7CE"), nameHaunch);
                    }

                    if (!nodeCoordPosition.Equals(string.Empty))
                    {
                        XElement haunchPosition = row.Element(ns + nodeCoordPosition);
                        // A missing Position cell reads as 0, which leads to the default length
                        // below.
                        haunch.Position = GetIntXmlAtt(haunchPosition, "v");
                    }

                    // Positions 2, 3 and 5 carry their own coordinate definition and length, whose
                    // columns are required and resolved per row. Every other position gets a
                    // relative length of 0.5.
                    if (haunch.Position == 2 || haunch.Position == 3 || haunch.Position == 5)
                    {
                        string nodeCoordDef = GetHeaderString(ns, haunchCont, "Coord. definition", haunc, "{EDA4B5AB-8A80-11D4-A414-000000000000}", "p", true, missingParamMsgInp, missingParamHint);
                        string nodeLengthPart = GetHeaderString(ns, haunchCont, "Length x", haunc, "{EDA4B5AE-8A80-11D4-A414-000000000000}", "p", true, missingParamMsgInp, missingParamHint);
                        if (!nodeCoordDef.Equals(string.Empty))
                        {
                            XElement haunchCoordDef = row.Element(ns + nodeCoordDef);
                            // Value 1 means relative coordinates.
                            haunch.RelativeCoordDef = GetIntXmlAtt(haunchCoordDef, "v") == 1;
                        }

                        if (!nodeLengthPart.Equals(string.Empty))
                        {
                            XElement haunchLength = row.Element(ns + nodeLengthPart);
                            haunch.Length = GetDoubleXmlAtt(haunchLength, "v");
                        }
                    }
                    else
                    {
                        haunch.RelativeCoordDef = true;
                        haunch.Length = 0.5;
                    }

                    if (!nodeCss.Equals(string.Empty))
                    {
                        XElement haunchCss = row.Element(ns + nodeCss);
                        // The haunch refers to its base cross-section by XML id through the i
                        // attribute; CreateHauchCss later looks that id up unconverted.
                        haunch.CssId = GetIntXmlAtt(haunchCss, "i");
                    }

                    if (!nodeParam.Equals(string.Empty))
                    {
                        XElement haunchParam = row.Element(ns + nodeParam);
                        // Parameters are name and value pairs that CreateHauchCss blends into the
                        // base section's parameters.
                        haunch.CssParameters = GetHanchCssParameters(haunchParam, haunc);
                    }

                    if (!nodeHeightAlignment.Equals(string.Empty))
                    {
                        XElement haunchHeightAlignment = row.Element(ns + nodeHeightAlignment);
                        haunch.Alignment = GetIntXmlAtt(haunchHeightAlignment, "v");
                    }

                    // Every haunch that passed the member check is added, whether or not its
                    // optional cells were present.
                    cssHaunch.Add(haunch);
                }
            }
        }

        /// <summary>
        /// Gets the last Css identifier.
        /// </summary>
        /// <param name="tableCss">The table Css.</param>
        /// <param name="tableGeneratedCss">The table generated Css.</param>
        /// <param name="mapCrossSections">The map crossections.</param>
        /// <returns></returns>
        public static int GetLastCssId(ISimpleConversionTableID tableCss,
            ISimpleConversionTableID tableGeneratedCss, IDictionary<int, ICrossSection> mapCrossSections)
        {
            // Enumerable.Max throws on an empty map, so at least one section must exist. E.g. keys
            // {1, 2, 7}, tableCss max 9 and generated max 12 give 12; without tableCss the
            // generated table is ignored and 7 is returned.
            int maxCssId = mapCrossSections.Max(c => c.Key);
            int ideCss = -1;
            if (tableCss != null)
            {
                ideCss = tableCss.MaxKey();
                if (tableGeneratedCss != null)
                {
                    ideCss = Math.Max(ideCss, tableGeneratedCss.MaxKey());
                }

                maxCssId = Math.Max(maxCssId, ideCss);
            }

            return maxCssId;
        }

        /// <summary>
        /// Creates the haunch Css.
        /// </summary>
        /// <param name="defFile">The definition file.</param>
        /// <param name="root">The root.</param>
        /// <param name="tableCss">The table Css.</param>
        /// <param name="tableGeneratedCss">The table generated Css.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="mapCrossSections">The map crossections.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <param name="haunch">The haunch.</param>
        /// <param name="relPos">The relative position.</param>
        /// <param name="missingParamMsgInp">The missing parameter MSG inp.</param>
        /// <param name="errorMsgInp">The error MSG inp.</param>
        /// <param name="containerMsgInp">The container MSG inp.</param>
        /// <param name="missingMsgInp">The missing MSG inp.</param>
        /// <param name="generatedCssList">The generated Css list.</param>
        /// <param name="mapCreatedCssIndex">Index of the map created Css.</param>
        /// <param name="cssIdOrig">The original Css identifier.</param>
        /// <param name="missingParamHint">The missing parameter hint.</param>
        /// <returns></returns>
        public static ICrossSection CreateHauchCss(
            XElement defFile,
            XElement root,
            ISimpleConversionTableID tableCss,
            ISimpleConversionTableID tableGeneratedCss,
            ICssFactory cssFactory,
            IDictionary<int, ICrossSection> mapCrossSections,
            IMaterialFactory matFactory,
            IDictionary<int, IMaterial> mapMaterials,
            HaunchDataXml haunch,
            double relPos,
            string missingParamMsgInp,
            string errorMsgInp,
            string containerMsgInp,
            string missingMsgInp,
            string missingParamHint,
            IList<GeneratedCss> generatedCssList,
            IDictionary<string, int> mapCreatedCssIndex,
            int cssIdOrig)
        {
            // Message texts are stored for the header lookups below.
            missingParamMsg = missingParamMsgInp;
            errorMsg = errorMsgInp;
            containerMsg = containerMsgInp;
            missingMsg = missingMsgInp;

            XNamespace ns = root.GetDefaultNamespace();
            // The base section is read again from the cross-section container, so the haunch
            // section uses the same builders as CreateCrossSections.
            XElement cssCont = GetContainer(ns, root, "{2127A9B3-36BD-11D4-B337-00104BC3B531}");
            if (cssCont != null)
            {
                string progIDString = cssCont.Element(ns + "table").Attribute("t").Value;
                XElement csss = GetContainerDef(ns, defFile, "{2127A9B3-36BD-11D4-B337-00104BC3B531}", progIDString);
                // All five columns are required; a missing one throws.
                string nodeCssName = GetHeaderString(ns, cssCont, "Name", csss, "{4364BC01-AAB7-11D4-B3D9-00104BC3B531}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeType = GetHeaderString(ns, cssCont, "Type", csss, "{D90C21C0-C7A8-11D4-B415-00104BC3B531}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeParam = GetHeaderString(ns, cssCont, "Parameters", csss, "{8FB50711-37F9-4FCA-8135-E5EE1D5CCA8F}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeCatalog = GetHeaderString(ns, cssCont, "Catalog ID", csss, "{AABC561A-C776-41DC-83FE-26DAF0F4A948}", "p", true, missingParamMsgInp, missingParamHint);
                string nodeCatalogItem = GetHeaderString(ns, cssCont, "Catalog item", csss, "{AABC561B-C776-41DC-83FE-26DAF0F4A948}", "p", true, missingParamMsgInp, missingParamHint);

                IEnumerable<XElement> cssRows = cssCont.Descendants(ns + "obj");
                foreach (XElement css in cssRows)
                {
                    // Rows are matched by the haunch's XML id, not by a converted id; the loop
                    // ends at the first match by break or return.
                    if (GetIntXmlAtt(css, "id") != haunch.CssId)
                    {
                        continue;
                    }

                    if (nodeParam.Equals(string.Empty))
                    {
                        // An empty Parameters column name always throws here.
                        ExceptionCheck(nodeParam, "Parameters", css.ToString(), missingParamMsgInp);
                        break;
                    }

                    XElement paramNodes = css.Element(ns + nodeParam);
                    IDictionary<string, double> paramCss = GetCssParameters(csss, paramNodes);
                    IList<int> idMaterials = GetCssMaterial(csss, paramNodes);
                    int ideMaterial = idMaterials != null && idMaterials.Count > 0 ? idMaterials[0] : 0;
                    // A base section without parameters cannot be varied, so the result is null.
                    if (paramCss.Count < 1)
                    {
                        break;
                    }

                    // 3. Create list of parameters
                    string cssType = string.Empty;
                    string cssCatalogItem = string.Empty;
                    string cssCata = string.Empty;
                    string cssName = string.Empty;
                    GetCrossSectionParamFromXml(ns, cssCont, css, nodeCssName, nodeType, nodeCatalog, nodeCatalogItem, out cssType, out cssCatalogItem, out cssCata, out cssName);
                    // The haunch parameters are blended into the base parameters at relPos; see
                    // CreateNewCssParam.
                    IDictionary<string, double> newParam = CreateNewCssParam(paramCss, haunch.CssParameters, relPos);
                    // A section generated earlier from the same base id with the same parameters,
                    // within 1e-4, is reused instead of creating a duplicate.
                    ICrossSection newCss = CheckGeneratedCss(haunch.CssId, newParam, generatedCssList);
                    if (newCss != null)
                    {
                        return newCss;
                    }
                    else
                    {
                        // 4. Create cross-section
                        int newIdeCss = GetLastCssId(tableCss, tableGeneratedCss, mapCrossSections) + 1;
                        // The default id is one above every known id. cssIdOrig is used instead
                        // when it is positive, not yet in the map, and already recorded in
                        // tableGeneratedCss, e.g. cssIdOrig 40 reserved there and unused gives id
                        // 40.
                        if (cssIdOrig > 0)
                        {
                            if (!mapCrossSections.Any(c => c.Key == cssIdOrig))
                            {
                                if (tableCss != null)
                                {
                                    object ixssCon = -1;
                                    if (tableGeneratedCss != null &&
                                        tableGeneratedCss.TryGetValue(cssIdOrig, ref ixssCon))
                                    {
                                        newIdeCss = cssIdOrig;
                                    }
                                }
                            }
                        }

                        // Only parametric builders are used; a null result ends the search with
                        // null.
                        newCss = CreateIdeaCssFromParams(cssCata, cssType, cssCatalogItem, newParam, newIdeCss, ideMaterial,
                            cssFactory, matFactory, mapMaterials);
                        if (newCss != null)
                        {
                            int index = 1;
                            // The name counter works as in GetRotatedCrossSectionId, e.g. the
                            // second haunch section from "H1" is named "H1_2".
                            if (mapCreatedCssIndex.TryGetValue(cssName, out index))
                            {
                                index++;
                                mapCreatedCssIndex.Remove(cssName);
                            }
                            else
                            {
                                index = 1;
                            }

                            newCss.Id = newIdeCss;
                            // Dictionary.Add throws if the chosen id already exists; the cssIdOrig
                            // branch only uses ids absent from the map.
                            mapCrossSections.Add(newCss.Id, newCss);
                            object ixssCon = -1;
                            // The new id is recorded in tableGeneratedCss when missing, mapping to
                            // itself, so later id allocation through MaxKey takes it into account.
                            if (tableGeneratedCss != null && !tableGeneratedCss.TryGetValue(newIdeCss, ref ixssCon))
                            {
                                tableGeneratedCss.Add(newIdeCss,
                                    newIdeCss);
                            }

                            mapCreatedCssIndex.Add(cssName, index);
                            newCss.Name = cssName + "_" + index;

                            // Caching the section with its base id and parameters lets
                            // CheckGeneratedCss return it for later identical haunches.
                            generatedCssList.Add(new GeneratedCss(haunch.CssId, newParam, newCss));
                            return newCss;
                        }
                    }

                    break;
                }
            }

            // null when the container, the base row or a buildable shape is missing.
            return null;
        }

        /// <summary>
        /// Get css parameters - name - value
        /// </summary>
        /// <param name="nodesDef">The nodes definition.</param>
        /// <param name="haunchParam">The haunch parameter.</param>
        /// <returns></returns>
        private static IDictionary<string, double> GetHanchCssParameters(XElement haunchParam, XElement nodesDef)
        {
            // Default columns p0 and p1 apply without a definition; a definition replaces them
            // when it names the properties.
            XNamespace ns = haunchParam.GetDefaultNamespace();
            IDictionary<string, double> paramCss = new Dictionary<string, double>();
            string nodeName = "p0";
            string nodeLength = "p1";
            if (nodesDef != null)
            {
                nodeName = GetPropertyName(nodeName, ns, nodesDef, "{389B00F7-5EE9-428B-BE8A-15727A8E57D1}", "", "", "", true);
                nodeLength = GetPropertyName(nodeLength, ns, nodesDef, "{138BF88D-1C80-4702-BE41-9E068C4F6131}", "", "", "", true);
            }

            IEnumerable<XElement> rows = haunchParam.Descendants(ns + "row");
            foreach (XElement row in rows)
            {
                XElement name = row.Element(ns + nodeName);
                // Rows lacking name or value are skipped, and a repeated name throws from
                // Dictionary.Add.
                if (row.Element(ns + nodeLength) != null && name != null)
                {
                    string key = name.Attribute("v").Value;
                    double value = GetDoubleXmlAtt(ns, row, nodeLength, "v");
                    paramCss.Add(key, value);
                }
            }

            return paramCss;
        }

        /// <summary>
        /// Creates the new css parameter.
        /// </summary>
        /// <param name="origParam">The original parameter.</param>
        /// <param name="newParam">The new parameter.</param>
        /// <param name="relPos">The relative position.</param>
        /// <returns></returns>
        private static IDictionary<string, double> CreateNewCssParam(IDictionary<string, double> origParam, IDictionary<string, double> newParam, double relPos)
        {
            // Every base parameter is kept. One that also appears exactly once in newParam moves
            // toward it linearly, value + (new - value) * relPos, e.g. H 0.6, new 0.9 and relPos
            // 0.5 give 0.75. Keys only in newParam are ignored.
            Dictionary<string, double> finalParameter = new Dictionary<string, double>();
            foreach (KeyValuePair<string, double> param in origParam)
            {
                double value = param.Value;
                if (newParam.Where(p => p.Key == param.Key).Count() == 1)
                {
                    double newValue = newParam.Where(p => p.Key == param.Key).FirstOrDefault().Value;
                    value = value + (newValue - value) * relPos;
                }

                finalParameter.Add(param.Key, value);
            }

            return finalParameter;
        }

        /// <summary>
        /// Gets the generated Css.
        /// </summary>
        /// <param name="originalCssId">The original Css identifier.</param>
        /// <param name="param">The parameter.</param>
        /// <returns></returns>
        private static ICrossSection CheckGeneratedCss(int originalCssId, IDictionary<string, double> param, IList<GeneratedCss> generatedCssList)
        {
            // No list means nothing has been generated yet.
            if (generatedCssList == null)
            {
                return null;
            }

            // Candidates must share the base id and the parameter count. A candidate matches when
            // every one of its parameters is found in param within 1e-4, and the first match wins.
            foreach (GeneratedCss css in generatedCssList.Where(c => c.CssId == originalCssId && c.CssParameters.Count == param.Count))
            {
                bool isIdentical = true;
                foreach (KeyValuePair<string, double> oldParam in css.CssParameters)
                {
                    double value = 0;
                    isIdentical = isIdentical ? param.TryGetValue(oldParam.Key, out value) : false;
                    isIdentical = isIdentical ? oldParam.Value.IsEqual(value, 0.0001) : false;
                }

                if (isIdentical)
                {
                    return css.CrossSection;
                }
            }

            return null;
        }

        private static ICrossSection CreateGeneralSteelIdeaCssFromFibres(
            XElement nodesDef,
            XNamespace ns,
            XElement csss,
            XElement css,
            int ideCss,
            IList<int> idMaterials,
            ICssFactory cssFactory,
            IMaterialFactory matFactory,
            IDictionary<int, IMaterial> mapMaterials,
            string missingParamHint,
            string cssData,
            string cssType,
            string cssCatalogItem,
            Func<ICrossSection, IDictionary<int, IList<FibreSettings>>, bool> recalculateGeneralCrossSection)
        {
            cssType = cssType.TrimEnd(' ');

            // Create cold formed CHS, cold formed RHS, WI Steel Welded Sections from fibres
            bool cssProcessed = false;
            // Only closed catalog items 0 and 1 and sheet-welded items 0 to 6 and 10 to 13 are
            // built from fibres. Any other steel section returns null and the caller uses a
            // placeholder rectangle.
            if (cssData.Equals("EP_CssLib.EP_ProfLib_Closed.1"))
            {
                cssProcessed = cssCatalogItem.Equals("0") || cssCatalogItem.Equals("1");
            }
            else if (cssData.Equals("EP_CssLib.EP_ProfLib_SheetWelded.1"))
            {
                cssProcessed = cssCatalogItem.Equals("0") || cssCatalogItem.Equals("1") || cssCatalogItem.Equals("2") || cssCatalogItem.Equals("3") || cssCatalogItem.Equals("4") || cssCatalogItem.Equals("5") || cssCatalogItem.Equals("6") || cssCatalogItem.Equals("10") || cssCatalogItem.Equals("11") || cssCatalogItem.Equals("12") || cssCatalogItem.Equals("13");
            }

            // Now is implemented general steel css from fibres only for css in list above
            // In case of internal or edge connection there can be also general css (bolts) no supported in check bar
            if (cssProcessed)
            {
                IDictionary<int, IList<FibreSettings>> paramCssGen;
                // All fibres are kept, with no subset, and several components are allowed.
                ICrossSection ssIdea = CreateIdeaCssFromFibres(nodesDef, ns, csss, css, ideCss, idMaterials, cssFactory,
                    matFactory, mapMaterials, null, missingParamHint, true, out paramCssGen);
                if (ssIdea != null && ssIdea.Components != null && ssIdea.Components.Items.Count > 0)
                {
                    if (recalculateGeneralCrossSection != null)
                    {
                        // A callback returning false rejects the section, so the caller falls back
                        // to the placeholder.
                        if (!recalculateGeneralCrossSection(ssIdea, paramCssGen))
                        {
                            return null;
                        }
                    }

                    return ssIdea;
                }
            }

            // null also when the fibres produced no component.
            return null;
        }

        private static ICrossSection CreateIdeaCssFromFibres(
            XElement nodesDef,
            XNamespace ns,
            XElement csss,
            XElement css,
            int ideCss,
            IList<int> idMaterials,
            ICssFactory cssFactory,
            IMaterialFactory matFactory, IDictionary<int,
            IMaterial> mapMaterials,
            IList<CssFibre> usedCssFibres,
            string missingParamHint,
            bool moreComponentAvailable,
            out IDictionary<int, IList<FibreSettings>> paramCssGen)
        {
            paramCssGen = null;
            // The Fibre column is located in the header of the container passed as csss, with the
            // definition overriding; it is required and an empty result throws.
            string nodeFibre = GetHeaderString(ns, csss, "Fibre", nodesDef, "{CF0CC0D7-A90E-4478-AC17-B0460A0DD476}", "p", true, missingParamMsg, missingParamHint);
            if (nodeFibre.Equals(string.Empty))
            {
                ExceptionCheck(nodeFibre, "Fibre", css.ToString(), missingParamMsg);
            }
            else
            {
                XElement pointNodes = css.Element(ns + nodeFibre);
                // Fibre rows are grouped per component, optionally reduced to the picked subset,
                // and turned into regions.
                paramCssGen = GetCssGeneralParametersFibre(nodesDef, pointNodes);
                paramCssGen = UpdateCssFibres(paramCssGen, usedCssFibres);
                if (paramCssGen != null)
                {
                    return CreateIdeaCssGeneral(paramCssGen, ideCss, idMaterials, cssFactory, matFactory, mapMaterials, moreComponentAvailable);
                }
            }

            return null;
        }

        private static IList<CssFibre> CreateUsedFibresList(string cssCata, string cssType, string cssCatalogItem)
        {
            // Lists the fibres that form the outline of some precast and bridge catalog items.
            // Each CssFibre pairs a component index with a fibre index inside that component, and
            // the list order becomes the outline order. Items not listed return null, meaning all
            // fibres are used.
            IList<CssFibre> usedCssFibres = null;
            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');
            if (cssCata.Equals("EP_CssLib.EP_ProfLib_Precast.1"))
            {
                // Precast items match by type name or catalog item index; trailing spaces were
                // trimmed so the comparisons are exact.
                if (cssType.Equals("Precast1") || cssCatalogItem.Equals("0"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,7),
                        new CssFibre(0,8),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12)
                    };
                }
                else if (cssType.Equals("Precast3") || cssCatalogItem.Equals("2"))// Precast 3
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,8),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14)
                    };
                }
                else if (cssType.Equals("Precast4") || cssCatalogItem.Equals("3"))// Precast 4
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(1,6),
                        new CssFibre(1,7),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12)
                    };
                }
                else if (cssType.Equals("Precast5") || cssCatalogItem.Equals("4"))// Precast 5
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,15),
                        new CssFibre(0,16),
                        new CssFibre(0,17),
                        new CssFibre(0,18)
                    };
                }
                else if (cssType.Equals("Precast7") || cssCatalogItem.Equals("6"))// Precast 7
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(0,7),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,15),
                        new CssFibre(0,16)
                    };
                }
            }
            else if (cssCata.Equals("EP_CssLib.EP_ProfLib_Bridge.1"))
            {
                // Bridge items are matched by catalog item index only.
                if (cssCatalogItem.Equals("10"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(0,7),
                        new CssFibre(0,8),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12)
                    };
                }
                else if (cssCatalogItem.Equals("11"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,7),
                        new CssFibre(0,8),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(1,8),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(0,7),
                        new CssFibre(0,14)
                    };
                }
                else if (cssCatalogItem.Equals("12"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,19),
                        new CssFibre(0,20),
                        new CssFibre(0,21),
                        new CssFibre(0,22),
                        new CssFibre(0,23),
                        new CssFibre(0,24),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,15),
                        new CssFibre(0,16),
                        new CssFibre(0,17),
                        new CssFibre(0,18),
                        new CssFibre(1,8),
                        new CssFibre(0,6),
                        new CssFibre(0,7),
                        new CssFibre(0,8),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,24)
                    };
                }
                else if (cssCatalogItem.Equals("13"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(1,7),
                        new CssFibre(1,8),
                        new CssFibre(1,9),
                        new CssFibre(1,10),
                        new CssFibre(1,11),
                        new CssFibre(0,19),
                        new CssFibre(0,20),
                        new CssFibre(0,21),
                        new CssFibre(0,22),
                        new CssFibre(0,23),
                        new CssFibre(0,24)
                    };
                }
                else if (cssCatalogItem.Equals("14"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,16),
                        new CssFibre(0,17),
                        new CssFibre(0,18),
                        new CssFibre(0,19),
                        new CssFibre(0,20),
                        new CssFibre(0,21),
                        new CssFibre(0,22),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,15),
                        new CssFibre(1,8),
                        new CssFibre(0,7),
                        new CssFibre(0,8),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,22)
                    };
                }
                else if (cssCatalogItem.Equals("15"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(1,5),
                        new CssFibre(1,6),
                        new CssFibre(1,7),
                        new CssFibre(1,8),
                        new CssFibre(1,9),
                        new CssFibre(0,16),
                        new CssFibre(0,17),
                        new CssFibre(0,18),
                        new CssFibre(0,19),
                        new CssFibre(0,20),
                        new CssFibre(0,21),
                        new CssFibre(0,22)
                    };
                }
                else if (cssCatalogItem.Equals("16"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(0,7),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,9),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,15),
                        new CssFibre(0,16)
                    };
                }
                else if (cssCatalogItem.Equals("17"))
                {
                    usedCssFibres = new List<CssFibre>()
                    {
                        new CssFibre(0,1),
                        new CssFibre(0,2),
                        new CssFibre(0,3),
                        new CssFibre(0,4),
                        new CssFibre(0,5),
                        new CssFibre(0,6),
                        new CssFibre(0,7),
                        new CssFibre(0,8),
                        new CssFibre(1,1),
                        new CssFibre(1,2),
                        new CssFibre(1,3),
                        new CssFibre(1,4),
                        new CssFibre(1,5),
                        new CssFibre(0,10),
                        new CssFibre(0,11),
                        new CssFibre(0,12),
                        new CssFibre(0,13),
                        new CssFibre(0,14),
                        new CssFibre(0,15),
                        new CssFibre(0,16),
                        new CssFibre(0,17),
                        new CssFibre(0,18)
                    };

                }
            }

            // Using a fibre subset is itself recorded as a nonconformity for the current section.
            if (usedCssFibres != null)
            {
                AddCssNonconformity(new Guid("DEE3B4F6-705E-4B69-820F-F0D0D31B29AF"), actualCssName);
            }

            return usedCssFibres;
        }

        private static IDictionary<int, IList<FibreSettings>> UpdateCssFibres(IDictionary<int, IList<FibreSettings>> paramCssGen, IList<CssFibre> usedCssFibres)
        {
            // Without settings or without a subset, the settings pass through unchanged.
            if (paramCssGen == null || usedCssFibres == null)
            {
                return paramCssGen;
            }

            List<FibreSettings> usedFibres = new List<FibreSettings>();
            // Picks the fibres in subset order; a missing component or an index outside its list
            // is skipped silently.
            foreach (CssFibre usedFibre in usedCssFibres)
            {
                int key = usedFibre.ComponentInx;
                IList<FibreSettings> paramOld = null;
                if (paramCssGen.TryGetValue(key, out paramOld))
                {
                    int indexFibre = (int)usedFibre.FibreInx;
                    if (paramOld != null && indexFibre >= 0 && indexFibre < paramOld.Count)
                    {
                        usedFibres.Add(paramOld.ElementAt(indexFibre));
                    }
                }
            }

            // At least three points are needed for an area; the picked fibres then replace all
            // components as one component with key 0. E.g. 16 picked fibres give {0: 16 fibres};
            // two or fewer fall back to the full settings.
            if (usedFibres != null && usedFibres.Count > 2)
            {
                Dictionary<int, IList<FibreSettings>> newFibres = new Dictionary<int, IList<FibreSettings>>();
                newFibres.Add(0, usedFibres);
                return newFibres;
            }

            return paramCssGen;
        }

        private static ICrossSection CreateIdeaCssGeneral(
            IDictionary<int, IList<FibreSettings>> paramCss,
            int ideCss,
            IList<int> idMaterials,
            ICssFactory cssFactory,
            IMaterialFactory matFactory,
            IDictionary<int, IMaterial> mapMaterials,
            bool moreComponentAvailable)
        {
            // Empty settings give no section.
            if (paramCss.Count < 1)
            {
                return null;
            }

            List<IRegion2D> regions = new List<IRegion2D>();

            int i = 0;
            // Materials are assigned to components in order from idMaterials. Components beyond
            // the list use the first id, and 0 when the list is empty.
            int defaultInxMaterial = idMaterials != null && idMaterials.Count > 0 ? idMaterials[0] : 0;
            List<IMaterial> materials = new List<IMaterial>();
            foreach (var param in paramCss)
            {
                int ideMaterial = idMaterials != null && i < idMaterials.Count ? idMaterials[i] : defaultInxMaterial;
                i++;
                IMaterial material = null;
                // An unknown material id is reported and replaced by a concrete material from the
                // factory.
                if (!mapMaterials.TryGetValue(ideMaterial, out material))
                {
                    AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                    material = matFactory.CreateMatConcrete(0);
                }

                materials.Add(material);
                // Only a single component is shifted to its own centroid here. With several
                // components, the regions are shifted together below so their relative positions
                // stay intact.
                IRegion2D reg = CreateGeneralCss(GetPointsFromFibres(param.Value), null, paramCss.Count == 1);
                if (reg != null)
                {
                    regions.Add(reg);
                }
            }

            if (regions.Count > 0)
            {
                // With several components allowed, all regions are shifted around their common
                // centroid and kept.
                if (moreComponentAvailable)
                {
                    // Union of regions intersecting each other
                    IList<IRegion2D> manageRegions = CreateGeneralCss(regions);
                    return cssFactory.CreateGeneralShapeComponent(materials, manageRegions, 0, 0, 0, ideCss);
                }
                else
                {
                    // Otherwise only the first region is used, and the section is reported for the
                    // components left out.
                    AddCssNonconformity(new Guid("BC5BBADC-DFBF-422E-9D18-A1685298EC71"), actualCssName);

                    // Union of regions intersecting each other
                    IList<IRegion2D> manageRegions = CreateGeneralCss(new List<IRegion2D> { regions.First() });
                    return cssFactory.CreateGeneralShapeComponent(materials, manageRegions, 0, 0, 0, ideCss);
                }
            }

            return null;
        }

        private static IList<Point> GetPointsFromFibres(IList<FibreSettings> fibres)
        {
            // null fibres give null points, which CreateGeneralCss turns into no region.
            if (fibres != null)
            {
                List<Point> points = new List<Point>();
                foreach (var fibre in fibres)
                {
                    points.Add(fibre.Point);
                }

                return points;
            }

            return null;
        }

        private static ICrossSection CreateIdeaCssGeneral(IList<Point> points, ObservableList<IPolyLine2D> openings, int ideCss, int ideMaterial, ICssFactory cssFactory,
            IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            IMaterial material = null;
            // An unknown material is reported and replaced with concrete before the geometry is
            // checked, so a report can appear even when no section results.
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            // If Css has only 2 points, css will not be created
            if (points != null && points.Count > 2)
            {
                // Openings are carried over, and the region is shifted so its centroid lies at the
                // origin.
                IRegion2D reg = CreateGeneralCss(points, openings);
                if (reg == null)
                {
                    return null;
                }

                return cssFactory.CreateGeneralShape(material, reg, 0, 0, 0, ideCss);
            }

            return null;
        }

        /// <summary>
        /// Creates the general Css from all region
        /// </summary>
        /// <param name="regions">The regions.</param>
        /// <returns></returns>
        private static IList<IRegion2D> CreateGeneralCss(IList<IRegion2D> regions)
        {
            // Area and centroid are computed over all regions together; zero total area gives
            // null.
            Characteristics chrsAll = new Region2DCharacteristics().Calculate(regions);
            if (chrsAll.A.IsZero())
            {
                return null;
            }

            // Regions are rebuilt only when the common centroid lies away from the origin;
            // otherwise the input list is returned as is.
            if (!chrsAll.Cgx.IsZero() || !chrsAll.Cgy.IsZero())
            {
                List<IRegion2D> result = new List<IRegion2D>();
                foreach (var region in regions)
                {
                    // Set css to origin if cgx, cgy <> 0
                    IRegion2D shiftRegion = GetShiftedRegion(chrsAll.Cgx, chrsAll.Cgy, region, region.Openings as ObservableList<IPolyLine2D>);
                    if (shiftRegion != null)
                    {
                        result.Add(shiftRegion);
                    }
                }

                return result;
            }
            else
            {
                return regions;
            }
        }

        private static IRegion2D GetShiftedRegion(double cgx, double cgy, IRegion2D reg, ObservableList<IPolyLine2D> openings)
        {
            // Moves a region by the negative centroid, e.g. a centroid at (0.1, 0.25) moves that
            // point to (0, 0).
            Matrix matrix = new Matrix();
            matrix.Translate(-cgx, -cgy);
            PolyLine2D outline = PolyLine2DTransform.Transform(reg.Outline, ref matrix);

            IList<IPolyLine2D> opnings = null;
            // The openings argument only decides whether openings are copied; the transformed
            // openings are taken from reg itself. An argument that is null or empty, including
            // region openings that are not an ObservableList, drops them.
            if (openings != null && openings.Count > 0)
            {
                opnings = new ObservableList<IPolyLine2D>();
                for (int i = 0; i < reg.Openings.Count; i++)
                {
                    PolyLine2D op = PolyLine2DTransform.Transform(reg.Openings[i], ref matrix);
                    opnings.Add(op);
                }
            }

            if (opnings != null)
            {
                return new Region2D(outline, opnings);
            }

            return new Region2D(outline);
        }

        private static IRegion2D CreateGeneralCss(IList<Point> points, ObservableList<IPolyLine2D> openings, bool shiftToOrigin = true)
        {
            // Cleans and closes the point list into a polyline; fewer than three usable points
            // give null.
            IPolyLine2D ploly = CreateGeneralCssPolyLine(points);
            if (ploly == null)
            {
                return null;
            }

            Region2D reg = openings == null ? new Region2D(ploly) : new Region2D(ploly, openings);
            // With shiftToOrigin false, the region stays where the points put it.
            if (!shiftToOrigin)
            {
                return reg;
            }

            Characteristics chrs2 = new Region2DCharacteristics().Calculate(reg);
            // A zero-area outline, such as all points on one line, gives null.
            if (chrs2.A.IsZero())
            {
                return null;
            }

            if (!chrs2.Cgx.IsZero() || !chrs2.Cgy.IsZero())
            {
                // Set css to origin if cgx, cgy <> 0
                return GetShiftedRegion(chrs2.Cgx, chrs2.Cgy, reg, openings);
            }

            return reg;
        }

        private static IDictionary<int, IList<FibreSettings>> GetCssGeneralParametersFibre(XElement nodesDef, XElement elemParam)
        {
            // Column captions y, z, item, shear y, shear z and torsion z are looked up in the
            // sub-table header and overridden by the definition.
            XNamespace ns = elemParam.GetDefaultNamespace();
            string paramY = GetHeaderString(elemParam.Element(ns + "h"), "y", "p");
            string paramZ = GetHeaderString(elemParam.Element(ns + "h"), "z", "p");
            string paramItem = GetHeaderString(elemParam.Element(ns + "h"), "item", "p");
            string paramShearY = GetHeaderString(elemParam.Element(ns + "h"), "shear y", "p");
            string paramShearZ = GetHeaderString(elemParam.Element(ns + "h"), "shear z", "p");
            string paramTorsion = GetHeaderString(elemParam.Element(ns + "h"), "torsion z", "p");
            if (nodesDef != null)
            {
                paramY = GetPropertyName(paramY, ns, nodesDef, "{4BE23D3C-57E0-4DE6-8128-6C7F8468CC42}", "", "", "", true);
                paramZ = GetPropertyName(paramZ, ns, nodesDef, "{CDBE688A-E7CF-4F98-BA82-6B14EEC8F088}", "", "", "", true);
                paramItem = GetPropertyName(paramItem, ns, nodesDef, "{3F0129EA-72FE-47AB-937E-ACFDD6D84BFB}", "", "", "", true);
                paramShearY = GetPropertyName(paramShearY, ns, nodesDef, "{D5974AFB-2F81-4F17-BFFE-9F1501B20DC5}", "", "", "", true);
                paramShearZ = GetPropertyName(paramShearZ, ns, nodesDef, "{FD08EE9F-6676-443A-8500-B6CBF0DBCB7D}", "", "", "", true);
                paramTorsion = GetPropertyName(paramTorsion, ns, nodesDef, "{C38F20F7-EC57-4161-A41A-9303B6CC960E}", "", "", "", true);
            }

            if (paramY.Equals(String.Empty))
            {
                ExceptionCheck("Fibre", "y", elemParam.ToString(), missingParamMsg);
            }

            if (paramZ.Equals(String.Empty))
            {
                ExceptionCheck("Fibre", "z", elemParam.ToString(), missingParamMsg);
            }

            if (paramItem.Equals(String.Empty))
            {
                ExceptionCheck("Fibre", "item", elemParam.ToString(), missingParamMsg);
            }

            // Shear and torsion are read only when all three columns exist; otherwise every fibre
            // gets NaN for them.
            bool shearTorsionDefined = !paramShearY.Equals(String.Empty) && !paramShearZ.Equals(String.Empty) && !paramTorsion.Equals(String.Empty);

            IDictionary<int, IList<FibreSettings>> pointCss = new Dictionary<int, IList<FibreSettings>>();
            IEnumerable<XElement> rows = elemParam.Descendants(ns + "row");
            List<FibreSettings> fibres = new List<FibreSettings>();
            int? last = null;
            XElement nodeShearZ = null;
            XElement nodeTorsion = null;
            double shearY = double.NaN;
            double shearZ = double.NaN;
            double torsion = double.NaN;
            // Rows are grouped into components by runs of equal item values, e.g. items 1,1,1,2,2
            // give {1: 3 fibres, 2: 2 fibres}. An item that returns after another is added a
            // second time and Dictionary.Add throws, so each item's rows must be contiguous.
            foreach (XElement row in rows)
            {
                if (!paramY.Equals(string.Empty) && !paramZ.Equals(string.Empty) && !paramItem.Equals(String.Empty))
                {
                    XElement nodeY = row.Element(ns + paramY);
                    XElement nodeZ = row.Element(ns + paramZ);
                    XElement nodeItem = row.Element(ns + paramItem);

                    if (nodeY != null && nodeZ != null && nodeItem != null)
                    {
                        if (shearTorsionDefined)
                        {
                            XElement nodeShearY1 = row.Element(ns + paramShearY);
                            nodeShearZ = row.Element(ns + paramShearZ);
                            nodeTorsion = row.Element(ns + paramTorsion);

                            // A missing shear or torsion cell gives NaN for that row only.
                            shearY = nodeShearY1 != null ? GetDoubleXmlAtt(ns, row, paramShearY, "v") : Double.NaN;
                            shearZ = nodeShearZ != null ? GetDoubleXmlAtt(ns, row, paramShearZ, "v") : Double.NaN;
                            torsion = nodeTorsion != null ? GetDoubleXmlAtt(ns, row, paramTorsion, "v") : Double.NaN;
                        }

                        // Coordinates are parsed with the invariant culture; y becomes Point.X and
                        // z becomes Point.Y.
                        double y = GetDoubleXmlAtt(ns, row, paramY, "v");
                        double z = GetDoubleXmlAtt(ns, row, paramZ, "v");
                        int inxMaterial = GetIntXmlAtt(nodeItem, "v");
                        // A change of item closes the previous group and starts a new one with
                        // this fibre.
                        if (!last.HasValue || last != inxMaterial)
                        {
                            if (last.HasValue)
                            {
                                pointCss.Add(last.Value, fibres);
                            }

                            fibres = new List<FibreSettings>();
                            fibres.Add(new FibreSettings()
                            {
                                Point = new Point(y, z),
                                ShearY = shearY,
                                ShearZ = shearZ,
                                Torsion = torsion
                            });
                            last = inxMaterial;
                            continue;
                        }

                        last = inxMaterial;
                        fibres.Add(new FibreSettings()
                        {
                            Point = new Point(y, z),
                            ShearY = shearY,
                            ShearZ = shearZ,
                            Torsion = torsion
                        });
                    }
                }
            }

            // The last group is added after the loop.
            if (last.HasValue && fibres.Count > 0)
            {
                pointCss.Add(last.Value, fibres);
            }

            return pointCss;
        }

        private static bool IsConcreteMaterialCss(int ideMaterial, IDictionary<int, IMaterial> mapMaterials)
        {
            // Concrete means the id is in mapMaterials and its material is IMatConcrete; an
            // unknown id counts as not concrete.
            IMaterial material = null;
            return mapMaterials.TryGetValue(ideMaterial, out material) && material is IMatConcrete;
        }

        /// <summary>
        /// Create css by parameters and material
        /// </summary>
        /// <param name="cssType">Type of the Css.</param>
        /// <param name="paramCss">The parameter Css.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <param name="ideMaterial">The ide material.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <returns></returns>
        private static ICrossSection CreateDefaultRectCss(string cssType, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            // An unknown material is reported and replaced with a steel material from the factory.
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("22C33FD7-65D8-47E3-A12F-72368F811F94"), actualCssName);
                material = matFactory.CreateMatSteel(0);
            }

            // Only steel gets the 0.1 by 0.1 placeholder, reported as a nonconformity; other
            // materials give null so the caller tries the Elements column.
            if (material != null && material is IMatSteel)
            {
                IMatSteel steel = material as IMatSteel;
                cssType = cssType.TrimEnd(' ');
                AddCssNonconformity(new Guid("953F74FD-305D-4C2E-B302-E5BC15B93327"), actualCssName);
                return cssFactory.CreateRectangle(0.1, 0.1, steel, ideCss);
            }

            return null;
        }

        /// <summary>
        /// Create css by parameters and material
        /// </summary>
        /// <param name="cssType">Type of the Css.</param>
        /// <param name="paramCss">The parameter Css.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <param name="ideMaterial">The ide material.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <param name="cssNamePost"></param>
        /// <returns></returns>
        private static ICrossSection CreateMprlCss(string cssType, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials, ref string cssNamePost)
        {
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("22C33FD7-65D8-47E3-A12F-72368F811F94"), actualCssName);
                material = matFactory.CreateMatSteel(0);
            }

            IMatSteel steel = material as IMatSteel;
            cssType = cssType.TrimEnd(' ');
            cssNamePost = string.Empty;
            // Types that start with L(CSN) drop the five characters after the first, e.g.
            // "L(CSN)60x6" becomes "L60x6", before the library lookup.
            if (cssType.IndexOf("L(CSN)") == 0)
            {
                cssType = cssType.Remove(1, 5);
            }

            ICrossSection cssCss = null;
            // Names containing RD go to the round-bar table and names containing RND to the
            // circular table. All others are looked up in the profile library by name with the
            // single filter SEN.
            if (cssType.Contains("RD"))
            {
                cssCss = CreateRDCss(cssType, cssFactory, steel, ideCss);
            }
            else if (cssType.Contains("RND"))
            {
                cssCss = CreateRNDCss(cssType, cssFactory, steel, ideCss);
            }
            else
            {
                cssCss = cssFactory.CreateCrossSection(cssType, steel, Guid.Empty, new string[] { "SEN" }, ideCss);
            }

            // An unknown profile is reported and replaced by a fixed I-shape built with
            // CreateCssIarc, and the name suffix stays empty.
            if (cssCss == null)
            {
                AddCssNonconformity(new Guid("62892F8E-539E-4C0D-BEE5-1DE937D51BE9"), actualCssName);
                return cssFactory.CreateCssIarc(0.120, 0.220, 0.01, 0.01, 0.02, 0, 0.0001, steel, ideCss);
            }
            else
            {
                // A resolved profile adds its type in brackets to the section name, e.g. "(RD20)".
                cssNamePost = "(" + cssType + ")";
            }

            return cssCss;
        }

        /// <summary>
        /// Creates the round bar steel.
        /// </summary>
        /// <param name="cssType">Round bar profiles - type of the Css.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="material">The material.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <returns>Round bar profiles</returns>
        private static ICrossSection CreateRDCss(string cssType, ICssFactory cssFactory, IMatSteel material, int ideCss)
        {
            // Only the listed exact names give a diameter in millimetres. Any other name, e.g.
            // RD29, returns null and CreateMprlCss uses its fallback.
            double diameter = 0;
            switch (cssType)
            {
                case "RD8":
                    diameter = 8;
                    break;
                case "RD10":
                    diameter = 10;
                    break;
                case "RD12":
                    diameter = 12;
                    break;
                case "RD13":
                    diameter = 13;
                    break;
                case "RD14":
                    diameter = 14;
                    break;
                case "RD15":
                    diameter = 15;
                    break;
                case "RD16":
                    diameter = 16;
                    break;
                case "RD17":
                    diameter = 17;
                    break;
                case "RD18":
                    diameter = 18;
                    break;
                case "RD19":
                    diameter = 19;
                    break;
                case "RD20":
                    diameter = 20;
                    break;
                case "RD21":
                    diameter = 21;
                    break;
                case "RD22":
                    diameter = 22;
                    break;
                case "RD23":
                    diameter = 23;
                    break;
                case "RD24":
                    diameter = 24;
                    break;
                case "RD25":
                    diameter = 25;
                    break;
                case "RD26":
                    diameter = 26;
                    break;
                case "RD27":
                    diameter = 27;
                    break;
                case "RD28":
                    diameter = 28;
                    break;
                case "RD30":
                    diameter = 30;
                    break;
                case "RD31":
                    diameter = 31;
                    break;
                case "RD32":
                    diameter = 32;
                    break;
                case "RD34":
                    diameter = 34;
                    break;
                case "RD35":
                    diameter = 35;
                    break;
                case "RD36":
                    diameter = 36;
                    break;
                case "RD37":
                    diameter = 37;
                    break;
                case "RD38":
                    diameter = 38;
                    break;
                case "RD40":
                    diameter = 40;
                    break;
                case "RD42":
                    diameter = 42;
                    break;
                case "RD44":
                    diameter = 44;
                    break;
                case "RD45":
                    diameter = 45;
                    break;
                case "RD47":
                    diameter = 47;
                    break;
                case "RD48":
                    diameter = 48;
                    break;
                case "RD50":
                    diameter = 50;
                    break;
                case "RD52":
                    diameter = 52;
                    break;
                case "RD53":
                    diameter = 53;
                    break;
                case "RD55":
                    diameter = 55;
                    break;
                case "RD60":
                    diameter = 60;
                    break;
                case "RD63":
                    diameter = 63;
                    break;
                case "RD65":
                    diameter = 65;
                    break;
                case "RD70":
                    diameter = 70;
                    break;
                case "RD75":
                    diameter = 75;
                    break;
                case "RD80":
                    diameter = 80;
                    break;
                case "RD85":
                    diameter = 85;
                    break;
                case "RD90":
                    diameter = 90;
                    break;
                case "RD95":
                    diameter = 95;
                    break;
                case "RD100":
                    diameter = 100;
                    break;
                case "RD110":
                    diameter = 110;
                    break;
                case "RD120":
                    diameter = 120;
                    break;
                case "RD130":
                    diameter = 130;
                    break;
                case "RD140":
                    diameter = 140;
                    break;
                case "RD150":
                    diameter = 150;
                    break;
                case "RD160":
                    diameter = 160;
                    break;
                case "RD170":
                    diameter = 170;
                    break;
                case "RD180":
                    diameter = 180;
                    break;
                case "RD190":
                    diameter = 190;
                    break;
                case "RD200":
                    diameter = 200;
                    break;
                default:
                    return null;
            }

            // Millimetres are converted to metres, e.g. RD20 gives a circle of 0.02.
            return cssFactory.CreateShapeO(diameter / 1000, material, ideCss);
        }

        /// <summary>
        /// Creates the circular steel.
        /// </summary>
        /// <param name="cssType">Circular profiles - type of the Css.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="material">The material.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <returns>Circular profiles</returns>
        private static ICrossSection CreateRNDCss(string cssType, ICssFactory cssFactory, IMatSteel material, int ideCss)
        {
            // Same scheme as CreateRDCss for the RND names; unlisted names return null.
            double diameter = 0;
            switch (cssType)
            {
                case "RND10":
                    diameter = 10;
                    break;
                case "RND12":
                    diameter = 12;
                    break;
                case "RND14":
                    diameter = 14;
                    break;
                case "RND15":
                    diameter = 15;
                    break;
                case "RND16":
                    diameter = 16;
                    break;
                case "RND18":
                    diameter = 18;
                    break;
                case "RND20":
                    diameter = 20;
                    break;
                case "RND22":
                    diameter = 22;
                    break;
                case "RND24":
                    diameter = 24;
                    break;
                case "RND25":
                    diameter = 25;
                    break;
                case "RND26":
                    diameter = 26;
                    break;
                case "RND27":
                    diameter = 27;
                    break;
                case "RND28":
                    diameter = 28;
                    break;
                case "RND30":
                    diameter = 30;
                    break;
                case "RND35":
                    diameter = 35;
                    break;
                case "RND40":
                    diameter = 40;
                    break;
                case "RND45":
                    diameter = 45;
                    break;
                case "RND50":
                    diameter = 50;
                    break;
                case "RND60":
                    diameter = 60;
                    break;
                case "RND70":
                    diameter = 70;
                    break;
                case "RND80":
                    diameter = 80;
                    break;
                case "RND90":
                    diameter = 90;
                    break;
                case "RND100":
                    diameter = 100;
                    break;
                case "RND110":
                    diameter = 110;
                    break;
                case "RND120":
                    diameter = 120;
                    break;
                case "RND130":
                    diameter = 130;
                    break;
                case "RND140":
                    diameter = 140;
                    break;
                case "RND150":
                    diameter = 150;
                    break;
                case "RND160":
                    diameter = 160;
                    break;
                case "RND170":
                    diameter = 170;
                    break;
                case "RND180":
                    diameter = 180;
                    break;
                case "RND190":
                    diameter = 190;
                    break;
                case "RND200":
                    diameter = 200;
                    break;
                case "RND220":
                    diameter = 220;
                    break;
                case "RND240":
                    diameter = 240;
                    break;
                case "RND250":
                    diameter = 250;
                    break;
                case "RND260":
                    diameter = 260;
                    break;
                case "RND280":
                    diameter = 280;
                    break;
                case "RND300":
                    diameter = 300;
                    break;
                case "RND320":
                    diameter = 320;
                    break;
                case "RND350":
                    diameter = 350;
                    break;
                case "RND380":
                    diameter = 380;
                    break;
                case "RND400":
                    diameter = 400;
                    break;
                case "RND420":
                    diameter = 420;
                    break;
                case "RND450":
                    diameter = 450;
                    break;
                case "RND500":
                    diameter = 500;
                    break;
                default:
                    return null;
            }

            // Millimetres become metres, e.g. RND500 gives a circle of 0.5.
            return cssFactory.CreateShapeO(diameter / 1000, material, ideCss);
        }

        /// <summary>
        /// Create css by parameters and material
        /// </summary>
        /// <param name="cssType">Type of the Css.</param>
        /// <param name="cssCatalogItem">The Css catalogue item.</param>
        /// <param name="paramCss">The parameter Css.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <param name="ideMaterial">The ide material.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <returns></returns>
        private static ICrossSection CreateIdeaCss(string cssType, string cssCatalogItem, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            // An unknown material is reported and replaced with concrete.
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');
            // Each shape matches by trimmed type name or by catalog item index. Parameters read
            // through ParamCss default to 0 when missing.
            if (cssType.Equals("Rectangle") || cssCatalogItem.Equals("0"))
            {
                return cssFactory.CreateRectangle(ParamCss(paramCss, "B"), ParamCss(paramCss, "H"), material, ideCss);
            }
            else if (cssType.Equals("I ng") || cssCatalogItem.Equals("1"))
            {
                return cssFactory.CreateShapeI(ParamCss(paramCss, "H"), ParamCss(paramCss, "Bh"), ParamCss(paramCss, "Bs"), ParamCss(paramCss, "ts"), ParamCss(paramCss, "th"), ParamCss(paramCss, "s"), material, ideCss);
            }
            else if (cssType.Equals("Circle") || cssCatalogItem.Equals("4"))
            {
                return cssFactory.CreateShapeO(ParamCss(paramCss, "D"), material, ideCss);
            }
            else if (cssType.Equals("T g") || cssCatalogItem.Equals("2"))
            {
                return cssFactory.CreateShapeT(ParamCss(paramCss, "B"), ParamCss(paramCss, "H"), ParamCss(paramCss, "sh"), ParamCss(paramCss, "th"), material, ideCss);
            }
            else if (cssType.Equals("L g") || cssCatalogItem.Equals("3"))
            {
                return cssFactory.CreateShapeL(ParamCss(paramCss, "H"), ParamCss(paramCss, "B"), ParamCss(paramCss, "th"), ParamCss(paramCss, "sh"), material, ideCss);
            }
            else if (cssType.Equals("L- g") || cssCatalogItem.Equals("6"))
            {
                // The mirrored L passes (H, sh, H - th, B), e.g. H 0.6, th 0.2, sh 0.3 and B 0.5
                // give (0.6, 0.3, 0.4, 0.5).
                double h = ParamCss(paramCss, "H");
                double b = ParamCss(paramCss, "B");
                double th = ParamCss(paramCss, "th");
                double sh = ParamCss(paramCss, "sh");
                return cssFactory.CreateShapeL(h, sh, h - th, b, material, ideCss);
            }
            else if (cssType.Equals("Oval") || cssCatalogItem.Equals("5"))
            {
                // Oval reads B and H with the dictionary indexer, so a missing one throws
                // KeyNotFoundException instead of defaulting to 0.
                return cssFactory.CreateShapeOval(paramCss["B"], paramCss["H"], material, ideCss);
            }

            // Unmatched types give null, letting the caller try fibres.
            return null;
        }

        /// <summary>
        /// Geometric catalog builder. The same shape names map to different item indices than in
        /// the concrete catalog, e.g. Rectangle is item 2 here and 0 there.
        /// </summary>
        private static ICrossSection CreateIdeaCssGeom(string cssType, string cssCatalogItem, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');
            if (cssType.Equals("Rectangle") || cssCatalogItem.Equals("2"))
            {
                return cssFactory.CreateRectangle(ParamCss(paramCss, "B"), ParamCss(paramCss, "H"), material, ideCss);
            }
            else if (cssType.Equals("I ng") || cssCatalogItem.Equals("0"))
            {
                return cssFactory.CreateShapeI(ParamCss(paramCss, "H"), ParamCss(paramCss, "Bh"), ParamCss(paramCss, "Bs"), ParamCss(paramCss, "ts"), ParamCss(paramCss, "th"), ParamCss(paramCss, "s"), material, ideCss);
            }
            else if (cssType.Equals("I gh") || cssCatalogItem.Equals("1"))
            {
                // Some shapes have no builder and return null, so the caller falls back to fibres.
                return null;
            }
            else if (cssType.Equals("Circle") || cssCatalogItem.Equals("3"))
            {
                return cssFactory.CreateShapeO(ParamCss(paramCss, "D"), material, ideCss);
            }
            else if (cssType.Equals("T g") || cssCatalogItem.Equals("5"))
            {
                return cssFactory.CreateShapeT(ParamCss(paramCss, "B"), ParamCss(paramCss, "H"), ParamCss(paramCss, "sh"), ParamCss(paramCss, "th"), material, ideCss);
            }
            else if (cssType.Equals("L g") || cssCatalogItem.Equals("6"))
            {
                return cssFactory.CreateShapeL(ParamCss(paramCss, "H"), ParamCss(paramCss, "B"), ParamCss(paramCss, "th"), ParamCss(paramCss, "sh"), material, ideCss);
            }
            else if (cssType.Equals("U g") || cssCatalogItem.Equals("7"))
            {
                return null;
            }
            else if (cssType.Equals("Trubka") || cssCatalogItem.Equals("8"))
            {
                // The pipe is built from the radius D/2 and the wall thickness t.
                return cssFactory.CreateShapeOHollow(ParamCss(paramCss, "D") / 2, ParamCss(paramCss, "t"), material, ideCss);
            }
            else if (cssType.Equals("Oval") || cssCatalogItem.Equals("4"))
            {
                return cssFactory.CreateShapeOval(paramCss["B"], paramCss["H"], material, ideCss);
            }
            else if (cssType.Equals("Z") || cssCatalogItem.Equals("10"))
            {
                return cssFactory.CreateShapeZ(ParamCss(paramCss, "B"), ParamCss(paramCss, "C"), ParamCss(paramCss, "A"), ParamCss(paramCss, "tha"), ParamCss(paramCss, "thb2"), ParamCss(paramCss, "thb1"), material, ideCss);
            }
            else if (cssType.Equals("O") || cssCatalogItem.Equals("11"))
            {
                // Hollow rectangle with equal opposite walls, thb for both of one pair and tha for
                // both of the other.
                return cssFactory.CreateMassiveRectangleHollow(ParamCss(paramCss, "A"), ParamCss(paramCss, "B"), ParamCss(paramCss, "thb"),
                    ParamCss(paramCss, "thb"), ParamCss(paramCss, "tha"), ParamCss(paramCss, "tha"), material, ideCss);
            }
            else if (cssType.Equals("O") || cssCatalogItem.Equals("13"))
            {
                // Item 13 passes separate thb1 and thb2 walls.
                return cssFactory.CreateMassiveRectangleHollow(ParamCss(paramCss, "A"), ParamCss(paramCss, "B"), ParamCss(paramCss, "thb1"),
                    ParamCss(paramCss, "thb2"), ParamCss(paramCss, "tha"), ParamCss(paramCss, "tha"), material, ideCss);
            }
            else if (cssType.Equals("L- g"))
            {
                double h = ParamCss(paramCss, "H");
                double b = ParamCss(paramCss, "B");
                double th = ParamCss(paramCss, "th");
                double sh = ParamCss(paramCss, "sh");
                // This mirrored L passes (H, th, H - sh, B).
                return cssFactory.CreateShapeL(h, th, h - sh, b, material, ideCss);
            }
            else
            {
                return null;
            }
        }

        private static ICrossSection CreateIdeaSteelClosedCss(string cssType, string cssCatalogItem, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("22C33FD7-65D8-47E3-A12F-72368F811F94"), actualCssName);
                material = matFactory.CreateMatSteel(0);
            }

            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');

            // Only item 0 with exactly five parameters is built. Thicknesses are passed as texts
            // "T" plus millimetres, e.g. tha 0.012 gives "T 12". The format uses the current
            // culture, so a fractional value such as 12.5 may be written with a comma.
            if (cssCatalogItem.Equals("0") && paramCss.Count == 5)
            {
                double ba = ParamCss(paramCss, "Ba");
                double tha = ParamCss(paramCss, "tha");
                double bb = ParamCss(paramCss, "Bb");
                double thb = ParamCss(paramCss, "thb");
                double A = ParamCss(paramCss, "A");
                return cssFactory.CreateBoxFl(material, ba, string.Format("T {0}", tha * 1000), ba, string.Format("T {0}", tha * 1000), bb, string.Format("T {0}", thb * 1000), A, ideCss);
            }

            return null;
        }

        private static ICrossSection CreateIdeaSteelWelwedCss(string cssType, string cssCatalogItem, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("22C33FD7-65D8-47E3-A12F-72368F811F94"), actualCssName);
                material = matFactory.CreateMatSteel(0);
            }

            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');

            // Iw needs five or six parameters, Iwn seven or eight and Tw four; any other count
            // falls through and the result is null.
            if (cssType.Equals("Iw") || cssCatalogItem.Equals("0"))
            {
                if (paramCss.Count == 5 || paramCss.Count == 6)
                {
                    double ba = ParamCss(paramCss, "Ba");
                    double tha = ParamCss(paramCss, "tha");
                    double bb = ParamCss(paramCss, "Bb");
                    double thb = ParamCss(paramCss, "thb");
                    double hw = ParamCss(paramCss, "Hw");
                    return cssFactory.CreateWeldedI(material, bb, string.Format("T {0}", thb * 1000), hw, string.Format("T {0}", tha * 1000), ideCss);
                }
            }

            if (cssType.Equals("Iwn") || cssCatalogItem.Equals("1"))
            {
                if (paramCss.Count == 7 || paramCss.Count == 8)
                {
                    double ba = ParamCss(paramCss, "Ba");
                    double tha = ParamCss(paramCss, "tha");
                    double bb = ParamCss(paramCss, "Bb");
                    double thb = ParamCss(paramCss, "thb");
                    double bc = ParamCss(paramCss, "Bc");
                    double thc = ParamCss(paramCss, "thc");
                    double hw = ParamCss(paramCss, "Hw");
                    return cssFactory.CreateWeldedIAsym(material, bb, string.Format("T {0}", thb * 1000), bc, string.Format("T {0}", thc * 1000), hw, string.Format("T {0}", tha * 1000), ideCss);
                }
            }

            if (cssType.Equals("Tw") || cssCatalogItem.Equals("3"))
            {
                if (paramCss.Count == 4)
                {
                    double ba = ParamCss(paramCss, "Ba");
                    double tha = ParamCss(paramCss, "tha");
                    double bb = ParamCss(paramCss, "Bb");
                    double thb = ParamCss(paramCss, "thb");
                    // The T web height is Ba minus thb, e.g. Ba 0.4 and thb 0.02 give 0.38.
                    return cssFactory.CreateWeldedT(material, bb, string.Format("T {0}", thb * 1000), ba - thb, string.Format("T {0}", tha * 1000), false, ideCss);
                }
            }

            return null;
        }

        private static ICrossSection CreateDefaultCrossSection(int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            // Fallback 0.2 by 0.2 rectangle with the section's material or a replacement concrete.
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            return cssFactory.CreateRectangle(0.2, 0.2, material, ideCss);
        }

        private static ICrossSection CreateIdeaCssPrecast(string cssType, string cssCatalogItem, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');
            // Known precast items without a builder return null so the caller tries the fibre
            // subset; unknown items get the default rectangle with a nonconformity.
            if (cssType.Equals("Precast1") || cssCatalogItem.Equals("0"))
            {
                return null;
            }
            else if (cssType.Equals("Precast2") || cssCatalogItem.Equals("1"))
            {
                // Item 1 maps XML parameters onto factory arguments: overall from b1, top from h2
                // + h3, widths from b2 to b5. E.g. b1 2.4, b4 0.3 and b5 0.2 give a slab width of
                // 2.4 - 2 * 0.5 = 1.4.
                double H = ParamCss(paramCss, "b1");
                double Htop = ParamCss(paramCss, "h2") + ParamCss(paramCss, "h3");
                double h2 = ParamCss(paramCss, "h2");
                double hmid = ParamCss(paramCss, "h4");
                double B = ParamCss(paramCss, "b2");
                double Bdif = (ParamCss(paramCss, "b3") - ParamCss(paramCss, "b2")) * 0.5;
                double Bmid = (ParamCss(paramCss, "b4") - ParamCss(paramCss, "b3")) * 0.5;
                double Bslab = H - 2 * (ParamCss(paramCss, "b4") + ParamCss(paramCss, "b5"));

                // Non-Conformity: The dimensions from the XML are defined based on geometric centerlines. Our dimensions are flexible.
                if (Bdif.IsZero())
                {
                    // Only reached when b3 equals b2, i.e. Bdif is zero; otherwise null.
                    return cssFactory.CreateShapeTTBase(H, Htop, h2, B, hmid, Bdif, Bmid, Bslab, material, ideCss);
                }

                return null;
            }
            else if (cssType.Equals("Precast3") || cssCatalogItem.Equals("2"))
            {
                return null;
            }
            else if (cssType.Equals("Precast4") || cssCatalogItem.Equals("3"))
            {
                return null;
            }
            else if (cssType.Equals("Precast5") || cssCatalogItem.Equals("4"))
            {
                return null;
            }
            else if (cssType.Equals("Precast6") || cssCatalogItem.Equals("5"))
            {
                return null;
            }
            else if (cssType.Equals("Precast7") || cssCatalogItem.Equals("6"))
            {
                return null;
            }

            // Items outside the listed ones are reported and get the 0.2 by 0.2 rectangle.
            AddCssNonconformity(new Guid("05B31176-B52C-452D-9ADB-33C4EF2833C4"), actualCssName);
            return CreateDefaultCrossSection(ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
        }

        private static ICrossSection CreateIdeaCssBridge(string cssType, string cssCatalogItem, IDictionary<string, double> paramCss, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            cssType = cssType.TrimEnd(' ');
            cssCatalogItem = cssCatalogItem.TrimEnd(' ');
            // Bridge items are recognised by catalog item index only; many known items return null
            // for the fibre fallback.
            if (cssCatalogItem.Equals("0"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("1"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("2"))
            {
                // Built only when b1, h2, s and d1 are zero. E.g. b 2.0, b0 0.4, b2 0.3, h1 0.8
                // and h3 0.2 call CreateShapeTT(2.0, 1.0, 0.2, 0.4, 0.6).
                double b = ParamCss(paramCss, "b");
                double b0 = ParamCss(paramCss, "b0");
                double b1 = ParamCss(paramCss, "b1");
                double b2 = ParamCss(paramCss, "b2");
                double h1 = ParamCss(paramCss, "h1");
                double h2 = ParamCss(paramCss, "h2");
                double h3 = ParamCss(paramCss, "h3");
                double s = ParamCss(paramCss, "s");
                double d1 = ParamCss(paramCss, "d1");

                // Non-Conformity: This beam has option smooth. This option is non-conformity. In INI file is not defined all the shapes and measuring lines.
                if (b1.IsZero() && h2.IsZero() && s.IsZero() && d1.IsZero())
                {
                    return cssFactory.CreateShapeTT(b, h1 + h3, h3, b0, b - 2 * (b0 + b2), material, ideCss);
                }

                return null;
            }
            else if (cssCatalogItem.Equals("20"))
            {
                // Item 20 uses the same rule and mapping as item 2.
                double b = ParamCss(paramCss, "b");
                double b0 = ParamCss(paramCss, "b0");
                double b1 = ParamCss(paramCss, "b1");
                double b2 = ParamCss(paramCss, "b2");
                double h1 = ParamCss(paramCss, "h1");
                double h2 = ParamCss(paramCss, "h2");
                double h3 = ParamCss(paramCss, "h3");
                double s = ParamCss(paramCss, "s");
                double d1 = ParamCss(paramCss, "d1");

                // Non-Conformity: This beam has option smooth. This option is non-conformity. In INI file is not defined all the shapes and measuring lines.
                if (b1.IsZero() && h2.IsZero() && s.IsZero() && d1.IsZero())
                {
                    return cssFactory.CreateShapeTT(b, h1 + h3, h3, b0, b - 2 * (b0 + b2), material, ideCss);
                }

                return null;
            }
            else if (cssCatalogItem.Equals("3"))
            {
                double b = ParamCss(paramCss, "b");
                // Total height is h1 + h2 + h3. With s zero, T2 is used when h2 is zero and T1
                // when b1 is zero, otherwise null.
                double h = ParamCss(paramCss, "h1") + ParamCss(paramCss, "h2") + ParamCss(paramCss, "h3");
                double bt = ParamCss(paramCss, "b0");
                double bb = ParamCss(paramCss, "b1");
                double thb = ParamCss(paramCss, "h3");
                double thf = ParamCss(paramCss, "h2");

                // Non-Conformity: The hunch is parallel too with the top flange ("b0" must be equal to "b").Plocha. For that case is the
                // wrong calculation of internal forces in case of WT "section profile". For that case is defined
                // top flange with slab thickness, but mathematical modul and appearance of alnorix is correct.
                if (ParamCss(paramCss, "s").IsZero(0.00001))
                {
                    if (thf.IsZero())
                    {
                        return cssFactory.CreateShapeT2(b, h, bt, thb, bb, material, ideCss);
                    }
                    else if (bb.IsZero())
                    {
                        return cssFactory.CreateShapeT1(b, h, bt, thb, thf, material, ideCss);
                    }
                }

                return null;
            }
            else if (cssCatalogItem.Equals("4"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("5"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("6"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("7"))
            {
                // Item 7 total height is the sum of h1 to h5 from the XML names; built only when s
                // is zero.
                double b0 = ParamCss(paramCss, "b1");
                double b1 = ParamCss(paramCss, "b2");
                double s0 = ParamCss(paramCss, "t1");
                double ht = ParamCss(paramCss, "h1");
                double h1 = ParamCss(paramCss, "h2");
                double h2 = ParamCss(paramCss, "h3");
                double h3 = ParamCss(paramCss, "h4");
                double h4 = ParamCss(paramCss, "h5");

                // Non-Conformity: spline has the value not equal to zero
                if (ParamCss(paramCss, "s").IsZero())
                {
                    return cssFactory.CreateShapeIBase(b1, b0, ht + h1 + h2 + h3 + h4, h4, ht, s0, h3, h1, material, ideCss);
                }

                return null;
            }
            else if (cssCatalogItem.Equals("8"))
            {
                // Item 8 additionally needs b3 equal to b2 within 1e-10.
                double b0 = ParamCss(paramCss, "b1");
                double b1 = ParamCss(paramCss, "b2");
                double b2 = ParamCss(paramCss, "b3");
                double s0 = ParamCss(paramCss, "t1");
                double ht = ParamCss(paramCss, "h1");
                double h1 = ParamCss(paramCss, "h2");
                double h2 = ParamCss(paramCss, "h3");
                double h3 = ParamCss(paramCss, "h4");
                double h4 = ParamCss(paramCss, "h5");

                // Non-Conformity: spline has the value not equal to zero and bottom flange and and top flange must be the same.
                if (ParamCss(paramCss, "s").IsZero() && b2.IsEqual(b1, 1e-10))
                {
                    return cssFactory.CreateShapeIBase(b1, b0, ht + h1 + h2 + h3 + h4, h4, ht, s0, h3, h1, material, ideCss);
                }

                return null;
            }
            else if (cssCatalogItem.Equals("9"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("18"))
            {
                double b = ParamCss(paramCss, "b");
                double b0 = ParamCss(paramCss, "b0");
                double b1 = ParamCss(paramCss, "b1");
                double b2 = ParamCss(paramCss, "b2");
                double h1 = ParamCss(paramCss, "h1");
                double h2 = ParamCss(paramCss, "h2");
                double h3 = ParamCss(paramCss, "h3");
                double s = ParamCss(paramCss, "s");
                double t1 = ParamCss(paramCss, "t1");
                double t2 = ParamCss(paramCss, "t2");
                double t3 = ParamCss(paramCss, "t3");
                double d0 = ParamCss(paramCss, "d0");
                double d1 = ParamCss(paramCss, "d1");
                double d2 = ParamCss(paramCss, "d2");
                double d3 = ParamCss(paramCss, "d3");
                // Item 18 outer outline: ten points, the last equal to the first. It starts
                // top-left, runs down the left side to the bottom edge at y 0, up the right side,
                // over an apex raised by s at mid-width, and back to the start.
                List<Point> pointsUpper = new List<Point>()
                {
                    new Point(-b0 / 2 - b1 - b2, h1 + h2 + h3),
                    new Point(-b0 / 2 - b1 - b2, h1 + h2),
                    new Point(-b0 / 2 - b1, h1),
                    new Point(-b0 / 2, 0),
                    new Point(b0 / 2, 0),
                    new Point(b0 / 2+b1,h1),
                    new Point(-b0 / 2 - b1 - b2 + b, h1 + h2),
                    new Point(-b0 / 2 - b1 - b2 + b, h1 + h2 + h3),
                    new Point(-b0 / 2 - b1 - b2 + b/2, h1 + h2 + h3 + s),
                    new Point(-b0 / 2 - b1 - b2, h1 + h2 + h3),
                };

                // h1 divides below, so a zero h1 gives the default rectangle with a nonconformity
                // instead.
                if (h1.IsZero())
                {
                    AddCssNonconformity(new Guid("05B31176-B52C-452D-9ADB-33C4EF2833C4"), actualCssName);
                    return CreateDefaultCrossSection(ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
                }

                // xs1 and xs2 scale the slope b1 / h1 by the heights d0 + d1 and d0 + d1 + d2 to
                // place the void's sloped corners. E.g. b0 1.0, b1 0.5, h1 1.0, d0 0.2, d1 0.3, d2
                // 0.4 and t1 0.1 give xs1 0.35 and xs2 0.6.
                double xs1 = b1 / h1 * (d0 + d1) + t1;
                double xs2 = b0 / 2 + b1 / h1 * (d0 + d1 + d2) - xs1;

                // The void becomes one opening; if cleaning leaves fewer than three points, it is
                // left out.
                IPolyLine2D p2d2 = CreateGeneralCssPolyLine(new List<Point>()
                {
                    new Point(-xs2, d0 + d1 + d2),
                    new Point(-b0 / 2 + xs1, d0 + d1),
                    new Point(-t2 / 2, d0),
                    new Point(t2 / 2, d0),
                    new Point(b0 / 2 - xs1, d0 + d1),
                    new Point(xs2, d0 + d1 + d2),
                    new Point(t3 / 2, d0 + d1 + d2 + d3),
                    new Point(-t3 / 2, d0 + d1 + d2 + d3),
                    new Point(-xs2, d0 + d1 + d2)
                });
                ObservableList<IPolyLine2D> openings = new ObservableList<IPolyLine2D>();
                if (p2d2 != null)
                {
                    openings.Add(p2d2);
                }

                // The general builder closes, shifts and creates the section from outline and
                // openings.
                return CreateIdeaCssGeneral(pointsUpper, openings, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCatalogItem.Equals("19"))
            {
                double b = ParamCss(paramCss, "b");
                double b0 = ParamCss(paramCss, "b0");
                double b1 = ParamCss(paramCss, "b1");
                double b2 = ParamCss(paramCss, "b2");
                double h1 = ParamCss(paramCss, "h1");
                double h2 = ParamCss(paramCss, "h2");
                double h3 = ParamCss(paramCss, "h3");
                double s = ParamCss(paramCss, "s");
                double t1 = ParamCss(paramCss, "t1");
                double t2 = ParamCss(paramCss, "t2");
                double t3 = ParamCss(paramCss, "t3");
                double t4 = ParamCss(paramCss, "t4");
                double d0 = ParamCss(paramCss, "d0");
                double d1 = ParamCss(paramCss, "d1");
                double d2 = ParamCss(paramCss, "d2");
                double d3 = ParamCss(paramCss, "d3");
                List<Point> pointsUpper = new List<Point>()
                {
                    new Point(-b0 / 2 - b1 - b2, h1 + h2 + h3),
                    new Point(-b0 / 2 - b1 - b2, h1 + h2),
                    new Point(-b0 / 2 - b1, h1),
                    new Point(-b0 / 2, 0),
                    new Point(b0 / 2, 0),
                    new Point(b0 / 2+b1,h1),
                    new Point(-b0 / 2 - b1 - b2 + b, h1 + h2),
                    new Point(-b0 / 2 - b1 - b2 + b, h1 + h2 + h3),
                    new Point(-b0 / 2 - b1 - b2 + b/2, h1 + h2 + h3 + s),
                    new Point(-b0 / 2 - b1 - b2, h1 + h2 + h3),
                };

                if (h1.IsZero())
                {
                    AddCssNonconformity(new Guid("05B31176-B52C-452D-9ADB-33C4EF2833C4"), actualCssName);
                    return CreateDefaultCrossSection(ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
                }

                // Item 19 splits the void by a central web t4 into two openings. xs3 and xs4 place
                // their lower and upper inner corners and are clamped at 0, so a wide web cannot
                // make them negative.
                double xs1 = b1 / h1 * (d0 + d1) + t1;
                double xs2 = b0 / 2 + b1 / h1 * (d0 + d1 + d2) - xs1;
                double xs3 = Math.Max((b0 / 2 - xs1 - t3 - t4 / 2) / 2, 0);
                double xs4 = Math.Max((b0 / 2 - xs1 - t2 - t4 / 2) / 2, 0);

                IPolyLine2D p1 = CreateGeneralCssPolyLine(new List<Point>()
                {
                    new Point(-xs2, d0 + d1 + d2),
                    new Point(-b0 / 2 + xs1, d0 + d1),
                    new Point(-t4 / 2 - xs3 - t3,d0),
                    new Point(-t4 / 2 - xs3,d0),
                    new Point(-t4 / 2, d0 + d1),
                    new Point(-t4 / 2, d0 + d1 + d2),
                    new Point(-t4 / 2 - xs4, d0 + d1 + d2 + d3),
                    new Point(-t4 / 2 - xs4 - t2 , d0 + d1 + d2 + d3),
                    new Point(-xs2, d0 + d1 + d2)
                });
                ObservableList<IPolyLine2D> openings = new ObservableList<IPolyLine2D>();
                if (p1 != null)
                {
                    openings.Add(p1);
                }

                IPolyLine2D p2 = CreateGeneralCssPolyLine(new List<Point>()
                {
                    new Point(t4 / 2,d0 + d1 + d2),
                    new Point(t4 / 2,d0 + d1),
                    new Point(t4 / 2 + xs3, d0),
                    new Point(t4 / 2 + xs3+t3, d0),
                    new Point(b0 / 2 - xs1, d0 + d1),
                    new Point(xs2, d0 + d1 + d2),
                    new Point(t4 / 2 + xs4 + t2, d0 + d1 + d2 + d3),
                    new Point(t4 / 2 + xs4, d0 + d1 + d2 + d3),
                    new Point(t4 / 2, d0 + d1 + d2)
                });
                if (p2 != null)
                {
                    openings.Add(p2);
                }

                return CreateIdeaCssGeneral(pointsUpper, openings, ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }
            else if (cssCatalogItem.Equals("10"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("11"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("12"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("13"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("14"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("15"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("16"))
            {
                return null;
            }
            else if (cssCatalogItem.Equals("17"))
            {
                return null;
            }

            // Unknown bridge items are reported and get the default rectangle.
            AddCssNonconformity(new Guid("05B31176-B52C-452D-9ADB-33C4EF2833C4"), actualCssName);
            return CreateDefaultCrossSection(ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
        }

        /// <summary>
        /// Parameter css - value of parameter to key.
        /// </summary>
        /// <param name="paramCss">The parameter Css.</param>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        private static double ParamCss(IDictionary<string, double> paramCss, string key)
        {
            // A missing parameter reads as 0, so builders get zero dimensions instead of an
            // exception.
            if (paramCss.ContainsKey(key))
            {
                return paramCss[key];
            }
            else
            {
                return 0;
            }
        }

        #endregion HAUNCH

        #region RECCS

        /// <summary>
        /// Get css parameters - name - value
        /// </summary>
        /// <param name="nodesDef">The nodes definition.</param>
        /// <param name="elemParam">The element parameter.</param>
        /// <returns></returns>
        private static ICrossSection GetCssGeneralParameters(XElement nodesDef, XElement elemParam, int ideCss, int ideMaterial, ICssFactory cssFactory, IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            // Columns Type, Points and Materials of the Elements sub-table come from header
            // captions or the definition.
            XNamespace ns = elemParam.GetDefaultNamespace();
            string nodeTypeName = GetHeaderString(elemParam.Element(ns + "h"), "Type", "p");
            string nodePoints = GetHeaderString(elemParam.Element(ns + "h"), "Points", "p");
            string nodeMaterial = GetHeaderString(elemParam.Element(ns + "h"), "Materials", "p");
            if (nodesDef != null)
            {
                nodeTypeName = GetPropertyName(nodeTypeName, ns, nodesDef, "{AABC563B-C776-41DC-83FE-36DAF0F4A948}", "", "", "", true);
                nodePoints = GetPropertyName(nodePoints, ns, nodesDef, "{BBBC777B-C777-71DC-85FE-77DBF0F7B978}", "", "", "", true);
                nodeMaterial = GetPropertyName(nodeMaterial, ns, nodesDef, "{AABC564B-C776-41DC-84FE-46DAF0F4A948}", "", "", "", true);
            }

            if (nodeTypeName.Equals(string.Empty))
            {
                ExceptionCheck("Elements", "Type", elemParam.ToString(), missingParamMsg);
            }

            if (nodePoints.Equals(string.Empty))
            {
                ExceptionCheck("Elements", "Points", elemParam.ToString(), missingParamMsg);
            }

            if (nodeMaterial.Equals(string.Empty))
            {
                ExceptionCheck("Elements", "Materials", elemParam.ToString(), missingParamMsg);
            }

            ICrossSection crossSection = null;
            IEnumerable<XElement> rows = elemParam.Descendants(ns + "row");
            int numberPloylines = 0;
            foreach (XElement row in rows)
            {
                if (GetIntXmlAtt(row.Element(ns + nodeTypeName), "v") == 0)
                {
                    numberPloylines++;
                }
            }

            bool moreComponentAvailable = false;
            // The lazily evaluated row query is enumerated again here; the first pass only counted
            // polygon rows.
            foreach (XElement row in rows)
            {
                IEnumerable<XElement> points = row.Descendants(ns + nodePoints);
                List<Point> pPoints = new List<Point>();
                foreach (XElement point in points)
                {
                    // Each point cell gives x from v2 and y from v3, in document order.
                    double x = GetDoubleXmlAtt(point, "v2");
                    double y = GetDoubleXmlAtt(point, "v3");
                    pPoints.Add(new Point(x, y));
                }

                XElement nodeType = row.Element(ns + nodeTypeName);
                int regionType = GetIntXmlAtt(nodeType, "v");
                string regionStrType = GetStringXmlAtt(nodeType, "t");
                // Type 0 or text Polygon is an outer boundary; type 1 or Open is a hole; anything
                // else is reported.
                if (regionType == 0 || regionStrType.Equals("Polygon"))
                {
                    XElement nodeMat = row.Element(ns + nodeMaterial);
                    string materialString = GetStringXmlAtt(nodeMat, "n");
                    // A material given by name overrides the section material only when exactly
                    // one material in mapMaterials has that name, and the override also holds for
                    // later rows.
                    if (!materialString.Equals(string.Empty))
                    {
                        var materialId = mapMaterials.Where(m => m.Value.Name.Equals(materialString));
                        if (materialId != null && materialId.Count() == 1)
                        {
                            ideMaterial = materialId.First().Key;
                        }
                    }

                    // The first polygon builds the section. Later polygons are only reported,
                    // since this path creates a single component.
                    if (crossSection == null)
                    {
                        crossSection = CreateComponentCss(pPoints, ideMaterial, ideCss, cssFactory, matFactory, mapMaterials);
                        // With fewer than three points the default rectangle is returned at once.
                        // A polygon of three or more points that still fails leaves the section
                        // unset, so a later polygon can build it.
                        if (crossSection == null && pPoints.Count < 3)
                        {
                            AddCssNonconformity(new Guid("B1E7BEDD-362B-4CE9-91F3-3A4FA2623853"), actualCssName);
                            return CreateDefaultCrossSection(ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
                        }
                    }
                    else
                    {
                        if (!moreComponentAvailable)
                        {
                            AddCssNonconformity(new Guid("BC5BBADC-DFBF-422E-9D18-A1685298EC71"), actualCssName);
                        }
                    }
                }
                else if (regionType == 1 || regionStrType.Equals("Open"))
                {
                    // Holes go into component 0 and are ignored while no polygon has been built. A
                    // hole that cannot be built and has fewer than three points is reported.
                    if (crossSection != null)
                    {
                        int crossSectionIndex = 0;
                        bool createdOpening = CreateOpeningInComponent(crossSection, crossSectionIndex, pPoints);
                        if (!createdOpening && pPoints.Count < 3)
                        {
                            AddCssNonconformity(new Guid("FA608CB1-A121-486F-BB10-FD472BB60B6A"), actualCssName);
                        }
                    }
                }
                else
                {
                    AddCssNonconformity(new Guid("46A141E3-9ABF-48B4-8A39-7C8EDA888D9E"), actualCssName);
                }
            }

            // No usable polygon at all gives the default rectangle with a nonconformity.
            if (crossSection == null)
            {
                AddCssNonconformity(new Guid("05B31176-B52C-452D-9ADB-33C4EF2833C4"), actualCssName);
                return CreateDefaultCrossSection(ideCss, ideMaterial, cssFactory, matFactory, mapMaterials);
            }

            // The finished section, holes included, is moved so its centroid lies at the origin.
            ShiftCrossSectionToOriginal(ref crossSection);
            return crossSection;
        }

        /// <summary>
        /// Creates the component Css.
        /// </summary>
        /// <param name="points">The points.</param>
        /// <param name="ideMaterial">The ide material.</param>
        /// <param name="ideCss">The ide Css.</param>
        /// <param name="cssFactory">The Css factory.</param>
        /// <param name="matFactory">The material factory.</param>
        /// <param name="mapMaterials">The map materials.</param>
        /// <returns></returns>
        private static ICrossSection CreateComponentCss(IList<Point> points, int ideMaterial, int ideCss, ICssFactory cssFactory,
            IMaterialFactory matFactory, IDictionary<int, IMaterial> mapMaterials)
        {
            // Unknown material ids are reported and replaced with concrete; a polyline that cannot
            // be built gives null.
            IMaterial material = null;
            if (!mapMaterials.TryGetValue(ideMaterial, out material))
            {
                AddCssNonconformity(new Guid("19138058-8DFA-4DBA-8857-D8A814B13D92"), actualCssName);
                material = matFactory.CreateMatConcrete(0);
            }

            IPolyLine2D ploly = CreateGeneralCssPolyLine(points);
            if (ploly != null)
            {
                return cssFactory.CreateGeneralShape(material, new Region2D(ploly), 0, 0, 0, ideCss);
            }

            return null;
        }

        /// <summary>
        /// Creates the opening Css in component.
        /// </summary>
        /// <param name="crossSection">The css.</param>
        /// <param name="indexComponent">Index of the component.</param>
        /// <param name="points">The points.</param>
        /// <returns></returns>
        private static bool CreateOpeningInComponent(ICrossSection crossSection, int indexComponent, List<Point> points)
        {
            // An index outside the component list, or a null section, gives false without any
            // change.
            if (crossSection == null || indexComponent >= crossSection.Components.Items.Count)
            {
                return false;
            }

            IPolyLine2D ploly = CreateGeneralCssPolyLine(points);
            var component = crossSection.Components.Items.ElementAt(indexComponent);
            if (component != null && ploly != null)
            {
                // The opening is added to the component's geometry in place, so the section passed
                // in is modified.
                component.Geometry.Openings.Add(ploly);
                return true;
            }

            return false;
        }

        private static bool ShiftCrossSectionToOriginal(ref ICrossSection crossSection)
        {
            // The centroid is computed over all component geometries together, and every outline
            // and opening is translated by its negative so relative positions stay the same. Zero
            // area leaves everything untouched and returns false.
            var cgRegs = new List<IRegion2D>();
            foreach (var component in crossSection.Components.Items)
            {
                cgRegs.Add(component.Geometry);
            }
            var chrs = new Region2DCharacteristics().Calculate(cgRegs);
            if (chrs.A.IsZero())
            {
                return false;
            }

            // Set css to origin if cgx, cgy <> 0
            Matrix matrix = new Matrix();
            matrix.Translate(-chrs.Cgx, -chrs.Cgy);
            foreach (var component in crossSection.Components.Items)
            {
                component.Geometry.Outline = PolyLine2DTransform.Transform(component.Geometry.Outline, ref matrix);
                for (int inx = 0; inx < component.Geometry.Openings.Count; inx++)
                {
                    component.Geometry.Openings[inx] = PolyLine2DTransform.Transform(component.Geometry.Openings[inx], ref matrix);
                }
            }

            return true;
        }

        /// <summary>
        /// Creates the general Css polyline.
        /// </summary>
        /// <param name="points">The points.</param>
        /// <returns></returns>
        private static IPolyLine2D CreateGeneralCssPolyLine(IList<Point> points)
        {
            // Needs three points. The list passed in is modified in place, so callers' lists lose
            // any removed points.
            if (points == null || points.Count < 3)
            {
                return null;
            }

            int pointCount = points.Count - 1;
            // When the last point differs from the first in both x and y and lies on the line
            // through the first and the next-to-last point, it is dropped. E.g. in (0,0), (2,0),
            // (2,2), (1,1), the point (1,1) is removed.
            if (!points[0].X.IsEqual(points[pointCount].X, 0.00001))
            {
                if (!points[0].Y.IsEqual(points[pointCount].Y, 0.00001) && Funcs2D.IsThreePointsOnLine(points[0], points[pointCount], points[pointCount - 1]))
                {
                    // Remove last point, that lies on the line through the first point and the point before it
                    points.RemoveAt(pointCount);
                }
            }

            pointCount = points.Count - 1;
            // Walking backwards, the middle point of any three consecutive collinear points is
            // removed, e.g. (0,0), (1,0), (2,0), (2,1) loses (1,0).
            for (; pointCount >= 2; pointCount--)
            {
                if (Funcs2D.IsThreePointsOnLine(points[pointCount], points[pointCount - 1], points[pointCount - 2]))
                {
                    // Remove middle point of three points on one straight line
                    points.RemoveAt(pointCount - 1);
                }
            }

            // Cleaning can leave fewer than three points, which gives null.
            if (points.Count < 3)
            {
                return null;
            }

            IPolyLine2D ploly;
            // The points become a polyline that is closed back to its start.
            Polygon2DContinuator.CreatePolyLine2D(new Polygon2D(points), out ploly);
            ploly.Close();
            return ploly;
        }

        /// <summary>
        /// Adds the css nonconformity.
        /// </summary>
        /// <param name="giudNonConf">The gi ud non conf.</param>
        /// <param name="item">The item.</param>
        private static void AddCssNonconformity(Guid giudNonConf, string item)
        {
            // Without a dictionary, nonconformities are not recorded at all.
            if (nonConformity != null)
            {
                IList<Guid> nonConf = null;
                // Guids are appended to the list for the item name. Sections sharing a name
                // therefore share one list, and a repeated guid is stored again each time.
                if (nonConformity.TryGetValue(item, out nonConf))
                {
                    if (nonConf == null)
                    {
                        nonConf = new List<Guid>();
                    }

                    nonConf.Add(giudNonConf);
                }
                else
                {
                    nonConf = new List<Guid>();
                    nonConf.Add(giudNonConf);
                    nonConformity.Add(item, nonConf);
                }
            }
        }

        #endregion RECCS

        #region RIB

        /// <summary>
        /// Top flange width rib
        /// </summary>
        /// <param name="shape">Type of the shape.</param>
        /// <param name="effWidthType">Type of the eff width.</param>
        /// <param name="effWidth">Width of the eff.</param>
        /// <param name="slabThickness">The slab thickness.</param>
        /// <returns></returns>
        private static double TopFlangeWidthRib(int shapeRib, int effWidthType, double effWidth, double slabThickness)
        {
            // Left or main flange width of the rib. Width type 1 means a multiple of the slab
            // thickness, e.g. 6 times 0.2 gives 1.2. For shapes 1 to 3, type 0 takes the width
            // directly, halved for shape 3, e.g. 1.0 gives 0.5. Other cases return effWidth
            // unchanged.
            if (shapeRib == 0)
            {
                if (effWidthType == 1)
                {
                    return effWidth * slabThickness;
                }
            }
            else if (shapeRib == 1 || shapeRib == 2 || shapeRib == 3)
            {
                if (effWidthType == 1)
                {
                    return effWidth * slabThickness;
                }
                else if (effWidthType == 0)
                {
                    return shapeRib == 3 ? effWidth / 2 : effWidth;
                }
            }

            return effWidth;
        }

        /// <summary>
        /// Tops the flange width right rib.
        /// </summary>
        /// <param name="effWidthType">Type of the eff width.</param>
        /// <param name="effWidthRight">The eff width right.</param>
        /// <param name="slabThickness">The slab thickness.</param>
        /// <returns></returns>
        private static double TopFlangeWidthRightRib(int effWidthType, double effWidthRight, double slabThickness)
        {
            // Right flange width: a multiple of the slab thickness for width type 1, otherwise the
            // value as given.
            if (effWidthType == 1)
            {
                return effWidthRight * slabThickness;
            }

            return effWidthRight;
        }

        /// <summary>
        /// Creates the polyline
        /// </summary>
        /// <param name="b">The b.</param>
        /// <param name="h">The h.</param>
        /// <param name="alligmentRib">The alligment rib.</param>
        /// <param name="shape">Type of the shape.</param>
        /// <param name="topFlangeWidth">Width of the top flange.</param>
        /// <param name="slabThickness">The slab thickness.</param>
        /// <returns></returns>
        private static IPolyLine2D CreateGeneralRibPolyline(
            double b,
            double h,
            int alligmentRib,
            int shapeRib,
            double topFlangeWidth,
            double topFlangeWidthRight,
            double slabThickness)
        {
            // Builds rib outlines for combinations without a parametric shape; combinations not
            // handled here leave the list empty and give null.
            List<Point> pointsOutline = new List<Point>();

            // RibBeamAlligment.Symetric
            if (alligmentRib == 1)
            {
                // Alignment 1 puts the slab band at mid-height, from (h - t) / 2 to (h + t) / 2,
                // e.g. h 0.6 and t 0.2 give 0.2 to 0.4. Shape 0 extends it half the flange width
                // each side, shapes 1 and 2 right or left only, and shape 3 to -topFlangeWidth and
                // topFlangeWidthRight.
                if (shapeRib == 0)
                {
                    // TType
                    pointsOutline.Add(new Point(-b / 2, 0));
                    pointsOutline.Add(new Point(b / 2, 0));
                    pointsOutline.Add(new Point(b / 2, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(topFlangeWidth / 2, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(topFlangeWidth / 2, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(b / 2, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(b / 2, h));
                    pointsOutline.Add(new Point(-b / 2, h));
                    pointsOutline.Add(new Point(-b / 2, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth / 2, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth / 2, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(-b / 2, (h - slabThickness) / 2));
                }
                else if (shapeRib == 1)
                {
                    pointsOutline.Add(new Point(0, 0));
                    pointsOutline.Add(new Point(b, 0));
                    pointsOutline.Add(new Point(b, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(topFlangeWidth, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(topFlangeWidth, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(b, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(b, h));
                    pointsOutline.Add(new Point(0, h));
                }
                else if (shapeRib == 2)
                {
                    pointsOutline.Add(new Point(-b, 0));
                    pointsOutline.Add(new Point(0, 0));
                    pointsOutline.Add(new Point(0, h));
                    pointsOutline.Add(new Point(-b, h));
                    pointsOutline.Add(new Point(-b, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(-b, (h - slabThickness) / 2));
                }
                else if (shapeRib == 3)
                {
                    pointsOutline.Add(new Point(-b / 2, 0));
                    pointsOutline.Add(new Point(b / 2, 0));
                    pointsOutline.Add(new Point(b / 2, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(topFlangeWidthRight, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(topFlangeWidthRight, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(b / 2, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(b / 2, h));
                    pointsOutline.Add(new Point(-b / 2, h));
                    pointsOutline.Add(new Point(-b / 2, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth, (h - slabThickness) / 2 + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth, (h - slabThickness) / 2));
                    pointsOutline.Add(new Point(-b / 2, (h - slabThickness) / 2));
                }
            }
            else if (alligmentRib == 0)
            {
                // Alignment 0, shape 3: the slab sits on top of the rib, from h to h + t, reaching
                // -topFlangeWidth on the left and topFlangeWidthRight on the right.
                if (shapeRib == 3)
                {
                    pointsOutline.Add(new Point(-topFlangeWidth, h + slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth, h));
                    pointsOutline.Add(new Point(-b / 2, h));
                    pointsOutline.Add(new Point(-b / 2, 0));
                    pointsOutline.Add(new Point(b / 2, 0));
                    pointsOutline.Add(new Point(b / 2, h));
                    pointsOutline.Add(new Point(topFlangeWidthRight, h));
                    pointsOutline.Add(new Point(topFlangeWidthRight, h + slabThickness));
                }
            }
            else if (alligmentRib == 2)
            {
                // Alignment 2, shape 3: the slab sits at the bottom, from 0 to t, with the rib
                // above it up to t + h.
                if (shapeRib == 3)
                {
                    pointsOutline.Add(new Point(-topFlangeWidth, 0));
                    pointsOutline.Add(new Point(topFlangeWidthRight, 0));
                    pointsOutline.Add(new Point(topFlangeWidthRight, slabThickness));
                    pointsOutline.Add(new Point(b / 2, slabThickness));
                    pointsOutline.Add(new Point(b / 2, slabThickness + h));
                    pointsOutline.Add(new Point(-b / 2, slabThickness + h));
                    pointsOutline.Add(new Point(-b / 2, slabThickness));
                    pointsOutline.Add(new Point(-topFlangeWidth, slabThickness));
                }
            }

            if (pointsOutline.Count > 0)
            {
                IPolyLine2D ploly;
                // The outline is closed and, when its area is not zero, moved so its centroid lies
                // at the origin; a zero-area outline is returned unmoved.
                Polygon2DContinuator.CreatePolyLine2D(new Polygon2D(pointsOutline), out ploly);
                ploly.Close();
                Region2D reg = new Region2D(ploly);
                var chrs = new Region2DCharacteristics().Calculate(reg);
                if (chrs.A.IsZero())
                {
                    return reg.Outline;
                }
                else
                {
                    // Set css to origin if cgx, cgy <> 0
                    Matrix matrix = new Matrix();
                    matrix.Translate(-chrs.Cgx, -chrs.Cgy);
                    return PolyLine2DTransform.Transform(reg.Outline, ref matrix);
                }
            }

            return null;
        }

        /// <summary>
        /// Comparing two polylines
        /// </summary>
        /// <param name="a">First.</param>
        /// <param name="b">Second.</param>
        /// <returns></returns>
        private static bool ComparePolylines(IPolyLine2D a, IPolyLine2D b)
        {
            // Two polylines match when they have the same segment count, the same start point and
            // the same segment end points within 1e-5. When both segments are arcs, the arc's
            // Point must match as well.
            if (a == null || b == null || a.Segments.Count != b.Segments.Count)
            {
                return false;
            }

            if (!a.StartPoint.X.IsEqual(b.StartPoint.X, 1e-5) || !a.StartPoint.Y.IsEqual(b.StartPoint.Y, 1e-5))
            {
                return false;
            }

            for (int i = 0; i < a.Segments.Count; i++)
            {
                if (!a.Segments[i].EndPoint.X.IsEqual(b.Segments[i].EndPoint.X, 1e-5) || !a.Segments[i].EndPoint.Y.IsEqual(b.Segments[i].EndPoint.Y, 1e-5))
                {
                    return false;
                }

                if (a.Segments[i] is CircularArcSegment2D && b.Segments[i] is CircularArcSegment2D)
                {
                    if (!(a.Segments[i] as CircularArcSegment2D).Point.X.IsEqual((b.Segments[i] as CircularArcSegment2D).Point.X, 1e-5)
                        || !(a.Segments[i] as CircularArcSegment2D).Point.Y.IsEqual((b.Segments[i] as CircularArcSegment2D).Point.Y, 1e-5))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        private static bool CheckParameters(double[] a, double[] b)
        {
            // Arrays match when they have equal length and each element lies within 1e-4 of its
            // counterpart.
            if (a == null || b == null || a.Count() != b.Count())
            {
                return false;
            }

            for (int i = 0; i < a.Count(); i++)
            {
                if (!a[i].IsEqual(b[i], 0.0001))
                {
                    return false;
                }
            }

            return true;
        }

        #endregion RIB

        #region BASIC_CHECK

        /// <summary>
        /// Gets the header string.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="xnode">The xnode.</param>
        /// <param name="textHeader">The text header.</param>
        /// <param name="inputChar">The input char.</param>
        /// <param name="check"></param>
        /// <returns></returns>
        /// <exception cref="System.Exception"></exception>
        public static string GetHeaderString(XNamespace ns, XElement xnode, string textHeader, string inputChar, bool check, string message = "")
        {
            // Caption-only header lookup without the definition file or the excluded column; with
            // check set, a missing header or caption throws.
            XElement table = xnode.Element(ns + "table");
            XElement header = table.Element(ns + "h");
            if (header == null)
            {
                if (check)
                {
                    ExceptionCheck(String.Empty, "Table", xnode.ToString(), errorMsg);
                }

                return string.Empty;
            }

            string valueHeader = GetHeaderString(header, textHeader, inputChar);
            if (check)
            {
                var headerStr = header.ToString();
                ExceptionCheck(valueHeader, textHeader, headerStr, message);
            }

            return valueHeader;
        }

        /// <summary>
        /// Exceptions the check.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="results">The results.</param>
        /// <param name="expected">The expected.</param>
        /// <param name="xmlNode">The XML node.</param>
        /// <exception cref="System.Exception">
        /// </exception>
        private static void ExceptionCheck(string value, string expected, string xmlNode, string message = "")
        {
            // Throws only when value is empty; a found value passes silently.
            if (value.Equals(string.Empty))
            {
                string msg = string.Empty;
                // Without a message, the text is errorMsg and containerMsg, then on a new line
                // missingMsg with the caption in angle brackets, followed by the XML snippet on
                // the next line.
                if (message.Equals(string.Empty))
                {
                    msg = errorMsg + " " + containerMsg + "\n" + String.Format(missingMsg + " - <{0}> in \n{1}", expected, xmlNode);
                }
                else
                {
                    // A given message is a format string whose {0} receives the caption in quotes,
                    // e.g. "Missing {0}" gives "Missing 'Name'"; other braces in it would make
                    // String.Format throw.
                    msg = String.Format(message, "'" + expected + "'");
                }

                throw new Exception(msg);
            }
        }

        /// <summary>
        /// Gets the header string.
        /// </summary>
        /// <param name="xheader">The xheader.</param>
        /// <param name="textHeader">The text header.</param>
        /// <param name="inputChar">The input char.</param>
        /// <returns></returns>
        public static string GetHeaderString(XElement xheader, string textHeader, string inputChar)
        {
            // The first header child whose trimmed caption equals textHeader gives its name with
            // every h replaced by inputChar, e.g. h3 becomes p3; no match gives an empty string.
            foreach (XElement node in xheader.DescendantNodes())
            {
                string attr = node.Attribute("t").Value;
                if (attr.TrimEnd(' ').Equals(textHeader))
                {
                    return node.Name.LocalName.Replace("h", inputChar);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Gets the integer value from XML attribute.
        /// </summary>
        /// <param name="elem">The elem.</param>
        /// <param name="att">The att.</param>
        /// <returns></returns>
        public static int GetIntXmlAtt(XElement elem, string att)
        {
            // A null element gives 0. The attribute itself must exist, and its text is parsed with
            // the invariant culture, so a non-integer throws FormatException.
            int value = 0;
            if (elem != null)
            {
                string attribute = elem.Attribute(att).Value;
                if (attribute != null)
                {
                    value = int.Parse(attribute, CultureInfo.InvariantCulture);
                }
            }

            return value;
        }

        /// <summary>
        /// Gets the double XML attribute.
        /// </summary>
        /// <param name="ns">The ns.</param>
        /// <param name="elem">The elem.</param>
        /// <param name="xmlNode">The XML node.</param>
        /// <param name="xmlAtt">The XML att.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">With message returned dimension size</exception>
        public static double GetDoubleXmlAtt(XNamespace ns, XElement elem, string xmlNode, string xmlAtt)
        {
            // An empty column name, a missing cell or a missing attribute all give 0. The value is
            // parsed with the invariant culture, so a decimal point is expected.
            double value = 0;
            if (xmlNode.Equals(string.Empty))
            {
                return 0;
            }

            XElement node = elem.Element(ns + xmlNode);
            if (node != null)
            {
                XAttribute attr = node.Attribute(xmlAtt);
                if (attr != null)
                {
                    value = double.Parse(attr.Value, CultureInfo.InvariantCulture);
                }
            }

            return value;
        }

        /// <summary>
        /// Gets the double XML attribute.
        /// </summary>
        /// <param name="elem">The elem.</param>
        /// <param name="att">The att.</param>
        /// <returns></returns>
        /// <exception cref="System.Exception">With message returned dimension size</exception>
        public static double GetDoubleXmlAtt(XElement elem, string att)
        {
            // The element must not be null; a missing attribute gives 0.
            XAttribute attr = elem.Attribute(att);
            if (attr != null)
            {
                return double.Parse(attr.Value, CultureInfo.InvariantCulture);
            }

            return 0;
        }

        /// <summary>
        /// Gets the string XML attribute.
        /// </summary>
        /// <param name="att">The att.</param>
        /// <param name="elem">The elem.</param>
        /// <returns></returns>
        public static string GetStringXmlAtt(XElement elem, string att)
        {
            // Both the element and its attribute must exist; nothing is defaulted here.
            return elem.Attribute(att).Value;
        }

        #endregion BASIC_CHECK
    }
}
