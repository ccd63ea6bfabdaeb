using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Globalization;
using System.Net;    // used for host - network ordering, big endian vs. little endian, etc.

namespace TelvoLor.Objects
{
    /// <summary>
    /// BinaryCommand class for configuring the SeaBat beamformers
    /// </summary>
    [Serializable()]
    public class  BinaryCommand 
    {
        /// <summary>
        /// Position in this table is the numeric value of enumBinaryCommand. AddCmd and
        /// FillCmdString index it with (int)cmd, StringToCommand casts the index back, and
        /// ParseCommand tests fixed indices. Inserting or reordering entries changes what every
        /// enum value sends. Entry 0 is the packet header, and the last entry is the no-match
        /// result of StringToCommand. Every code must be exactly four ASCII characters.
        /// </summary>
        protected static string[] _CmdStrings = {   "CMD0",
                                                    "ABS0",
                                                    "AIB0",
                                                    "AIH0",
                                                    "AUT0",
                                                    "BDG0",
                                                    "BDH0",
                                                    "BDM0",
                                                    "BDS0",
                                                    "BOS0",
                                                    "DBG0",
                                                    "DBH0",
                                                    "DBM0",
                                                    "DBS0",
                                                    "DRG0",
                                                    "DRH0",
                                                    "DRM0",
                                                    "DRS0",
                                                    "DHM0",
                                                    "ENG0",
                                                    "ENH0",
                                                    "ENM0",
                                                    "ENS0",
                                                    "FIL0",
                                                    "FRQ0",
                                                    "GAN0",
                                                    "DGB0",
                                                    "DGA0",
                                                    "DGS0",
                                                    "BIE0",
                                                    "IPG0",
                                                    "IPH0",
                                                    "IPM0",
                                                    "IPS0",
                                                    "MIM0",
                                                    "PROJ",
                                                    "TWIX",
                                                    "PAG0",
                                                    "PAH0",
                                                    "PAM0",
                                                    "PAS0",
                                                    "PNG0",
                                                    "PRU0",
                                                    "PRL0",
                                                    "PTS0",
                                                    "TXP0",
                                                    "PTG0",
                                                    "PTH0",
                                                    "PTM0",
                                                    "PTS0",
                                                    "POG0",
                                                    "PRO0",
                                                    "PRY0",
                                                    "PRZ0",
                                                    "TXL0",
                                                    "RNG0",
                                                    "RGO0",
                                                    "RGA0",
                                                    "RGB0",
                                                    "ROS0",
                                                    "SEW0",
                                                    "SER0",
                                                    "STM0",
                                                    "SNIP",
                                                    "RET0",
                                                    "SPO0",
                                                    "SVL0",
                                                    "SPR0",
                                                    "SBG0",
                                                    "SBH0",
                                                    "SBM0",
                                                    "SBS0",
                                                    "SYI0",
                                                    "SYO0",
                                                    "TRG0",
                                                    "TPM0",
                                                    "TPG0",
                                                    "UHD0",
                                                    "DGO0",
                                                    "SVU0",
                                                    "TXW0",
                                                    "TXS0",
                                                    "WCM0",
                                                    "WCR0",
                                                    "WCR1",
                                                    "err!"};
        
        protected structBinaryCommand[]  _CmdArrayRaw;
        protected byte[] _CmdBytesSwapped;
        /// <summary>
        /// This is the next free slot in _CmdArrayRaw and equals the number of commands added.
        /// Packing and appending read only the slots below it.
        /// </summary>
        protected int _ArrayPosition;
        /// <summary>
        /// Every constructor overwrites this default.
        /// </summary>
        protected int _maxCmds = 200;

        /// <summary>
        /// This is only used for its marshalled size in GetCmdPacket.
        /// </summary>
        private structBinaryCommand _structBinaryCommandFake = new structBinaryCommand();
                
        // small constructors for those commands with only one command in them. 
        public BinaryCommand(enumBinaryCommand command, float value)
        {
            // One-command constructors fix capacity at 1, so a further AddCmd throws and a further
            // Add…Command returns false.
            _maxCmds = 1;             
            unionType32 x = new unionType32();
            x.f32 = value;
            _CmdArrayRaw = new structBinaryCommand[_maxCmds];
            AddCmd(command, x);
        }

        public BinaryCommand(enumBinaryCommand command, int value)
        {
            _maxCmds = 1;
            unionType32 x = new unionType32();
            x.s32 = value;
            _CmdArrayRaw = new structBinaryCommand[_maxCmds];
            AddCmd(command, x);
        }
       
