/*
 * Receives image packets through a CommunicationManager opened on the GUI base port plus three,
 * files them by ping number into a sliding window of per-ping records, and builds a ping's image
 * when asked. Start and Stop gate intake: the receive handler ignores packets until Start
 * succeeds, and Stop discards every stored ping. A header packet carries an H0 section and
 * possibly an A1 section, which fill the ping's header records. A data packet carries an M0
 * section, whose bytes are kept until GetPingImage assembles them once and returns a copy. One
 * lock guards the two parallel lists shared by the receive path and the getters.
 */
using System;
using System.Collections;
using System.Xml.Schema;
using System.Xml.Serialization;
using TelvoLor.Communications;
using System.Net;
using TelvoLor.Objects;

namespace TelvoLor.Objects
{
    public class AcousticImage
    {
        /// <summary>
        /// Opened by Initialize, closed by Stop and again by the finalizer.
        /// </summary>
        protected CommunicationManager _ReceiveManager = new CommunicationManager();

        /// <summary>
        /// True only after the receiver opened successfully; Stop clears it so the next Start opens
        /// the receiver again.
        /// </summary>
        private bool _Initialized;
        private int thisGuiBasePort;
        /// <summary>
        /// Checked by the receive handler, so packets that arrive before Start or after Stop are
        /// dropped.
        /// </summary>
        private bool _ToggledOn;

        /// <summary>
        /// Parallel lists: index i of _ImagePingsList is the record for one ping, and index i of
        /// _PacketArrayLists holds that ping's M0 copies. Ping numbers run consecutively upward
        /// from index 0. Entries are only added in FindPingIdx and only removed in pairs in
        /// RemoveOldImages.
        /// </summary>
        private ArrayList _ImagePingsList;
        private ArrayList _PacketArrayLists;

        /// <summary>
        /// Two uses: the slack a new ping number may have beyond the window before the window is
        /// reset, and the number of newest pings GetPingImage keeps.
        /// </summary>
        private int _MaxPingImages = 30;

        /// <summary>
        /// Held around every lookup, insertion and removal on the two lists.
        /// </summary>
        private readonly object _lockRemovals = new object();

        /// <summary>
        /// bTest sends assembly to the stripe pattern in AssembleImageTest. bOdd is static, so its
        /// brightness toggle is shared by all instances.
        /// </summary>
        static bool bTest = false;
        static bool bOdd = true;

        public AcousticImage()
        { }

        ~AcousticImage()
        {
            _ReceiveManager.Close();
        }

        /// <summary>
        /// Clears both lists, attaches the receive handler and opens the receiver; the Open result
        /// becomes the return value and _Initialized.
        /// </summary>
        private bool Initialize(int guiBasePort)
        {
            _Initialized = true;
            _ToggledOn = false;

            _PacketArrayLists = new ArrayList();
            _ImagePingsList = new ArrayList();

            // Only OnReceive if we are Specified.
            _ReceiveManager.OnReceive -= this._ReceiveManager_OnReceive;
            // The handler is removed just before it is added, so repeated Start/Stop cycles leave
            // exactly one subscription.
            _ReceiveManager.OnReceive += new OnReceiveDelegate(_ReceiveManager_OnReceive);

            _Initialized = _ReceiveManager.Open(IPAddress.Any, guiBasePort + 3, true, 8388608);


            return _Initialized;
        }


        /// <summary>
        /// Counts H0 packets in a row whose ping could not be placed; SavePacket resets the whole
        /// window once it passes 3.
        /// </summary>
        private int oldCount;
        /// <summary>
        /// Does nothing and returns true if already on. The receiver is opened only when not yet
        /// initialized, and a failed open returns false with intake still off.
        /// </summary>
        public bool Start(int guiBasePort)
        {
            if (_ToggledOn)
                return true;

            if (!_Initialized)
            {
                thisGuiBasePort = guiBasePort;
                Initialize(guiBasePort);
                if (!_Initialized)
                {
                    return false;
                }
            }

            _ToggledOn = true;
            oldCount = 0;
            return true;
        }

        public void Stop()
        {
            _ToggledOn = false;
            _ReceiveManager.Close();

            RemoveOldImages(0);

            _Initialized = false;

        }

