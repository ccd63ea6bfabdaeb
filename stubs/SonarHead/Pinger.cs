// Stand-in for the sonar head, a device that is not on this machine: its pinging. Each ping looks
// at a flat seafloor (the --depth from the command line, slowly undulating) through the values the
// head was last commanded, and sends what it sees as bathy (GUI port + 0), acoustic-image (GUI
// port + 3, while AIH0 is not 0) and TruePix D0 (snippets port + 1, while TPM0 is not 0)
// datagrams. The echo levels follow a plain sonar equation; nothing here models more than that.
using System;
using System.Threading;

namespace SonarHead
{
	/// <summary>
	/// Pings one head: computes a ping from its commands and sends the datagrams.
	/// </summary>
	public class Pinger
	{
		/// <summary>Header of the bathy datagram: name, total length, 4 spare bytes (12 bytes).</summary>
		public const string BathyName = "BTH0";
		const int H0Size = 116;

		static readonly DateTime _Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		static readonly Random _Random = new Random();

		readonly Device _Head;
		uint _PingNumber;
		int _SlotIndex;

		// One ping's values, read from the commands.
		int _Slot, _Beams;
		double _Range, _Gain, _Power, _Pulse, _Freq, _Spreading, _Absorption, _Tilt, _Velocity, _Depth, _Period;
		double[] _Angle, _Slant, _Level;
		bool[] _Detected;
		DateTime _Time;

		Pinger(Device head)
		{
			_Head = head;
		}

		public static void Run(Device head)
		{
			Pinger p = new Pinger(head);
			while (true)
			{
				// PNG0 0 holds the pings; the program's ping mode is 1.
				if (head.U("PNG0", 1) == 0)
				{
					Thread.Sleep(200);
					continue;
				}
				p.Compute();
				head.Send(p.Bathy(), head.GuiIP, head.GuiPort);
				uint bins = head.U("AIH0", 0);
				if (bins != 0)
				{
					p.SendAcousticImage((int)Math.Min(Math.Max(bins, 32u), 1024u));
				}
				if (head.U("TPM0", 0) != 0)
				{
					p.SendTruePix();
				}
				Thread.Sleep((int)(p._Period * 1000));
			}
		}

		/// <summary>
		/// Reads the commands for this ping (per-slot values in multi-mode) and finds where each
		/// beam meets the seafloor and how strong the echo is.
		/// </summary>
		void Compute()
		{
			Device h = _Head;
			_PingNumber++;
			_Time = DateTime.UtcNow;
			// Slot 0 always pings; slots 1-9 ping in turn while their frequency is not 0.
			int[] slots = new int[10];
			int count = 0;
			for (int s = 0; s < 10; s++)
			{
				if (s == 0 || h.F("FRQ" + s, 0) != 0)
				{
					slots[count++] = s;
				}
			}
			_Slot = slots[_SlotIndex++ % count];

			_Range = Math.Max(h.F("RNG0", 50), 1);
			_Power = h.F("TXP0", 209);
			_Pulse = Math.Max(h.F("TXL0", 60e-6f), 1e-6);
			_Freq = h.F("FRQ", _Slot, 400000);
			_Gain = h.F("GAN", _Slot, 20);
			_Spreading = h.F("SPR", _Slot, 20);
			_Absorption = h.F("ABS", _Slot, 100);
			double coverage = Math.Min(Math.Max(h.F("SEW", _Slot, 2.0944f), 0.02), 3.0);
			double rotate = h.F("SER", _Slot, 0);
			_Tilt = h.F("RET0", 0);
			_Velocity = h.U("SVU0", 0) != 0 ? h.F("SVL0", 1500) : 1500;
			if (_Velocity < 1300 || _Velocity > 1800)
			{
				_Velocity = 1500;
			}
			// FIL0 (0, 1, 2) doubles the beams: 256, 512, 1024.
			_Beams = 256 << (int)Math.Min(h.U("FIL0", 0), 2u);
			_Depth = h.Depth * (1 + 0.05 * Math.Sin(2 * Math.PI * (_Time - _Epoch).TotalSeconds / 60));

			bool minRangeOn = h.U("RGO0", 0) != 0;
			double minRange = h.F("RGA0", 0), maxRange = h.F("RGB0", 999);
			bool gatesOn = (h.U("DGO0", 0) & 0xFF) != 0;
			double gateMin = h.F("DGA0", 0), gateMax = h.F("DGB0", 1e6f);

			_Angle = new double[_Beams];
			_Slant = new double[_Beams];
			_Level = new double[_Beams];
			_Detected = new bool[_Beams];
			for (int i = 0; i < _Beams; i++)
			{
				// The sector is centred on -rotate, as the acoustic image's A1 angles are read.
				_Angle[i] = -rotate - coverage / 2 + coverage * i / (_Beams - 1);
				double phi = _Angle[i] - _Tilt;
				if (Math.Abs(phi) > 85 * Math.PI / 180)
				{
					continue;
				}
				_Slant[i] = _Depth * (1 + 0.003 * (_Random.NextDouble() - 0.5)) / Math.Cos(phi);
				_Level[i] = EchoLevel(_Slant[i], phi);
				_Detected[i] = _Slant[i] <= _Range && _Level[i] >= 15
					&& !(minRangeOn && (_Slant[i] < minRange || _Slant[i] > maxRange))
					&& !(gatesOn && (_Depth < gateMin || _Depth > gateMax));
			}

			// The ping waits for the echo from the end of the range; PRU0 limits the rate to PRL0.
			_Period = Math.Max(2 * _Range / _Velocity * 1.1 + 0.005, 0.05);
			if (h.U("PRU0", 0) != 0 && h.F("PRL0", 0) > 0)
			{
				_Period = Math.Max(_Period, 1 / h.F("PRL0", 0));
			}
		}

