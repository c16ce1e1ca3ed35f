using System;
using System.Collections.Generic;
using System.Linq;

namespace TORTETRA.OpenAPI.Models
{
    /// <summary>
    /// Holds information about one error that occurs during manipulation with TORTETRA interface. Later this object may be converted to text.
    /// </summary>
    public class ErrorInfo
    {
        public string Msg { get; set; }
        public Exception Ex { get; set; }
    }

    /// <summary>
    /// Collects all errors that occur during manipulation with TORTETRA interface. The collected errors are later converted to the text error info.
    /// </summary>
    public class ErrorRepository
    {
        /// <summary>
        /// Replaced rather than cleared by Clear, so no reference to the old list is kept.
        /// </summary>
        private IList<ErrorInfo> storage = new List<ErrorInfo>();
        /// <summary>
        /// Once Count reaches Capacity, further errors are silently dropped; a Capacity of 0 or
        /// less stores nothing.
        /// </summary>
        public int Capacity { get; set; } = 10;

        /// <summary>
        /// Add new error to the storage
        /// </summary>
        /// <param name="ex">Exception</param>
        /// <param name="msg">Additional error message</param>
        public void AddError(Exception ex, string msg)
        {
            // Drops the error when the storage is full, with no indication to the caller.
            if (storage.Count < Capacity)
                storage.Add(new ErrorInfo() { Msg = msg, Ex = ex });
        }

        /// <summary>
        /// Add new error to the storage
        /// </summary>
        /// <param name="msg">Additional error message</param>
        public void AddError(string msg)
        {
            if (storage.Count < Capacity)
                storage.Add(new ErrorInfo() { Msg = msg });
        }

        /// <summary>
        /// Any error occured?
        /// </summary>
        /// <returns>True if any error occured</returns>
        public bool IsError()
        {
            return storage.Any();

        }

        /// <summary>
        /// Clear all errors.
        /// </summary>
        public void Clear()
        {
            storage = new List<ErrorInfo>();
        }

        /// <summary>
        /// Convert all errors to text.
        /// </summary>
        /// <returns>Text of all collected errors</returns>
        public string GetErrorsInfo()
        {
            // String concatenation in a loop; this is bounded because storage never grows past
            // Capacity.
            string result = String.Empty;

            for (int i=0; i<storage.Count; i++)
            {
                // Errors are numbered from 0.
                result += String.Format("Error {0}: ",i) + Environment.NewLine;
                result += "Msg: "+storage[i].Msg + Environment.NewLine;
                // When no exception was stored, the line is just "Ex: ".
                result += "Ex: " + storage[i].Ex?.ToString()+ Environment.NewLine;
            }

            return result;
        }
    }
}
