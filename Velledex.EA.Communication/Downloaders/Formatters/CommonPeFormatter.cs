/*
 * Encodes a PrimaryElement into the FlowRuntimeBlock layout for device types without a dedicated
 * formatter. Blocks 100 and 101 carry the name, dimensions, Joule-Thomson flag, line size and
 * drain hole, and FillDataUnion builds block 103 onward. Each override lets the base class write
 * its part first, then adds fields chosen by PE.Category and PE.Type or by PeDeviceID. PeDeviceID
 * holds whatever UpdatePeID last computed from Category, Type and Id, so the block-101 methods see
 * current IDs only after FillPeID or FillDataUnion has run. Where several branches write the same
 * offset, the later write wins.
 */
using System;
using System.Collections.Generic;
using Velledex.EA.Entities;
using PrimaryElementID = Velledex.EA.Entities.PrimaryElementHelpers.PrimaryElementID;

namespace Velledex.EA.Communication.Downloaders.Formatters
{
    internal class CommonPeFormatter : PrimaryElementFormatter
    {
        public CommonPeFormatter(PrimaryElement pe)
            : base(pe)
        {
        }

        /// <summary>
        /// Uses the type name as the description; the shared helper cuts it to 32 ASCII bytes, 28
        /// in block 100 and the rest at offsets 1 to 4 of block 101.
        /// </summary>
        public override void FillPeDescriptionString(FlowRuntimeBlock block100, FlowRuntimeBlock block101)
        {
            //00H IndividualName + \0 = PE Name = 32 + 1 = 33
            string name = PE.TypeName;

            PrimaryElementFormatter.FillPeDescriptionString(block100, block101, name);
        }

        public override void FillPeDimension(FlowRuntimeBlock block101)
        {
            base.FillPeDimension(block101);

            // VWAC_43 through VWAC_45, an inclusive enum range, store the orifice diameter as a
            // float at offset 11, the same slot the category tests below write.
            if (PeDeviceID >= PrimaryElementID.VWAC_43 && PeDeviceID <= PrimaryElementID.VWAC_45)
            {
                block101.InsertFloat(11, (float)PE.SystemOrificeDiameter);
            }

            // Category 2 writes the diameter for every type except 22, categories 4 and 5 always
            // write it, and categories 6 and 7 write it only when Type is 1 or higher; an element
            // matching more than one test writes the same value again, so the order has no effect.
            if (PE.Category == 2 && PE.Type != 22)
            {
                block101.InsertFloat(11, (float)PE.SystemOrificeDiameter);
            }

            if (PE.Category == 4 || PE.Category == 5)
            {
                block101.InsertFloat(11, (float)PE.SystemOrificeDiameter);
            }
            else if (PE.Category == 6 || PE.Category == 7)
            {
                if (PE.Type >= 1)
                {
                    block101.InsertFloat(11, (float)PE.SystemOrificeDiameter);
                }
            }
        }

        public override void FillUseJtFlag(FlowRuntimeBlock block101)
        {
            base.FillUseJtFlag(block101);

            // Offset 15 holds the Joule-Thomson flag as 1 or 0, written only for category 2 types
            // 1, 3 and 8; other elements keep whatever the base call left there.
            if (PE.Category == 2 && (PE.Type == 1 || PE.Type == 3 || PE.Type == 8))
            {
                block101.InsertByte(15, (PE.JouleThomsonSpecified ? (byte)1 : (byte)0));
            }
        }

