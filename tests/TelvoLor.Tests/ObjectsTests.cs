using System;
using System.Collections.Generic;
using System.Text;
using TelvoLor.Objects;
using Xunit;

namespace TelvoLor.Tests
{
	public class ObjectsTests
	{
		/// <summary>Big-endian datagram builder.</summary>
		class Wire
		{
			readonly List<byte> _bytes = new List<byte>();
			public int Length { get { return _bytes.Count; } }
			public Wire Str(string s, int size) { byte[] b = new byte[size]; Encoding.ASCII.GetBytes(s, 0, s.Length, b, 0); _bytes.AddRange(b); return this; }
			public Wire U16(int v) { _bytes.Add((byte)(v >> 8)); _bytes.Add((byte)v); return this; }
			public Wire U32(uint v) { U16((int)(v >> 16)); return U16((int)(v & 0xFFFF)); }
			public Wire F32(float f) { return U32(BitConverter.ToUInt32(BitConverter.GetBytes(f), 0)); }
			public Wire Bytes(Wire w) { _bytes.AddRange(w.ToArray()); return this; }
			public byte[] ToArray() { return _bytes.ToArray(); }
		}

		const uint Ping = 1234;
		static readonly ushort[] RangeCounts = { 1000, 800, 600, 400, 200 };

		/// <summary>H0 section: model, ping, sound speed 1500, range 50, slot 3 and the point count.</summary>
		static Wire H0(int points)
		{
			Wire w = new Wire().Str("H0", 2).U16(116).Str("2024", 12).Str("SN1", 12).U32(100).U32(0).U32(Ping)
				.F32(0.1f).F32(1500).F32(400000).F32(200).F32(0.0001f);
			for (int i = 0; i < 4; i++) w.F32(0);
			w.U32(0).F32(0).F32(50000).F32(50).F32(10).F32(20).F32(100).F32(0);
			return w.U32(0x300).U16(0).U16(points);
		}

		static Wire Section(string id, Wire body)
		{
			return new Wire().Str(id, 2).U16(4 + body.Length).Bytes(body);
		}

		static byte[] BathyDatagram(bool withQ0, string extraSection)
		{
			int n = RangeCounts.Length;
			Wire r0 = new Wire().F32(0.0001f), i1 = new Wire().F32(0.5f);
			for (int i = 0; i < n; i++) { r0.U16(RangeCounts[i]); i1.U16(10 * (i + 1)); }
			r0.U16(0); i1.U16(0);	// pad to 4 bytes (odd count)
			Wire a0 = new Wire().F32(-1).F32(1);
			for (int i = 0; i < 6; i++) a0.F32(0);
			Wire w = new Wire().U32(0).U32(0).U32(0).Bytes(H0(n))
				.Bytes(Section("R0", r0)).Bytes(Section("A0", a0)).Bytes(Section("I1", i1));
			if (withQ0)
				w.Bytes(Section("Q0", new Wire().U32(0x33333000)));
			if (extraSection != null)
				w.Bytes(Section(extraSection, new Wire().U32(0)));
			return w.ToArray();
		}

		[Fact]
		public void BathyDatagramParsesIntoPointsRangesAnglesAndPing()
		{
			byte[] datagram = BathyDatagram(true, null);
			BinaryBathyPacket packet = new BinaryBathyPacket();

			Assert.True(packet.Initialize(datagram, 0, datagram.Length));
			simpleBathy bathy = packet.pktBinaryBathy;
			Assert.Equal(5, bathy.points);
			Assert.Equal(Ping, bathy.pingnumber);
			Assert.Equal(3, bathy.slotnumber);
			Assert.Equal("2024", bathy.model);
			Assert.Equal(50f, bathy.range);
			// count * 0.0001 s * 1500 m/s / 2
			double[] metres = { 75, 60, 45, 30, 15 };
			float[] angles = { -1, -0.5f, 0, 0.5f, 1 };
			for (int i = 0; i < 5; i++)
			{
				Assert.Equal(metres[i], bathy.detect_range[i], 3);
				Assert.Equal(angles[i], bathy.detect_angle[i], 5);
				Assert.Equal(5f * (i + 1), bathy.detect_intensity[i], 5);
				Assert.Equal(3, bathy.detect_quality[i]);
			}
			Assert.True(bathy.isValid_I1 && bathy.intensity_enable);
			double depth = 0;
			for (int i = 0; i < 5; i++)
				depth += metres[i] * Math.Cos(angles[i]);
			Assert.Equal(depth / 5, bathy.computedDepth, 3);
			// The peeks read the same fields straight from the bytes.
			Assert.Equal(Ping, BinaryBathyPacket.PeekAtPingNumber(datagram));
			Assert.Equal(3u, BinaryBathyPacket.PeekAtSlotNumber(datagram));
		}

