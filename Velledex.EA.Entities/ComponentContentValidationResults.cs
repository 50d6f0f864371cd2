namespace Velledex.EA.Entities
{
    /// <summary>
    /// Result of the AGA8 detail composition check of the flow logic; the check is retired and
    /// returns none (null), so no member is read.
    /// </summary>
    public class ComponentContentValidationResults
    {
    }
}
