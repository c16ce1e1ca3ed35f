/*
 * Serializable mutable 3D point with a node id. The public fields id, x, y and z are also exposed
 * as IdNode, X, Y and Z, and all start at zero.
 */
using System;
using GALVENO.Geometry3D;

[Serializable]
public class ElroLiaPoint3D
{
    public int id = 0;
    public double x = 0;
    public double y = 0;
    public double z = 0;

    public ElroLiaPoint3D() { }

    public int IdNode { 
        get { return id; }
        set { id = value; }
    }
    public double X {
        get { return x; }
        set { x = value; }
    }
    public double Y
    {
        get { return y; }
        set { y = value; }
    }
    public double Z
    {
        get { return z; }
        set { z = value; }
    }    
}