        /// <summary>
        /// Ready means every sample has arrived and the header is valid. Example: 256 beams by 500
        /// bins needs SamplesReceived of exactly 128000, summed from M0 packets.
        /// </summary>
        public bool IsPingImageReady(UInt32 numPing)
        {
            if ((_ImagePingsList == null) ||
                (_PacketArrayLists == null))
                return false;

            int index;
            AI_ImagePing imagePing = null;

            lock (_lockRemovals)
            {
                if (FindPingIdx(numPing, false, out index))
                    imagePing = (AI_ImagePing)_ImagePingsList[index];
            }

            if (imagePing == null)
                return false;

            if (imagePing.TotalBeams == 0 || imagePing.SamplesReceived != imagePing.TotalBeams * imagePing.TotalBins)
                return false;
            if (!imagePing.secH0.IsValid)
                return false;
            return true;
        }

        /// <summary>
        /// Returns a fresh copy of the assembled image and the ping's header sections. It returns
        /// false unless both H0 and A1 are present and valid; targetBuffer may still have been
        /// filled in that case.
        /// </summary>
        public bool GetPingImage(UInt32 numPing, ref byte[] targetBuffer, out AI_secH0 secH0, out int numBins, out int numBeams, out AI_secA1 secA1)
        {
            numBins = 0;
            numBeams = 0;
            secH0 = null;
            secA1 = null;
            targetBuffer = null;

            if ((_ImagePingsList == null) ||
                (_PacketArrayLists == null))
                return false;

            int index;

            lock (_lockRemovals)
            {
                if (FindPingIdx(numPing, false, out index))
                {
                    // Runs under the lock, so the ping's packet list cannot be removed while it is
                    // being assembled.
                    GetAssembledImage(index, ref targetBuffer, out numBins, out numBeams);
                    secH0 = ((AI_ImagePing)_ImagePingsList[index]).secH0;
                    secA1 = ((AI_ImagePing)_ImagePingsList[index]).secA1;
                }
            }

            if (secH0 == null)
                return false;
            if (!secH0.IsValid)
                return false;
            if (secA1 == null)
                return false;
            if (!secA1.IsValid)
                return false;

            // After each success, only the newest _MaxPingImages pings are kept.
            RemoveOldImages(_MaxPingImages);

            return true;
        }

        /// <summary>
        /// Coverage is the span between the A1 beam angles and rotation is the negated midpoint,
        /// both scaled by Globals.Rad2Deg. Example: min -0.5 and max 0.7 give coverage 1.2 ×
        /// Rad2Deg and rotation -0.1 × Rad2Deg.
        /// </summary>
        public bool GetPingSectorParams(UInt32 numPing, out double dSectorCoverage, out double dSectorRotate)
        {
            dSectorCoverage = 0.0;
            dSectorRotate = 0.0;
            AI_secA1 secA1 = null;

            if ((_ImagePingsList == null) ||
                (_PacketArrayLists == null))
                return false;

            int index;

            lock (_lockRemovals)
            {
                if (FindPingIdx(numPing, false, out index))
                    secA1 = ((AI_ImagePing)_ImagePingsList[index]).secA1;
            }

            if (secA1 == null)
                return false;
            if (!secA1.IsValid)
                return false;

            dSectorCoverage = Globals.Rad2Deg * (secA1.BeamAngleMax - secA1.BeamAngleMin);
            dSectorRotate = -Globals.Rad2Deg * (secA1.BeamAngleMax + secA1.BeamAngleMin) / 2.0;
            return true;
        }


        /// <summary>
        /// Packets are stored only while toggled on.
        /// </summary>
        private void _ReceiveManager_OnReceive(object sender, TelvoLor.Communications.PacketEventArgs e)
        {

            if (!_ToggledOn)
                return;

            SavePacket(e.Bytes);
        }

