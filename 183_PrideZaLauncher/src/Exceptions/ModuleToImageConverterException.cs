namespace PrideZa.Launcher.Exceptions;

/// <summary>
/// Represents an exception that is thrown when a conversion error occurs in the ModuleToImageConverter.
/// </summary>
public class ModuleToImageConverterException : Exception
{
    /// <summary>
    /// Base type for every conversion failure in ModuleToImageConverter, so callers can catch all
    /// of them with one handler.
    /// </summary>
    public ModuleToImageConverterException(string message) : base(message)
    {
    }

    public ModuleToImageConverterException(string message, Exception innerException) : base(message, innerException)
    {
    }
}

/// <summary>
/// Exception thrown when a module name is null.
/// </summary>
public class ModuleNameNullException : ModuleToImageConverterException
{
    /// <summary>
    /// Takes no arguments; the message is fixed.
    /// </summary>
    public ModuleNameNullException() : base("Module name cannot be null")
    {
    }
}

/// <summary>
/// Exception thrown when an invalid module type is provided.
/// </summary>
public class InvalidModuleTypeException : ModuleToImageConverterException
{
    /// <summary>
    /// receivedType must not be null, since its Name goes into the message.
    /// </summary>
    public InvalidModuleTypeException(Type receivedType)
        : base($"Expected string but got {receivedType.Name}")
    {
    }
}

/// <summary>
/// Exception thrown when a module name is empty.
/// </summary>
public class EmptyModuleNameException : ModuleToImageConverterException
{
    /// <summary>
    /// Covers a string value that is empty; a null value is not routed here by the converter.
    /// </summary>
    public EmptyModuleNameException() : base("Module name cannot be empty")
    {
    }
}

/// <summary>
/// Exception thrown when no image mapping is found for the specified module.
/// </summary>
public class ModuleImageNotFoundException : ModuleToImageConverterException
{
    public string ModuleName { get; }

    /// <summary>
    /// The name is kept so a handler can report which module lacked a mapping without parsing the
    /// message.
    /// </summary>
    public ModuleImageNotFoundException(string moduleName)
        : base($"No image mapping found for module: {moduleName}")
    {
        ModuleName = moduleName;
    }
}

/// <summary>
/// Exception thrown when the specified resource is not found or is of the wrong type.
/// </summary>
public class ModuleResourceNotFoundException : ModuleToImageConverterException
{
    public string ResourceKey { get; }

    /// <summary>
    /// Used both when the key is absent from application resources and when the resource is not a
    /// DrawingImage.
    /// </summary>
    public ModuleResourceNotFoundException(string resourceKey)
        : base($"Resource not found or wrong type: {resourceKey}")
    {
        ResourceKey = resourceKey;
    }
}
