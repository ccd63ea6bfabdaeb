/*
 * Decodes a binary status packet tagged "STH0" into the public fields of StatusSTH0. It also lets
 * a caller copy that status's hardware identity and option subset into StatusSTH0_HwOptions to
 * detect changes. Initialize checks the tag, reads a big-endian packet size, then walks tagged
 * sections. Each section is a four-character name followed by a payload whose length in 4-byte
 * words comes from BinaryStatus.GetSectionSizeFromName. Recognised sections fill their fields and
 * set a matching _IsValid flag, while unrecognised ones are skipped. One object can be reused for
 * successive packets because Initialize clears the flags first, but fields of sections missing
 * from a later packet keep their earlier values, so flags must be checked before reading.
 */
using System;

using TelvoLor.Communications;

namespace TelvoLor.Objects
{
    /// <summary>
    /// Holds a copy of the option flags, identity strings and OPR4 frequency limits of a
    /// StatusSTH0, so a later status can be compared with it through IsDifferentFrom without
    /// keeping the whole packet object.
    /// </summary>
    public class StatusSTH0_HwOptions
    {
        public bool optTruePix;
        public bool optDepthRating;
        public bool optForwardLooking;
        public bool optWaterColumn;
        public bool optUltraHighResolution;
        public bool optLowFrequency;

        /// <summary>
        /// Start at 0, matching StatusSTH0, which changes its copies only when an OPR4 section is
        /// parsed.
        /// </summary>
        public float OPR4_minfreq = 0;
        public float OPR4_maxfreq = 0;

        public string strSerialNumber = "";
        public string strPartNumber = "";
        public string strModelNumber = "";

        public string strPRJ9_Serial_Number = "";
        public string strPRJ9_Part_Number = "";
        public string strPRJ9_Model_Number = "";

        /// <summary>
        /// Leaves flags false, both frequencies 0 and the strings empty, so comparing it with a
        /// parsed status reports a difference as soon as any compared field was set.
        /// </summary>
        public StatusSTH0_HwOptions()
        {
        }

        /// <summary>
        /// Copies the fields one by one; strings are immutable and Initialize replaces rather than
        /// mutates them, so this snapshot is unaffected when currentStatus later parses another
        /// packet. A null currentStatus throws NullReferenceException.
        /// </summary>
        public StatusSTH0_HwOptions(StatusSTH0 currentStatus)
        {
            optTruePix = currentStatus.optTruePix;
            optDepthRating = currentStatus.optDepthRating;
            optForwardLooking = currentStatus.optForwardLooking;
            optWaterColumn = currentStatus.optWaterColumn;
            optUltraHighResolution = currentStatus.optUltraHighResolution;
            optLowFrequency = currentStatus.optLowFrequency;
            strSerialNumber = currentStatus.strSerialNumber;
            strPartNumber = currentStatus.strPartNumber;
            strModelNumber = currentStatus.strModelNumber;
            strPRJ9_Serial_Number = currentStatus.strPRJ9_Serial_Number;
            strPRJ9_Part_Number = currentStatus.strPRJ9_Part_Number;
            strPRJ9_Model_Number = currentStatus.strPRJ9_Model_Number;
            OPR4_minfreq = currentStatus.OPR4_minfreq;
            OPR4_maxfreq = currentStatus.OPR4_maxfreq;
        }


        /// <summary>
        /// Returns true at the first field that differs and false only when all fourteen compared
        /// fields match. Strings compare by content and floats by exact value, so 10.0f against
        /// 10.5f counts as a change, and two NaN frequencies also count as different because NaN !=
        /// NaN is true. A null argument throws NullReferenceException.
        /// </summary>
        public bool IsDifferentFrom(StatusSTH0_HwOptions anotherStatus)
        {
            if (optTruePix != anotherStatus.optTruePix) return true;
            if (optDepthRating != anotherStatus.optDepthRating) return true;
            if (optForwardLooking != anotherStatus.optForwardLooking) return true;
            if (optWaterColumn != anotherStatus.optWaterColumn) return true;
            if (optUltraHighResolution != anotherStatus.optUltraHighResolution) return true;
            if (optLowFrequency != anotherStatus.optLowFrequency) return true;
            if (strSerialNumber != anotherStatus.strSerialNumber) return true;
            if (strPartNumber != anotherStatus.strPartNumber) return true;
            if (strModelNumber != anotherStatus.strModelNumber) return true;
            if (strPRJ9_Serial_Number != anotherStatus.strPRJ9_Serial_Number) return true;
            if (strPRJ9_Part_Number != anotherStatus.strPRJ9_Part_Number) return true;
            if (strPRJ9_Model_Number != anotherStatus.strPRJ9_Model_Number) return true;
            if (OPR4_minfreq != anotherStatus.OPR4_minfreq) return true;
            if (OPR4_maxfreq != anotherStatus.OPR4_maxfreq) return true;
            return false;
        }
    }

