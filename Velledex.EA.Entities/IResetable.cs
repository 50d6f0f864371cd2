namespace Velledex.EA.Entities
{
    /// <summary>
    /// A value that keeps an original it can go back to: Freeze takes the current value as the
    /// original and Reset restores it once ResetFlag is set.
    /// </summary>
    public interface IResetable
    {
        bool ResetFlag { get; set; }

        void Freeze();

        void Reset();
    }
}
