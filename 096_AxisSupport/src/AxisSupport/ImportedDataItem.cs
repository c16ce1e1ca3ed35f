/*
 * Immutable pair of an integer type code Typ and an integer Id, both fixed at construction.
 */
namespace AxisSupport {
  internal class ImportedDataItem {
    private int id;
    private int typ;

    public ImportedDataItem(int typ, int id) {
      this.typ = typ;
      this.id = id;
    }

    public int Typ {
      get { return typ; }
    }

    public int Id {
      get { return id; }
    }
  }
}
