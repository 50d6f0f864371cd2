namespace Velledex.EA.Entities
{
    /// <summary>
    /// A value that records whether it has been changed since the flag was last cleared.
    /// </summary>
    public interface IChangeable
    {
        bool Changed { get; set; }
    }
}
