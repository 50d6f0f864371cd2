namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    #region PrimaryElement
    /// <summary>
    /// Codes stored and exchanged for each kind of flow element. The values are not in declaration
    /// order and have gaps (79, 80 and 82 are unused), so match on the number and never on
    /// position.
    /// </summary>
    public enum PrimaryElementID
    {
        /// <summary>
        /// Zero means no element is selected. It is also the default value of an uninitialised
        /// field.
        /// </summary>
        NullId = 0,
        Annubar485Standard = 1,           // 1
        Annubar485ConstantK = 2,          // 2
        Annubar485Calibrated = 3,         // 3

        AnnubarDiamondIIPlusStandard = 4, // 4
        AnnubarDiamondIIPlusCalibratedK = 5, // 5

        AnnubarDiamondIIStandard = 6, //     6
        AnnubarDiamondIICalibrated = 7, //     7

        /// <summary>
        /// These were added after the 1-77 run, so they sit by product family rather than by value.
        /// </summary>
        Annubar585 = 78, // 78
        Annubar405A = 81, // 81 
        Annubar405ACalibratedK = 83, // 83

        AsmeMfc3M2_2004FlangeTap = 8,     // 8
        AsmeMfc3M2_2004CornerTap = 9,     // 9
        AsmeMfc3M2_2004Dd2Tap = 10,        // 10
        AsmeMfc3M2_2004CalibratedCd = 11,  // 11
        AsmeMfc3M2_2004ConstantCd = 12,    // 12

        AsmeMfc3M1989FlangeTap = 13,       // 13
        AsmeMfc3M1989CornerTap = 14,       // 14
        AsmeMfc3M1989Dd2Tap = 15,          // 15
        AsmeMcf3M1989CalibratedCd = 16,    // 16
        AsmeMcf3M1989ConstantCd = 17,      // 17

        Iso5167_2003FlangeTap = 18,        // 18
        Iso5167_2003CornerTap = 19,        // 19
        Iso5167_2003Dd2Tap = 20,           // 20
        Iso5167_2003CalibratedCd = 21,     // 21
        OrificeConstantCd = 22,            // 22

        Iso5167_1991AmdFlangeTap = 23,     // 23
        Iso5167_1991AmdCornerTap = 24,     // 24
        Iso5167_1991AmdDd2Tap = 25,        // 25
        Iso5167_1991AmdCalibratedCd = 26,  // 26
        Iso5167_1991AmdConstantCd = 27,    // 27


        Iso5167_1991EFlangeTap = 28,       // 28
        Iso5167_1991ECornerTap = 29,       // 29
        Iso5167_1991EDd2Tap = 30,          // 30
        Iso5167_1991ECalibratedCd = 31,    // 31
        Iso5167_1991EConstantCd = 32,      // 32

        Aga3FlangeTap = 33,                // 33 
        Aga3CornerTap = 34,                // 34

        Orifice1195Standard = 35,          // 35

        Orifice1195CalibratedCd = 36,      // 36
        Orifice1195CdwCalibrationFactor = 37,  // 37

        /// <summary>
        /// Listed with the 1195 family even though its value, 76, is past the run ending at 49.
        /// </summary>
        Orifice1195SocketWeldThreadedBody = 76, // 76

        AsmeMfc14MSmallBoreFlangeTap = 38, // 38
        AsmeMfc14MSmallBoreCornerTap = 39, // 39

        Orifice2_12_8DStandard = 40,       // 40
        Orifice2_12_8DCalibratedCd = 41,   // 41
        Orifice2_12_8DConstantCd = 42,     // 42

        OrificeDrainVentholeAsmeFlangeTap = 43, // 43
        OrificeDrainVentholeAsmeCornerTap = 44, // 44
        OrificeDrainVentholeAsmeDd2Tap = 45,    // 45
        OrificeDrainVentholeIsoFlangeTap = 46,  // 46
        OrificeDrainVentholeIsoCornerTap = 47,  // 47
        OrificeDrainVentholeIsoDd2Tap = 48,  // 48
        OrificeDrainVenthole2_12_8DTap = 49,    // 49

        /// <summary>
        /// "Less112Inch" and "Larger2Inch" split the 405P by line size. An element is picked from
        /// the pipe size as well as the type.
        /// </summary>
        Orifice405PLess112InchLineSize = 50,     // 50
        Orifice405PLarger2InchLineSize = 51,   // 51

        ConditioningOrifice405C = 52,            // 52
        ConditioningOrifice1595CornerTap = 53,   // 53
        ConditioningOrifice1595FlangeTap = 54,   // 54
        ConditioningOrifice1595Dd2Tap = 55,      // 55

        /// <summary>
        /// Venturi and nozzle values are not contiguous: 56 belongs to NozzleIsoNozzleVenturi and
        /// 77 to the ASME rough-weld venturi, so a range check on 57-63 misses a venturi.
        /// </summary>
        VenturiAsmeAsCastInlet = 57,  // 57
        VenturiIsoAsCastInlet = 58,   // 58

        VenturiAsmeMachinedInlet = 59,   // 59
        VenturiIsoMachinedInlet = 60,  // 60

        VenturiIsoRoughWeldInlet = 61, // 61

        VenturiAsmeRoughWeldInlet = 77, // 77

        VenturiCalibratedCd = 62,      // 62
        VenturiConstantCd = 63,        // 63

        NozzleAsmeLongRadiusWallTap = 64, // 64

        NozzleIsoLongRadiusWallTap = 65, // 65
        NozzleIsoIsa1932 = 66,           // 66

        NozzleIsoNozzleVenturi = 56,  // 56

        NozzleCalibratedCd = 67,        // 67
        NozzleConstantCd = 68,          // 68

        OtherAreaAveragingMeter = 69,          // 69

        OtherVConeStandardConstantK = 70,      // 70
        OtherWaferConeConstantK = 71,          // 71

        OtherVConeCalibrated = 72,             // 72
        OtherWaferConeCalibrated = 73,         // 73

        OtherWedgeMeterStandard = 74,          // 74
        WedgeMeter9195 = 75,                   // 75

        GostOrificeFlangeType = 84,      // 84
        GostOrificeCornerType = 85,      // 85
        GostOrificeDd2Tap = 86,          // 86

        ProcessMeter9295StandardBeta = 87,  // 87
        ProcessMeter9295CustomBeta = 88,    // 88
    }
    #endregion
}