    /// <summary>
    /// Parsed form of one STH0 packet; each group of fields belongs to the section named in its
    /// _IsValid flag and is meaningful only while that flag is true after the latest Initialize
    /// call.
    /// </summary>
    public class StatusSTH0 : ICloneable
    {

        /// <summary>
        /// Set when the object is constructed and carried over by Clone; Initialize in this class
        /// does not refresh it, so it records creation time rather than the time of the latest
        /// parse.
        /// </summary>
        public System.DateTime datetimeReceived = System.DateTime.Now;



        /// <summary>
        /// Running cursor relative to Initialize's offset argument, covering the header and each
        /// section walked so far; it is compared directly with PacketSize, so PacketSize is treated
        /// as counting from the packet tag.
        /// </summary>
        private int BytesConsumed;

        /// <summary>
        /// True only after Initialize has walked the whole packet; any rejected call leaves it
        /// false.
        /// </summary>
        public bool STH0_IsValid = false;
        
        /// <summary>
        /// PacketName holds the tag bytes as BitConverter reads them in the machine's byte order,
        /// whereas PacketSize is converted from network order.
        /// </summary>
        public uint PacketName;
        public uint PacketSize;


        public bool SER3_IsValid = false;
        public bool PRT3_IsValid = false;
        public bool MDL3_IsValid = false;


        public bool FWV6_IsValid = false;
        public uint version;

        
        public bool FWT6_IsValid = false;


        public bool OPT1_IsValid = false;
        /// <summary>
        /// Raw OPT1 word; the opt flags below are single bits decoded from it by Option_Value.
        /// </summary>
        public uint options;
        public bool optTruePix = false;
        public bool optDepthRating = false;
        public bool optForwardLooking = false;
        public bool optWaterColumn = false;
        public bool optUltraHighResolution = false;
        public bool optLowFrequency = false;
                
        public bool SENa_IsValid = false;
        public uint gps_time_sec;
        public uint gps_time_nsec;
        public float sensor_pitch;
        public float sensor_roll;
        public float sensor_heave;
        public float sensor_heading;
        public float sensor_velocity;
        public float sensor_pdepth_uncal;
        public float sensor_pdepth_cal;
        public float sensor_fpgatemp;

        public bool ADC3_IsValid = false;
        public float adc_chan0;
        public float adc_chan1;
        public float adc_chan8;

        public bool ADC8_IsValid = false;
        public float adc_chan2;
        public float adc_chan3;
        public float adc_chan4;
        public float adc_chan5;
        public float adc_chan6;
        public float adc_chan7;
        public float adc_chan9;
        public float adc_chan10;

        public bool PSC2_IsValid = false;
        public float pdepth_slope;
        public float pdepth_offset;
        
        public bool CTR2_IsValid = false;
        public uint power_on_seconds;
        public uint sim_time_replies;

        public bool XTL1_IsValid = false;
        public float xtal_ppm;

        public bool ETH4_IsValid = false;
        public uint ethernet_speed;
        public uint erxpackets;
        public uint etxpackets;
        public uint erxoverflows;

        public bool RGN1_IsValid = false;
        public uint nregion;

        public bool ETH6_IsValid = false;
        public uint ETH6_ethernet_speed;
        public uint ETH6_erxpackets;
        public uint ETH6_etxpackets;
        public uint ETH6_erxoverflows;
        /// <summary>
        /// Filled with eight bytes from an ETH6 section into a newly allocated array on each parse,
        /// so a Clone taken earlier keeps its own array instead of seeing the new address.
        /// </summary>
        public byte[] ETH6_macAddr;

        public bool TIM2_IsValid = false;
        public float time_check;
        public float time_spare;

        public bool PRJ9_IsValid = false;
        public string strPRJ9_Serial_Number = "";
        public string strPRJ9_Part_Number = "";
        public string strPRJ9_Model_Number = "";

