#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using GALVENO.Services.Concrete.ServicePoint.Results;
using GALVENO.Services.Concrete.SectionModel;
using GALVENO.Geometry2D;

#endregion

namespace GALVENO.Concrete.Results
{
    /// <summary>
    /// Result in component which defines result strain in points. It can be in one point (rebar) or more points in concrete.
    /// </summary>
    public interface IResultComponentBase
    {
        /// <summary>
        /// Id of component
        /// </summary>
        int Id
        {
            // Id and Index are separate members. Code that looks up a component must not use one
            // in place of the other.
            get;
        }

        /// <summary>
        /// Attribute of component
        /// </summary>
        CssCompModelAttribute Attribute
        {
            get;
        }

        /// <summary>
        /// Phase in case where is it constructed step by step
        /// </summary>
        int? Phase
        {
            // Nullable, so a component may carry no phase. Check HasValue before comparing phases.
            get;
        }

        /// <summary>
        /// Index of component
        /// </summary>
        int Index
        {
            get;
        }

        /// <summary>
        /// List of result points with all things from every point
        /// </summary>
        IList<IResultCheckPoint> Eps
        {
            // Only the list reference is fixed. This interface does not stop callers from adding
            // or removing result points in it.
            get;
        }

        /// <summary>
        /// Get max strain result in circumscript min circle in plane with normal
        /// </summary>
        /// <param name="nDir"></param>
        /// <returns></returns>
        IResultCheckPoint GetEpsInCircumscriptionMinPoint(IdaComPoint2D nDir);

        /// <summary>
        /// Get max strain result in circumscript max circle in plane with normal
        /// </summary>
        /// <param name="nDir"></param>
        /// <returns></returns>
        IResultCheckPoint GetEpsInCircumscriptionMaxPoint(IdaComPoint2D nDir);

        /// <summary>
        /// Max strain result
        /// </summary>
        /// <returns></returns>
        IResultCheckPoint GetMaxStrain();

        /// <summary>
        /// Min strain result 
        /// </summary>
        /// <returns></returns>
        IResultCheckPoint GetMinStrain();

        /// <summary>
        /// Result of  point with min strain
        /// </summary>
        /// <remarks>
        /// <para>Positive sign = max tensile value
        /// Negative sign = max compression value</para>
        /// </remarks>
        /// <returns></returns>
        IResultCheckPoint GetMinStrainMax();

        /// <summary>
        /// Result of  point with max value.
        /// <para>Compression is negative sign and else is positive.</para>
        /// </summary>
        /// <returns></returns>
        IResultCheckPoint GetMaxCheckValue();

        /// <summary>
        /// Result of  point with min value.
        /// <para> Compression is negative sign and else is positive.</para>
        /// </summary>
        /// <returns></returns>
        IResultCheckPoint GetMinCheckValue();
    }
}
