/*
 * Solid subtype whose constructor only sets the id and index through the base setters.
 */
using System;

namespace SolverM {
    public partial class VelkaData {
        [Serializable()]
        public class Solid_contact : Solid {
            public Solid_contact(int id, int ix) {
                this.SetId(id);
                this.SetIx(ix);
            }
        }
    }
}
