/*
 * Numbers primary elements by integer code. The canonical members give each code its value, though
 * not in numeric order, and the later members only alias those codes under the formatter's and the
 * converter's names. Because several names share one value, turning a code back into a name may
 * yield any of them, and a switch cannot list two names of the same code. Codes 79, 80 and 82 have
 * no name.
 */
namespace Velledex.EA.Entities.PrimaryElementHelpers
{
    #region PrimaryElement
    public enum PrimaryElementID
    {
        /// <summary>
        /// As value 0 this is what default(PrimaryElementID) and an unset field of this type hold,
        /// so code that reads an element should treat it as no element chosen.
        /// </summary>
        NullId = 0,
        /// <summary>
        /// Canonical codes are listed by family rather than by value. Each is fixed by its explicit
        /// number, so reordering members changes nothing, while changing a number also changes
        /// every alias that points at it.
        /// </summary>
        Annubar485Standard = 1,           // 1
        Annubar485ConstantK = 2,          // 2
        Annubar485Calibrated = 3,         // 3

        AnnubarDiamondIIPlusStandard = 4, // 4
        AnnubarDiamondIIPlusCalibratedK = 5, // 5

        AnnubarDiamondIIStandard = 6, //     6
        AnnubarDiamondIICalibrated = 7, //     7

        /// <summary>
        /// Codes 78, 81 and 83 are declared with the Annubars but come after 77 numerically.
        /// Casting 79, 80 or 82 to this type gives a value with no name, for which Enum.IsDefined
        /// returns false.
        /// </summary>
        Annubar585 = 78, // 78
        Annubar405A = 81, // 81 
        /// <summary>
        /// Code 83 has no formatter or converter alias, so neither naming scheme can reach it by
        /// name.
        /// </summary>
        Annubar405ACalibratedK = 83, // 83

        /// <summary>
        /// The ASME and ISO families from here to 32 each take five consecutive codes in the same
        /// order: flange, corner and D and D/2 taps, then calibrated and constant Cd. In the ISO
        /// 2003 family the fifth slot, 22, is named OrificeConstantCd.
        /// </summary>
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
        /// Code 76 follows 75 numerically but is declared beside the 1195 orifices, 35 to 37.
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

        Orifice405PLess112InchLineSize = 50,     // 50
        Orifice405PLarger2InchLineSize = 51,   // 51

        ConditioningOrifice405C = 52,            // 52
        ConditioningOrifice1595CornerTap = 53,   // 53
        ConditioningOrifice1595FlangeTap = 54,   // 54
        ConditioningOrifice1595Dd2Tap = 55,      // 55

        VenturiAsmeAsCastInlet = 57,  // 57
        VenturiIsoAsCastInlet = 58,   // 58

        VenturiAsmeMachinedInlet = 59,   // 59
        VenturiIsoMachinedInlet = 60,  // 60

        VenturiIsoRoughWeldInlet = 61, // 61

        /// <summary>
        /// With the ASME rough weld inlet at 77, the venturi inlet codes are 57 to 61 plus 77
        /// rather than one run.
        /// </summary>
        VenturiAsmeRoughWeldInlet = 77, // 77

        VenturiCalibratedCd = 62,      // 62
        VenturiConstantCd = 63,        // 63

        NozzleAsmeLongRadiusWallTap = 64, // 64

        NozzleIsoLongRadiusWallTap = 65, // 65
        NozzleIsoIsa1932 = 66,           // 66

        /// <summary>
        /// The ISO nozzle venturi has code 56, the one gap between the conditioning orifices ending
        /// at 55 and the venturis starting at 57.
        /// </summary>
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

