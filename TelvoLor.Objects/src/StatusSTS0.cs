/*
 * Decodes a binary status packet tagged "STS0" into the public fields of StatusSTS0, using the
 * same header and tagged-section walk as the STH0 decoder but with its own set of sections.
 * Initialize stamps the receive time, verifies the tag and reads a big-endian packet size. It then
 * steps through sections whose payload length in 4-byte words comes from
 * BinaryStatus.GetSectionSizeFromName, setting an _IsValid flag for each section it decodes. LED
 * states are packed two bits each into one word and unpacked by LED_Value, and IsINS_SIM
 * classifies the unit by its parsed part number.
 */
using System;

using TelvoLor.Communications;

namespace TelvoLor.Objects
{
    /// <summary>
    /// Fields hold the last values decoded for each section; read a group only while its flag is
    /// true, because Initialize clears the flags but not the values behind them.
    /// </summary>
    public class StatusSTS0 : ICloneable
    {

        /// <summary>
        /// Refreshed at the start of every Initialize call, before any validation, so even a
        /// rejected packet updates it.
        /// </summary>
        public System.DateTime datetimeReceived = System.DateTime.Now;


        /// <summary>
        /// Cursor relative to Initialize's offset argument; it is compared with PacketSize, which
        /// is therefore taken to count from the tag.
        /// </summary>
        private int BytesConsumed;

        public bool STS0_IsValid = false;
        
        public uint PacketName;
        public uint PacketSize;

        public bool SER3_IsValid = false;
        private byte[] serial_number = new byte[12];
        public string strSerialNumber = "";

        public bool PRT3_IsValid = false;
        public byte[] part_number = new byte[12];
        public string strPartNumber = "";

        public bool MDL3_IsValid = false;
        private byte[] model_number = new byte[12];
        public string strModelNumber = "";


        public bool FWV6_IsValid = false;
        
        public uint version;
        public string strFirmwareVersion = "";

        public bool LED1_IsValid = false;
        public uint led_status;
        public enumStatusSTS0_LED_Value ledGPS;
        public enumStatusSTS0_LED_Value ledPPS;
        public enumStatusSTS0_LED_Value ledMRU;
        public enumStatusSTS0_LED_Value ledPWR;
        public enumStatusSTS0_LED_Value ledSVP;
        public enumStatusSTS0_LED_Value ledTRG;

        public bool SEN7_IsValid = false;
        public uint gps_time_sec;
        public uint gps_time_nsec;
        public float mru_pitch;
        public float mru_roll;
        public float mru_heave;
        public float heading;
        public float svp_velocity;

        public bool ADC2_IsValid = false;
        public float adc_chan0;
        public float adc_chan1;

        public bool ADC5_IsValid = false;
        public float adc_chan2;
        public float adc_chan3;
        public float adc_chan4;
        public float adc_chan5;
        public float adc_chan6;
        
        public bool CTR9_IsValid = false;
        public uint power_on_seconds;

        public uint gps_counter;
        public uint mru_counter;
        public uint heading_counter;
        public uint svp_counter;
        public uint pps_counter;
        public uint syncin_counter;
        public uint syncout_counter;
        public uint time_request_counter;

        public bool XTL1_IsValid = false;
        public uint XTL1_SectonName;
        public float xtal_ppm;

        public bool ETH4_IsValid = false;
        public uint ethernet_speed;
        public uint erxpackets;
        public uint etxpackets;
        public uint erxoverflows;

        public bool ETH6_IsValid = false;
        public uint ETH6_ethernet_speed;
        public uint ETH6_erxpackets;
        public uint ETH6_etxpackets;
        public uint ETH6_erxoverflows;
        public byte[] ETH6_macAddr;

        #region ICloneable Members
        /// <summary>
        /// Shallow copy: ETH6_macAddr and the byte array fields are shared with the original.
        /// Initialize gives ETH6_macAddr a new array whenever it parses ETH6, so an earlier clone
        /// keeps the old address.
        /// </summary>
        public StatusSTS0 Clone()
        {
            return (StatusSTS0)this.MemberwiseClone();
        }

        object ICloneable.Clone()
        {
            return this.Clone();
        }
        #endregion