        /// <summary>
        /// Maps a ping number to its list index. With bAddToList set it appends consecutive records
        /// up to that ping, and clears the window first if the ping is too far ahead. Returns false
        /// for pings older than index 0, pings beyond the end when not adding, or an index whose
        /// record has a different ping number.
        /// </summary>
        private bool FindPingIdx(UInt32 pktPingNumber, bool bAddToList, out int idxLists)
        {
            idxLists = 0;

            UInt32 firstPingNumber = (_ImagePingsList.Count > 0) ? ((AI_ImagePing)_ImagePingsList[0]).PingNumber : 0;

            // Checking this first keeps the unsigned subtraction below from wrapping.
            if (pktPingNumber < firstPingNumber)
                return false;

            if (_ImagePingsList.Count > 0)
            {
                UInt32 offset = pktPingNumber - firstPingNumber;
                // Example: first ping 100, 5 entries, _MaxPingImages 30. Ping 135 gives offset 35,
                // which is not below 35, so the window is dropped and ping 135 starts a new one.
                if (offset >= (UInt32)_ImagePingsList.Count + (UInt32)_MaxPingImages)
                {
                    if (!bAddToList)
                        return false;
                    RemoveOldImages(0);
                }
            }

            if (_ImagePingsList.Count > 0)
                idxLists = (int)(pktPingNumber - ((AI_ImagePing)_ImagePingsList[0]).PingNumber);
            else
                idxLists = 0;

            if (bAddToList)
            {
                while (idxLists >= _ImagePingsList.Count)
                {
                    ArrayList al = new ArrayList();

                    _PacketArrayLists.Add(al);

                    // Fills any gap with consecutive numbers. Example: first 100, Count 2, ping
                    // 104 gives index 4, and records 102, 103 and 104 are appended in turn.
                    UInt32 newPingNumber = (pktPingNumber - (UInt32)(idxLists - _ImagePingsList.Count));
                    _ImagePingsList.Add(new AI_ImagePing(newPingNumber));
                }
            }

            if (idxLists >= _ImagePingsList.Count)
                return false;

            if (pktPingNumber != ((AI_ImagePing)_ImagePingsList[idxLists]).PingNumber)
                return false;

            return true;
        }


        /// <summary>
        /// An H0 packet sets the ping's header sections. An M0 packet stores a copy of its section
        /// and adds its samples to the ping's count. A packet with neither section is ignored.
        /// </summary>
        private void SavePacket(byte[] packet)
        {
            if ((_ImagePingsList == null) ||
                (_PacketArrayLists == null))
                return;

            Int32 idxM0, sizeM0;
            UInt32 numPing = 0;
            UInt16 totBeams;
            UInt32 totBins;
            UInt16 thisBeams, thisBins;

            int idxLists;
            ArrayList imagePacketList;
            AI_ImagePing imagePing;
            if (FindSectionH0(packet, out numPing, out idxM0, out sizeM0))
            {
                lock (_lockRemovals)
                {
                    // An H0 packet older than the window counts toward a forced reset; one that is
                    // placed resets the count.
                    if (!FindPingIdx(numPing, true, out idxLists))
                        oldCount++;
                    else
                    {
                        oldCount = 0;
                        imagePing = ((AI_ImagePing)_ImagePingsList[idxLists]);
                        // H0 must be initialized first because A1 is sized from H0_Beams.
                        imagePing.secH0.Initialize(packet, idxM0);
                        Int32 idxA1, sizeA1;
                        if (FindSectionA1(packet, out idxA1, out sizeA1))
                        {
                            imagePing.secA1.Initialize(packet, idxA1, imagePing.secH0.H0_Beams);
                        }
                    }
                }
            }
            else if (FindSectionM0(packet, out numPing, out idxM0, out sizeM0, out totBins, out totBeams, out thisBins, out thisBeams))
            {
                // The copy starts at the M0 ID, so AssembleImage reads fields at offsets from the
                // start of the section.
                byte[] packetCopy = new byte[sizeM0];

                Buffer.BlockCopy(packet, idxM0, packetCopy, 0, sizeM0);
                lock (_lockRemovals)
                {
                    if (FindPingIdx(numPing, true, out idxLists))
                    {
                        imagePacketList = ((ArrayList)_PacketArrayLists[idxLists]);
                        imagePacketList.Add(packetCopy);

                        imagePing = ((AI_ImagePing)_ImagePingsList[idxLists]);
                        imagePing.TotalBeams = totBeams;
                        imagePing.TotalBins = totBins;
                        // Accumulates per packet. The totals are overwritten by each packet, and
                        // the ping counts as complete once the sum equals beams × bins.
                        imagePing.SamplesReceived += ((UInt32)thisBeams * (UInt32)thisBins);
                    }
                }
            }
            // After more than three stray H0 packets in a row the window is emptied, so the next
            // packet can start a fresh one.
            if (oldCount > 3)
            {
                RemoveOldImages(0);
                oldCount = 0;
            }

        }


        /// <summary>
        /// The layout is a 4-byte "AID0" tag followed by 8 skipped bytes, then a chain of
        /// sub-packets. Each sub-packet begins with a 2-character ID and a big-endian 16-bit length
        /// that spans the whole sub-packet.
        /// </summary>
        private bool FindSectionH0(byte[] packet, out UInt32 numPing, out Int32 idxH0, out Int32 sizeH0)
        {
            numPing = 0;
            idxH0 = 0;
            sizeH0 = 0;
            int index = 0;
            string id = BinaryCommand.ExtractBytesToString(packet, index, 4);
            index += 4;
            if (!id.Equals("AID0"))
                return false;
            index += 4;
            index += 4;

            string subPacketID = "";
            UInt16 subPacketLen = 0;
            while (index < (packet.Length - 2))
            {
                subPacketID = BinaryCommand.ExtractBytesToString(packet, index, 2);
                subPacketLen = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index + 2);
                if (subPacketID.Equals("H0"))
                    break;
                // A zero length would never advance the index, so the search stops here instead.
                if (subPacketLen == 0)
                    return false;
                index += subPacketLen;
            }

