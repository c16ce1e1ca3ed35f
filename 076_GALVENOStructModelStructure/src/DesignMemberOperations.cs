/*
 * Holds an arbitrary list of objects in Data. It starts as an empty list, and the setter accepts
 * any list, including null.
 */
using System.Collections.Generic;

using GALVENO.Common.CheckMember;
using GALVENO.DataModel;
using GALVENO.StructModel.Operations;

namespace GALVENO.StructModel.Structure
{
    public class DesignMemberOperations : ElementBase, IDesignMemberOperations
    {
        private IList<object> data;
        public DesignMemberOperations()
        {
            this.Data = new List<object>();
        }

        public IList<object> Data { get => this.data; set => this.data = value; }

    }
}
