using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Windows;
using ClipperLib;

namespace SyneLin.GeometricItems
{
    /// <summary>
    /// Polyline with openings.
    /// </summary>
    [DataContract]
    public class Region
    {
        /// <summary>
        /// Openings of the region
        /// </summary>
        [DataMember]
        public List<Polyline>? Openings { get; set; }

        /// <summary>
        /// Gets or sets the outer polyline of the region
        /// </summary>
        [DataMember]
        public Polyline Outline { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Region"/> class.
        /// </summary>
        public Region()
        {
            // Openings stay null here; Clone keeps null and an empty list distinct.
            Outline = new Polyline();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Region"/> class.
        /// </summary>
        /// <param name="outline">Outer polyline of the region.</param>
        public Region(Polyline outline)
        {
            Outline = outline;
        }

        /// <summary>
        /// Returns a deep copy of the region.
        /// </summary>
        public Region Clone()
        {
            // Outline and every opening are copied through Polyline.Clone, so editing the clone
            // does not change this region's lists.
            Region clone = new Region
            {
                Outline = Outline.Clone(),
            };

            if (Openings != null)
            {
                clone.Openings = new List<Polyline>(Openings.Count);
                foreach (var opening in Openings)
                {
                    clone.Openings.Add(opening.Clone());
                }
            }

            return clone;
        }
    }
}
