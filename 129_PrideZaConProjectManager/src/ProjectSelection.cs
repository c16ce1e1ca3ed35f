/*
 * Serializable selection data for a stored connection. A descriptor holds lists of beam and node
 * identifiers, and ProjectSelection turns them into the display strings that SelectionProject
 * exposes through Node and Members. Each identifier has a numeric Id and an optional Handle; the
 * Handle is shown when it is non-empty, otherwise the Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;



namespace PrideZa.ConProjectManager
{
    /// <summary>
    /// Represent serializable selection in Selection.dxf.ideasel
    /// </summary>
    [Serializable]
    public class ProjectSelection : SelectionProject
    {

        public ProjectSelection()
        {
                // Starting with an empty descriptor keeps Node and Members from dereferencing null
                // on a newly built object.
                SelectionDescriptorSerializable = new SelectionDescriptorSerializable();
        }

        /// <summary>
        /// Represent serializable selection in Selection.dxf.ideasel
        /// </summary>
        public SelectionDescriptorSerializable SelectionDescriptorSerializable { get; set; }

        /// <summary>
        /// Returns Node name/id string
        /// </summary>
        public override string Node
        {
            get
            {
                // Only the first node is reported; with no nodes the result is an empty string.
                if (SelectionDescriptorSerializable.Nodes.Any())
                {
                    // just single one in this case
                    if (!String.IsNullOrEmpty(SelectionDescriptorSerializable.Nodes.ElementAt(0).Handle))
                        return SelectionDescriptorSerializable.Nodes.ElementAt(0).Handle; // grid point name case
                    return SelectionDescriptorSerializable.Nodes.ElementAt(0).Id.ToString(); // node id case
                }
                return "";
            }
        }

        /// <summary>
        /// Returns Beam name/id string
        /// </summary>
        public override string Members
        {
            get
            {
                var builder = new StringBuilder();
                if (!SelectionDescriptorSerializable.Beams.Any())
                    return builder.ToString();

                // Every beam except the last is written with a trailing separator, and the last is
                // appended after the loop, so the text never ends in a separator. Example: beams
                // {Handle "MC1"} and {Id 7, Handle null} give "MC1, 7"; a single beam gives just
                // its own text.
                for (int i = 0; i < SelectionDescriptorSerializable.Beams.Count() - 1; i++)
                {
                    var beam = SelectionDescriptorSerializable.Beams[i];
                    if (!String.IsNullOrEmpty(beam.Handle))
                        builder.Append(beam.Handle); // Beam name, eg. 'MC1' case
                    else
                        builder.Append(beam.Id.ToString()); // member id case

                    builder.Append(", ");
                }
                var lastBeam = SelectionDescriptorSerializable.Beams[SelectionDescriptorSerializable.Beams.Count() - 1];
                if (!String.IsNullOrEmpty(lastBeam.Handle))
                {
                    builder.Append(lastBeam.Handle);
                }
                else
                {
                    builder.Append(lastBeam.Id.ToString());
                }
                return builder.ToString();
            }
        }
    }

    /// <summary>
    /// Serializable selection in Selection.dxf.ideasel 
    /// </summary>
    [Serializable]
    public class SelectionDescriptorSerializable
    {
        /// <summary>
        /// Both lists start empty, so a fresh descriptor stands for no selection.
        /// </summary>
        public SelectionDescriptorSerializable() 
        {
            this.Beams = new List<Selectionidentificator>();
            this.Nodes = new List<Selectionidentificator>();
        }
        public List<Selectionidentificator> Beams { get; set; }
        public List<Selectionidentificator> Nodes { get; set; }
    }

    /// <summary>
    /// item id, has designmodel support
    /// </summary>
    [Serializable]
    public class Selectionidentificator
    {
        public int Id { get; set; }
        public string Handle { get; set; }
    }
}
