/*
 * Binds a polygon to one direction of a 2D transformation engine, giving BoxTrans either TransTo
 * or TransFrom as its point mapping.
 */
namespace GALVENO.GiCL2D
{
  public class BoxTransTo : BoxTrans
  {
    public BoxTransTo(IPolygonReader polygon, ITransEngine2D transformation) : base(polygon,new TransMethod(transformation.TransTo))
    {        
    }
  }
  public class BoxTransFrom : BoxTrans
  {
    public BoxTransFrom(IPolygonReader polygon, ITransEngine2D transformation) : base(polygon, new TransMethod(transformation.TransFrom))
    {        
    }
  }
}
