/*
 * View model for one cross section, built over a CssDiWrapper2. It lazily creates a library item
 * from the wrapper, and the item supplies drawing and section characteristics. Those
 * characteristics are cached and shown in a property grid. AfterModify, Refresh and the LibraryId
 * setter discard the item or the cache so the next read rebuilds them from current data. Closing
 * is callback-based, and the field is cleared only when the close completes.
 */
using SyneLin.Common;
using SyneLin.Common.Units;
using SyneLin.WsBase;
using SyneLin.WsBase.Validation;
using SyneLin.WsBasicTypes.Common;
using SyneLin.WsLib;
using SyneLin.WsLibCssClient;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.WsLib.Controls;
using System;
using System.Windows;
using Unity;

namespace SyneLin.WsLibCssClient2
{
    public class CssVM2 : DiViewModel<CssDiWrapper2>, IElementWithName, IRefreshable
    {
        LibCssItemVM2 myLibItem;
        IPropertyGrid myCharsPG;
        /// <summary>
        /// Cache filled on first read of CssChars; it is set to null whenever the data may have
        /// changed.
        /// </summary>
        GALVENO.Geometry2D.ICssCharacteristics cssChars;

        public CssVM2(IUnityContainer container)
            : base(container)
        {
            // One property grid per view model; only its bound objects change over time.
            var pgFac = container.Resolve<IPropertyGridCreator>();
            myCharsPG = pgFac.Create();
        }

        /// <summary>
        /// The order matters: during undo or redo processing the library item is first refreshed,
        /// or closed if its data object was replaced; then cached characteristics are cleared
        /// before the grid re-reads them.
        /// </summary>
        public override void AfterModify()
        {
            RaisePropertyChanged("Name");
            // Refresh runs only while the undo/redo service is processing; if no service resolves,
            // the condition is false.
            if (Container.Resolve<IUrService>()?.IsProcessed ?? false)
            {
                Refresh();
            }
            cssChars = null;
            myCharsPG.SetObjects(CssChars);
            InitializeLibItem();
            AllPropertyRefresh();

            RaisePropertyChanged("CharsController");
        }

        protected bool myIsDrawing = true;
        public bool IsDrawing2DPicture
        {
            get
            {
                return myIsDrawing;
            }
            set
            {
                myIsDrawing = value;
            }
        }

        private void InitializeLibItem()
        {
            if (myLibItem != null)
                return;
            // PictureSize and myIsDrawing are read only here, so later changes take effect only
            // after the item is closed and recreated.
            myLibItem = Wrapper.CreateLibItem(PictureSize, myIsDrawing);
            // Reading CssChars calls the LibItem getter, which re-enters this method; that call
            // returns at once because myLibItem is already set.
            myCharsPG.SetObjects(CssChars);
            RaisePropertyChanged("CharsController");
            RaisePropertyChanged("LibItem");
        }
        public void CloseLibItem(Action callback = null)
        {
            if (myLibItem != null)
            {
                // The field is cleared inside the close callback, so until the close completes the
                // old item is still seen as present.
                myLibItem.Close(() =>
                {
                    myLibItem.Dispose();
                    myLibItem = null;
                    callback?.Invoke();
                });
            }
            else
            {
                callback?.Invoke();
            }
        }

        public Size PictureSize
        { get; set; }

        public string Name
        {
            get { return Wrapper.Name; }
        }

        public Guid LibraryId
        {
            get { return Wrapper.LibraryId; }
            set
            {
                // An unchanged id does nothing; a new id closes the item so the next read builds
                // one for the new library entry.
                if (Wrapper.LibraryId == value)
                    return;
                Wrapper.LibraryId = value;
                CloseLibItem(() => { DiNotifyPropertyChanged(nameof(LibraryId)); });
            }
        }

        public LibCssItemVM2 LibItem
        {
            get
            {
                InitializeLibItem();
                return myLibItem;
            }
        }

        public GALVENO.Geometry2D.ICssCharacteristics CssChars
        {
            // Reading this creates the library item if there is none yet.
            get { return cssChars ?? (cssChars = LibItem.GetCssCharacteristics()); }
        }

        public IPropertyGridController CharsController
        {
            get { return myCharsPG.Controller; }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// A library item built from an older data instance is closed instead of refreshed, and
        /// it is recreated from Wrapper.Data once the close completes.
        /// </summary>
        public void Refresh()
        {
            if (myLibItem != null)
            {
                // A reference comparison detects data that was replaced rather than modified in
                // place.
                if (!ReferenceEquals(myLibItem.ActualData, Wrapper.Data))
                {
                    CloseLibItem(() =>
                    {
                        cssChars = null;
                        InitializeLibItem();
                        DiNotifyPropertyChanged(nameof(LibraryId));
                    });
                }
                else
                {
                    myLibItem?.Refresh();
                }
            }
        }
    }

}
