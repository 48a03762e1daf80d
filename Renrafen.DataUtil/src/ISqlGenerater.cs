namespace Renrafen.DataUtil
{
  /// <summary>
  /// A class rather than an interface, and internal since no modifier is given.
  /// </summary>
  class ISqlGenerater
  {
    #region constructor

    /// <summary>
    /// Constructor
    /// </summary>
    public ISqlGenerater()
    {
    }

    #endregion constructor
  }
}
