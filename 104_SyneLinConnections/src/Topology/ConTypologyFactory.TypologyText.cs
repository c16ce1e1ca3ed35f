/*
 * Turns the column, coordinate system and classified beams into comma-separated lines and writes
 * them to a text file. Column, Beam, CoordinateSystem and _classifiedBeams must be set before
 * WriteTypologyRsults is called.
 */
using GALVENO;
using GALVENO.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.ConDesignProposer.Common;
using System.IO;
using System.Linq;
using GALVENO.Geometry2D;

namespace SyneLin.Connections.Topology
{
    public partial class ConTypologyFactory
    {
        private string BuildTypologyText()
        {
            // The header line combines the column's connected beam data with the key of Beam.
            var header = string.Format("{0}, {1}, {2}, {3}\n", new object[] { Column.ConnectedBeam.Name, Column.ConnectedBeam.CrossSection.Name, Column.ConnectedBeam.CrossSection.Material, Beam.BeamKey });
            var firstHalfaxes = string.Format("{0}\n", FormatHalfaxisVectors(Column.FirstHalfaxes));
            var secondHalfaxes = string.Format("{0}\n", FormatHalfaxisVectors(Column.SecondHalfaxes));
            var thirdHalfaxes = string.Format("{0}\n", FormatHalfaxisVectors(Column.ThirdHalfaxes));

            var axisX = CoordinateSystem.AxisX;
            var axisXText = string.Format("{0}, {1}, {2}\n", axisX.DirectionX, axisX.DirectionY, axisX.DirectionZ);
            var axisY = CoordinateSystem.AxisY;
            var axisYText = string.Format("{0}, {1}, {2}\n", axisY.DirectionX, axisY.DirectionY, axisY.DirectionZ);
            var axisZ = CoordinateSystem.AxisZ;
            var axisZText = string.Format("{0}, {1}, {2}\n", axisZ.DirectionX, axisZ.DirectionY, axisZ.DirectionZ);

            // Each classified beam adds one line, in _classifiedBeams order; an empty collection
            // leaves this section empty, with no blank line.
            var firstText = "";
            _classifiedBeams
                .Select(x => string.Format("{0}, {1}, {2}, {3}\n", new object[] { x.Item4.ConnectedBeam.Name, x.Item1, x.Item2, x.Item3 }))
                .ForEach(x => firstText += x);

            // A second pass over the same beams lists treatment types, so each beam name appears
            // once in each section.
            var secondText = "";
            _classifiedBeams
                .Select(x => string.Format("{0}, {1}\n", x.Item4.ConnectedBeam.Name, x.Item4.BeamTreatmentType))
                .ForEach(x => secondText += x);

            // This order fixes the file layout.
            return string.Concat(new string[] { header, firstHalfaxes, secondHalfaxes, thirdHalfaxes, axisXText, axisYText, axisZText, firstText, secondText });
        }

        public void WriteTypologyRsults()
        {
            var rules = BuildTypologyText();
            // The path is built from the process's working directory, so the output folder depends
            // on where the program was started.
            var dir = Path.Combine(Directory.GetCurrentDirectory(), "Results");
            if (!Directory.Exists(dir)) Directory.CreateDirectory(dir);
            // WriteAllText replaces any earlier file, so only the latest result is kept.
            File.WriteAllText(Path.Combine(dir, "BeidsConTypology.txt"), rules);
        }
    }
}
