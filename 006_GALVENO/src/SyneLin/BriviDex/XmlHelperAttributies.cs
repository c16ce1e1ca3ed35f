using System;
using System.Linq;

namespace SyneLin.BriviDex
{
    /// <summary>
    /// Attribute, which determines which field must be added to xml - object value is parsed in that way
    /// Fields can be marked by this attribute, inherited enum has to be marked by this attribute
    /// </summary>
    [AttributeUsage(AttributeTargets.All,
      AllowMultiple = false)]
    public class IdeaAddToXMLAttribute : Attribute
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IdeaAddToXMLAttribute()
        {
        }
    }

    /// <summary>
    /// Attribute, which determines which fields are neglected to be serialized
    /// </summary>
    [AttributeUsage(AttributeTargets.All,
      AllowMultiple = false)]
    public class BriviDexIgnoreClassAttribute : Attribute
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public BriviDexIgnoreClassAttribute()
        {
        }
    }

    /// <summary>
    /// Attribute, which determines which fields are neglected to be serialized
    /// </summary>
    [AttributeUsage(AttributeTargets.All,
      AllowMultiple = false)]
    public class BriviDexIgnorePropertyAttribute : Attribute
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public BriviDexIgnorePropertyAttribute()
        {
        }
    }

    /// <summary>
    /// Attribute, which determines which fields are not converted as a reference
    /// </summary>
    [AttributeUsage(AttributeTargets.All,
      AllowMultiple = false)]
    public class BriviDexDoNotConvertAsReferenceAttribute : Attribute
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public BriviDexDoNotConvertAsReferenceAttribute()
        {
        }

    }

    /// <summary>
    /// Attribute, which determines which container must serialize as a part of simple model with his ID
    /// </summary>
    public class IdeaAddToSimpleModel : Attribute
    {
        /// <summary>
        /// Id of container 
        /// </summary>
        public Guid ContainerID { get; internal set; }

        /// <summary>
        /// The ID is stored as given. Passing Guid.Empty gives the same result as the parameterless
        /// form.
        /// </summary>
        public IdeaAddToSimpleModel(Guid containerID)
        {
            ContainerID = containerID;
        }

        /// <summary>
        /// Readers cannot tell this from an explicit Guid.Empty, so Guid.Empty means no particular
        /// container.
        /// </summary>
        public IdeaAddToSimpleModel()
        {
            ContainerID = Guid.Empty;
        }

    }

    /// <summary>
    /// Attribute, which determines which container must serialize as a part of simple model with his ID
    /// </summary>
    public class IdeaSimpleModelContainerReference : Attribute
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public IdeaSimpleModelContainerReference()
        {

        }
    }

    /// <summary>
    /// Unlike the Idea* markers above, this and IdeaAddToSimpleModel declare no AttributeUsage, so
    /// the language defaults apply.
    /// </summary>
    public class SimpleModel : Attribute
    {
        /// <summary>
        /// Name of type 
        /// </summary>
        public string ModelType { get; internal set; }
        /// <summary>
        /// Id of container 
        /// </summary>
        public Guid ContainerID { get; internal set; }

        public SimpleModel(string modelType, Guid containerID)
        {
            ModelType = modelType;
            ContainerID = containerID;
        }

        /// <summary>
        /// modelType is stored unchecked, null included, and the container falls back to
        /// Guid.Empty.
        /// </summary>
        public SimpleModel(string modelType)
        {
            ModelType = modelType;
            ContainerID = Guid.Empty;
        }
    }
}
