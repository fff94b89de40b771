namespace Optimizer.Objects
{
  /// <summary>
  ///  An exception the indicates that the exception has failed because either the entity has been deleted or
  ///  belongs to a sub-problem.
  /// </summary>
  public sealed class NotInProblemException : XPRSException
  {
    #region Private members
    /// <summary>
    ///   The index of the object in the problem.
    /// </summary>
    private int index;

    #endregion

    #region Properties

    /// <summary>
    ///   The index of the variable.
    /// </summary>
    public int Index
    {
      get { return index; }
      set { index = value; }
    }

    #endregion

    #region Construction

    /// <inheritdoc />
    public NotInProblemException(string message)
      : base(message)
    {
      // int.MinValue marks that no index was given. Only the two-argument constructor sets a real
      // index, so any other value came from a caller.
      index = int.MinValue;
    }

    /// <summary>
    /// Constructs a new exception instance with the given index and message.
    /// </summary>
    /// <param name="message">The exception message.</param>
    /// <param name="index">The violating index.</param>
    public NotInProblemException(string message, int index)
      : base(message)
    {
      this.index = index;
    }
    #endregion
  }
}
