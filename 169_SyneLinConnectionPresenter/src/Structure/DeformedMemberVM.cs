/*
 * Bundles a member model item with its deformed centre-line polylines, its list of sections and
 * its surface meshes, so they can be passed around together as a single IModelItem. The
 * constructor stores the given lists as they are, and the deformedGeometry argument is exposed as
 * CenterLine.
 */
using System;
using System.Collections.Generic;
using GALVENO.DataModel;
using GALVENO.Geometry3D;
using GALVENO.StructModel.Libraries.CrossSection;

namespace SyneLin.ConnectionPresenter.Structure;

public class DeformedMemberVM : IModelItem
{
    public DeformedMemberVM(IModelItem member, IList<IPolyLine3D> deformedGeometry, IList<Section> sections,
        IList<ISurfaceMesh> solidGeometry)
    {
        this.DataElement = member;
        this.Sections = sections;
        this.CenterLine = deformedGeometry;
        this.SolidGeometry = solidGeometry;
    }
    
    public IList<Section> Sections { get; }
    
    public IList<IPolyLine3D> CenterLine { get; }
    
    public IList<ISurfaceMesh> SolidGeometry { get; }
    
    public IModelItem DataElement { get; }
    
    public Guid ContainerID => throw new NotImplementedException();
    public int Id { get; set; }
    public string Name { get; set; }
    public void Modify()
    {
        throw new NotImplementedException();
    }

    public void NotifyAllChanges()
    {
        throw new NotImplementedException();
    }

    public int CompareTo(object obj)
    {
        throw new NotImplementedException();
    }
    
    /// <summary>
    /// Pairs a local coordinate matrix with a cross-section, giving one entry in the Sections list.
    /// </summary>
    public class Section
    {
        public IMatrix44 LCS { get; set; }
        
        public ICrossSection Css { get; set; }
    }
}