            if (!subPacketID.Equals("H0"))
                return false;

            idxH0 = index;
            sizeH0 = subPacketLen;
            // The ping number is the big-endian 32-bit word 36 bytes into the H0 section.
            numPing = BinaryCommand.ExtractNetworkToHostToUInt32(packet, idxH0 + 36);

            return true;
        }


        /// <summary>
        /// Same sub-packet walk as FindSectionH0, looking for "A1"; only its position and length
        /// are returned.
        /// </summary>
        private bool FindSectionA1(byte[] packet, out Int32 idxA1, out Int32 sizeA1)
        {
            idxA1 = 0;
            sizeA1 = 0;
            int index = 0;
            string id = BinaryCommand.ExtractBytesToString(packet, index, 4);
            index += 4;
            if (!id.Equals("AID0"))
                return false;
            index += 4;
            index += 4;

            string subPacketID = "";
            UInt16 subPacketLen = 0;
            while (index < (packet.Length - 2))
            {
                subPacketID = BinaryCommand.ExtractBytesToString(packet, index, 2);
                subPacketLen = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index + 2);
                if (subPacketID.Equals("A1"))
                    break;
                if (subPacketLen == 0)
                    return false;
                index += subPacketLen;
            }

            if (!subPacketID.Equals("A1"))
                return false;