        /// <summary>
        /// The device block formatter and converter name the same codes their own way; each name
        /// below stands for the element with that code. The numbered names end in their code. The
        /// others follow the converter's tests, which read back what the formatter writes: for
        /// example the three names of the 1595 taps, and the range from GammaRationPitotTube to
        /// VenturiTubeMachinedInletDandD2Taps, which covers the 405P, 405C and 1595 codes 50 to 55.
        /// </summary>
        // Formatter names
        Venturi_1 = Annubar485Standard, // 1
        /// <summary>
        /// Each alias has the same value as its canonical member, so Enum.GetName or ToString on
        /// code 2 may return Annubar485ConstantK, Orifice_2 or FluidicOscillator, and Enum.GetNames
        /// lists all three.
        /// </summary>
        Orifice_2 = Annubar485ConstantK, // 2
        CFC_DP_3 = Annubar485Calibrated, // 3
        Nozzle_4 = AnnubarDiamondIIPlusStandard, // 4
        NA_5 = AnnubarDiamondIIPlusCalibratedK, // 5
        Enh_Venturi_6 = AnnubarDiamondIIStandard, // 6
        Custom_Cal_7 = AnnubarDiamondIICalibrated, // 7
        /// <summary>
        /// The name carries both 8 and 11, but its value is 11, so parsing it gives
        /// AsmeMfc3M2_2004CalibratedCd, not the flange tap at 8.
        /// </summary>
        NIST_1045_2a_8_11 = AsmeMfc3M2_2004CalibratedCd, // 11
        Integral_Orifice_12 = AsmeMfc3M2_2004ConstantCd, // 12
        Vg15_16 = AsmeMcf3M1989CalibratedCd, // 16
        AGA7_17 = AsmeMcf3M1989ConstantCd, // 17
        Vg13_21 = Iso5167_2003CalibratedCd, // 21
        Wedge_22 = OrificeConstantCd, // 22
        Model1585_26 = Iso5167_1991AmdCalibratedCd, // 26
        Single_Cone_27 = Iso5167_1991AmdConstantCd, // 27
        Four_to_One_31 = Iso5167_1991ECalibratedCd, // 31
        ISA_1932_32 = Iso5167_1991EConstantCd, // 32
        GOSTVortex_36 = Orifice1195CalibratedCd, // 36
        Coriolis_37 = Orifice1195CdwCalibrationFactor, // 37
        Turbines_UJ_41 = Orifice2_12_8DCalibratedCd, // 41
        AGA3_2003_42 = Orifice2_12_8DConstantCd, // 42
        VWAC_43 = OrificeDrainVentholeAsmeFlangeTap, // 43
        /// <summary>
        /// Codes 43 and 45 share the VWAC prefix and differ only in their suffix. Code 44, between
        /// them, has no formatter name.
        /// </summary>
        VWAC_45 = OrificeDrainVentholeAsmeDd2Tap, // 45
        Lo_Loss_Tube_50 = Orifice405PLess112InchLineSize, // 50
        V_CONE_51 = Orifice405PLarger2InchLineSize, // 51
        Conditioning_Orifice_52 = ConditioningOrifice405C, // 52
        DP_VPlate_55 = ConditioningOrifice1595Dd2Tap, // 55
        TurbinesLiquid_Flo_62 = VenturiCalibratedCd, // 62
        Dual_Cone_63 = VenturiConstantCd, // 63
        Turbines_US_67 = NozzleCalibratedCd, // 67
        Line_Cal_Vortex_68 = NozzleConstantCd, // 68
        Concentric_Vplr_71 = OtherWaferConeConstantK, // 71
        Pencil_72 = OtherVConeCalibrated, // 72
        Ellipse_73 = OtherWaferConeCalibrated, // 73
        Orifice_Plate_SCFM_74 = OtherWedgeMeterStandard, // 74
        Ultrasonic_75 = WedgeMeter9195, // 75
        MIG_DP_78 = Annubar585, // 78
        Annubar_81 = Annubar405A, // 81
        SSD_2S_84 = GostOrificeFlangeType, // 84
        SSD_5S_86 = GostOrificeDd2Tap, // 86