        public BinaryCommand(enumBinaryCommand command, uint value)
        {
            _maxCmds = 1;
            unionType32 x = new unionType32();
            x.u32 = value;
            _CmdArrayRaw = new structBinaryCommand[_maxCmds];
            AddCmd(command, x);
        }
        //multiple gates mode uses slots for saving parameters.
        public BinaryCommand(enumBinaryCommand command, int slotNum, float value)
        {
            _maxCmds = 1;
            unionType32 x = new unionType32();
            x.f32 = value;
            _CmdArrayRaw = new structBinaryCommand[_maxCmds];
            AddCmd(command, slotNum, x);
        }
        public BinaryCommand(enumBinaryCommand command, int value, int slotNum)
        {
            _maxCmds = 1;
            unionType32 x = new unionType32();
            x.s32 = value;
            _CmdArrayRaw = new structBinaryCommand[_maxCmds];
            AddCmd(command, slotNum, x);
        }
        
        // this constructor for those commands with multiple commands
        // the "maxCmds" parameter is just used for allocating enough space.
        public BinaryCommand(int maxCmds)
        {
            // maxCmds only sizes the array. Adding beyond it throws or returns false, depending on
            // the method.
            _maxCmds = maxCmds;
            _CmdArrayRaw = new structBinaryCommand[_maxCmds];
        }

        /// <summary>
        /// Used for accessing individual commands (cmd string and value) from a command structure.
        /// </summary>
        /// <returns></returns>
        public structBinaryCommand[] GetCmdArray()
        {
            return _CmdArrayRaw;
        }