        public bool CFG8_IsValid = false;
        public float pdepth_cutout;
        public float pdepth_export_depth;
        public float pdepth_export_bathyrange;
        public float pdepth_export_minfreq;
        public float option_lowfreq;
        public float pdepth_export_bathydepth;
        public float CFG8_spare0;
        public float CFG8_spare1;

        public bool OPR4_IsValid = false;
        public float OPR4_minfreq = 0;
        public float OPR4_maxfreq = 0;
        public float OPR4_spare0;
        public float OPR4_spare1;


        public string strSerialNumber = "";

        public string strPartNumber = "";
        
        public string strModelNumber = "";
        
        public string strFirmwareVersion = "";

        public string strInternalTransmitterFirmwareVersion = "";

        public StatusSTH0()
        {
        }

        /// <summary>
        /// Shallow copy: value fields and string references are copied, and ETH6_macAddr is shared
        /// with the original until the original's next ETH6 parse replaces that array. The explicit
        /// ICloneable.Clone below forwards here.
        /// </summary>
        public StatusSTH0 Clone()
        {
            return (StatusSTH0)this.MemberwiseClone();
        }

        #region ICloneable Members
        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion



        /// <summary>
        /// Maps a reported transmit voltage to the value shown for a given model string. For Rt and
        /// T20_P, any voltage above 50.5 is shown as 58.0, so 50.6 becomes 58.0 while 50.5 and 48.0
        /// pass through unchanged. Every other model, including an unknown one, returns the voltage
        /// as given.
        /// </summary>
        public static float GetTransmitVoltageDisplayValue(string sModel, float voltage)
        {
            switch (Sonar.GetModelEnumFromString(sModel))
            {
                case enumSonarModel.Rt:
                case enumSonarModel.T20_P:
                    if (voltage > 50.5f)
                        return 58.0f;
                    else
                        return voltage;
                case enumSonarModel.Hydrosweep:
                case enumSonarModel.TelvoLorModelUnknown:
                default:
                    return voltage;
            }
        }

        /// <summary>
        /// Returns the PRJ9 model string, which is empty until a PRJ9 section has been parsed and
        /// keeps the last parsed value if a later packet has no PRJ9 section.
        /// </summary>
        public string GetProjectorModelNumber()
        {
            return this.strPRJ9_Model_Number;
        }

        public string GetProjectorPartNumber()
        {
            return this.strPRJ9_Part_Number;
        }

