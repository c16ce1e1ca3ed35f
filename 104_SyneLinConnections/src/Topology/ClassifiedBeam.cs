/*
 * Wraps one connected beam together with the results of classifying it around a connection. The
 * wrapped beam is fixed at construction. Every other value is a settable slot that stays at its
 * default until outside code fills it: a reset reference line, a straight line pointing away from
 * the connection, a CssClass, three lists of half-axis and direction pairs, and the beam's
 * direction relative to the bearing. Nothing here computes those values or checks that they agree
 * with each other. The only derived member is the debugger text.
 */
using SyneLin.Connections.Model;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using ci = GALVENO.Geometry3D;
using PrideZa.ConDesignProposer.Common;
using System.Diagnostics;

namespace SyneLin.Connections.Topology
{
    /// <summary>
    /// The debugger view shows the beam guid, its CssClass and its bearing-relative direction and
    /// half-axis, using the private DebuggerDisplay property.
    /// </summary>
    [DebuggerDisplay("{DebuggerDisplay, nq}")]
    public class ClassifiedBeam
    {
        public ClassifiedBeam(IConnectedBeam originalBeam)
        {
            this.originalBeam = originalBeam;
        }

        /// <summary>
        /// This is read-only and comes from the constructor argument, which is not checked for
        /// null.
        /// </summary>
        public IConnectedBeam OriginalBeam
        {
            get
            {
                return this.originalBeam;
            }
        }

        public IPolyLine3D ResetedRefLine
        {
            get
            {
                return this.resetedRefLine;
            }

            set
            {
                this.resetedRefLine = value;
            }
        }

        public StraightLine FromConnectionDirection
        {
            get
            {
                return this.fromConnectionDirection;
            }

            set
            {
                this.fromConnectionDirection = value;
            }
        }

        public CssClass CssClass
        {
            get
            {
                return this.cssClass;
            }

            set
            {
                this.cssClass = value;
            }
        }

        /// <summary>
        /// The three axis lists start empty rather than null, so callers can add to them at once. A
        /// setter can still replace a list with null.
        /// </summary>
        public List<(Halfaxis, Vector3D)> PrimaryAxes
        {
            get
            {
                return this.primaryAxes;
            }

            set
            {
                this.primaryAxes = value;
            }
        }

        public List<(Halfaxis axis, Vector3D dir)> SecondaryAxes
        {
            get
            {
                return this.secondaryAxes;
            }

            set
            {
                this.secondaryAxes = value;
            }
        }

        public List<(Halfaxis, Vector3D)> TertiaryAxes
        {
            get
            {
                return this.tertiaryAxes;
            }

            set
            {
                this.tertiaryAxes = value;
            }
        }

        /// <summary>
        /// Pairs a connection direction with a half-axis, and both default to their enum defaults
        /// until set.
        /// </summary>
        public (ConnectionDirection, Halfaxis) DirRelatedToBearing
        {
            get { return dirRelatedToBearing; } set { dirRelatedToBearing = value; }
        }

        string DebuggerDisplay
        {
            get
            {
                // Calls GetGuid on the wrapped beam, so this text needs OriginalBeam to be
                // non-null.
                var guid = $"{this.OriginalBeam.GetGuid()}";
                var cCSS = this.CssClass;

                var (connectingDir, halfaxis) = this.DirRelatedToBearing;
                return $"{nameof(ClassifiedBeam)}: {guid} {cCSS}{connectingDir} {halfaxis}";
            }
        }

        private readonly IConnectedBeam originalBeam;

        private ci.IPolyLine3D resetedRefLine;

        private ci.StraightLine fromConnectionDirection;

        private CssClass cssClass;

        private (ConnectionDirection, Halfaxis) dirRelatedToBearing;

        private List<(Halfaxis, Vector3D)> primaryAxes = new List<(Halfaxis, Vector3D)>();

        private List<(Halfaxis axis, Vector3D dir)> secondaryAxes = new List<(Halfaxis axis, Vector3D dir)>();

        private List<(Halfaxis, Vector3D)> tertiaryAxes = new List<(Halfaxis, Vector3D)>();
    }
}
