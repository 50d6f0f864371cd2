namespace Velledex.EA.Communication.Downloaders
{
    /// <summary>
    /// The components of a gas mixture in the order of the device's composition blocks. Each value
    /// is the component's fluid ID (FID) in the flow repository, which the composition points
    /// carry. The device slots that hold no component of the repository are 0: the program never
    /// gives them a content.
    /// </summary>
    internal enum CompositionDataCode
    {
        Measured = 0,
        neoC5 = 0,
        SO2 = 0,
        Basic = 0,
        Q = 0,
        Ar = 8,
        H2 = 9,
        N2 = 10,
        O2 = 11,
        CO2 = 13,
        CO = 14,
        H2O = 17,
        C1 = 19,
        C2 = 20,
        C3 = 21,
        nC4 = 22,
        nC5 = 24,
        iC4 = 76,
        H2S = 134,
        He = 137,
        C6 = 144
    }
}
