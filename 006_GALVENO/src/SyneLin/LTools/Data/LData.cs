/*
 * Serializable record of identifying strings plus a list of LMD module entries, each with two
 * integers and a DateTime. ToString renders the record fields on one line and every module's
 * PID/CT pair on the next.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using SyneLin.OpenModel.Result;
using System.Xml.Serialization;

namespace SyneLin.LTools.Data
{
	[Serializable()]
	public class LData
	{

		public LData()
		{
            // Starts Modules empty so ToString can iterate it, though the public setter still lets
            // a caller replace it.
            Modules = new List<LMD>();
        }
        public string Name { get; set; }

        public string CName { get; set; }

        public string UID { get; set; }

        public string ID { get; set; }

        public string LT { get; set; }

        public string EX { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public IList<LMD> Modules { get; set; }

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("#LDATA {" + this.Name);
            sb.AppendFormat(", {0}", this.CName);
            sb.AppendFormat(", {0}", this.UID);
            sb.AppendFormat(", {0}", this.ID);
            sb.AppendFormat(", {0}", this.LT);
            sb.AppendFormat(", {0}", this.EX);
            sb.AppendFormat(", {0}", this.UID);

            sb.AppendLine("}");
            sb.Append("#LDATA_MODULES {");

            // Each module adds a bracketed pair, so PID 3 and CT 7 give [3, 7]. ED is not printed.
            foreach (LMD lmd in Modules)
            {
                sb.AppendFormat("[{0}, {1}]", lmd.PID, lmd.CT);
            }
            sb.AppendLine("}");

            return sb.ToString();
        }
	}

	[Serializable()]
	public class LMD
	{
		public Int32 PID { get; set; }

		public Int32 CT { get; set; }


        public DateTime ED { get; set; }
	}
}
