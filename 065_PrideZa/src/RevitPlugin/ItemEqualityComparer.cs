/*
 * Compares Items by their parent's identity: Advance Steel filer objects by ASId, Revit structural
 * connection handlers by UniqueId, and anything else by object.Equals. GetHashCode checks the
 * parent types in the same order and hashes the id that the matching Equals branch compares.
 */
using System;
using System.Collections.Generic;

using Autodesk.AdvanceSteel.CADAccess;
using PrideZa.BIM.Common;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.DB;

namespace PrideZa.RevitPlugin
{
    public class ItemEqualityComparer : IEqualityComparer<Item>
    {
        public bool Equals(Item x, Item y)
        {
            // Both parents must be of the same kind here. A null item, or parents of mixed kinds,
            // falls through to object.Equals.
            if (x?.Parent is FilerObject fx && y?.Parent is FilerObject fy)
            {
                return fx.ASId.Equals(fy.ASId);
            }
            if (x?.Parent is StructuralConnectionHandler hx && y?.Parent is StructuralConnectionHandler hy)
            {
                return hx.UniqueId.Equals(hy.UniqueId);
            }
            return object.Equals(x, y);
        }

        public int GetHashCode(Item obj)
        {
            if (obj.Parent is FilerObject fo)
            {
                return fo.ASId.GetHashCode();
            }
            else if (obj.Parent is StructuralConnectionHandler sch)
            {
                return (sch.UniqueId.GetHashCode());
            }
            return obj.GetHashCode();
        }
    }
}
