using System;

namespace Ralnelix.Common.Utilities
{
    #region Exceptions
    /// <summary>
    /// Exception raised when the values of a table column are not unique.
    /// </summary>
    public class TableColumnValuesNotUniqueException : Exception
    {
        /// <summary>
        /// Carries only a message. There is no inner exception and no record of which column failed
        /// the check.
        /// </summary>
        public TableColumnValuesNotUniqueException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Exception raised when parameter definition file was not found.
    /// </summary>
    public class ParameterDefinitionFileNotFoundException : System.IO.FileNotFoundException
    {
        /// <summary>
        /// Derives from FileNotFoundException, so any catch for FileNotFoundException or
        /// IOException also catches it. Only the message is set; the FileName property stays unset.
        /// </summary>
        public ParameterDefinitionFileNotFoundException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Exception raised when parameter group was not found.
    /// </summary>
    public class ParameterDefinitionGroupNotFoundException : Exception
    {
        /// <summary>
        /// Carries only a message and derives directly from Exception, so no IO handler catches it.
        /// </summary>
        public ParameterDefinitionGroupNotFoundException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Exception raised when parameter was not found.
    /// </summary>
    public class ParameterDefinitionNotFoundException : Exception
    {
        /// <summary>
        /// Carries only a message and derives directly from Exception, so no IO handler catches it.
        /// </summary>
        public ParameterDefinitionNotFoundException(string message)
            : base(message)
        { }
    }

    /// <summary>
    /// Exception raised when an R2S file is invalid.
    /// </summary>
    public class InvalidR2SFileException : Exception
    {
        /// <summary>
        /// Carries only a message; the file path, if needed, has to be written into the message
        /// text.
        /// </summary>
        public InvalidR2SFileException(string message)
            : base(message)
        { }
    }
    #endregion
}
