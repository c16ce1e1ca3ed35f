/*
 * Draws a solid block as a single mesh built from its geometry, coloured from the setup palette.
 * DataElement is the block's assembly rather than the block, so selection is checked against the
 * assembly. No draw strategy is involved; the mesh is built directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyneLin.Connections.Model;
using GALVENO.DataModel;
using GALVENO.GraphlorlaNex;
using GALVENO.GraphlorlaNex.GraphicEntities;
using GALVENO.PresentationStrategy;
using System.Windows.Media;
using GALVENO.EyeshotAdapter;
using CI.CODE.Steel.Members;
using CI.Presenter;
using GALVENO.StructModel.Structure;
using SyneLin.WsBase.SharedSettings;


namespace SyneLin.ConnectionPresenter.Presenters
{
    public class SolidBlockPresenter : IPresenter
    {
        ISolidBlock model;
        IConnectionPresenterSetup connectionPresentSetup;
        public SolidBlockPresenter(IConnectionPresenterSetup connectionPresentSetup, ISolidBlock block)
        {
            this.connectionPresentSetup = connectionPresentSetup;
            DataElement = block.Assembly as IModelItem;
            model = block;
        }
        public IModelItem DataElement { get; set; }

        public virtual Color Color
        {
            get
            {
                Color color = connectionPresentSetup.PaletteSetting.Concrete;
                // A selected block uses the Current colour instead of Concrete. The transparency
                // cap of alpha 45 then applies to either colour.
                if (connectionPresentSetup.SelectedItems.Contains(DataElement))
                {
                    color = connectionPresentSetup.PaletteSetting.Current;
                }

                if (connectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.Transparent)
                {
                    color.A = Math.Min(color.A, (byte)45);
                }

                return color;
            }
        }

        public IList<IDrawEntity> PrepareAssociatedDrawEntities()
        {
            return null;
        }

        public IDrawEntity PrepareDrawEntity()
        {
            IDrawEntity drawEntity = new DrawEntity();
            // The Color getter runs twice below and recomputes the colour each time. EntityData
            // links the mesh back to its containing draw entity.
            IMesh entity = GraphlorlaNexFactory.CreateMesh();
            entity.LoadSurfaceMesh(model.Geometry);
            entity.Color = Color;
            entity.EntityColor = Color;
            entity.EntityData = drawEntity;


            drawEntity.Entities.Add(entity);
            return drawEntity;
        }
    }
}