        /// <summary>
        /// Parses one STS0 packet at input[offset] and returns true only if the tag matches, every
        /// section size is positive and an LED1 payload fits within PacketSize. On false, flags for
        /// sections decoded before the failure remain true. The header is tag, big-endian size and
        /// a version word that is not stored, so sections start at byte 12.
        /// </summary>
        public bool Initialize(byte[] input, int offset)
        {
            STS0_IsValid = false;

            SER3_IsValid = false;
            PRT3_IsValid = false;
            MDL3_IsValid = false;

            FWV6_IsValid = false;

            LED1_IsValid = false;

            SEN7_IsValid = false;

            ADC2_IsValid = false;
            ADC5_IsValid = false;

            CTR9_IsValid = false;

            XTL1_IsValid = false;

            ETH4_IsValid = false;

            ETH6_IsValid = false;

            BytesConsumed = 0;

            datetimeReceived = System.DateTime.Now;

            // The minimum is the 12-byte header, checked against the full array length rather than
            // the bytes after offset.
            if (input.GetLength(0) < 12) { return false; }

            PacketName = BitConverter.ToUInt32(input, offset + BytesConsumed);
            if (!BinaryCommand.BytesEqualString(input, offset + BytesConsumed, "STS0")) { return false; }
            BytesConsumed += 4;


            PacketSize = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
            BytesConsumed += 4;


            BytesConsumed += 4; // skip over the version


            // Loops while more than four bytes remain before PacketSize. Example: with PacketSize
            // 40, a SER3 section of 3 words and then LED1 of 1 word, BytesConsumed goes 12, 28,
            // 36, and 40 < 40 stops the loop.
            while (BytesConsumed + 4 < PacketSize)
            {
                // interrogate section name
                string sectionName = BinaryCommand.ExtractBytesToString(input, offset + BytesConsumed, 4);
                int sectionSize4 = BinaryStatus.GetSectionSizeFromName(input, offset + BytesConsumed);  // in blocks of 4bytes  
                // Zero or negative sizes abort the parse with false.
                if (sectionSize4 <= 0) { return false; }
                BytesConsumed += 4;

                // A repeated section name overwrites the values from its earlier occurrence.
                if (sectionName.Equals("SER3"))
                {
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
                else if (sectionName.Equals("LED1"))
                {
                    // BytesConsumed already points past the name here, so this checks where the
                    // payload ends against PacketSize. For example, at 36 with sectionSize4 of 2
                    // the end is 44, which exceeds a PacketSize of 40, so the parse fails. Only
                    // LED1 makes this check.
                    if (BytesConsumed + sectionSize4 * 4 > PacketSize)
                    {
                        return false;  // we have exceeded the packet bounds  
                    }

                    // All six LEDs are decoded from this one word; LED_Value holds the bit
                    // positions.
                    led_status = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    ledGPS = LED_Value(enumStatusSTS0_LED_Select.GPS, led_status);
                    ledPPS = LED_Value(enumStatusSTS0_LED_Select.PPS, led_status);
                    ledMRU = LED_Value(enumStatusSTS0_LED_Select.MRU, led_status);
                    ledPWR = LED_Value(enumStatusSTS0_LED_Select.PWR, led_status);
                    ledSVP = LED_Value(enumStatusSTS0_LED_Select.SVP, led_status);
                    ledTRG = LED_Value(enumStatusSTS0_LED_Select.TRG, led_status);
                    LED1_IsValid = true;
                }
                else if (sectionName.Equals("SEN7"))
                {
                    // SEN7 is seven 4-byte words, 28 bytes: GPS seconds and nanoseconds as
                    // unsigned values, then five floats.
                    gps_time_sec = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    gps_time_nsec = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    mru_pitch = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 8);
                    mru_roll = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 12);
                    mru_heave = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 16);
                    heading = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 20);
                    svp_velocity = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 24);
                    SEN7_IsValid = true;
                }
                else if (sectionName.Equals("ADC2"))
                {
                    adc_chan0 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    adc_chan1 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    ADC2_IsValid = true;
                }
                else if (sectionName.Equals("ADC5"))
                {
                    adc_chan2 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed);
                    adc_chan3 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 4);
                    adc_chan4 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 8);
                    adc_chan5 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 12);
                    adc_chan6 = BinaryCommand.ExtractNetworkToHostToFloat(input, offset + BytesConsumed + 16);
                    ADC5_IsValid = true;
                }
                else if (sectionName.Equals("CTR9"))
                {
                    // CTR9 is nine unsigned counters in a row, 36 bytes, starting with power-on
                    // seconds.
                    power_on_seconds = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    gps_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    mru_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 8);
                    heading_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 12);
                    svp_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 16);
                    pps_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 20);
                    syncin_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 24);
                    syncout_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 28);
                    time_request_counter = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 32);
                    CTR9_IsValid = true;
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
                    // Same layout as ETH4 plus eight MAC bytes at +16; a fresh array is allocated
                    // each time, so earlier clones keep their own copy.
                    ETH6_ethernet_speed = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed);
                    ETH6_erxpackets = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 4);
                    ETH6_etxpackets = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 8);
                    ETH6_erxoverflows = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset + BytesConsumed + 12);
                    ETH6_macAddr = new byte[8];
                    BinaryCommand.CopyBytes(input, offset + BytesConsumed + 16, ref ETH6_macAddr, 0, 8);
                    ETH6_IsValid = true;
                }

                // Advancing by the declared size lets unrecognised sections be skipped.
                BytesConsumed += sectionSize4 * 4;
            }
            STS0_IsValid = true;
            return STS0_IsValid;
        }

        /// <summary>
        /// Exact ordinal comparison of the whole parsed part number with "15000010". Any other text
        /// returns false, including the empty string present before PRT3 is parsed.
        /// </summary>
        public bool IsINS_SIM() // part numbers 15 000 010
        {
            return strPartNumber.Equals("15000010");
        }

        /// <summary>
        /// Each LED occupies two bits of field: GPS bits 0–1, MRU 2–3, SVP 6–7, PPS 16–17, TRG
        /// 18–19 and PWR 22–23. The two-bit value maps 0 to off, 1 to undef, 2 to bad and 3 to
        /// good. Example: field 0x0040000E gives GPS 2 (bad), MRU 3 (good), PWR 1 (undef) and off
        /// for SVP, PPS and TRG.
        /// </summary>
        public enumStatusSTS0_LED_Value LED_Value(enumStatusSTS0_LED_Select selector, UInt32 field)
        {
            UInt32 mask = 0x03;
            UInt32 result = 0;
            // A selector outside the first switch leaves result 0, so the method returns off, not
            // this starting undef.
            enumStatusSTS0_LED_Value returnvalue = enumStatusSTS0_LED_Value.undef;

            switch (selector)
            {
                case enumStatusSTS0_LED_Select.GPS:
                    result = (field & mask << 0);
                    result = (result >> 0);
                    break;
                case enumStatusSTS0_LED_Select.MRU:
                    result = (field & mask << 2);
                    result = (result >> 2);
                    break;
                case enumStatusSTS0_LED_Select.PPS:
                    result = (field & mask << 16);
                    result = (result >> 16);
                    break;
                case enumStatusSTS0_LED_Select.PWR:
                    result = (field & mask << 22);
                    result = (result >> 22);
                    break;
                case enumStatusSTS0_LED_Select.SVP:
                    result = (field & mask << 6);
                    result = (result >> 6);
                    break;
                case enumStatusSTS0_LED_Select.TRG:
                    result = (field & mask << 18);
                    result = (result >> 18);
                    break;
            }

            // After the two-bit mask, result can only be 0 to 3, so every possible value has a
            // case.
            switch (result)
            {
                case 0x00:
                    returnvalue = enumStatusSTS0_LED_Value.off;
                    break;
                case 0x01:
                    returnvalue = enumStatusSTS0_LED_Value.undef;
                    break;
                case 0x02:
                    returnvalue = enumStatusSTS0_LED_Value.bad;
                    break;
                case 0x03:
                    returnvalue = enumStatusSTS0_LED_Value.good;
                    break;
            }

            return returnvalue;
        }
    } 
}
