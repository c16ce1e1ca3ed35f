/*
 * Bundles an element, an owner window and a table container type into one settable argument
 * object.
 */
using System.Windows;
using SyneLin.MprlModel;
using SyneLin.MprlModel.DataContract;

namespace SyneLin.MprlEditor.Commands
{
    public class AddMprlElementDataToUserDbArg
    {
        public MprlElementData MprlElement { get; set; }

        public Window WindowOwner { get; set; }

        public TableContainerType ContainerType { get; set; }
       
    }
}
