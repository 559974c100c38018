namespace DorreLor.Core.Configurations
{
    /// <summary>
    /// What becomes of a command file once its command has run.
    /// </summary>
    public enum CompleteStrategy
    {
        Move,
        Delete
    }
}