        /// <summary>
        /// Parses one STH0 packet starting at input[offset] and returns true only when the tag
        /// matches and every section header yields a positive size. On false, flags of sections
        /// decoded before the failure stay true while STH0_IsValid stays false. The header is a
        /// 4-byte tag, a 4-byte big-endian size and a 4-byte version word, so the first section
        /// begins 12 bytes in.
        /// </summary>
        public bool Initialize(byte[] input, int offset)
        {
            STH0_IsValid = false;

            SER3_IsValid = false;
            PRT3_IsValid = false;
            MDL3_IsValid = false;

            FWT6_IsValid = false;
            FWV6_IsValid = false;

            OPT1_IsValid = false;


            SENa_IsValid = false;

            ADC3_IsValid = false;
            ADC8_IsValid = false;

            PSC2_IsValid = false;

            CTR2_IsValid = false;

            XTL1_IsValid = false;

            ETH4_IsValid = false;

            RGN1_IsValid = false;

            ETH6_IsValid = false;

            TIM2_IsValid = false;

            PRJ9_IsValid = false;

            OPR4_IsValid = false;

            CFG8_IsValid = false;

            optTruePix = false;
            optDepthRating = false;
            optForwardLooking = false; optWaterColumn = false;

            // Each read below is at offset + BytesConsumed, so resetting here makes a reused
            // object parse the new packet from its start.
            BytesConsumed = 0;

            // Twelve bytes is the fixed header; the test uses the whole array's length, not the
            // bytes remaining after offset.
            if (input.GetLength(0) < 12) { return false; }

            // BitConverter throws if fewer than four bytes lie at this position. The tag is then
            // checked against "STH0", so a wrong tag returns false before anything else is read.
            PacketName = BitConverter.ToUInt32(input, offset + BytesConsumed);
            if (!BinaryCommand.BytesEqualString(input, offset + BytesConsumed, "STH0")) { return false; }
            BytesConsumed += 4;


            PacketSize = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
            BytesConsumed += 4;


            // The version word is passed over and not stored; the version field is not set by this
            // method.
            BytesConsumed += 4; // skip over the version


            // Runs while more than four bytes remain before PacketSize. Example: with PacketSize
            // 28 and one SER3 section of size 3 words, the test 16 < 28 enters at 12, the section
            // moves BytesConsumed to 12 + 4 + 12 = 28, and 32 < 28 ends the loop.
            while (BytesConsumed + 4 < PacketSize)
            {
                // interrogate section name
                string sectionName = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 4);
                int sectionSize4 = BinaryStatus.GetSectionSizeFromName(input, offset + BytesConsumed);  // in blocks of 4bytes  
                // A size of zero or less is treated as malformed and ends the whole parse with
                // false.
                if (sectionSize4 <= 0) { return false; }
                BytesConsumed += 4;

                // If the same name appears twice, the later section overwrites the values read
                // from the earlier one.
                if (sectionName.Equals("SER3"))
                {
                    // Identity strings come from fixed 12-byte payloads; FWV6 and FWT6 below read
                    // 24 bytes.
                    strSerialNumber = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 12);
                    SER3_IsValid = true;
                }
                else if (sectionName.Equals("PRT3"))
                {
                    strPartNumber = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 12);
                    PRT3_IsValid = true;
                }
                else if (sectionName.Equals("MDL3"))
                {
                    strModelNumber = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 12);
                    MDL3_IsValid = true;
                }
                else if (sectionName.Equals("FWV6"))
                {
                    strFirmwareVersion = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 24);
                    FWV6_IsValid = true;
                }
                else if (sectionName.Equals("FWT6"))
                {
                    strInternalTransmitterFirmwareVersion = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 24);
                    FWT6_IsValid = true;
                }
                else if (sectionName.Equals("OPT1"))
                {
                    options = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    // Each flag is one bit of options; Option_Value holds the bit positions.
                    optTruePix = Option_Value(enumStatusSTH0_Option_select.TruePix, options);
                    optDepthRating = Option_Value(enumStatusSTH0_Option_select.DepthRating, options);
                    optForwardLooking = Option_Value(enumStatusSTH0_Option_select.ForwardLooking, options);
                    optWaterColumn = Option_Value(enumStatusSTH0_Option_select.WaterColumn, options);
                    optUltraHighResolution = Option_Value(enumStatusSTH0_Option_select.UltraHighResolution, options);
                    optLowFrequency = Option_Value(enumStatusSTH0_Option_select.LowFrequency, options);
                    OPT1_IsValid = true;
                }
                else if (sectionName.Equals("SENa"))
                {
                    // The SENa payload is ten consecutive big-endian 4-byte words, 40 bytes in
                    // all: two unsigned GPS time parts followed by eight floats.
                    gps_time_sec = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    gps_time_nsec = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    sensor_pitch = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 8);
                    sensor_roll = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 12);
                    sensor_heave = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 16);
                    sensor_heading = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 20);
                    sensor_velocity = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 24);
                    sensor_pdepth_uncal = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 28);
                    sensor_pdepth_cal = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 32);
                    sensor_fpgatemp = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 36);
                    SENa_IsValid = true;
                }
                else if (sectionName.Equals("ADC3"))
                {
                    adc_chan0 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    adc_chan1 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    // The third word of ADC3 fills adc_chan8, not adc_chan2; channels 2 to 7, 9
                    // and 10 come from ADC8.
                    adc_chan8 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 8);
                    ADC3_IsValid = true;
                }
                else if (sectionName.Equals("ADC8"))
                {
                    adc_chan2 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    adc_chan3 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    adc_chan4 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 8);
                    adc_chan5 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 12);
                    adc_chan6 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 16);
                    adc_chan7 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 20);
                    adc_chan9 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 24);
                    adc_chan10 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 28);
                    ADC8_IsValid = true;
                }
                else if (sectionName.Equals("PSC2"))
                {
                    pdepth_slope = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    pdepth_offset = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    PSC2_IsValid = true;
                }
                else if (sectionName.Equals("CTR2"))
                {
                    power_on_seconds = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    sim_time_replies = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    CTR2_IsValid = true;
                }
                else if (sectionName.Equals("XTL1"))
                {
                    xtal_ppm = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    XTL1_IsValid = true;
                }
                else if (sectionName.Equals("ETH4"))
                {
                    ethernet_speed = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    erxpackets = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    etxpackets = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 8);
                    erxoverflows = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 12);
                    ETH4_IsValid = true;
                }
                else if (sectionName.Equals("ETH6"))
                {
                    // ETH6 carries the same four counters as ETH4 at the same offsets, then eight
                    // MAC bytes at +16, for 24 bytes read. Its values go to separate ETH6_ fields,
                    // so both sections can be present in one packet.
                    ETH6_ethernet_speed = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    ETH6_erxpackets = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    ETH6_etxpackets = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 8);
                    ETH6_erxoverflows = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 12);
                    ETH6_macAddr = new byte[8];
                    BinaryCommand.CopyBytes(input, offset + BytesConsumed + 16, ref ETH6_macAddr, 0, 8);
                    ETH6_IsValid = true;
                }
                else if (sectionName.Equals("RGN1"))
                {
                    nregion = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    RGN1_IsValid = true;
                }
                else if (sectionName.Equals("TIM2"))
                {
                    time_check = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    TIM2_IsValid = true;
                }
                else if (sectionName.Equals("PRJ9"))
                {
                    // Three 12-byte strings packed back to back at +0, +12 and +24, 36 bytes in
                    // all.
                    strPRJ9_Serial_Number = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 12);
                    strPRJ9_Part_Number = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed + 12, 12);
                    strPRJ9_Model_Number = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed + 24, 12);
                    PRJ9_IsValid = true;
                }
                else if (sectionName.Equals("CFG8"))
                {
                    pdepth_cutout = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    pdepth_export_depth = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    pdepth_export_bathyrange = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 8);
                    pdepth_export_minfreq = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 12);
                    option_lowfreq = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 16);
                    pdepth_export_bathydepth = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 20);
                    CFG8_IsValid = true;
                }
                else if (sectionName.Equals("OPR4"))
                {
                    // These are the frequency limits that StatusSTH0_HwOptions copies and
                    // compares.
                    OPR4_minfreq = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    OPR4_maxfreq = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    OPR4_IsValid = true;
                }

                // Advances by the declared size, not by the bytes a branch read. Unrecognised
                // names are therefore skipped, and a branch that reads fewer bytes than declared
                // still lands on the next section header.
                BytesConsumed += (sectionSize4 * 4);
            }

            // Reached only after the loop finishes without a size error.
            STH0_IsValid = true;
            return STH0_IsValid;
        }

        /// <summary>
        /// Tests single bits of field: TruePix bit 0, DepthRating bit 1, ForwardLooking bit 2,
        /// WaterColumn bit 3, UltraHighResolution bit 4 and LowFrequency bit 6; bit 5 is not read.
        /// Example: field 0x45 (binary 0100 0101) gives true for TruePix, ForwardLooking and
        /// LowFrequency and false for the rest. A selector not in the switch leaves result 0 and
        /// returns false.
        /// </summary>
        public bool Option_Value(enumStatusSTH0_Option_select selector, UInt32 field)
        {
            UInt32 mask = 0x01;
            UInt32 result = 0;
            bool returnvalue = false;

            switch (selector)
            {
                case enumStatusSTH0_Option_select.TruePix:
                    // In field & mask << n the shift binds tighter than &, so this keeps only bit
                    // n of field.
                    result = (field & mask << 0);
                    // Shifting back down leaves 0 or 1, and the final test only checks for
                    // non-zero.
                    result = (result >> 0);
                    break;
                case enumStatusSTH0_Option_select.DepthRating:
                    result = (field & mask << 1);
                    result = (result >> 1);
                    break;
                case enumStatusSTH0_Option_select.ForwardLooking:
                    result = (field & mask << 2);
                    result = (result >> 2);
                    break;
                case enumStatusSTH0_Option_select.WaterColumn:
                    result = (field & mask << 3);
                    result = (result >> 3);
                    break;
                case enumStatusSTH0_Option_select.UltraHighResolution:
                    result = (field & mask << 4);
                    result = (result >> 4);
                    break;
                case enumStatusSTH0_Option_select.LowFrequency:
                    result = (field & mask << 6);
                    result = (result >> 6);
                    break;
            }

            returnvalue = (result != 0) ? true : false;

            return returnvalue;
        }
    } 
}
