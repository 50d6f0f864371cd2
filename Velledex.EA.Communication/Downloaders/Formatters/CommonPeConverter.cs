/*
 * Decodes runtime flow configuration block 101 and the data union blocks from 103 up into the
 * fields of a PrimaryElement. CommonPeDownloader.LoadData calls the block 101 converters in a
 * fixed order, and LoadDataUnion later makes a fresh converter with the stored ID, asks
 * GetDataUnionBlocksCount how many blocks to read, then passes whatever arrived to
 * ConvertDataUnion. Every override calls the base method first, then writes its ID-specific fields
 * into the shared PE object, with PrimaryId deciding which fields apply. Order matters:
 * ConvertPeNominalLineSize tests PE.Name, so the description has to be converted before it, and
 * the last step of ConvertDataUnion copies SensorSize into Id after every branch that sets it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Velledex.EA.Entities;
using PrimaryElementHelpers = Velledex.EA.Entities.PrimaryElementHelpers;
using System;

namespace Velledex.EA.Communication.Downloaders.Formatters
{
    /// <summary>
    /// Default decoding of primary element blocks, with most fields chosen by ranges of
    /// PrimaryElementID; these range checks depend on the numeric order of the enum values.
    /// </summary>
    internal class CommonPeConverter : PrimaryElementConverter
    {
        /// <summary>
        /// PrimaryId is not set here. CommonPeDownloader sets it through an object initializer, and
        /// ExtractPeName sets it again from block 101.
        /// </summary>
        internal CommonPeConverter(PrimaryElement primaryElement): base(primaryElement)
        {
        }

        /// <summary>
        /// PE.Name receives only the part of the full name that ExtractPeName picks out, not the
        /// whole header plus suffix, and it can be null when no branch there sets a value.
        /// </summary>
        public override void ConvertPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101)
        {
            // ExtractPeName appends to this same builder, so the block 100 header always comes
            // before the characters from block 101 in the full name.
            StringBuilder headerSb = PrimaryElementConverter.ExtractNameFromBlock100(block100);
            this.PE.Name = ExtractPeName(block101, headerSb);
        }

        /// <summary>
        /// Adds up to four characters from block 101 offsets 1 to 4 to the block 100 header,
        /// stopping at the first zero byte, then takes from the full name the part shown as the
        /// element name.
        /// </summary>
        private string ExtractPeName(FlowRuntimeBlock block, StringBuilder peName)
        {
            // This stays null unless a branch below or the separator step sets it, and the method
            // returns it as it is.
            string additionalInfo = null;
            // Block 101 holds at most four name characters, at offsets 1 to 4.
            byte[] nameData = new byte[4];
            // i is declared outside the loop so that after it ends i holds the number of
            // characters read. For example, bytes 'A', 'B', 0 give i = 2, and four nonzero bytes
            // give i = 4.
            int i;
            for (i = 0; i < 4; i++)
            {
                nameData[i] = block.ExtractByte(i + 1);
                if (nameData[i] == 0)
                    break;
            }
            // ASCIIEncoding turns bytes above 127 into '?', so only 7-bit characters come through
            // unchanged.
            System.Text.ASCIIEncoding asc = new System.Text.ASCIIEncoding();
            peName.Append(asc.GetString(nameData, 0, i));

            // The full name is the block 100 header followed by the zero to four characters taken
            // from block 101.
            var name = peName.ToString();
            // '\0' marks "no separator", and the final step skips the split when it is still '\0'.
            char sep = '\0';

            // Sets PrimaryId from offset 9 again, so the ID ranges below work even if the ID was
            // not set beforehand.
            PrimaryId = (PrimaryElementHelpers.PrimaryElementID)block.ExtractUShortValue(9);

            // The lowest IDs, up to AveragingType2, keep the whole name and use no separator.
            if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.AveragingType2)
            {
                additionalInfo = name;
            }
            else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.Venturi217040)
            {
                // IDs above AveragingType2 up to Venturi217040 split the name at the first ')'.
                sep = ')';
            }
            else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.FlowNozzle217040)
            {
                // The next range, up to FlowNozzle217040, splits at the first '9'.
                sep = '9';
            }
            else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.CeaCessuv
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.V_ConeWeldThreadedBody)
            {
                // Cone95016017 starts from the full name, and the ')' override at the end of this
                // branch skips it.
                if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.Cone95016017)
                    additionalInfo = name;
                // IDs up to Std1473_3 split at '3', unless the ')' override below replaces that
                // separator.
                if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.Std1473_3)
                    sep = '3';
                else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.LinearMeter || PrimaryId == PrimaryElementHelpers.PrimaryElementID.V_ConeWeldThreadedBody)
                {
                    // This expects a name of at least 10 characters, because IndexOf throws when
                    // its start index is past the end. If there is no 'e' at index 10 or later,
                    // IndexOf gives -1 and the result is the name from index 1.
                    if (PrimaryId != PrimaryElementHelpers.PrimaryElementID.V_ConeWeldThreadedBody)
                        additionalInfo = name.Substring(name.IndexOf('e', 10) + 2);
                    else
                        additionalInfo = "Socket Weld / Threaded Body";
                }
                else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ISO65831983)
                    sep = 'e';
                else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeConstFactor)
                {
                    // No separator is set here, so the whole name is kept.
                    additionalInfo = name;
                    // Id 1 becomes -1 for this range.
                    if (this.PE.Id == 1)
                        this.PE.Id = -1;
                }
                else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleFlangeTap)
                    additionalInfo = "Orifice with Drain Hole - Flange Tap";
                else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleCornerTap)
                    additionalInfo = "Orifice with Drain Hole - Corner Tap";
                else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleDdandD2Tap)
                    additionalInfo = "Orifice with Drain Hole - D & D/2 Tap";
                else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.USBAsymmetricalRectangularPlate)
                {
                    // Start index is capped at Length - 1 so IndexOf does not throw on short
                    // names; it still throws on an empty name.
                    int newStart = name.IndexOf('e', Math.Min(name.Length - 1, 25));
                    // Only a match that leaves text and ends the offset under 32 is used;
                    // otherwise additionalInfo stays null.
                    if (newStart > 0 && newStart + 2 < 32 && newStart + 2 <= name.Length)
                    {
                        // For example, with 'e' at index 26 in a 30-character name, the result is
                        // the last two characters, from index 28.
                        additionalInfo = name.Substring(newStart + 2);
                    }
                }
                else if (PrimaryId != PrimaryElementHelpers.PrimaryElementID.CeaCessuv)
                    sep = 'e';

                // This comes after the branches above, so for every ID up to
                // VenturiTubeHittmair217032 except Cone95016017 it overrides their separator with
                // ')'.
                if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeHittmair217032 && PrimaryId != PrimaryElementHelpers.PrimaryElementID.Cone95016017)
                    sep = ')';
            }
            else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeMachinedInletDandD2Taps)
            {
                // ConicalInletPlate keeps the whole name. An ID in this range that matches none of
                // these four cases leaves additionalInfo null, because no separator is set.
                if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.ConicalInletPlate)
                    additionalInfo = name;
                else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeRectangularThroat)
                    additionalInfo = "Corner Tap";
                else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeMachinedInletFlangeTaps)
                    additionalInfo = "Flange Tap";
                else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeMachinedInletDandD2Taps)
                    additionalInfo = "D & D/2 Tap";
            }
            else if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial)
                additionalInfo = name;
            else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingPitotAlt2Laminar)
                additionalInfo = name;
            else if (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial)
                sep = ',';


            // The name shown is the text two characters past the separator, leaving out the
            // separator and the space after it. For "Name) X" with ')' at 4, the result is "X". A
            // missing separator gives -1 and Substring(1).
            if (sep != 0)
            {
                // IndexOf finds the first occurrence, so an earlier copy of the separator
                // character, such as a '3' inside a number, decides where the split happens.
                var sepindex = name.IndexOf(sep);
                // A separator in one of the last two positions keeps the whole name. For example,
                // length 10 with the separator at 8 gives 8 < 8, which is false.
                if (sepindex < name.Length - 2)
                    additionalInfo = name.Substring(sepindex + 2);
                else
                    additionalInfo = name;
            }
            // Can be null for IDs in ranges that set neither a value nor a separator.
            return additionalInfo;
        }

        /// <summary>
        /// The base conversion runs first, and the orifice diameter is then added only for the ID
        /// ranges tested below.
        /// </summary>
        public override void ConvertPeDimension(FlowRuntimeBlock block101)
        {
            // Whatever the base sets is written before the ID-specific field below.
            base.ConvertPeDimension(block101);
            // Orifice diameter is in block 101 offset 11 only for these ID ranges.
            if ((PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ConstantK
                && PrimaryId < PrimaryElementHelpers.PrimaryElementID.GammaRationPitotTube)
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.PitotTubeAimArz
                    && PrimaryId < PrimaryElementHelpers.PrimaryElementID.V_Notch)
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.V_Notch
                    && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial)
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingPitotAlt2Laminar
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial)
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.V_ConeWeldThreadedBody
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleFlangeTap && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleDdandD2Tap))
            {
                // Going float to string to double keeps the shorter decimal form of the float
                // rather than its widened binary value.
                this.PE.SystemOrificeDiameter = double.Parse(block101.ExtractFloat(11).ToString());
            }
        }

        /// <summary>
        /// JouleThomsonSpecified is only written for the IDs that pass both tests below. For every
        /// other ID it keeps the value it had before.
        /// </summary>
        public override void ConvertUseJtFlag(FlowRuntimeBlock block101)
        {
            base.ConvertUseJtFlag(block101);
            // This is the same range test as in ConvertPeDimension, without V_ConeWeldThreadedBody
            // and the drain-hole IDs.
            if ((PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ConstantK
                && PrimaryId < PrimaryElementHelpers.PrimaryElementID.GammaRationPitotTube)
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.PitotTubeAimArz
                    && PrimaryId < PrimaryElementHelpers.PrimaryElementID.V_Notch)
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.V_Notch
                    && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial)
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingPitotAlt2Laminar
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial))
            {
                // Of the types accepted above, only this smaller set holds a Joule-Thomson byte at
                // offset 15.
                if ((PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ConstantK && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.Venturi217040) ||
                    (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ThinPlateOrificeStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.Cone95016017) ||
                    PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial)
                {
                    // Only a byte equal to 1 counts as true, and any other value gives false.
                    PE.JouleThomsonSpecified = block101.ExtractByte(15) == 1;
                }
            }
        }

        /// <summary>
        /// The same offset 16 byte goes into one of three fields depending on PrimaryId. IDs
        /// outside all three tests leave those fields as the base method left them.
        /// </summary>
        public override void ConvertPeNominalLineSize(FlowRuntimeBlock block101)
        {
            // The base line size conversion runs before the ID-specific byte at offset 16 is
            // applied.
            base.ConvertPeNominalLineSize(block101);
            // This range check depends on the numeric order of the IDs from Conic272030 to
            // LinearMeter.
            if ((PrimaryId >= PrimaryElementHelpers.PrimaryElementID.Conic272030 && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.LinearMeter) ||
                PrimaryId == PrimaryElementHelpers.PrimaryElementID.V_ConeWeldThreadedBody)
            {
                // Offset 16 means pipe line size, orifice line size or selected line size
                // depending on the ID range.
                PE.PipeLineSize = block101.ExtractByte(16);
            }
            else if ((PrimaryId >= PrimaryElementHelpers.PrimaryElementID.GammaRationPitotTube && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeMachinedInletDandD2Taps) ||
                PrimaryId == PrimaryElementHelpers.PrimaryElementID.OtherV_cone_flow_meter)
            {
                // This covers the GammaRationPitotTube to VenturiTubeMachinedInletDandD2Taps
                // range, plus OtherV_cone_flow_meter.
                PE.OrificeLineSize = block101.ExtractByte(16);
            }
            else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterStandard || PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial)
            {
                // The byte is read for both wedge meter IDs but is discarded when the name test
                // below matches.
                Byte size = block101.ExtractByte(16);
                // This one exact name forces size 0xFF instead of the stored byte.
                if (PE.Name == "Other - Wedge Meter - Standard")
                    PE.SelectedLineSize = new LineSizeInfo(-1, -1, 0xFF);
                else
                {
                    // The raw byte goes into the third argument, with -1 in the first two.
                    PE.SelectedLineSize = new LineSizeInfo(-1, -1, size);
                }
            }
        }

        /// <summary>
        /// The drain hole diameter is read only for the three orifice-with-drain-hole IDs, which
        /// must stay consecutive in the enum.
        /// </summary>
        public override void ConvertDrainHoleID(FlowRuntimeBlock block101)
        {
            // The base method runs first, so the drain hole value below is written after whatever
            // it sets.
            base.ConvertDrainHoleID(block101);
            if (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleFlangeTap
                && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.OrificewithDrainHoleDdandD2Tap)
            {
                // The float at offset 17 goes through the same float to string to double step as
                // the orifice diameter.
                PE.DrainHoleDiameter = double.Parse(block101.ExtractFloat(17).ToString());
            }
        }

        /// <summary>
        /// Union block count by type: 1 for single-block types, 6 for calibration-table types,
        /// otherwise the base count.
        /// </summary>
        public override int GetDataUnionBlocksCount()
        {
            // IDs in neither list below keep this base count.
            var count = base.GetDataUnionBlocksCount();
            // This list decides how many blocks LoadDataUnion reads. The wedge meter IDs are in
            // the six-block list here, but ConvertDataUnion reads only their first block.
            if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.Annubar
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingStd3051
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType1
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FluidicOscillator
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.CldCone
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.OtherV_cone_flow_meter
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi217040
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FlowNozzle217040
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Cone95016017
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Eccentric218010
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeHittmair217032
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeConstFactor
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.PitotTubeAptPaTube
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.FluidicOscillatorLAItalianMade
                    && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeHogginsCorrelation)
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.NozzleFlowCell
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.LinearMeter
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial)
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.GammaRationPitotTube && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeMachinedInletDandD2Taps)
                )
            {
                // LoadDataUnion then reads block 103 only.
                count = 1;
            }
            else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingPitotTube
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType2
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi3828a
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FlowNozzle99s91
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.ThinPlateOrifice1596160
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Concentric217030
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi217032
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType3
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterStandard
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.USBRoundtoSquareRectangular
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.SlottedPlateFlowElement
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VNotch
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.QuarterCircle
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.IEAAnnubar
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial
                )
            {
                // Six blocks, 103 to 108, are what LoadPeCalibrationDataUnion needs for all 20
                // calibration points.
                count = 6;
            }
            // LoadDataUnion uses this value as both the list capacity and the loop bound.
            return count;
        }

        /// <summary>
        /// Decodes the union blocks LoadDataUnion read; an empty list leaves the single-block
        /// fields as they were.
        /// </summary>
        public override void ConvertDataUnion(IList<FlowRuntimeBlock> dataUnion)
        {
            // The base decoding runs before the ID-specific fields below are written.
            base.ConvertDataUnion(dataUnion);

            // Every ID in this branch reads only the first union block, block 103.
            if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.Annubar
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingStd3051
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType1
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FluidicOscillator
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.CldCone
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.OtherV_cone_flow_meter
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi217040
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FlowNozzle217040
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Cone95016017
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Eccentric218010
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeHittmair217032
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeConstFactor
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.PitotTubeAptPaTube
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.FluidicOscillatorLAItalianMade
                    && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeHogginsCorrelation)
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.NozzleFlowCell
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.LinearMeter
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterStandard
                || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial)
                || PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial
                )
            {
                // This guards against an empty list when the read of block 103 failed. The fields
                // then keep their earlier values.
                if (dataUnion.Any())
                {
                    // The first block in the list is always block 103, because LoadDataUnion stops
                    // at the first missing block.
                    FlowRuntimeBlock block = dataUnion.First();
                    if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.Annubar
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingStd3051
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType1)
                    {
                        // These three averaging IDs store only a sensor size byte at offset 1.
                        PE.SensorSize = block.ExtractByte(1);
                    }
                    else 
                    if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.FluidicOscillator
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.CldCone
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.OtherV_cone_flow_meter
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi217040
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FlowNozzle217040
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Cone95016017
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Eccentric218010
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeHittmair217032
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VenturiTubeConstFactor
                        || PrimaryId == PrimaryElementHelpers.PrimaryElementID.PitotTubeAptPaTube
                        || (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.FluidicOscillatorLAItalianMade
                            && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeHogginsCorrelation))
                    {
                        // These IDs keep a flow coefficient at offset 1 instead of K.
                        if ((PrimaryId < PrimaryElementHelpers.PrimaryElementID.CldCone && PrimaryId >= PrimaryElementHelpers.PrimaryElementID.FluidicOscillatorLAItalianMade)
                            || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Cone95016017
                            || PrimaryId == PrimaryElementHelpers.PrimaryElementID.PitotTubeAptPaTube)
                        {
                            // The range test relies on the IDs from FluidicOscillatorLAItalianMade
                            // up to, but not including, CldCone being consecutive.
                            this.PE.FlowCoefficient = double.Parse(block.ExtractFloat(1).ToString());
                        }
                        else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.CldCone)
                        {
                            // This is assigned directly from the float, without the string round
                            // trip, so it keeps the widened binary value, unlike the other fields.
                            this.PE.ConstantK = block.ExtractFloat(1);
                            // The stored byte is zero-based, so 0 reads as Id 1.
                            this.PE.Id = block.ExtractByte(5) + 1;
                            // The sensor size for CldCone is at offset 6, after the Id byte at
                            // offset 5.
                            int size = block.ExtractByte(6);
                            this.PE.SensorSize = size;
                        }
                        else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.OtherV_cone_flow_meter)
                        {
                            // This ID has no sensor size byte, only K and the zero-based Id.
                            this.PE.ConstantK = double.Parse(block.ExtractFloat(1).ToString());
                            this.PE.Id = block.ExtractByte(5) + 1;
                        }
                        else
                        {
                            this.PE.ConstantK = double.Parse(block.ExtractFloat(1).ToString());
                            // Cd gets the same offset 1 float as ConstantK. FluidicOscillator
                            // instead reads a sensor size from offset 5.
                            if (PrimaryId != PrimaryElementHelpers.PrimaryElementID.FluidicOscillator)
                                this.PE.Cd = block.ExtractFloat(1);
                            else
                                this.PE.SensorSize = block.ExtractByte(5);
                        }
                    }
                    else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.NozzleFlowCell)
                    {
                        // NozzleFlowCell combines a flow coefficient at offset 1 with a sensor
                        // size at offset 5.
                        PE.FlowCoefficient = double.Parse(block.ExtractFloat(1).ToString());
                        PE.SensorSize = block.ExtractByte(5);
                    }
                    else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.LinearMeter
                             || PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterSpecial)
                    {
                        // LinearMeter and WedgeMeterSpecial share the same layout, a calibration
                        // factor at offset 1.
                        this.PE.CalibrationFactor = double.Parse(block.ExtractFloat(1).ToString());
                    }
                    else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.WedgeMeterStandard)
                    {
                        PE.DischargeCoeff = double.Parse(block.ExtractFloat(1).ToString());
                    }
                    else if (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ElbowMeterStandard
                        && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.ElbowMeterSpecial)
                    {
                        // The three elbow meter floats sit four bytes apart, at offsets 1, 5 and
                        // 9.
                        PE.PipeRoughness = double.Parse(block.ExtractFloat(1).ToString());
                        PE.InitialRadius = double.Parse(block.ExtractFloat(5).ToString());
                        PE.IntercontrolInterval = double.Parse(block.ExtractFloat(9).ToString());
                    }
                }
            }

            else if (PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingPitotTube
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType2
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi3828a
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.FlowNozzle99s91
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.ThinPlateOrifice1596160
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Concentric217030
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.Venturi217032
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.AveragingType3
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.USBRoundtoSquareRectangular
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.SlottedPlateFlowElement
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.VNotch
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.QuarterCircle
                    || PrimaryId == PrimaryElementHelpers.PrimaryElementID.IEAAnnubar
                )
            {
                // The return code is not used here, and the method never reports anything but
                // NoErrors.
                LoadPeCalibrationDataUnion(dataUnion);
            }
            else if ((PrimaryId >= PrimaryElementHelpers.PrimaryElementID.GammaRationPitotTube
                    && PrimaryId <= PrimaryElementHelpers.PrimaryElementID.VenturiTubeMachinedInletDandD2Taps))
            {
                if (dataUnion.Any())
                {
                    FlowRuntimeBlock block = dataUnion.First();
                    // IDs from ConicalInletPlate up hold a calibration factor at offset 1 and a
                    // beta size at offset 6. The lower IDs in this range hold only a beta size at
                    // offset 2.
                    if (PrimaryId >= PrimaryElementHelpers.PrimaryElementID.ConicalInletPlate)
                    {
                        this.PE.CalibrationFactor = double.Parse(block.ExtractFloat(1).ToString());
                        this.PE.NominalBetaSize = block.ExtractByte(6);
                    }
                    else
                    {
                        this.PE.NominalBetaSize = block.ExtractByte(2);
                    }
                }
            }
            // For the lowest IDs Id mirrors the sensor size, so this must run after the branches
            // that set SensorSize.
            if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.AveragingType2)
            {
                // With an empty union this copies whatever SensorSize held before.
                this.PE.Id = PE.SensorSize;
            }
        }

        /// <summary>
        /// Builds up to 20 calibration points from six blocks: x values are packed seven per block
        /// in blocks 0 to 2, y values in blocks 2 to 5. The first y value sits at offset 25 of
        /// block 2, right after x points 15 to 20.
        /// </summary>
        private DeviceReturnCodes LoadPeCalibrationDataUnion(IList<FlowRuntimeBlock> blocks)
        {
            // Nothing below changes this, so the method always returns NoErrors.
            var returnCode = DeviceReturnCodes.NoErrors;

            // Any earlier calibration table is replaced, so a load with no usable blocks leaves an
            // empty table rather than the old points.
            PE.CalibrationData = new CalibrationData();

            var list = new System.ComponentModel.BindingList<CalibrationData.CalibrationPoint>();
            // Data holds this same list instance, so the Add calls below fill it.
            PE.CalibrationData.Data = list;

            int blockIndex, arrayIndex, valueOffset;
            // For example, ii = 8 takes x from block 1 offset 5 and y from block 4 offset 1.
            for (int ii = 0; ii < 20; ii++)
            {
                // The offset cycles through 1, 5, … 25 every seven points. For example, ii = 7
                // gives 28 % 28 + 1 = 1.
                valueOffset = (short)((ii * 4) % 28 + 1); // 4 bytes at a time
                // x values: points 0 to 6 come from block 0, 7 to 13 from block 1, and 14 to 19
                // from block 2.
                blockIndex = ii / 7;
                // y values: point 0 comes from block 2, points 1 to 7 from block 3, 8 to 14 from
                // block 4, and 15 to 19 from block 5.
                if (ii == 0)
                    arrayIndex = 2;
                else
                    arrayIndex = 3 + (ii - 1) / 7;

                // A point is added only if both of its blocks arrived, so a short union gives
                // fewer points and no error.
                if (blockIndex < blocks.Count && arrayIndex < blocks.Count
                    && blocks[blockIndex] != null && blocks[arrayIndex] != null)
                {
                    // Points are numbered 1 to 20. The x value is formatted with "G9", which keeps
                    // nine significant digits before parsing, while the y value uses the default
                    // float format. For example, ii = 15 takes x from block 2 offset 5 and y from
                    // block 5 offset 1.
                    PE.CalibrationData.Data.Add(new CalibrationData.CalibrationPoint(ii + 1,
                        double.Parse(blocks[blockIndex].ExtractFloat((short)valueOffset).ToString("G9")),
                        double.Parse(blocks[arrayIndex].ExtractFloat(ii == 0 ? 25 : ((ii - 1) * 4 % 28 + 1)).ToString())));
                }
            }


            // The sensor size comes from offset 21 of the last block received. That is block 5
            // only when all six blocks arrived, so a short union reads it from an earlier block.
            if (PrimaryId <= PrimaryElementHelpers.PrimaryElementID.AveragingType2 && blocks.Count > 0)
            {
                // sensor size placed in last block
                PE.SensorSize = blocks.Last().ExtractByte(21);
            }

            // Always NoErrors, since a short union only gives fewer points.
            return returnCode;
        }
    }
}
