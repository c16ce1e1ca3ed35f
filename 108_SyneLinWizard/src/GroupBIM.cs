/*
 * A named group holding a list of BIM items; the grid shows only Name, and ToString returns it, so
 * an unnamed group displays as null.
 */
namespace SyneLin.Wizard
{
    using System.Collections.Generic;

    public class GroupBIM : BIMBaseClass
    {
        public List<BIMBaseClass> ModelItems { get; set; } = new List<BIMBaseClass>();

        public string Name
        {
            get;
            set;
        }

        public override string ToString()
        {
            return this.Name;
        }

        protected override void BuildProperties()
        {
            this.AddCategory(DefaultCategory, "Properties");
            this.AddString(DefaultCategory, "Name", "Name", null, null, true);
        }
    }
}
