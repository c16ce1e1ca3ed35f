/*
 * Non-conformity issue that also carries a list of item names, added one at a time.
 */
using GALVENO.BasicTypes;
using GALVENO.Geometry2D;
using GALVENO.Services;
using System.Collections.Generic;

namespace GALVENO.Services.NonConformity
{
    public interface INonConformityImportIssue : INonConformityIssue
    {
       IList<string> ItemNames {  get; }

        void AddItemName(string name);
    }
}
