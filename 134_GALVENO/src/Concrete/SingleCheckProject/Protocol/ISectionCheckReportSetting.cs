#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Collections;
using System.Resources;


#endregion

namespace GALVENO.Concrete.SingleCheckProject.Protocol
{
    /// <summary>
    /// The scope of print resutlt in concrete points
    /// </summary>
    public enum DetailedResultInPoint
    {
         /// <summary>
         /// Print only result exact
         /// </summary>
         NotShow,
         /// <summary>
         /// Print result in extreme points
         /// </summary>
         Extremes,
         /// <summary>
         /// Result in all points
         /// </summary>
         All
    }

    /// <summary>
    /// Section check settings for report output from standard routine
    /// </summary>
    public interface ISectionCheckReportSetting : System.ICloneable 
	{      
         /// <summary>
        /// Need to print general explanation about result 
        /// </summary>
        bool ResultExplanation
        {
            get;
            set;
        }

        /// <summary>
        /// Need to print result exact 
        /// </summary>
        bool ResultNonconformity
        {
            // The summary says "result exact", but the name points to nonconformity output. Go by
            // the name when setting it.
            get;
            set;
        }

        /// <summary>
        /// Height of picture
        /// </summary>
        int PictureHeight
        {
            // No range is enforced by this interface. Any int, including zero or negative, can be
            // assigned.
            get;
            set;
        }

        /// <summary>
        /// Width of picture
        /// </summary>
        int PictureWidth
        {
            get;
            set;
        }

        /// <summary>
        /// List of pictures which will be printed to report
        /// </summary>
        IList<ISectionPictureReportSetting> PictureList
        {
            // The setter replaces the whole list. AddPicture adds one entry instead, and print
            // defaults to true.
            get;
            set;
        }

        /// <summary>
        /// Detailed result some picture scope
        /// </summary>
        DetailedResultInPoint DetailedResults
        {
            // DetailedResultInPoint declares NotShow first, so a default value means nothing is
            // printed per point.
            get;
            set;
        }

        /// <summary>
        /// Detailed result of results in section check
        /// </summary>
        bool DetailedResultsInCheck
        {
            get;
            set;
        }

        /// <summary>
        /// Type of present result
        /// </summary>
        TypePresentResult TypePresentCurrentResult
        {
            // The interface extends ICloneable, so every setting added here has to be carried over
            // by Clone in implementations.
            get;
            set;
        }

        /// <summary>
        /// Add picture which will print to report
        /// </summary>
        /// <param name="name">Name of picture</param>
        /// <param name="type">Type of picture</param>
        /// <param name="print">True- print this picture to report false - doesn't print this picture to report</param>
        void AddPicture(string name, object type, bool print = true);
    }
}