        public override void FillPeNominalLineSize(FlowRuntimeBlock block101)
        {
            base.FillPeNominalLineSize(block101);

            // Offset 16 takes a line-size code; the Annubar_81 value is written first, and a
            // category branch below that also matches replaces it.
            if (PeDeviceID == PrimaryElementID.Annubar_81)
            {
                // Codes from 4 upward shift by 4 and lower codes by 3, so 3 becomes 6 and 4
                // becomes 8, and code 7 is never produced.
                if (PE.OrificeLineSize >= 4)
                {
                    block101.InsertByte(16, (byte)(PE.OrificeLineSize + 4));
                }
                else
                {
                    block101.InsertByte(16, (byte)(PE.OrificeLineSize + 3));
                }
            }

            if (PE.Category == 2)
            {
                // Type 22 shifts codes of 7 and above up by one (7 becomes 8) and keeps smaller
                // ones; type 7 sends PipeLineSize instead of the orifice line size.
                if (PE.Type == 22)
                {
                    block101.InsertByte(16, (PE.OrificeLineSize >= 7 ? (byte)(PE.OrificeLineSize + 1) : (byte)PE.OrificeLineSize));
                }
                else if (PE.Type == 7)
                {
                    block101.InsertByte(16, (byte)PE.PipeLineSize);
                }
            }
            else if (PE.Category == 3)
            {
                byte orificeLineSize = (byte)PE.OrificeLineSize;

                // Types 1 and 2 use the same shift as Annubar_81, so 2 becomes 5 and 5 becomes 9;
                // other category 3 types send the code unchanged.
                if (PE.Type == 1 || PE.Type == 2)
                {
                    orificeLineSize = (byte)(orificeLineSize + (orificeLineSize < 4 ? 3 : 4));
                }

                block101.InsertByte(16, orificeLineSize);
            }
            else if (PE.Category == 7)
            {
                // With no line size selected, -1 is written as a single byte (0xFF) at offset 16,
                // the same one byte used otherwise.
                if (PE.SelectedLineSize != null)
                    block101.InsertByte(16, (byte)PE.SelectedLineSize.XMLEnumeration);
                else
                    block101.InsertByte(16, unchecked((byte)-1));
            }
        }

        /// <summary>
        /// Only VWAC_43 to VWAC_45 add the drain hole diameter, as a float at offset 17.
        /// </summary>
        public override void FillDrainHoleID(FlowRuntimeBlock block101)
        {
            base.FillDrainHoleID(block101);

            if (PeDeviceID >= PrimaryElementID.VWAC_43 && PeDeviceID <= PrimaryElementID.VWAC_45)
            {
                block101.InsertFloat(17, (float)PE.DrainHoleDiameter);
            }
        }

