namespace Velledex.EA.Entities
{
    /// <summary>
    /// Which ideal gas parameter the others are calculated from.
    /// </summary>
    public enum CalcIdealGasParamters
    {
        /// <summary>
        /// From the compressibility factor Z.
        /// </summary>
        Compressibility = 0,

        /// <summary>
        /// From the density.
        /// </summary>
        Density = 1,

        /// <summary>
        /// From the molecular weight.
        /// </summary>
        MolecularWeight = 2,

        /// <summary>
        /// From the specific gravity.
        /// </summary>
        SpecificGravity = 3,

        /// <summary>
        /// Same value as <see cref="Compressibility"/>.
        /// </summary>
        Z = Compressibility,

        /// <summary>
        /// Same value as <see cref="Density"/>.
        /// </summary>
        Rho = Density,

        /// <summary>
        /// Same value as <see cref="Density"/>.
        /// </summary>
        DensExp = Density,

        /// <summary>
        /// Same value as <see cref="MolecularWeight"/>.
        /// </summary>
        MW = MolecularWeight,

        /// <summary>
        /// Density and compressibility are worked out from the molecular weight.
        /// </summary>
        DensityAndCompressibility = MolecularWeight,

        /// <summary>
        /// The properties are worked out from the molecular weight.
        /// </summary>
        PropsVisc = MolecularWeight,

        /// <summary>
        /// Same value as <see cref="SpecificGravity"/>.
        /// </summary>
        SG = SpecificGravity
    }
}