        //utility functions
        /// <summary>
        /// Number of commands that this command object can handle. (Certainly a plethora.)
        /// </summary>
        public int MaxCmds
        {
            get
            {
                return _maxCmds;
            }
        }
        /// <summary>
        /// Number of commands currently in this command object.
        /// </summary>
        public int NumCmds
        {
            get
            {
                return _ArrayPosition;
            }
        }
        /// <summary>
        /// Size of one binary command structure.
        /// </summary>
        public static int sizeofBinaryCommandPacket
        {
            get
            {
                // The header "CMD0", a four-character code and a 32-bit value take 4 bytes each.
                // This is the size of a one-command packet and of a response.
                return (4 * 3);
            }
        }
        /// <summary>
        /// Gate mode UCP Command Code (i.e. value during the command "SGMXXXX").
        /// </summary>
        /// <param name="bGatesEnabled"></param>
        /// <param name="idxGatesMode"></param>
        /// <param name="UserValue"></param>
        /// <returns></returns>
        public static uint GatesModeCommandCode(bool bGatesEnabled, int idxGatesMode, uint UserValue)
        {
            if (!bGatesEnabled) return (uint)0;

            // Disabled gates and any unknown mode index both give 0.
            switch (idxGatesMode)
            {
                case 0: return 1;
                case 1:
                    // The mode sits in the low byte and UserValue from bit 8 up, so mode index 1
                    // with UserValue 5 gives 0x502 (1282). Bits of UserValue above its low 24 are
                    // shifted out.
                    return 2 | UserValue << 8;
                case 2:
                    return 3 | UserValue << 8;
                default: return 0;
            }
        }
        /// <summary>
        /// Gain mode UCP Command Code (i.e. value during the command "SMXXXX").
        /// </summary>
        /// <param name="bAutoGain"></param>
        /// <param name="bAutoRange"></param>
        /// <returns></returns>
        public static uint AutoModeCommandCode(bool bAutoGain, bool bAutoRange)
        {
            ulong AMC_Code = 0;
            // Auto gain sets bits 0 and 8, and auto range sets bit 16. Both together give
            // 0x00010101 (65793).
            if (bAutoGain) AMC_Code |= (ulong)(0x0101);
            if (bAutoRange) AMC_Code |= (ulong)(0x00010000);
            return (uint)AMC_Code;
        }
        public static bool StringToCommand(string cmd, out enumBinaryCommand enumCmd)
        {
            // With no match, the out value is the last entry ("err!"). Matching is exact and
            // case-sensitive, the first matching index wins, and a null cmd throws.
            enumCmd = (enumBinaryCommand)(_CmdStrings.Length - 1);
            for (int i = 0; i < _CmdStrings.Length; i++)
            {
                if (cmd.Equals(_CmdStrings[i]))
                {
                    enumCmd = (enumBinaryCommand)i;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Method for adding commands for sending to the sonar. Example: Adding the command to turn on TVG:
        /// BinCmd.AddCmd("DGO1", TVG_STATUS.Cmd_TVG_Status, TVG_STATUS.CurrentValue.ToString(), BinCmd);
        /// </summary>
        /// <param name="command"></param>
        /// <param name="format"></param>
        /// <param name="value"></param>
        /// <param name="commands"></param>
        public void AddCmd(string command, cmdFormat format, string value, BinaryCommand commands)
        {
            // The results of the Add… methods are dropped, so a full object or an unparsable value
            // adds nothing without notice. Ascii, Blank and any other format add nothing at all.
            // The command goes into commands, which need not be this instance.
            switch (format)
            {
                case cmdFormat.Float:
                    commands.AddFloatCommand(command, value);
                    break;
                case cmdFormat.Signed:
                    commands.AddInt32Command(command, value);
                    break;
                case cmdFormat.Unsigned:
                    commands.AddUInt32Command(command, value);
                    break;
                case cmdFormat.FourChars:
                    commands.AddChar4Command(command, value);
                    break;
                case cmdFormat.Ascii:
                case cmdFormat.Blank:
                    break;
            }
        }
        public void AddCmd(enumBinaryCommand cmdType, unionType32 cmdValue)
        {
            // The typed AddCmd overloads throw when full, while the string-parsing Add…Command
            // methods return false instead.
            if (_ArrayPosition >= _maxCmds)
            {
                throw new Exception("too many commands in BinaryCommand");
            }
            FillCmdString(_ArrayPosition, cmdType);
            FillCmdValue(_ArrayPosition, cmdValue);
            _ArrayPosition++;
        }
        public void AddCmd(enumBinaryCommand cmdType, int slot, unionType32 cmdValue)
        {
            if (_ArrayPosition >= _maxCmds)
            {
                throw new Exception("too many commands in BinaryCommand");
            }
            FillCmdString(_ArrayPosition, cmdType, slot);
            FillCmdValue(_ArrayPosition, cmdValue);
            _ArrayPosition++;
        }        
        public void AddCmd(enumBinaryCommand cmdType, float cmdValue)
        {
            unionType32 x = new unionType32();
            x.f32 = cmdValue;
            AddCmd(cmdType, x);
        }
        public void AddCmd(enumBinaryCommand cmdType, int cmdValue)
        {
            unionType32 x = new unionType32();
            x.s32 = cmdValue;
            AddCmd(cmdType, x);
        }
        public void AddCmd(enumBinaryCommand cmdType, uint cmdValue)
        {
            unionType32 x = new unionType32();
            x.u32 = cmdValue;
            AddCmd(cmdType, x);
        }
        private NumberFormatInfo _nfi_en = new CultureInfo("en-US").NumberFormat;
        private NumberStyles _ns_en_float = NumberStyles.Float;
        /// <summary>
        /// adds a floating point command. Returns false if fails:
        /// 1. # of positions are filled
        /// 2. value is not 'float' parseable (using en-US)
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool AddFloatCommand(string command, string value)
        {
            if (_ArrayPosition >= _maxCmds)
            {
                return false;
            }
            // The code is written into the free slot before the value is checked. On a parse
            // failure the count does not advance, so the next add overwrites this slot.
            FillCmdString(_ArrayPosition, command);
            float val;
            // The en-US number format fixes "." as the decimal separator whatever the machine
            // culture. NumberStyles.Float allows a sign, an exponent and surrounding white space,
            // but no thousands separator.
            if (!float.TryParse (value,_ns_en_float ,_nfi_en , out val))
            {
                return false;
            }
            unionType32 x = new unionType32();
            x.f32 = val; 
            FillCmdValue(_ArrayPosition, x);
            _ArrayPosition++;
            return true;
        }

        /// <summary>
        /// adds a signed integer. Returns false if fails:
        /// 1. # of positions are filled
        /// 2. value is not 'int' parseable
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool AddInt32Command(string command, string value)
        {
            if (_ArrayPosition >= _maxCmds)
            {
                return false;
            }
            FillCmdString(_ArrayPosition, command);
            int val;
            // Unlike the float parse, this one uses the current culture.
            if (!int.TryParse(value, out val))
            {
                return false;
            }
            unionType32 x = new unionType32();
            x.s32 = val;
            FillCmdValue(_ArrayPosition, x);
            _ArrayPosition++;
            return true;
        }

        /// <summary>
        /// adds an unsigned integer. Can parse hex strings such as 0x0101.
        /// Returns false if fails:
        /// 1. # of positions are filled
        /// 2. value is not 'uint' parseable
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool AddUInt32Command(string command, string value)
        {
            if (_ArrayPosition >= _maxCmds)
            {
                return false;
            }
            FillCmdString(_ArrayPosition, command);
            uint val;
            // A "0x" or "0X" prefix is parsed as hex and turned back into a decimal string, so the
            // single decimal parse below handles both forms: "0x0101" becomes 257. A bare "0x" or
            // a value above 0xFFFFFFFF fails.
            if (value.StartsWith(@"0x",true,null))
            {
                if (!uint.TryParse(value.Remove(0, 2), NumberStyles.HexNumber,null, out val))
                {
                    return false;
                }
                value = val.ToString();
            }
            if (!uint.TryParse(value, out val))
            {
                return false;
            }
            unionType32 x = new unionType32();
            x.u32 = val;
            FillCmdValue(_ArrayPosition, x);
            _ArrayPosition++;
            return true;
        }

        /// <summary>
        /// Adds a 4 character ascii string to the binary command bytes (reversed, to skirt endian issues).
        /// Returns false if fails:
        /// 1. # of positions are filled
        /// </summary>
        /// <param name="command"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public bool AddChar4Command(string command, string value)
        {
            if (_ArrayPosition >= _maxCmds)
            {
                return false;
            }
            FillCmdString(_ArrayPosition, command);
            // The reversal pairs with the HostToNetworkOrder swap in GetCmdPacket. On a
            // little-endian host "ABCD" is stored as "DCBA", read as 0x41424344, swapped to bytes
            // 41 42 43 44 and sent as "ABCD". With network ordering off, the text arrives
            // reversed. Reversal happens before trimming and padding, so "AB" is sent as "  AB"
            // and "ABCDEF" as "CDEF".
            value = Reverse(value);
            FillCmdValue(_ArrayPosition, value);
            _ArrayPosition++;
            return true;
        }
        public void AppendCmds(BinaryCommand NewCmd)
        {
            if (NewCmd != null)
            {
                // Capacity is checked for the whole batch first, so either every command is
                // appended or none is. A null argument is ignored.
                if (_ArrayPosition + NewCmd.NumCmds > _maxCmds)
                {
                    throw new Exception("too many commands in BinaryCommand");
                }
                structBinaryCommand[] oldCmds = NewCmd.GetCmdArray();
                for (int i = 0; i < NewCmd.NumCmds; i++)
                {
                    var old = oldCmds[i];
                    _CmdArrayRaw[_ArrayPosition].cmdType  = old.cmdType;
                    _CmdArrayRaw[_ArrayPosition].cmdValue = old.cmdValue;
                    _ArrayPosition++;
                }
            }
        }
        /// <summary>
        /// Used for the "BS_bottom_sampling_type" command during normal operation.
        /// </summary>
        /// <param name="enumBS"></param>
        /// <returns></returns>
        public static uint BottomSamplingCmdValue(enumBottomSamplingIdx enumBS)
        {
            // Equiangle modes send 0; equidistant modes and ultra high density send 1.
            switch (enumBS)
            {
                case enumBottomSamplingIdx.BS_Equiangle_Normal: return 0;
                case enumBottomSamplingIdx.BS_Equiangle_Double: return 0;
                case enumBottomSamplingIdx.BS_Equiangle_Quad: return 0;
                case enumBottomSamplingIdx.BS_Equidistant_Normal: return 1;
                case enumBottomSamplingIdx.BS_Equidistant_Double: return 1;
                case enumBottomSamplingIdx.BS_Equidistant_Quad: return 1;
                case enumBottomSamplingIdx.BS_UltraHighDensity: return 1;
                default: return 0;
            }
        }
        /// <summary>
        /// Used when setting the Interface for the command "DRIVER". Usually only one place it's used, so in auto mode
        /// and the auto boot options menu item in the actual application.
        /// </summary>
        /// <param name="enumIF"></param>
        /// <returns></returns>
        public static uint DriverCmdValue(enumInterfaceIdx enumIF)
        {
            switch (enumIF)
            {
                case enumInterfaceIdx.Interface_Off: return 2;
                case enumInterfaceIdx.Interface_RS232: return 0;
                case enumInterfaceIdx.Interface_Ethernet: return 1;
                // Unknown interfaces get the same value as Interface_Off.
                default: return 2;
            }
        }
        /// <summary>
        /// Used for the command "BS_filter_type", which in normal mode, is only affected by the equiangle vs. equidistant
        /// bottom sampling mode being chosen in normal mode.
        /// </summary>
        /// <param name="enumFilter"></param>
        /// <param name="bMultiModeEnabled"></param>
        /// <returns></returns>
        public static uint FilterCmdValue(enumBottomSamplingIdx enumFilter, bool bMultiModeEnabled)
        {
            // With multi mode enabled, the value is always 0. Otherwise only the
            // Normal/Double/Quad density counts, whether equiangle or equidistant.
            if (bMultiModeEnabled) return (uint)0;
            switch (enumFilter)
            {
                case enumBottomSamplingIdx.BS_Equiangle_Normal: return 0;
                case enumBottomSamplingIdx.BS_Equiangle_Double: return (uint)1;
                case enumBottomSamplingIdx.BS_Equiangle_Quad: return (uint)2;
                case enumBottomSamplingIdx.BS_Equidistant_Normal: return 0;
                case enumBottomSamplingIdx.BS_Equidistant_Double: return (uint)1;
                case enumBottomSamplingIdx.BS_Equidistant_Quad: return (uint)2;
                case enumBottomSamplingIdx.BS_UltraHighDensity: return 0;
                default: return 0;
            }
        }
        /// <summary>
        /// returns a buffer of bytes containing the command packet. The parameter allows switching it to host_to_network mode 
        /// so that the "send" command forces it to become network ordered.
        /// </summary>
        /// <returns></returns>
        public byte[] GetCmdPacket(bool bUseHostToNetworkOrdering)
        {
            // The buffer is sized from the marshalled size of structBinaryCommand. The loop below
            // writes 4 header bytes plus 8 per command (code, then value), for example 28 bytes
            // for three commands. A new array is built on every call and also kept in
            // _CmdBytesSwapped.
            _CmdBytesSwapped = new byte[_ArrayPosition * Marshal.SizeOf(_structBinaryCommandFake)+4]; // +4 for header string
            byte[] bytes = new byte[4];
            // "CMD0" heads every packet, and ParseCommand rejects responses that do not start with
            // it.
            string header = _CmdStrings[(int)enumBinaryCommand.Header];
            ASCIIEncoding encoding = new ASCIIEncoding();
            bytes = encoding.GetBytes(header);
            int offset = 0;
            offset += CopyBytes(bytes, 0, ref _CmdBytesSwapped, offset, 4);
            for (int i = 0; i < _ArrayPosition; i++)
            {
                //cmd
                uint cmdType = _CmdArrayRaw[i].cmdType.u32;
                // The code bytes go out through BitConverter in host order, which undoes the
                // host-order ToInt32 in FillCmdString. "GAN0" therefore stays "GAN0" on the wire
                // on either byte order, and the code never passes through HostToNetworkOrder.
                bytes = BitConverter.GetBytes(cmdType);
                offset += CopyBytes(bytes, 0, ref _CmdBytesSwapped, offset, 4);
                //value
                int cmdValue = _CmdArrayRaw[i].cmdValue.s32;
                // Only the value is swapped to network order. With bUseHostToNetworkOrdering
                // false, it goes out in host order.
                if (bUseHostToNetworkOrdering)
                {
                    cmdValue = IPAddress.HostToNetworkOrder(cmdValue);
                }
                bytes = BitConverter.GetBytes(cmdValue);
                offset += CopyBytes(bytes, 0, ref _CmdBytesSwapped, offset, 4);                
            }
            return _CmdBytesSwapped;
        }

        /// <summary>
        /// Default: use host to network order for the command values.
        /// </summary>
        /// <returns></returns>
        public byte[] GetCmdPacket()
        {
            // By default, command values go out in network order.
            return GetCmdPacket(true);
        }
        /// <summary>
        /// Used for the command "SYncInputTrigger" and called from the sending loop in the schethernet and rs232 
        /// handlers classes, and the external sync setting is "RS232".
        /// </summary>
        /// <param name="enumSI"></param>
        /// <returns></returns>
        public static uint TriggerSourceCmdValue(enumSyncInIdx enumSI)
        {
            switch (enumSI)
            {
                case enumSyncInIdx.SyncIn_Free: return 0;
                case enumSyncInIdx.SyncIn_Rising: return 1;
                // Rising and falling both send 1, so the edge is not carried by this value.
                case enumSyncInIdx.SyncIn_Falling: return 1;
                case enumSyncInIdx.SyncIn_Manual: return 2;
                default: return 0;
            }
        }
        /// <summary>
        /// Truepix command value - use for command "SMN1"-> "True Pix On/Off?
        /// </summary>
        /// <param name="bTruePixOn"></param>
        /// <param name="TPDataFormat"></param>
        /// <returns></returns>
        public static uint TruePixValue(bool bTruePixOn, int TPDataFormat)
        {
            // Off gives 0; format 0 gives 1, and any other format gives 2.
            return (uint)(bTruePixOn ? (TPDataFormat == 0 ? 1 : 2) : 0);
        }
        /// <summary>
        /// Truepixel gate selection value - use for command "SMN1"-> "TruePix Gate Type?
        /// </summary>
        /// <param name="TPGateSelect"></param>
        /// <returns></returns>
        public static uint TruePixGateValue(int TPGateSelect)
        {
            switch (TPGateSelect)
            {
                case 0: return 0;
                case 1: return 1;
                case 2: return 2;
                // Any selection outside 0 to 2 sends 0.
                default: return 0;
            }
        }
        /// <summary>
        /// Used for the command "SMN0"->"Trans Interval? This is actually a legacy setting in a driver that takes a much
        /// more flexible command for setting this in versions 7K ping and above.
        /// </summary>
        /// <param name="enumBS"></param>
        /// <returns></returns>
        public static uint UltraHighDensityCmdValue(enumBottomSamplingIdx enumBS)
        {
            switch (enumBS)
            {
                case enumBottomSamplingIdx.BS_Equiangle_Normal: return 0;
                case enumBottomSamplingIdx.BS_Equiangle_Double: return 0;
                case enumBottomSamplingIdx.BS_Equiangle_Quad: return 0;
                case enumBottomSamplingIdx.BS_Equidistant_Normal: return 0;
                case enumBottomSamplingIdx.BS_Equidistant_Double: return 0;
                case enumBottomSamplingIdx.BS_Equidistant_Quad: return 0;
                // Only ultra high density sends 1.
                case enumBottomSamplingIdx.BS_UltraHighDensity: return 1;
                default: return 0;
            }
        }
        /// <summary>
        /// Calculates a dynamic limit on steering range based on FRQ248(248kHz), FRQ400 (k), and FRQ700 (k).
        /// </summary>
        /// <param name="fFreqKHz"></param>
        /// <returns></returns>
        public static float VerticalSteeringAngleMax(float fFreqKHz)
        {
            float rtn = 0;
            unchecked
            {
                // A zero frequency returns 0 instead of dividing by zero.
                if (fFreqKHz != 0)
                {
                    // The limit is 10 at 400 kHz, scaled by 400 over the frequency, then floored
                    // to a whole number of steps. 700 kHz gives 5.71 before flooring; with a step
                    // of 0.5, 248 kHz gives 16.13, floored to 16.0.
                    rtn = 10 * (400 / fFreqKHz);
                    int x = (int)Math.Floor(rtn / Globals.VerticalSteeringStepSize);
                    rtn = x * Globals.VerticalSteeringStepSize;
                }
            }
            return rtn;
        }
        /// <summary>
        /// Calculates a dynamic limit on steering range based on FRQ248(248kHz), FRQ400 (k), and FRQ700 (k).
        /// minimum value is the absolute value of the command.
        /// </summary>
        /// <param name="fFreqKHz"></param>
        /// <returns></returns>
        public static float VerticalSteeringAngleMin(float fFreqKHz)
        {
            return -VerticalSteeringAngleMax(fFreqKHz);
        }
        /// <summary>
        /// Used for command "SMN2" for "Water Column Output?
        /// </summary>
        /// <param name="wcOn"></param>
        /// <param name="wcSelect"></param>
        /// <returns></returns>
        public static uint getWaterColumnRecordingModeValue(bool wcOn, int wcSelect)
        {
            // Off sends 0; otherwise the selection index plus one is sent, so selection 0 sends 1.
            if (!wcOn) return 0;
            return (uint)(wcSelect + 1);
        }
        /// <summary>
        /// converts a dotted IP address string into a number; returns 0 if it can't be parsed.
        /// </summary>
        /// <param name="IPaddress"></param>
        /// <returns></returns>
        public static uint IPAddressToNumber(string IPaddress)
        {
            int i;
            uint rtn = 0;
            string[] IPBytes;
            // Null and empty input return 0 before any parsing.
            if ((IPaddress == null) || (IPaddress == ""))
            {
                return (uint)0;
            }
            try
            {
                IPBytes = IPaddress.Split(new char[] { '.' });
                for (i = IPBytes.Length - 1; i >= 0; i--)
                {
                    rtn += (uint)((int.Parse(IPBytes[i])) % 256 * Math.Pow(256, (3 - i)));
                }
            }
            catch
            {
                rtn = (uint)0;
            }
            return rtn;
        }
        /// <summary>
        /// Compares the beginning of a byte buffer to check if it matches at least the first n chars of a string.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="offset"></param>
        /// <param name="likeness"></param>
        /// <returns></returns>
        public static bool BytesEqualString(byte[] input, int offset, string likeness)
        {
            ASCIIEncoding asc = new ASCIIEncoding();            
            // Exactly likeness.Length bytes from offset are compared, so input must hold that
            // many. A non-ASCII byte decodes as '?' and never matches a letter.
            char[] chars = asc.GetChars(input, offset, likeness.Length);
            string myString = new string(chars);
            return likeness.Equals(myString);
        }
        /// <summary>
        /// extracts a string from a certain position in a byte array...should probably deprecate this,
        /// because the sonar should never be sending commands and expecting them to be interpreted over
        /// the dark, opaque sea of the CPU's endian order assumptions.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="offset"></param>
        /// <param name="count"></param>
        /// <returns></returns>
        public static string ExtractBytesToString(byte[] input, int offset, int count)
        {
            ASCIIEncoding asc = new ASCIIEncoding();
            char[] chars = asc.GetChars(input, offset, count);
            string myString = new string(chars);
            // cut off any garbage after the string character terminator
            int zeroTerminatedStringEnd = myString.IndexOf('\0');
            if (zeroTerminatedStringEnd >= 0)
            {
                myString = myString.Remove(zeroTerminatedStringEnd);
            }
            return myString;
        }
        /// <summary>
        /// For an Int16, extracts big endian to little endian.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static short ExtractNetworkToHostToInt16(byte[] input, int offset)
        {
            short result;
            // Reading in host order and then calling NetworkToHostOrder decodes big-endian on any
            // host: bytes 01 02 give 258.
            result = BitConverter.ToInt16(input, offset);
            result = IPAddress.NetworkToHostOrder(result);
            return result;
        }
        /// <summary>
        /// for a UInt16, extracts big endian to little endian.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static ushort ExtractNetworkToHostToUInt16(byte[] input, int offset)
        {
            short result;
            result = BitConverter.ToInt16(input, offset);
            result = IPAddress.NetworkToHostOrder(result);
            // The cast keeps the bit pattern, so bytes FF FE give 65534.
            return (ushort)result;
        }
        /// <summary>
        /// for an Int32, extracts big endian to little endian.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static uint ExtractNetworkToHostToUInt32(byte[] input, int offset)
        {
            int result;
            result = BitConverter.ToInt32(input, offset);
            result = IPAddress.NetworkToHostOrder(result);
            return (uint)result;
        }
        /// <summary>
        ///for a float, extracts big endian to little endian.
        /// </summary>
        /// <param name="input"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static float ExtractNetworkToHostToFloat(byte[] input, int offset)
        {
            unionType32 result = new unionType32();
            // The swap is done on the integer form and f32 is read back, so the float's bits are
            // not altered: bytes 3F 80 00 00 give 1.0.
            result.u32 = BitConverter.ToUInt32(input, offset);
            result.s32 = IPAddress.NetworkToHostOrder(result.s32);
            return result.f32;
        }
        /// <summary>
        /// for a double, extracts big endian to little endian.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static double ExtractNetworkToHostToDouble(byte[] data, int offset)
        {
            byte[] buf = new byte[8];

            CopyBytes(data, offset, ref buf, 0, buf.Length);

            // Doubles are reversed by hand; on a big-endian host the bytes are already in order.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(buf);
            return BitConverter.ToDouble(buf, 0);
        }
        private static byte[] HostToNetworkOrder(double d)
        {
            byte[] bytes = BitConverter.GetBytes(d);
            // network byte order is big-endian.  we need to reverse it if we're on a little-endian box.
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            return bytes;
        }
        /// <summary>
        /// checks bit position 0-7 for a status report bitfield (single byte)
        /// </summary>
        /// <param name="b"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static bool IsBitSet(byte b, int pos)
        {
            // A position outside the type's width returns false instead of throwing. For example,
            // the byte 0x05 has bits 0 and 2 set.
            if ((pos < 0) || (pos > (Marshal.SizeOf(b) * 8 - 1)))
            {
                return false;
            }
            return !((b & (1 << pos)) == 0);
        }
        /// <summary>
        /// checks bit position 0-15 for a status report bitfield (two bytes)
        /// </summary>
        /// <param name="b"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static bool IsBitSet(ushort b, int pos)
        {
            if ((pos < 0) || (pos > (Marshal.SizeOf(b) * 8 - 1)))
            {
                return false;
            }
            return !((b & (1 << pos)) == 0);
        }
        /// <summary>
        /// checks bit position 0-31 for a status report bitfield (4 bytes)
        /// </summary>
        /// <param name="b"></param>
        /// <param name="pos"></param>
        /// <returns></returns>
        public static bool IsBitSet(uint b, int pos)
        {
            if ((pos < 0) || (pos > (Marshal.SizeOf(b) * 8 - 1)))
            {
                return false;
            }
            return !((b & ((ulong)1 << pos)) == 0);
        }
        /// <summary>
        /// A meat and potatoes function that copied bytes from one location in a buffer to another - it's used all over
        /// the place in these projects!
        /// </summary>
        /// <param name="byteSource"></param>
        /// <param name="idxSource"></param>
        /// <param name="byteDest"></param>
        /// <param name="idxDest"></param>
        /// <param name="byteCount"></param>
        /// <returns></returns>
        public static int CopyBytes(byte[] byteSource, int idxSource, ref byte[] byteDest, int idxDest, int byteCount)
        {
            // There are no checks beyond the arrays' own bounds. The count is returned so callers
            // can advance their index with +=.
            for (int i = 0; i < byteCount; i++)
            {
                byteDest[idxDest++] = byteSource[idxSource++];
            }
            return byteCount;
        }
        /// <summary>
        /// Used to decode an send command response.
        /// </summary>
        /// <param name="cmdBytes"></param>
        /// <param name="cmdType"></param>
        /// <param name="cmdValue"></param>
        /// <returns></returns>
        public static bool ParseCommand(byte[] cmdBytes, out string cmdType, out unionType32 cmdValue)
        {
            // A response is exactly 12 bytes: "CMD0", a four-character code, and a big-endian
            // value. Any other length or header returns false with cmdType "" and value 0, and a
            // null array throws.
            cmdType = "";
            cmdValue = new unionType32();
            cmdValue.u32 = 0;
            //check size
            if (cmdBytes.Length != sizeofBinaryCommandPacket)
            {
                return false;
            }
            ASCIIEncoding ascEncoding = new ASCIIEncoding();
            string myString = ascEncoding.GetString(cmdBytes, 0, 4);
            if (!myString.Equals(_CmdStrings[(int)enumBinaryCommand.Header]))
            {
                return false;
            }
            cmdType = ascEncoding.GetString(cmdBytes, 4, 4);
            // Only these fourteen codes count as a command response: ABS0, GAN0, DGB0, DGA0, DGS0,
            // PNG0, TXP0, TXL0, RNG0, SEW0, SER0, SPR0, WCR0 and WCR1. When a code
            // is rejected, cmdType still holds it although false is returned.
            if (!(cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.Absorption])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.Gain])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.GateMax])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.GateMin])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.GateSlope])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.Ping])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.Power])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.PulseLength])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.Range])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.SectorCoverage])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.SectorRotate])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.Spreading])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.WaterColumnRecordStopHd1])
                || cmdType.Equals(_CmdStrings[(int)enumBinaryCommand.WaterColumnRecordStopHd2])))
            {
                return false; // not a command response
            }
            // The value is always decoded as a float, whatever the command. The swap is done on
            // the integer form, so the bits arrive unchanged.
            cmdValue.f32 = ExtractNetworkToHostToFloat(cmdBytes, 8);
            return true;
        }
        /// <summary>
        /// Used to attach a string command header to the byte array.
        /// </summary>
        /// <param name="idxCmd"></param>
        /// <param name="cmd"></param>
        private void FillCmdString(int idxCmd, enumBinaryCommand cmd)
        {
            byte[] bytes;
            string code = _CmdStrings[(int)cmd];
            ASCIIEncoding encoding = new ASCIIEncoding();
            bytes = encoding.GetBytes(code);
            //god dang little/big endianness!!
            if (bytes.Length > 4)
            {
                throw new Exception("BinaryCommand string is to long to be encoded into the byte array");
            }
            // A code shorter than four bytes makes ToInt32 throw too, so only exact four-character
            // codes get through.
            _CmdArrayRaw[idxCmd].cmdType.s32 = BitConverter.ToInt32(bytes, 0);
        }
        /// <summary>
        /// Used for adding a string command header in the multi-gates command stream, where there are multiple slots for
        /// storing command values.
        /// </summary>
        /// <param name="idxCmd"></param>
        /// <param name="cmd"></param>
        /// <param name="slot"></param>
        private void FillCmdString(int idxCmd, enumBinaryCommand cmd, int slot)
        {
            byte[] bytes;
            string code = _CmdStrings[(int)cmd];
            // The slot replaces the fourth character, so "RGA0" with slot 3 becomes "RGA3". Slots
            // 0 to 9 keep four bytes. A slot of 10 or more, or any negative slot, makes five bytes
            // and throws before the command count moves.
            code = code.Remove(3);
            code = code + slot.ToString();
            ASCIIEncoding encoding = new ASCIIEncoding();
            bytes = encoding.GetBytes(code);
            //god dang little/big endianness!!
            if (bytes.Length > 4)
            {
                throw new Exception("BinaryCommand string is to long to be encoded into the byte array");
            }
            _CmdArrayRaw[idxCmd].cmdType.s32 = BitConverter.ToInt32(bytes, 0);
        }
        private void FillCmdString(int idxCmd, string command)
        {
            byte[] bytes = new byte[4];
            // TrimPadToX truncates or space-pads to four ASCII bytes, so "AB" is stored as "AB  ".
            // BitConverter reads those bytes in host order, matching GetCmdPacket.
            bytes = TrimPadToX(command, 4);
            _CmdArrayRaw[idxCmd].cmdType.s32 = BitConverter.ToInt32(bytes, 0);
        }
        private void FillCmdValue(int idxCmd, unionType32 cmdValue)
        {
            _CmdArrayRaw[idxCmd].cmdValue = cmdValue;
        }

        private void FillCmdValue(int idxCmd, string value)
        {
            byte[] bytes = new byte[4];
            bytes = TrimPadToX(value, 4);
            _CmdArrayRaw[idxCmd].cmdValue.u32 = BitConverter.ToUInt32(bytes, 0);
        }

        /// <summary>
        /// byte flippin' baby!
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static string Reverse(string s)
        {
            char[] charArray = s.ToCharArray();
            Array.Reverse(charArray);
            return new string(charArray);
        }
        /// <summary>
        /// Forces a string into an ascii byte array of the specified length.
        /// </summary>
        /// <param name="chars"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        private byte[] TrimPadToX(string chars, int length)
        {
            if (chars.Length > length)
            {
                chars = chars.Remove(length);
            }
            if (chars.Length < length)
            {
                chars = chars.PadRight(length, ' ');
            }
            byte[] rtnBytes;            
            ASCIIEncoding encoding = new ASCIIEncoding();
            // ASCIIEncoding turns each non-ASCII character into a single '?', so the result keeps
            // the requested length.
            rtnBytes = encoding.GetBytes(chars);
            return rtnBytes;
        }
        /// <summary>
        /// Obsolete.
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private uint SwapFourBytes(uint x)
        {
            byte[] bytes = BitConverter.GetBytes(x);
            byte temp = bytes[0];
            bytes[0] = bytes[3];
            bytes[3] = temp;
            temp = bytes[1];
            bytes[1] = bytes[2];
            bytes[2] = temp;
            return BitConverter.ToUInt32(bytes, 0);
        }
    }
}
