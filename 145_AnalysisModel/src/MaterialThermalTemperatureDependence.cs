/*
 * Holds a material id and two table ids, and writes them as a fixed-width MATT4 bulk-data line of
 * eight-character fields; a table field is left blank when its id is zero or negative.
 */
using System;
using System.Globalization;
using GALVENO.Geometry3D;

namespace AnalysisModel
{
    //*******************************************************************
    public class MaterialThermalTemperatureDependence : AnalysisElemBase, IMaterialThermalTemperatureDependence
    {
        /// <summary>
        /// All three ids start at 0. For the two table ids, 0 makes ToString write that field
        /// blank.
        /// </summary>
        private int mid = 0;
        private int ktId = 0;
        private int cptId = 0;

        public MaterialThermalTemperatureDependence()
        {
            this.mid = 0;
            this.ktId = 0;
            this.cptId = 0;
        }

        /// <summary>
        /// Copies only the three ids. Base-class state comes from the implicit call to
        /// AnalysisElemBase's parameterless constructor, and a null src throws
        /// NullReferenceException.
        /// </summary>
        public MaterialThermalTemperatureDependence(MaterialThermalTemperatureDependence src)
        {
            this.mid = src.mid;
            this.ktId = src.ktId;
            this.cptId = src.cptId;
        }

        //*******************************************************************
        public int ID
        {
            get { return mid; }
            set { mid = value; }
        }

        //*******************************************************************
        public int KtId
        {
            get { return ktId; }
            set { ktId = value; }
        }

        //*******************************************************************
        public int CptId
        {
            get { return cptId; }
            set { cptId = value; }
        }

        //*******************************************************************
        public override string ToString()
        {
            // Each table field defaults to eight blanks so the later columns stay in place. With
            // ID 5, KtId 0 and CptId 7 the line is MATT4 padded to eight characters, 5 padded to
            // eight, eight blanks, then 7 padded to eight.
            string id1 = string.Format(CultureInfo.InvariantCulture, @"{0,-8}", string.Empty);
            if (this.ktId > 0)
            {
                id1 = String.Format(CultureInfo.InvariantCulture, @"{0,-8}", this.ktId);
            }

            string id2 = string.Format(CultureInfo.InvariantCulture, @"{0,-8}", string.Empty);
            if (this.cptId > 0)
            {
                id2 = string.Format(CultureInfo.InvariantCulture, @"{0,-8}", this.cptId);
            }

            return string.Format(CultureInfo.InvariantCulture, @"{0,-8}{1,-8}{2}{3}", "MATT4", this.ID, id1, id2);
        }
    }
}