            idxA1 = index;
            sizeA1 = subPacketLen;
            return true;
        }

        /// <summary>
        /// Offsets inside M0, counted from its ID: ping number at 4, a word at 16 returned as
        /// totBins, a word at 20, thisBins at 24, a word at 26 returned as totBeams, a word at 28,
        /// thisBeams at 30, and data from 36.
        /// </summary>
        private bool FindSectionM0(byte[] packet, out UInt32 numPing, out Int32 idxM0, out Int32 sizeM0, out UInt32 totBins, out UInt16 totBeams, out UInt16 thisBins, out UInt16 thisBeams)
        {
            numPing = 0;
            idxM0 = 0;
            sizeM0 = 0;
            totBins = 0;
            totBeams = 0;
            thisBins = 0;
            thisBeams = 0;

            int index = 0;
            string id = BinaryCommand.ExtractBytesToString(packet, index, 4);
            index += 4;
            if (!id.Equals("AID0"))
                return false;
            index += 4;
            index += 4;

            string subPacketID = "";
            UInt16 subPacketLen = 0;
            while (index < (packet.Length - 2))
            {
                subPacketID = BinaryCommand.ExtractBytesToString(packet, index, 2);
                subPacketLen = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index + 2);
                if (subPacketID.Equals("M0"))
                    break;
                if (subPacketLen == 0)
                    return false;
                index += subPacketLen;
            }

            if (!subPacketID.Equals("M0"))
                return false;

            idxM0 = index;
            sizeM0 = subPacketLen;
            index += 4;

            numPing = BinaryCommand.ExtractNetworkToHostToUInt32(packet, index);
            index += 4;

            index += 4;
            BinaryCommand.ExtractNetworkToHostToUInt32(packet, index);
            index += 4;

            totBins = BinaryCommand.ExtractNetworkToHostToUInt32(packet, index);
            index += 4;

            UInt32 totSamples = BinaryCommand.ExtractNetworkToHostToUInt32(packet, index);
            index += 4;

            thisBins = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index);
            index += 2;

            totBeams = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index);
            index += 2;

            UInt16 totSegments = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index);
            index += 2;

            thisBeams = BinaryCommand.ExtractNetworkToHostToUInt16(packet, index);
            index += 2;

            index += 4;

            return true;
        }
        /// <summary>
        /// Reports the ping's bin and beam totals, builds its image on first request, and returns a
        /// separate copy of TotalSamples bytes, or null if the ping has no image.
        /// </summary>
        private void GetAssembledImage(int idxPing, ref byte[] targetBuffer, out int numBins, out int numBeams)
        {
            numBins = 0;
            numBeams = 0;
            targetBuffer = null;

            if ((_ImagePingsList == null) ||
                (_PacketArrayLists == null))
                return;

            AI_ImagePing image = (AI_ImagePing)_ImagePingsList[idxPing];

            numBins = (int)image.TotalBins;
            numBeams = (int)image.TotalBeams;

            // Assembly runs once per ping; later calls reuse the cached image, even if more
            // packets arrived since.
            if (!image.bAssembled)
            {
                image.CreateImage();
                ArrayList packetArrayList = ((ArrayList)_PacketArrayLists[idxPing]);
                if (!bTest)
                    AssembleImage(ref image, ref packetArrayList);
                else
                    AssembleImageTest(ref image, ref packetArrayList);
            }

            if (image.Image != null)
            {
                targetBuffer = new byte[(int)image.TotalSamples];
                Buffer.BlockCopy(image.Image, 0, targetBuffer, 0, (int)image.TotalSamples);
            }
        }

        /// <summary>
        /// Places each stored M0 block into the image, which is laid out row by row with one row of
        /// TotalBins bytes per beam.
        /// </summary>
        private void AssembleImage(ref AI_ImagePing image, ref ArrayList packets)
        {
            if (packets == null)
                return;
            if (image.Image == null)
                return;

            for (int p = 0; p < packets.Count; p++)
            {
                byte[] packet = (byte[])packets[p];
                if (packet != null)
                {
                    // Here the word at offset 20 is used as the first bin column and the word at
                    // 28 as the first beam row. These are not the offsets FindSectionM0 reads into
                    // its like-named outputs.
                    UInt16 thisBins = BinaryCommand.ExtractNetworkToHostToUInt16(packet, 24);
                    UInt16 thisBeams = BinaryCommand.ExtractNetworkToHostToUInt16(packet, 30);

                    UInt32 totBins = BinaryCommand.ExtractNetworkToHostToUInt32(packet, 20);
                    UInt16 totBeams = BinaryCommand.ExtractNetworkToHostToUInt16(packet, 28);

                    image.secH0.M0_TotalSamples = BinaryCommand.ExtractNetworkToHostToUInt32(packet, 12);

                    int start = 36;
                    // A packet is skipped unless it holds a full thisBins × thisBeams payload
                    // after the 36-byte header.
                    if (packet.LongLength >= (thisBins * thisBeams + start))
                    {
                        int target;
                        int source = start;
                        for (int b = totBeams; b < (totBeams + thisBeams); b++)
                        {
                            // Example: TotalBins 500, first beam 4, bin offset 0, thisBins 500,
                            // thisBeams 2. Rows go to offsets 2000 and 2500, each 500 bytes long.
                            target = (int)(b * image.TotalBins + totBins);
                            if ((source < packet.Length) && (target < image.Image.Length))
                            {
                                Buffer.BlockCopy(packet, source, image.Image, target, (int)thisBins);
                                source += thisBins;
                            }
                        }
                    }
                }
            }

            image.bAssembled = true;
        }

        /// <summary>
        /// Writes a synthetic pattern instead of packet data. Beams alternate in groups of four
        /// between a lit value and 0, and the lit value switches between 200 and 100 on each call.
        /// </summary>
        private void AssembleImageTest(ref AI_ImagePing image, ref ArrayList packets)
        {
            int b;
            int B = (int)image.TotalBins;

            for (int a = 0, A = image.TotalBeams; a < A; a++)
            {
                for (b = 0; b < B; b++)
                {
                    int i = b + B * a;
                    // Example: beams 0–3 are lit, 4–7 are 0, 8–11 are lit again.
                    image.Image[i] = (byte)(((a / 4) % 2 == 0) ? ((bOdd) ? 200 : 100) : 0);
                }
            }
            bOdd = !bOdd;
            image.bAssembled = true;
        }

        /// <summary>
        /// Drops pings from the front until at most retainCount remain, which keeps the newest
        /// ones. Passing 0 empties both lists. It can be called while the lock is already held,
        /// because C# lock is reentrant on the same thread.
        /// </summary>
        private void RemoveOldImages(int retainCount)
        {
            ArrayList al;
            lock (_lockRemovals)
            {
                if ((_ImagePingsList != null) &&
                    (_PacketArrayLists != null))
                {
                    while (_ImagePingsList.Count > retainCount)
                    {
                        _ImagePingsList.RemoveAt(0);
                        al = (ArrayList)_PacketArrayLists[0];
                        al.Clear();
                        _PacketArrayLists.RemoveAt(0);
                    }
                }
            }
        }
    }

}
