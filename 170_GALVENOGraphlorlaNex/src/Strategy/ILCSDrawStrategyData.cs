/*
 * Data for drawing LCS axes: a list of IMatrix44 values, a flag and a WPF color for each of X, Y
 * and Z, and one AxisLength shared by all three.
 */
using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex.Strategy
{
  public  interface ILCSDrawStrategyData
  {
    IList<GALVENO.Geometry3D.IMatrix44> LCS { get;  }
    bool  DrawLCSAxisX { get;  }
    bool  DrawLCSAxisY { get;  }
    bool  DrawLCSAxisZ { get;  }
    Color LCSAxisXColor { get;  }
    Color LCSAxisYColor { get;  }
    Color LCSAxisZColor { get;  }
    double AxisLength { get;  }
  }
}