		[Fact]
		public void MalformedBathyDatagramsAreRejected()
		{
			BinaryBathyPacket packet = new BinaryBathyPacket();

			byte[] truncated = BathyDatagram(true, null);
			Assert.False(packet.Initialize(truncated, 0, truncated.Length - 2));

			byte[] garbage = BathyDatagram(true, "Z9");
			Assert.False(packet.Initialize(garbage, 0, garbage.Length));

			byte[] noQuality = BathyDatagram(false, null);
			Assert.False(packet.Initialize(noQuality, 0, noQuality.Length));
			Assert.True(packet.pktBinaryBathy.isValid_H0 && packet.pktBinaryBathy.isValid_R0);
			Assert.False(packet.pktBinaryBathy.isValid_Q0);
		}

		static byte[] TruePixDatagram(Wire section)
		{
			return new Wire().Str("TPX0", 4).U32((uint)(12 + section.Length)).U32(0).Bytes(section).ToArray();
		}

		static byte[] TruePixD0(uint ping, uint total, uint first, ushort[] port, ushort[] stbd)
		{
			Wire body = new Wire().U32(ping).U32(total).U32(first).U16(port.Length).U16(0);
			for (int i = 0; i < 8; i++) body.F32(1);
			for (int i = 0; i < port.Length; i++) body.U16(port[i]).U16(stbd[i]);
			return TruePixDatagram(Section("D0", body));
		}

		static bool Add(BinaryTruePixPacket assembler, byte[] datagram)
		{
			return assembler.AddPacket(Encoding.ASCII.GetString(datagram), datagram, datagram.Length);
		}

		[Fact]
		public void TruePixD0DatagramsAssembleIntoOnePing()
		{
			List<truepixPing> pings = new List<truepixPing>();
			BinaryTruePixPacket assembler = new BinaryTruePixPacket(p => pings.Add(p));

			Assert.True(Add(assembler, TruePixDatagram(H0(0))));
			Assert.True(Add(assembler, TruePixD0(Ping, 6, 0, new ushort[] { 10, 11, 12, 13 }, new ushort[] { 20, 21, 22, 23 })));
			Assert.Empty(pings);
			Assert.True(Add(assembler, TruePixD0(Ping, 6, 4, new ushort[] { 14, 15 }, new ushort[] { 24, 25 })));

			truepixPing ping = Assert.Single(pings);
			Assert.Equal(Ping, ping.pingNumber);
			Assert.Equal(3u, ping.slotNumber);
			// 6 samples spread over 1024 buckets, about 171 each
			Assert.Equal(10, ping.PortMagnitude[0]);
			Assert.Equal(11, ping.PortMagnitude[171]);
			Assert.Equal(25, ping.StbdMagnitude[1023]);
		}

		[Fact]
		public void TruePixD0OfAnotherPingOrOutOfOrderIsRefused()
		{
			List<truepixPing> pings = new List<truepixPing>();
			BinaryTruePixPacket assembler = new BinaryTruePixPacket(p => pings.Add(p));

			Assert.True(Add(assembler, TruePixDatagram(H0(0))));
			Assert.False(Add(assembler, TruePixD0(Ping + 1, 2, 0, new ushort[] { 1, 2 }, new ushort[] { 1, 2 })));
			Assert.False(Add(assembler, TruePixD0(Ping, 4, 2, new ushort[] { 1, 2 }, new ushort[] { 1, 2 })));
			// The gap put the assembler in error until the next H0.
			Assert.False(Add(assembler, TruePixD0(Ping, 2, 0, new ushort[] { 1, 2 }, new ushort[] { 1, 2 })));
			Assert.Empty(pings);
		}
	}
}
