/*
 * Holds a member's Id, Name and RealMember flag plus a list of child items; only code in the same
 * assembly can set the three values, and ToString returns the name.
 */
namespace SyneLin.Wizard
{
    using System.Collections.Generic;

    public class DesignMemberBIM : BIMBaseClass
    {
        public List<BIMBaseClass> ModelItemsProp { get; set; } = new List<BIMBaseClass>();

        public int Id
        {
            get;
            internal set;
        }

        public string Name
        {
            get;
            internal set;
        }

        public bool RealMember
        {
            get;
            internal set;
        }

        public override string ToString()
        {
            return this.Name;
        }

        /// <summary>
        /// The grid gets one category with Id and Name entries; RealMember and the child list are
        /// not shown.
        /// </summary>
        protected override void BuildProperties()
        {
            this.AddCategory(DefaultCategory, "Properties");
            this.AddNumber(DefaultCategory, "Id", "Id", null, null, null, true);
            this.AddString(DefaultCategory, "Name", "Name", null, null, true);
        }
    }
}
