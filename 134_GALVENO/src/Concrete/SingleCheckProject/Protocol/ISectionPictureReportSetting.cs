/*
 * Declares cloneable settings for printing a named section picture, and a two-option enum for
 * presenting results.
 */
using System;

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
  public interface ISectionPictureReportSetting: ICloneable
    {
    bool PrintPicture { get; set; }

    string PictureName { get; set; }

    object PresenterType { get; set; }
    }

  public enum TypePresentResult
    {
    CurrentExtreme,
    CurrentSection
    }
}