		/// <summary>
		/// Echo level in dB of counts (96 dB = full scale) from range r at angle phi from vertical:
		/// source level, spreading (20 log r left after the head's own fixed gain), two-way
		/// absorption (0.25 dB/km per kHz), a seafloor that scatters less away from vertical, pulse
		/// energy, gain and the commanded spreading and absorption gains.
		/// </summary>
		double EchoLevel(double r, double phi)
		{
			double alpha = 0.25 * _Freq / 1000;
			double scatter = -25 + 10 * Math.Log10(Math.Cos(phi) * Math.Cos(phi) + 0.01);
			double rxGain = 2 * _Gain + _Spreading * Math.Log10(r) + 2 * _Absorption * r / 1000;
			if (_Power <= 0)
			{
				return -100;
			}
			return _Power - 20 * Math.Log10(r) - 2 * alpha * r / 1000 + scatter + 10 * Math.Log10(_Pulse / 50e-6) + rxGain - 121;
		}

		static double Amplitude(double level)
		{
			return Math.Min(Math.Pow(10, Math.Max(level, 0) / 20), 65535);
		}

		/// <summary>
		/// The 116-byte H0 section; beams goes at +114.
		/// </summary>
		Wire H0(Wire w, int beams)
		{
			double t = (_Time - _Epoch).TotalSeconds;
			double sampleTime = 2 * _Range / (_Velocity * 65000);
			return w.Str("H0", 2).U16(H0Size).Str(_Head.Model, 12).Str(_Head.Serial, 12)
				.U32((uint)t).U32((uint)((t - Math.Floor(t)) * 1e9)).U32(_PingNumber)
				.F32(_Period).F32(_Velocity).F32(_Freq).F32(_Power).F32(_Pulse)
				.F32(10 * Math.PI / 180).F32(400000 / _Freq * Math.PI / 180)
				.F32(_Head.F("TXS0", 0)).F32(0).U32(0)
				.F32(1 / _Pulse).F32(1 / sampleTime).F32(_Range).F32(_Gain)
				.F32(_Spreading).F32(_Absorption).F32(_Tilt)
				.U32((uint)_Slot << 8).U16(0).U16(beams);
		}

		/// <summary>
		/// Header, H0, R0 ranges, A0 angles, I1 intensities, Q0 qualities and, with the gates on,
		/// G0.
		/// </summary>
		byte[] Bathy()
		{
			int n = _Beams, pad = 2 * (n & 1);
			double sampleTime = 2 * _Range / (_Velocity * 65000);
			Wire w = new Wire().Str(BathyName, 4).U32(0).U32(0);
			H0(w, n);

			w.Str("R0", 2).U16(8 + 2 * n + pad).F32(sampleTime);
			for (int i = 0; i < n; i++)
			{
				w.U16(_Detected[i] ? (int)Math.Round(2 * _Slant[i] / (_Velocity * sampleTime)) : 0);
			}
			w.Raw(new byte[pad], 0, pad);

			w.Str("A0", 2).U16(36).F32(_Angle[0]).F32(_Angle[n - 1]).U32(0).U32(0).U32(0).U32(0).U32(0).U32(0);

			w.Str("I1", 2).U16(8 + 2 * n + pad).F32(1);
			for (int i = 0; i < n; i++)
			{
				w.U16(_Detected[i] ? (int)Amplitude(_Level[i]) : 0);
			}
			w.Raw(new byte[pad], 0, pad);

			if ((_Head.U("DGO0", 0) & 0xFF) != 0)
			{
				// Gates go out as two-way times.
				w.Str("G0", 2).U16(16).F32(2 * _Head.F("DGA0", 0) / _Velocity).F32(2 * _Head.F("DGB0", 0) / _Velocity).F32(_Head.F("DGS0", 0));
			}

			// Quality nibbles, high nibble first: 3 for a strong echo, 1 for a weak one.
			w.Str("Q0", 2).U16(4 + 4 * ((n + 7) / 8));
			for (int i = 0; i < n; i += 8)
			{
				uint word = 0;
				for (int j = 0; j < 8; j++)
				{
					int q = i + j < n && _Detected[i + j] ? (_Level[i + j] >= 30 ? 3 : 1) : 0;
					word |= (uint)q << (28 - 4 * j);
				}
				w.U32(word);
			}
			return w.PutU32(4, (uint)w.Length).ToArray();
		}

