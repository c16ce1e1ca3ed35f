/*
 * Maps a numeric handle, read from an element's handle attribute, to a new model object of the
 * matching class. WBeamArray and WBeamCollection call CreateObject through AddNewItem while
 * loading, so children come back as the same class. The values match the Handle that the shown
 * constructors set, such as 1044 for WBeamAttachment, 1024 for WBeamModelGroup and 1028 for
 * WBeamValidationMessage.
 */
using Lorvara.TSDCellbeam.Model;

namespace Lorvara.TSDCellbeam.Helpers
{
    /// <summary>
    /// This is a help class which is used to register object
    /// </summary>
    public class LorvaraHandleRegistry
    {
        /// <summary>
        /// This method is used to initialize a Cellbeam object from handle.
        /// </summary>
        /// <param name="handle">handle</param>
        /// <returns></returns>
        public static WBeamObject CreateObject(int handle)
        {
            // Handles 1037 and 1038 both give a WBeamWebOpening and differ only in the opening
            // Type they set, so the handle also restores that shape.
            if (handle == 1037)
            {
                return new WBeamWebOpening { Type = LorvaraCellBeamWebOpeningType.Elongated };
            }
            else if (handle == 1038)
            {
                return new WBeamWebOpening { Type = LorvaraCellBeamWebOpeningType.Circular };
            }
            else if (handle == 1014)
            {
                return new WBeamPointLoad();
            }
            else if (handle == 1015)
            {
                return new WBeamDistributedLoad();
            }
            else if (handle == 1013)
            {
                return new WBeamTransverseBeam();
            }
            else if (handle == 1012)
            {
                return new WBeamLoadCase();
            }
            else if (handle == 1028)
            {
                return new WBeamValidationMessage();
            }
            else if (handle == 1024)
            {
                return new WBeamModelGroup();
            }
            else if (handle == 1003)
            {
                return new WBeamModel();
            }
            else if (handle == 1044)
            {
                return new WBeamAttachment();
            }
            else if (handle == 1043)
            {
                return new WBeamRestraintSegment();
            }
            else if(handle == 1023)
            {
                return new WBeamSlabOpening();
            }
            
            // A handle not listed here ends at this throw, and the exception propagates out of
            // AddNewItem during loading.
            throw new LorvaraTSDCellbeamException("Type is not registered.");
        }
    }
}
