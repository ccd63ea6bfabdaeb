/*
 * Parses one binary bathymetry packet, made of a fixed header followed by a run of tagged
 * sections. Each section starts with a two-character ID and a 16-bit size that counts those four
 * bytes. Initialize walks the sections, hands each known one to a GetBathySec_ method that decodes
 * it into the shared pktBinaryBathy record, and marks the packet valid only when H0, R0, Q0 and
 * one angle section were all accepted. It then averages a depth from the soundings nearest the
 * head tilt. H0 must come before the per-point sections, because their size checks and decoding
 * use the point count and sound speed it stores. The static Peek methods read single fields
 * straight from raw bytes without a full parse.
 */
using System;
using TelvoLor.Communications;

namespace TelvoLor.Objects
{
    public class BinaryBathyPacket
    {
        /// <summary>
        /// Upper bound on the point count taken from H0; a larger count makes GetBathySec_H0 fail,
        /// so none of the per-point sections are decoded for that packet.
        /// </summary>
        public static int MaxPoints = 1024;
        public bool IsValid;
        public int BytesConsumed = 0;

        /// <summary>
        /// Result record filled section by section; the same instance is reused by every call to
        /// Initialize, so any value not rewritten keeps what the previous packet left.
        /// </summary>
        public simpleBathy pktBinaryBathy = new simpleBathy();
        public bathy_pktHdr hdr = new bathy_pktHdr();
        /// <summary>
        /// Holds the last decoded H0 section; Initialize reads its H0_Points when checking sizes
        /// and decoding the later sections.
        /// </summary>
        public bathy_secH0 secH0 = new bathy_secH0();


        public BinaryBathyPacket()
        {
        }

        /// <summary>
        /// Reads the 32-bit word at byte 48 (16 + 32) without parsing the packet; buffers shorter
        /// than 52 bytes give 0.
        /// </summary>
        public static UInt32 PeekAtPingNumber(byte[] input)
        {
            UInt32 PingNumber = 0;
            if (input.Length >= 16 + 36)
            {
                PingNumber = BinaryCommand.ExtractNetworkToHostToUInt32(input, 16 + 32);
            }
            return PingNumber;
        }

        public static UInt32 PeekAtSlotNumber(byte[] input)
        {
            UInt32 SlotNumber = 0;
            UInt32 temp = 0;
            // Needs 124 bytes to read the word at 120; bits 8 to 11 give the slot, the same bits
            // GetBathySec_H0 takes from H0_RxMiscInfo. Example: a word of 0x00000A00 gives 10, and
            // shorter buffers give 0.
            if (input.Length >= 16 + 108)
            {
                temp = BinaryCommand.ExtractNetworkToHostToUInt32(input, 16 + 104);
                SlotNumber = (temp >> 8) & 0x0f;
            }
            return SlotNumber;
        }
        
