namespace Velledex.EA.Entities
{
    /// <summary>
    /// Fluid category number of the flow repository (Fluid.Category).
    /// </summary>
    public enum FluidCategoryId
    {
    }
}
