namespace Velledex.EA.Entities
{
    /// <summary>
    /// Change state of the fluid's gas composition; the composition values themselves are kept
    /// in the fluid's CompositionData.
    /// </summary>
    public class GasComposition : IChangeable
    {
        public bool Changed { get; set; }

        public void Clear()
        {
            Changed = false;
        }
    }
}
