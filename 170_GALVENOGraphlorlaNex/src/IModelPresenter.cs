/*
 * Presents data-model items in a scene. It shows, hides and clears the scene, maps model items to
 * their draw entities, and handles selection, inverted selection, highlight colors, flicker and
 * zoom-to-fit for a chosen item. A FinishedDrawing event and a settable SceneCanBeShown flag sit
 * beside the ShowScene and IsSceneShown methods.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;

namespace GALVENO.GraphlorlaNex
{
  public interface IModelPresenter
  {
    event EventHandler FinishedDrawing;
    bool SceneCanBeShown { get; set; }
    List<IDrawEntity> SelectedDrawingEntityList { get; }

    void SetToSelection(List<IDrawEntity> drawEntityList);
    /// <summary>
    /// Takes an explicit WPF color for the active member, whereas the entity-color variant below
    /// takes only the item.
    /// </summary>
    void SetToSelection3DColorMode(GALVENO.DataModel.IModelItem element, Color activeMemberColor);
    void SetToSelectionEntityColorMode(GALVENO.DataModel.IModelItem element);
    void UnSelectAll();
    void InvertSelection(List<IDrawEntity> drawEntityList);
    void SetSelectedEntityZoomFit(GALVENO.DataModel.IModelItem element);
    bool IsSceneShown();
    void ShowScene(bool showScene);
    void ClearScene();
    void SetFlicker(GALVENO.DataModel.IModelItem dataElement, bool canFlick);
    IDrawEntity GetDrawEntity(GALVENO.DataModel.IModelItem dataElement);
    /// <summary>
    /// Returns a list, so one model item can map to several draw entities, while GetDrawEntity
    /// returns a single one.
    /// </summary>
    IList<IDrawEntity> GetAssociatedDrawEntity(GALVENO.DataModel.IModelItem elementBase);

  }
}