		/// <summary>
		/// AID0 header datagram (H0 and the A1 beam angles), then M0 datagrams of whole beams, bins
		/// per beam from AIH0: water noise that rises with gain, the seafloor echo and its tail,
		/// brightened by AIB0 dB.
		/// </summary>
		void SendAcousticImage(int bins)
		{
			Wire w = new Wire().Str("AID0", 4).U32(0).U32(0);
			H0(w, _Beams);
			w.Str("A1", 2).U16(8 + 4 * _Beams).F32(0);
			for (int b = 0; b < _Beams; b++)
			{
				w.F32(_Angle[b]);
			}
			_Head.Send(w.PutU32(4, (uint)w.Length).ToArray(), _Head.GuiIP, _Head.GuiPort + 3);

			double brightness = _Head.F("AIB0", 0);
			double binSize = _Range / bins;
			double tail = Math.Max(_Velocity * _Pulse / 2, binSize);
			int beamsPer = Math.Max(1, 8000 / bins);
			for (int first = 0; first < _Beams; first += beamsPer)
			{
				int count = Math.Min(beamsPer, _Beams - first);
				w = new Wire().Str("AID0", 4).U32(0).U32(0);
				w.Str("M0", 2).U16(36 + count * bins).U32(_PingNumber).U32(0)
					.U32((uint)(_Beams * bins)).U32((uint)bins).U32(0)
					.U16(bins).U16(_Beams).U16(first).U16(count).U32(0);
				for (int b = first; b < first + count; b++)
				{
					for (int k = 0; k < bins; k++)
					{
						double r = (k + 0.5) * binSize;
						double level = 0.5 * _Gain + 6 * _Random.NextDouble();
						if (_Slant[b] > 0 && r >= _Slant[b])
						{
							level = Math.Max(level, _Level[b] - 6 * (r - _Slant[b]) / tail);
						}
						w.U8((int)Math.Min(Math.Max((level + brightness) * 255 / 96, 0), 255));
					}
				}
				_Head.Send(w.PutU32(4, (uint)w.Length).ToArray(), _Head.GuiIP, _Head.GuiPort + 3);
			}
		}

		/// <summary>
		/// TPX0 H0 datagram, then D0 datagrams of 256 samples: port and starboard magnitudes over
		/// 1024 samples of slant range, seafloor texture drifting with time as the vessel moves.
		/// </summary>
		void SendTruePix()
		{
			const int total = 1024, per = 256;
			Wire w = new Wire().Str("TPX0", 4).U32(12 + H0Size).U32(0);
			H0(w, _Beams);
			_Head.Send(w.ToArray(), _Head.SnippetsIP, _Head.SnippetsPort + 1);

			double portEdge = -(_Angle[0] - _Tilt), stbdEdge = _Angle[_Beams - 1] - _Tilt;
			double along = 2.0 * (_Time - _Epoch).TotalSeconds % 100000;
			for (int first = 0; first < total; first += per)
			{
				w = new Wire().Str("TPX0", 4).U32((uint)(64 + 4 * per)).U32(0);
				w.Str("D0", 2).U16(52 + 4 * per).U32(_PingNumber).U32(total).U32((uint)first).U16(per).U16(0);
				for (int g = 0; g < 8; g++)
				{
					w.F32(0);
				}
				for (int k = first; k < first + per; k++)
				{
					double r = (k + 0.5) * _Range / total;
					w.U16(TruePixSample(r, portEdge, -1, along)).U16(TruePixSample(r, stbdEdge, 1, along));
				}
				_Head.Send(w.ToArray(), _Head.SnippetsIP, _Head.SnippetsPort + 1);
			}
		}

		int TruePixSample(double r, double edge, int side, double along)
		{
			double level = 0.5 * _Gain + 6 * _Random.NextDouble();
			if (r >= _Depth)
			{
				double phi = Math.Acos(_Depth / r);
				if (phi <= edge)
				{
					double across = side * r * Math.Sin(phi);
					double texture = 1 + 0.5 * Math.Sin(0.7 * across + 2 * Math.Sin(0.15 * along)) * Math.Sin(0.25 * along + 0.1 * across);
					level = Math.Max(level, EchoLevel(r, phi) + 20 * Math.Log10(texture));
				}
			}
			// TruePix carries raw sample magnitudes, 30 dB above the bathy intensities.
			return (int)Amplitude(level + 30);
		}
	}
}