        /// <summary>
        /// curOffset and length are both measured from offset, so length is the byte count of this
        /// packet, not an end index in input. Any early false return leaves IsValid false and
        /// leaves the isValid_ flags in pktBinaryBathy as the previous call set them.
        /// </summary>
        public bool Initialize(byte[] input, int offset, int length)
        {
            int curOffset = 0;
            IsValid = false;
            hdr.Initialize(input, offset);
            if (!hdr.IsValid)
                return false;
            curOffset += hdr.BytesConsumed;

            // One flag per section, set only when that section passed its size check and decoded.
            bool H0 = false;
            bool R0 = false;
            bool A0 = false;
            bool A2 = false;
            bool Q0 = false;
            bool I1 = false;
            bool G0 = false;
            while (curOffset < length)
            {
                // Is there room for the section ID and size?
                if (curOffset + 4 > length)
                    return false;
                // Peek ahead to get ID and size
                String ID = BinaryCommand.ExtractBytesToString(input, offset + curOffset, 2);
                // The size includes the ID and size fields, so adding it to curOffset lands on the
                // next section's ID.
                UInt16 size = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset + curOffset + 2);
                // A section always includes its own ID and size
                if (size < 4)
                    return false;
                // Is this section fully there?
                if (curOffset + size > length)
                    return false;
                switch (ID)
                {
                    case "G1":
                        // Gate section of TelvoLor Wrapper streaming - don't care about this
                        break;
                    case "L0":
                        // Long range preview - don't care about this
                        break;
                    // Assigned rather than or-ed, so a later H0 section that fails turns the flag
                    // off for the sections after it.
                    case "H0":
                        // Must have header for other sections to be valid
                        H0 = GetBathySec_H0(input, offset + curOffset, ref pktBinaryBathy);
                        break;
                    // Sections that arrive before H0 or with a wrong size are skipped rather than
                    // rejecting the packet. The size is 8 bytes of ID, size and scale plus two
                    // bytes per point, rounded up to a 4-byte boundary: 5 points give 8 + 10 + 2 =
                    // 20.
                    case "R0":
                        // Must have header section, and this section must be the right size before we'll use it
                        if ((H0) && (size == 8 + 2 * secH0.H0_Points + 2 * (secH0.H0_Points & 0x01)))
                            if (GetBathySec_R0(input, offset + curOffset, secH0.H0_Points, ref pktBinaryBathy))
                                R0 = true;
                        break;
                    // 36 bytes covers the ID and size, the minimum and maximum angle floats and
                    // six more floats.
                    case "A0":
                        // Must have header section, and this section must be the right size before we'll use it
                        if ((H0) && (size == 36))
                            if (GetBathySec_A0(input, offset + curOffset, secH0.H0_Points, ref pktBinaryBathy))
                                A0 = true;
                        break;
                    // Same layout as A0 followed by one 16-bit step per point, padded like R0. A0
                    // and A2 both write detect_angle, so whichever comes later in the packet wins.
                    case "A2":
                        // Must have header section, and this section must be the right size before we'll use it
                        if ((H0) && (size == 36 + 2 * secH0.H0_Points + 2 * (secH0.H0_Points & 0x01)))
                            if (GetBathySec_A2(input, offset + curOffset, secH0.H0_Points, ref pktBinaryBathy))
                                A2 = true;
                        break;
                    case "I1":
                        // Must have header section, and this section must be the right size before we'll use it
                        if ((H0) && (size == 8 + 2 * secH0.H0_Points + 2 * (secH0.H0_Points & 0x01)))
                            if (GetBathySec_I1(input, offset + curOffset, secH0.H0_Points, ref pktBinaryBathy))
                                I1 = true;
                        break;
                    // 16 bytes covers the ID and size plus three floats.
                    case "G0":
                        // Must have header section, and this section must be the right size before we'll use it
                        if ((H0) && (size == 16))
                            if (GetBathySec_G0(input, offset + curOffset, ref pktBinaryBathy))
                                G0 = true;
                        break;
                    // Quality uses four bits per point packed into 32-bit words: 10 points need
                    // two words, so the size is 4 + 4 * 2 = 12.
                    case "Q0":
                        // Must have header section, and this section must be the right size before we'll use it
                        if ((H0) && (size == 4 + 4 * ((secH0.H0_Points + 7) / 8)))
                            if (GetBathySec_Q0(input, offset + curOffset, secH0.H0_Points, ref pktBinaryBathy))
                                Q0 = true;
                        break;
                    default:
                        // Hit some garbage data?  No good.
                        return false;
                }
                curOffset += size;
            }
            // I1 and G0 are optional, and either angle section meets the angle requirement.
            if (H0 && R0 && (A0 || A2) && Q0)
                IsValid = true;
            else
                IsValid = false;
            pktBinaryBathy.isValid_H0 = H0;
            pktBinaryBathy.isValid_R0 = R0;
            pktBinaryBathy.isValid_A0 = A0;
            pktBinaryBathy.isValid_A2 = A2;
            pktBinaryBathy.isValid_Q0 = Q0;
            pktBinaryBathy.isValid_I1 = I1;
            pktBinaryBathy.isValid_G0 = G0;

            // Depth is computed only for a valid packet; otherwise computedDepth keeps its
            // previous value.
            if (IsValid)
                pktBinaryBathy.computedDepth = ComputeDepth(ref pktBinaryBathy);

            return IsValid;
        }

