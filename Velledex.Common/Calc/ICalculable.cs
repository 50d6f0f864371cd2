namespace Velledex.Common.Calc
{
    /// <summary>
    /// Implemented by objects that recompute their outputs on demand.
    /// </summary>
    public interface ICalculable
    {
        /// <summary>
        /// Recomputes results from the current inputs.
        /// </summary>
        void Calculate();
    }
    
    /// <summary>
    /// Observer Pattern "Update signal" to trigger updates.
    /// Members for Update are referenced via UnitsChanged event
    /// </summary>
    public delegate void UnitsChangedEventHandler();
}