        // Converter names
        Annubar = Annubar485Standard, // 1
        FluidicOscillator = Annubar485ConstantK, // 2
        AveragingPitotTube = Annubar485Calibrated, // 3
        AveragingStd3051 = AnnubarDiamondIIPlusStandard, // 4
        NozzleFlowCell = AnnubarDiamondIIPlusCalibratedK, // 5
        AveragingType1 = AnnubarDiamondIIStandard, // 6
        AveragingType2 = AnnubarDiamondIICalibrated, // 7
        /// <summary>
        /// ConstantK is code 8, the ASME 2004 flange tap, not Annubar485ConstantK (2) or the
        /// constant-K cones (70 and 71), so choose aliases by their value, not by their wording.
        /// </summary>
        ConstantK = AsmeMfc3M2_2004FlangeTap, // 8
        Venturi3828a = AsmeMfc3M2_2004CalibratedCd, // 11
        Venturi217040 = AsmeMfc3M2_2004ConstantCd, // 12
        FlowNozzle99s91 = AsmeMcf3M1989CalibratedCd, // 16
        FlowNozzle217040 = AsmeMcf3M1989ConstantCd, // 17
        ThinPlateOrificeStandard = Iso5167_2003FlangeTap, // 18
        ThinPlateOrifice1596160 = Iso5167_2003CalibratedCd, // 21
        Cone95016017 = OrificeConstantCd, // 22
        Concentric217030 = Iso5167_1991AmdCalibratedCd, // 26
        Eccentric218010 = Iso5167_1991AmdConstantCd, // 27
        Venturi217032 = Iso5167_1991ECalibratedCd, // 31
        VenturiTubeHittmair217032 = Iso5167_1991EConstantCd, // 32
        /// <summary>
        /// Std1473_3 is code 34, the AGA3 corner tap. The flange tap, 33, has no converter name.
        /// </summary>
        Std1473_3 = Aga3CornerTap, // 34
        Conic272030 = Orifice1195Standard, // 35
        AveragingType3 = Orifice1195CalibratedCd, // 36
        LinearMeter = Orifice1195CdwCalibrationFactor, // 37
        ISO65831983 = AsmeMfc14MSmallBoreCornerTap, // 39
        USBRoundtoSquareRectangular = Orifice2_12_8DCalibratedCd, // 41
        VenturiTubeConstFactor = Orifice2_12_8DConstantCd, // 42
        OrificewithDrainHoleFlangeTap = OrificeDrainVentholeAsmeFlangeTap, // 43
        OrificewithDrainHoleCornerTap = OrificeDrainVentholeAsmeCornerTap, // 44
        OrificewithDrainHoleDdandD2Tap = OrificeDrainVentholeAsmeDd2Tap, // 45
        USBAsymmetricalRectangularPlate = OrificeDrainVentholeIsoDd2Tap, // 48
        CeaCessuv = OrificeDrainVenthole2_12_8DTap, // 49
        GammaRationPitotTube = Orifice405PLess112InchLineSize, // 50
        ConicalInletPlate = ConditioningOrifice405C, // 52
        VenturiTubeRectangularThroat = ConditioningOrifice1595CornerTap, // 53
        VenturiTubeMachinedInletFlangeTaps = ConditioningOrifice1595FlangeTap, // 54
        VenturiTubeMachinedInletDandD2Taps = ConditioningOrifice1595Dd2Tap, // 55
        PitotTubeAimArz = NozzleIsoNozzleVenturi, // 56
        SlottedPlateFlowElement = VenturiCalibratedCd, // 62
        PitotTubeAptPaTube = VenturiConstantCd, // 63
        /// <summary>
        /// VNotch and V_Notch are two spellings of code 67, which together with Turbines_US_67 and
        /// NozzleCalibratedCd gives that code four names. Either spelling parses to 67.
        /// </summary>
        VNotch = NozzleCalibratedCd, // 67
        V_Notch = NozzleCalibratedCd, // 67
        FluidicOscillatorLAItalianMade = NozzleConstantCd, // 68
        VenturiTubeHogginsCorrelation = OtherWaferConeConstantK, // 71
        QuarterCircle = OtherVConeCalibrated, // 72
        IEAAnnubar = OtherWaferConeCalibrated, // 73
        WedgeMeterStandard = OtherWedgeMeterStandard, // 74
        WedgeMeterSpecial = WedgeMeter9195, // 75
        /// <summary>
        /// The converter names codes 76 and 77, which have no formatter names, and points them at
        /// the socket weld orifice and the ASME rough weld venturi.
        /// </summary>
        V_ConeWeldThreadedBody = Orifice1195SocketWeldThreadedBody, // 76
        AveragingPitotAlt2Laminar = VenturiAsmeRoughWeldInlet, // 77
        CldCone = Annubar585, // 78
        OtherV_cone_flow_meter = Annubar405A, // 81
        ElbowMeterStandard = GostOrificeFlangeType, // 84
        ElbowMeterSpecial = GostOrificeDd2Tap, // 86
        /// <summary>
        /// These two names end in a pipe size and a schedule, but their values are only the codes
        /// 87 and 88. They carry no PELineSize or PEMeterSchedule constants.
        /// </summary>
        P9295FlowMeterPipe3InchSch40 = ProcessMeter9295StandardBeta, // 87
        P9295FlowMeterPipe4InchSch40 = ProcessMeter9295CustomBeta, // 88

        /// <summary>
        /// The constant-Cd orifice, venturi and nozzle, whose constant is a flow coefficient (C
        /// times E) rather than a K.
        /// </summary>
        ConicalVenturiTube = OrificeConstantCd, // 22
        FroudePitotVenturiTube = VenturiConstantCd, // 63
        ConventionalVenturiTube = NozzleConstantCd, // 68
    }
    #endregion
}
