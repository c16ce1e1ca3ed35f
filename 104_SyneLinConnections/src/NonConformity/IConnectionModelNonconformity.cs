namespace SyneLin.Connections.NonConformity
{
    /// <summary>
    /// In case a connectionModel is not equal you may respond with a nonconformity that is clonable with new connectionModel ids
    /// </summary>
    public interface IConnectionModelNonconformity
    {
         /// <summary>
         /// Text naming the kind of nonconformity.
         /// </summary>
         string NonConformityDescription { get; }
         string Description  { get; }
         string Details       { get;  }
         /// <summary>
         /// Operation id of the model item involved.
         /// </summary>
         int    OperationId   { get;  }
         /// <summary>
         /// Larger numbers are more severe.
         /// </summary>
         int    SeverityValue { get; }
    }
}
