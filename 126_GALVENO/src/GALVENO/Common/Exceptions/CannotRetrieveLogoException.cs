using System;

namespace GALVENO.Common.Exceptions;

/// <summary>
/// Defines the <see cref="CannotRetrieveLogoException" />
/// </summary>
public class CannotRetrieveLogoException : Exception
{
    /// <summary>
    /// Initializes a new instance of the <see cref="CannotRetrieveLogoException"/> class.
    /// </summary>
    public CannotRetrieveLogoException() : base()
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CannotRetrieveLogoException"/> class.
    /// </summary>
    /// <param name="message">The <see cref="string"/> message.</param>
    public CannotRetrieveLogoException(string message) : base(message)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="CannotRetrieveLogoException"/> class.
    /// </summary>
    /// <param name="message">The <see cref="string"/> message.</param>
    /// <param name="innerException">The <see cref="Exception"/> innerException.</param>
    public CannotRetrieveLogoException(string message, Exception innerException) : base(message, innerException)
    {
    }
}