        /// <summary>
        /// The fields copied before the point-count check stay written even when that check fails
        /// and false is returned.
        /// </summary>
        private bool GetBathySec_H0(byte[] input, int offset, ref simpleBathy pktBinaryBathy)
        {
            secH0.Initialize(input, offset);
            if (!secH0.IsValid)
                return false;

            // Now fill in pktBinaryBathy with all the config data that comes over in section H0
            pktBinaryBathy.seconds = secH0.H0_TimeSeconds;
            pktBinaryBathy.nanoseconds = secH0.H0_TimeNanoseconds;
            pktBinaryBathy.model = BinaryCommand.ExtractBytesToString(secH0.H0_ModelNumber, 0, secH0.H0_ModelNumber.Length);
            pktBinaryBathy.slotnumber = (UInt16)((secH0.H0_RxMiscInfo >> 8) & 0x0f);
            pktBinaryBathy.range = secH0.H0_RxRange;
            pktBinaryBathy.gain = secH0.H0_RxGain;
            pktBinaryBathy.spreading = secH0.H0_RxSpreading;
            pktBinaryBathy.absorption = secH0.H0_RxAbsorption;
            pktBinaryBathy.power = secH0.H0_TxPower;
            pktBinaryBathy.pulsewidth = secH0.H0_TxPulseWidth;
            pktBinaryBathy.frequency = secH0.H0_Frequency;
            pktBinaryBathy.samplerate = secH0.H0_RxSampleRate;
            pktBinaryBathy.pingnumber = secH0.H0_PingNumber;
            pktBinaryBathy.pingrate = 1.0F / secH0.H0_PingPeriod;
            pktBinaryBathy.velocity = secH0.H0_SoundSpeed;
            if (secH0.H0_Points > MaxPoints)
                return false;
            pktBinaryBathy.points = secH0.H0_Points;
            pktBinaryBathy.headtilt = secH0.H0_RxMountTilt;
            return true;
        }

        /// <summary>
        /// Skips the ID and size, reads one float scale, then one 16-bit count per point; the
        /// padding after an odd count is not read. Each range is count * scale * velocity / 2, so
        /// 400 with scale 0.001 and velocity 1500 gives 300.
        /// </summary>
        private bool GetBathySec_R0(byte[] input, int offset, UInt16 points, ref simpleBathy pktBinaryBathy)
        {
            offset += 4;
            float ResolutionCM = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            for (UInt16 i = 0; i < points; i++)
            {
                UInt16 DetectRange = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset);
                offset += 2;
                pktBinaryBathy.detect_range[i] = DetectRange * ResolutionCM * pktBinaryBathy.velocity / 2.0;
            }