        //03H UserFlowCoefficient = 155 - 0 = 155 Bytes (38 blocks)
        public override IEnumerable<FlowRuntimeBlock> FillDataUnion()
        {
            // The base returns an empty Collection, which implements ICollection, so the cast
            // gives a list that the branches below append to.
            ICollection<FlowRuntimeBlock> resultBlocks = base.FillDataUnion() as ICollection<FlowRuntimeBlock>;

            FlowRuntimeBlock block103 = new FlowRuntimeBlock();
            block103.BlockId = 103;

            // Recomputes PeDeviceID from the current Category, Type and Id before any branch tests
            // it.
            UpdatePeID();

            ////Venturi, Nozzle, Enhanced Venturi, Standard Nozzle
            if (PeDeviceID == PrimaryElementID.Venturi_1 || PeDeviceID == PrimaryElementID.Nozzle_4 || PeDeviceID == PrimaryElementID.Enh_Venturi_6)
            {
                // Venturi, nozzle and enhanced venturi send only the sensor size, as one byte at
                // offset 1.
                block103.InsertByte(1, (byte)PE.SensorSize);
                resultBlocks.Add(block103);
            }
            else if (PeDeviceID == PrimaryElementID.Orifice_2 || PeDeviceID == PrimaryElementID.MIG_DP_78 || PeDeviceID == PrimaryElementID.Annubar_81 || PeDeviceID == PrimaryElementID.Integral_Orifice_12 || PeDeviceID == PrimaryElementID.AGA7_17 || PeDeviceID == PrimaryElementID.Wedge_22 || PeDeviceID == PrimaryElementID.Single_Cone_27 || PeDeviceID == PrimaryElementID.ISA_1932_32 || PeDeviceID == PrimaryElementID.AGA3_2003_42 || PeDeviceID == PrimaryElementID.Dual_Cone_63 || (PeDeviceID >= PrimaryElementID.Line_Cal_Vortex_68 && PeDeviceID <= PrimaryElementID.Concentric_Vplr_71))
            {
                // Wedge, dual cone and the IDs from Line_Cal_Vortex_68 up to, but not including,
                // Annubar_81, apart from MIG_DP_78, send FlowCoefficient at offset 1.
                if ((PeDeviceID < PrimaryElementID.Annubar_81 && PeDeviceID >= PrimaryElementID.Line_Cal_Vortex_68 && PeDeviceID != PrimaryElementID.MIG_DP_78) || PeDeviceID == PrimaryElementID.Wedge_22 || PeDeviceID == PrimaryElementID.Dual_Cone_63)
                {
                    block103.InsertFloat(1, (float)PE.FlowCoefficient);
                }
                else
                {
                    // Orifice_2, MIG_DP_78 and Annubar_81 always send ConstantK; the other
                    // elements send it only when UseKd2OrCd is set, and send Cd otherwise.
                    if (PE.UseKd2OrCd || PeDeviceID == PrimaryElementID.Orifice_2 || PeDeviceID == PrimaryElementID.MIG_DP_78 || PeDeviceID == PrimaryElementID.Annubar_81)
                    {
                        block103.InsertFloat(1, (float)PE.ConstantK);
                    }
                    else
                    {
                        block103.InsertFloat(1, PE.Cd);
                    }
                }

                // Offset 5 then holds a per-device byte: the sensor size for Orifice_2, and the
                // element Id minus one (Id 1 gives 0) for MIG_DP_78 and Annubar_81.
                if (PeDeviceID == PrimaryElementID.Orifice_2)
                {
                    block103.InsertByte(5, (byte)PE.SensorSize);
                }
                else if (PeDeviceID == PrimaryElementID.MIG_DP_78)
                {
                    // Writes ConstantK to offset 1 again, the same value the branch above already
                    // wrote for MIG_DP_78.
                    block103.InsertFloat(1, (float)PE.ConstantK);
                    block103.InsertByte(5, (byte)(PE.Id - 1));//Sensor Id

                    // The sensor size goes to offset 6, shifted by 2 from 3 upward and by 1 below,
                    // so 2 becomes 3 and 3 becomes 5.
                    if (PE.SensorSize >= 3)
                    {
                        block103.InsertByte(6, (byte)(PE.SensorSize + 2));
                    }
                    else
                    {
                        block103.InsertByte(6, (byte)(PE.SensorSize + 1));//Sensor Size
                    }
                }
                else if (PeDeviceID == PrimaryElementID.Annubar_81)
                {
                    block103.InsertByte(5, (byte)(PE.Id - 1));
                }

                resultBlocks.Add(block103);
            }
            else if (PeDeviceID == PrimaryElementID.CFC_DP_3 || PeDeviceID == PrimaryElementID.Custom_Cal_7 || PeDeviceID == PrimaryElementID.NIST_1045_2a_8_11 || PeDeviceID == PrimaryElementID.Vg15_16 ||
                PeDeviceID == PrimaryElementID.Vg13_21 || PeDeviceID == PrimaryElementID.Model1585_26 || PeDeviceID == PrimaryElementID.Four_to_One_31 || PeDeviceID == PrimaryElementID.GOSTVortex_36 ||
                PeDeviceID == PrimaryElementID.Turbines_UJ_41 || PeDeviceID == PrimaryElementID.TurbinesLiquid_Flo_62 || PeDeviceID == PrimaryElementID.Turbines_US_67 ||
                PeDeviceID == PrimaryElementID.Pencil_72 || PeDeviceID == PrimaryElementID.Ellipse_73)
            {
                // Calibration-table elements send 20 Reynolds numbers and 20 flow coefficients
                // across blocks 103 to 108, seven floats per block, so PE.CalibrationData.Data
                // must hold at least 20 entries.
                int i = 0;

                for (; i < 20; i++)
                {
                    // Positions cycle from 1 to 7, and at position 7 the block is numbered and
                    // stored: i = 6 closes block 103 and i = 13 closes 104 (103 + 13 / 7). Entries
                    // 14 to 19 fill positions 1 to 6 of the next block.
                    short blockOffset = (short)(i % 7 + 1);
                    block103.SetFloatValue(blockOffset, (float)PE.CalibrationData.Data[i].PipeReynoldsNumber);

                    if (blockOffset == 7)
                    {
                        block103.BlockId = (short)(103 + i / 7);
                        resultBlocks.Add(block103);
                        block103 = new FlowRuntimeBlock();
                    }
                }

                // That partly filled block becomes 105, with the first flow coefficient in its
                // free position 7.
                block103.BlockId = 105;
                block103.SetFloatValue(7, (float)PE.CalibrationData.Data[0].FlowCoefficient);
                resultBlocks.Add(block103);
                block103 = new FlowRuntimeBlock();

                // The second pass starts at entry 1 because entry 0 already sits in block 105; i -
                // 1 drives the positions, so i = 7 closes block 106 and i = 14 closes 107.
                i = 1;

                for (; i < 20; i++)
                {
                    short blockOffset = (short)((i - 1) % 7 + 1);
                    block103.SetFloatValue(blockOffset, (float)PE.CalibrationData.Data[i].FlowCoefficient);

                    if (blockOffset == 7)
                    {
                        block103.BlockId = (short)(106 + ((i - 1) / 7));
                        resultBlocks.Add(block103);
                        block103 = new FlowRuntimeBlock();
                    }
                }

                // Entries 15 to 19 occupy positions 1 to 5 of the last block, 108; category 1 also
                // stores the sensor size as a byte at offset 21.
                block103.BlockId = 108;

                if (PE.Category == 1)
                {
                    block103.InsertByte(21, (byte)PE.SensorSize);
                }

                resultBlocks.Add(block103);
            }
            else if (PeDeviceID == PrimaryElementID.NA_5)
            {
                // NA_5 sends FlowCoefficient at offset 1 and the sensor size at offset 5.
                block103.InsertFloat(1, (float)PE.FlowCoefficient);
                block103.InsertByte(5, (byte)PE.SensorSize);
                resultBlocks.Add(block103);
            }
            else if (PeDeviceID == PrimaryElementID.Coriolis_37 || PeDeviceID == PrimaryElementID.Ultrasonic_75)
            {
                // Coriolis and ultrasonic elements send only the calibration factor.
                block103.InsertFloat(1, (float)PE.CalibrationFactor);
                resultBlocks.Add(block103);
            }
                //Orifice_Plate_SCFM_74
            else if (PeDeviceID == PrimaryElementID.Orifice_Plate_SCFM_74)
            {
                block103.InsertFloat(1, (float)PE.DischargeCoeff);
                resultBlocks.Add(block103);
            }

            if (PeDeviceID == PrimaryElementID.Lo_Loss_Tube_50 || PeDeviceID == PrimaryElementID.V_CONE_51)
            {
                // A second, independent chain that works on the current block103. Low-loss tube
                // and V-cone map NominalBetaSize 1, 2 and 3 to 7, 9 and 12 at offset 2; any other
                // size writes 0.
                byte sensorSize = 0;

                switch (PE.NominalBetaSize)
                {
                    case 1: sensorSize = 7; break;
                    case 2: sensorSize = 9; break;
                    case 3: sensorSize = 12; break;
                }

                block103.InsertByte(2, sensorSize);

                resultBlocks.Add(block103);
            }
            else if (PeDeviceID >= PrimaryElementID.Conditioning_Orifice_52 && PeDeviceID <= PrimaryElementID.DP_VPlate_55)
            {
                // Conditioning_Orifice_52 through DP_VPlate_55 send the calibration factor plus a
                // beta code at offset 6.
                block103.InsertFloat(1, (float)PE.CalibrationFactor);

                int beta = 0;

                // The conditioning orifice maps sizes 1 to 4 to 7, 9, 11 and 12, and other sizes
                // give 0; the rest of the range adds 2, so size 3 gives 5.
                if (PeDeviceID == PrimaryElementID.Conditioning_Orifice_52)
                {
                    switch (PE.NominalBetaSize)
                    {
                        case 1: beta = 7; break;
                        case 2: beta = 9; break;
                        case 3: beta = 11; break;
                        case 4: beta = 12; break;
                    }
                }
                else
                {
                    beta = PE.NominalBetaSize + 2;
                }

                block103.InsertByte(6, (byte)beta);
                resultBlocks.Add(block103);
            }
            else if (PeDeviceID >= PrimaryElementID.SSD_2S_84 && PeDeviceID <= PrimaryElementID.SSD_5S_86)
            {
                // SSD_2S_84 to SSD_5S_86 send pipe roughness, initial radius and the interval as
                // floats at offsets 1, 5 and 9.
                block103.InsertFloat(1, (float)PE.PipeRoughness);
                block103.InsertFloat(5, (float)PE.InitialRadius);
                block103.InsertFloat(9, (float)PE.IntercontrolInterval);
                resultBlocks.Add(block103);
            }

            // An element that matches no branch in either chain returns the base's empty
            // collection.
            return resultBlocks;
        }
    }
}
