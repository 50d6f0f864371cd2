using System;

namespace Velledex.EA.Entities
{
    /// <summary>
    /// Bits of the auxiliary status as the totalizer wizard reads them.
    /// </summary>
    [Flags]
    public enum StatusAux1Code : int
    {
        /// <summary>
        /// The transmitter has the energy flow (xLE) option: StatusOptions.EnergyFlowAllowed.
        /// </summary>
        xLE = 0x00000020
    }
}