            return true;
        }


        private bool GetBathySec_A0(byte[] input, int offset, UInt16 points, ref simpleBathy pktBinaryBathy)
        {
            offset += 4;
            float MinAngle = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            float MaxAngle = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            pktBinaryBathy.min_port_angle = MinAngle;
            pktBinaryBathy.max_stbd_angle = MaxAngle;
            for (int i = 0; i < 6; i++)
            {
                pktBinaryBathy.angle_moreinfo[i] = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
                offset += 4;
            }
            for (UInt16 i = 0; i < points; i++)
            {
                // Spreads the points evenly from MinAngle to MaxAngle: 5 points between -60 and 60
                // give -60, -30, 0, 30, 60.
                pktBinaryBathy.detect_angle[i] = MinAngle + (MaxAngle - MinAngle) * i / (points - 1);
            }

            return true;
        }


        /// <summary>
        /// Each angle is MinAngle plus a running sum of per-point steps times ResolutionDEG: steps
        /// 0, 2, 2 with resolution 0.5 from -60 give -60, -59, -58.
        /// </summary>
        private bool GetBathySec_A2(byte[] input, int offset, UInt16 points, ref simpleBathy pktBinaryBathy)
        {
            offset += 4;
            float MinAngle = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            float ResolutionDEG = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            // Both bounds start at MinAngle and widen only over points whose detect_range is
            // positive. They therefore depend on R0 having been decoded earlier in the same
            // packet; otherwise they use whatever detect_range already held.
            pktBinaryBathy.min_port_angle = MinAngle;
            pktBinaryBathy.max_stbd_angle = MinAngle;
            for (int i = 0; i < 6; i++)
            {
                pktBinaryBathy.angle_moreinfo[i] = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
                offset += 4;
            }
            UInt32 cumulativeOffset = 0;
            for (UInt16 i = 0; i < points; i++)
            {
                UInt16 offsetResolutions = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset);
                offset += 2;
                cumulativeOffset += offsetResolutions;
                pktBinaryBathy.detect_angle[i] = MinAngle + (cumulativeOffset * ResolutionDEG);
                if (pktBinaryBathy.detect_range[i] > 0)
                {
                    if (pktBinaryBathy.detect_angle[i] < pktBinaryBathy.min_port_angle)
                        pktBinaryBathy.min_port_angle = pktBinaryBathy.detect_angle[i];
                    if (pktBinaryBathy.detect_angle[i] > pktBinaryBathy.max_stbd_angle)
                        pktBinaryBathy.max_stbd_angle = pktBinaryBathy.detect_angle[i];
                }
            }

            return true;
        }

        private bool GetBathySec_I1(byte[] input, int offset, UInt16 points, ref simpleBathy pktBinaryBathy)
        {
            offset += 4;
            float ResolutionPctMAX = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            for (UInt16 i = 0; i < points; i++)
            {
                UInt16 intensity = BinaryCommand.ExtractNetworkToHostToUInt16(input, offset);
                offset += 2;
                // Each raw value is multiplied by the float scale read at the section start.
                pktBinaryBathy.detect_intensity[i] = intensity * ResolutionPctMAX;
            }
            // RoboSettings adjusts gain only when this flag is set, and nothing in this class
            // clears it.
            pktBinaryBathy.intensity_enable = true;
            return true;
        }

        private bool GetBathySec_G0(byte[] input, int offset, ref simpleBathy pktBinaryBathy)
        {
            offset += 4;
            float depthgatemin = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            float depthgatemax = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;
            float depthgateslopemult = BinaryCommand.ExtractNetworkToHostToFloat(input, offset);
            offset += 4;

            // Gate limits are scaled by velocity / 2 like the R0 ranges; the slope multiplier is
            // stored as read.
            pktBinaryBathy.depthgatemin = depthgatemin * pktBinaryBathy.velocity / 2.0;
            pktBinaryBathy.depthgatemax = depthgatemax * pktBinaryBathy.velocity / 2.0;
            pktBinaryBathy.depthgateslope = depthgateslopemult;
            pktBinaryBathy.depthgate_enable = true;
            return true;
        }

        /// <summary>
        /// Eight 4-bit codes share each 32-bit word, most significant nibble first: a word of
        /// 0x3A000000 gives 3 for the first point and 10 for the second.
        /// </summary>
        private bool GetBathySec_Q0(byte[] input, int offset, UInt16 points, ref simpleBathy pktBinaryBathy)
        {
            offset += 4;
            UInt32 multbits = 0;
            for (UInt16 i = 0; i < points; i++)
            {
                // A new word is read at points 0, 8, 16 and so on, and shifting left by 4 brings
                // the next code to the top.
                if ((i & 0x07) == 0)
                {
                    multbits = BinaryCommand.ExtractNetworkToHostToUInt32(input, offset);
                    offset += 4;
                }
                pktBinaryBathy.detect_quality[i] = (char)(multbits >> 28);
                multbits <<= 4;
            }
            return true;
        }

        /// <summary>
        /// Keeps points with a range above 0.1 and a nonzero value in the low two quality bits, and
        /// measures each angle from headtilt. It sorts the kept points by that angle and averages
        /// range * cos(angle) over the first 16.
        /// </summary>
        private double ComputeDepth(ref simpleBathy pktBinaryBathy)
        {
            double[] AngleMagnitudes = new double[pktBinaryBathy.points];
            double[] RangeMagnitudes = new double[pktBinaryBathy.points];

            int CalcIndex = 0;
            for (int i = 0; i < pktBinaryBathy.points; i++)
            {
                if ((pktBinaryBathy.detect_range[i] > 0.1) && ((pktBinaryBathy.detect_quality[i] & 0x03) > 0))
                {
                    AngleMagnitudes[CalcIndex] = Math.Abs(pktBinaryBathy.detect_angle[i] - pktBinaryBathy.headtilt);
                    RangeMagnitudes[CalcIndex] = Math.Abs(pktBinaryBathy.detect_range[i]);
                    CalcIndex++;
                }
            }

            Array AngleArray = Array.CreateInstance(typeof(Double), CalcIndex);
            Array RangeArray = Array.CreateInstance(typeof(Double), CalcIndex);
            for (int i = 0; i < CalcIndex; i++)
            {
                AngleArray.SetValue(Math.Abs(AngleMagnitudes[i]), i);
                RangeArray.SetValue(Math.Abs(RangeMagnitudes[i]), i);
            }
            // Sorting with two arrays reorders RangeArray alongside the angle keys, so each range
            // stays paired with its angle.
            Array.Sort(AngleArray, RangeArray);

            int count;
            double result;
            double totaldepth = 0;
            // With fewer than 16 kept points all of them are used; with none, totaldepth stays 0.
            for (count = 0; (count < 16) && (count < AngleArray.Length); count++)
            {
                double angle = (double)AngleArray.GetValue(count);
                double range = ((double)RangeArray.GetValue(count)) / pktBinaryBathy.range;
                result = range * Math.Cos(angle);
                totaldepth += result;
            }
            // Dividing each range by pktBinaryBathy.range and multiplying back here leaves a plain
            // mean, and Math.Max keeps a count of 0 from dividing by zero. Example: ranges 10 and
            // 12, both at angle 0, give 11.
            totaldepth = totaldepth / Math.Max(count, 1) * pktBinaryBathy.range;
            return totaldepth;
        }
    }
}
