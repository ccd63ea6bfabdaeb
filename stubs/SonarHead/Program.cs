// Stand-in for the sonar head, a device that is not on this machine (and for the SIM box and the
// INS SIM beside it). It is no part of TelvoLor: a small console program, run by mono, that lets
// the program's jobs run on this machine's loopback. It answers discovery (R2DD -> R2DI) and
// configuration (R2DC -> R2DS), sends STH0/STS0 status, keeps the CMD0 values it is sent by their
// 4-character code, and sends each ping's bathy, acoustic-image and TruePix datagrams computed
// from those values (Pinger.cs). How to start it: README.md, "Stand-in sonar head".
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SonarHead
{
	/// <summary>
	/// Reads the command line, opens the sockets and runs the receive, status and ping threads.
	/// </summary>
	public static class Program
	{
		static readonly List<Device> _Devices = new List<Device>();
		static IPAddress _BroadcastIP = IPAddress.Parse("127.255.255.255");
		static int _DiscoveryPort = 53810;
		static int _InsControlPort = 5801;
		static int _InsReportPort = 5600;
		static readonly DateTime _Started = DateTime.UtcNow;

		public static uint UptimeSeconds { get { return (uint)(DateTime.UtcNow - _Started).TotalSeconds; } }

		public static int Main(string[] args)
		{
			Device current = AddDevice("head", null);
			for (int i = 0; i < args.Length; i++)
			{
				string opt = args[i];
				if (opt == "--head" || opt == "--sim" || opt == "--ins-sim")
				{
					current = AddDevice(opt.Substring(2), current);
					continue;
				}
				if (opt == "--remote")
				{
					return SendRemoteCommands(_Devices[0], args, i + 1);
				}
				if (i + 1 >= args.Length)
				{
					return Usage("missing value after " + opt);
				}
				string val = args[++i];
				switch (opt)
				{
					case "--bcast": _BroadcastIP = IPAddress.Parse(val); break;
					case "--discovery-port": _DiscoveryPort = int.Parse(val); break;
					case "--ins-port": _InsControlPort = int.Parse(val); break;
					case "--ins-report-port": _InsReportPort = int.Parse(val); break;
					case "--ip": current.IP = IPAddress.Parse(val); break;
					case "--port": current.Port = int.Parse(val); break;
					case "--gui-ip": current.GuiIP = IPAddress.Parse(val); break;
					case "--gui-port": current.GuiPort = int.Parse(val); break;
					case "--snippets-ip": current.SnippetsIP = IPAddress.Parse(val); break;
					case "--snippets-port": current.SnippetsPort = int.Parse(val); break;
					case "--serial": current.Serial = val; break;
					case "--part": current.Part = val; break;
					case "--model": current.Model = val; break;
					case "--options": current.Options = val.StartsWith("0x") ? uint.Parse(val.Substring(2), NumberStyles.HexNumber) : uint.Parse(val); break;
					case "--freq-min": current.FreqMinKHz = float.Parse(val, CultureInfo.InvariantCulture); break;
					case "--freq-max": current.FreqMaxKHz = float.Parse(val, CultureInfo.InvariantCulture); break;
					case "--projector-model": current.ProjectorModel = val; break;
					case "--projector-part": current.ProjectorPart = val; break;
					case "--depth": current.Depth = double.Parse(val, CultureInfo.InvariantCulture); break;
					default: return Usage("unknown option " + opt);
				}
			}

			UdpClient discovery = Bind(_BroadcastIP, _DiscoveryPort, true);
			Start(delegate { ReceiveLoop(discovery, OnDiscovery); });
			foreach (Device d in _Devices)
			{
				Device dev = d;
				dev.Socket = Bind(dev.IP, dev.Port + 2, false);
				Start(delegate { ReceiveLoop(dev.Socket, delegate(byte[] b, IPEndPoint from) { dev.TakeCommands(b); }); });
				if (dev.Kind == "head")
				{
					Start(delegate { Pinger.Run(dev); });
				}
				Console.WriteLine("{0} {1} (model {2}, part {3}): commands on {4}:{5}, sends to GUI {6}:{7} and snippets {8}:{9}",
					dev.Kind, dev.Serial, dev.Model, dev.Part, dev.IP, dev.Port + 2, dev.GuiIP, dev.GuiPort, dev.SnippetsIP, dev.SnippetsPort);
			}
			if (_Devices.Exists(d => d.Kind == "ins-sim"))
			{
				UdpClient ins = Bind(_BroadcastIP, _InsControlPort, false);
				Start(delegate { ReceiveLoop(ins, OnInsControl); });
			}
			Console.WriteLine("discovery and configuration on {0}:{1}", _BroadcastIP, _DiscoveryPort);

			// Status once a second; the INS SIM also reports its address (message 32) each time.
			while (true)
			{
				foreach (Device d in _Devices)
				{
					d.Send(d.Kind == "head" ? StatusSTH0(d) : StatusSTS0(d), d.GuiIP, d.GuiPort + 2);
					if (d.Kind == "ins-sim")
					{
						d.Send(Message32(d), d.GuiIP, _InsReportPort);
					}
				}
				Thread.Sleep(1000);
			}
		}

		static Device AddDevice(string kind, Device previous)
		{
			Device d = new Device();
			d.Kind = kind;
			int n = _Devices.FindAll(x => x.Kind == kind).Count + 1;
			d.Serial = (kind == "head" ? "10000" : kind == "sim" ? "30000" : "80000") + n;
			d.Part = kind == "head" ? "15000001" : kind == "sim" ? "15000005" : "15000010";
			d.Model = kind == "head" ? "2024" : kind == "sim" ? "1003" : "1008";
			d.Port = kind == "head" ? 65500 : 65520;
			d.IP = previous != null ? previous.IP : IPAddress.Parse("127.0.0.2");
			d.GuiIP = previous != null ? previous.GuiIP : IPAddress.Loopback;
			d.GuiPort = previous != null ? previous.GuiPort : 65400;
			d.SnippetsIP = previous != null ? previous.SnippetsIP : IPAddress.Loopback;
			d.SnippetsPort = previous != null ? previous.SnippetsPort : 65440;
			d.Depth = previous != null ? previous.Depth : 30;
			d.InsAddress = d.IP.GetAddressBytes();
			d.InsMask = new byte[] { 255, 255, 255, 0 };
			_Devices.Add(d);
			return d;
		}

		static int Usage(string error)
		{
			Console.Error.WriteLine(error);
			Console.Error.WriteLine("usage: mono SonarHead.exe [--bcast IP] [--discovery-port N] [--ins-port N] [--ins-report-port N]");
			Console.Error.WriteLine("         [device options] [--head|--sim|--ins-sim [device options]]...");
			Console.Error.WriteLine("         [--remote CODE=VALUE...]");
			Console.Error.WriteLine("device options: --ip IP --port N --gui-ip IP --gui-port N --snippets-ip IP --snippets-port N");
			Console.Error.WriteLine("         --serial S --part S --model S --options BITS --freq-min KHZ --freq-max KHZ");
			Console.Error.WriteLine("         --projector-model S --projector-part S --depth METRES");
			return 2;
		}

		static UdpClient Bind(IPAddress ip, int port, bool shared)
		{
			UdpClient client = new UdpClient();
			// The program binds Any:53810 with ReuseAddress; a bind to one address beside it needs
			// the option too.
			client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, shared);
			client.Client.Bind(new IPEndPoint(ip, port));
			return client;
		}

		static void Start(ThreadStart body)
		{
			Thread t = new Thread(body);
			t.IsBackground = true;
			t.Start();
		}

		static void ReceiveLoop(UdpClient client, Action<byte[], IPEndPoint> handle)
		{
			while (true)
			{
				try
				{
					IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
					byte[] bytes = client.Receive(ref from);
					handle(bytes, from);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex.Message);
				}
			}
		}

		#region Discovery, configuration and INS address control

		static void OnDiscovery(byte[] b, IPEndPoint from)
		{
			string name = Wire.Text(b, 0, 4);
			if (name == "R2DD" && b.Length >= 12)
			{
				// The reply goes to the sender's address at the port the request names.
				int port = Wire.U16(b, 8);
				foreach (Device d in _Devices)
				{
					d.Send(new Wire().Str("R2DI", 4).Str(d.Serial, 12).Str(d.Part, 12).Str(d.Model, 12).ToArray(), from.Address, port);
				}
				Console.WriteLine("R2DD from {0}: answered R2DI to port {1}", from.Address, port);
			}
			else if (name == "R2DC" && b.Length >= 34)
			{
				Device d = _Devices.Find(x => x.Serial == Wire.Text(b, 4, 12));
				if (d == null)
				{
					return;
				}
				// R2DC sets where the device sends: the GUI address and base port.
				IPAddress gui = new IPAddress(new byte[] { b[28], b[29], b[30], b[31] });
				int guiPort = Wire.U16(b, 32);
				if (!gui.Equals(IPAddress.Any) && guiPort != 0 && (!gui.Equals(d.GuiIP) || guiPort != d.GuiPort))
				{
					d.GuiIP = gui;
					d.GuiPort = guiPort;
					Console.WriteLine("{0} {1}: GUI is now {2}:{3} (R2DC)", d.Kind, d.Serial, gui, guiPort);
				}
				// ConfigID echoed as it came, big-endian, then a spare word: the program reads at
				// least 24 bytes.
				d.Send(new Wire().Str("R2DS", 4).Str(d.Serial, 12).Raw(b, 16, 4).U32(0).ToArray(), d.GuiIP, d.GuiPort + 2);
			}
		}

		static void OnInsControl(byte[] b, IPEndPoint from)
		{
			// Message 32 (Set IP): ID and byte count are little-endian.
			if (b.Length < 24 || Wire.Text(b, 0, 4) != "$MSG" || BitConverter.ToUInt16(b, 4) != 32)
			{
				return;
			}
			Device d = _Devices.Find(x => x.Kind == "ins-sim");
			d.InsAddress = new byte[] { b[10], b[11], b[12], b[13] };
			d.InsMask = new byte[] { b[14], b[15], b[16], b[17] };
			Console.WriteLine("INS SIM {0}: address set to {1}, mask {2}", d.Serial, new IPAddress(d.InsAddress), new IPAddress(d.InsMask));
			d.Send(Message32(d), d.GuiIP, _InsReportPort);
		}

		static byte[] Message32(Device d)
		{
			Wire body = new Wire().U16(0x45).Raw(d.InsAddress, 0, 4).Raw(d.InsMask, 0, 4).U16(0);
			byte[] data = body.ToArray();
			int sum = 0;
			foreach (byte x in data)
			{
				sum += x;
			}
			Wire w = new Wire().Str("$MSG", 4);
			w.Raw(BitConverter.GetBytes((ushort)32), 0, 2).Raw(BitConverter.GetBytes((ushort)16), 0, 2);
			return w.Raw(data, 0, data.Length).U16(sum).Str("$#", 2).ToArray();
		}

		#endregion

		#region Status

		static Wire StatusHeader(string name, Device d)
		{
			return new Wire().Str(name, 4).U32(0).U32(1)
				.Str("SER3", 4).Str(d.Serial, 12)
				.Str("PRT3", 4).Str(d.Part, 12)
				.Str("MDL3", 4).Str(d.Model, 12)
				.Str("FWV6", 4).Str("stand-in 1.0", 24);
		}

		static byte[] StatusSTH0(Device d)
		{
			Wire w = StatusHeader("STH0", d)
				.Str("OPT1", 4).U32(d.Options)
				.Str("OPR4", 4).F32(d.FreqMinKHz * 1000).F32(d.FreqMaxKHz * 1000).U32(0).U32(0)
				.Str("CTR2", 4).U32(UptimeSeconds).U32(0)
				.Str("PRJ9", 4).Str(d.Serial, 12).Str(d.ProjectorPart, 12).Str(d.ProjectorModel, 12);
			return w.PutU32(4, (uint)w.Length).ToArray();
		}

		static byte[] StatusSTS0(Device d)
		{
			// LED pairs (3 = good, 0 = off) follow the sensor and power commands the SIM was sent.
			uint led = 0;
			led |= d.U("ENG0", 0) != 0 ? 3u << 0 | 3u << 16 : 0;
			led |= d.U("ENM0", 0) != 0 ? 3u << 2 : 0;
			led |= d.U("ENS0", 0) != 0 ? 3u << 6 : 0;
			led |= d.U("TRG0", 0) != 0 ? 3u << 18 : 0;
			led |= d.U("SPO0", 0) != 0 ? 3u << 22 : 0;
			Wire w = StatusHeader("STS0", d)
				.Str("LED1", 4).U32(led)
				.Str("CTR9", 4).U32(UptimeSeconds).U32(0).U32(0).U32(0).U32(0).U32(0).U32(0).U32(0).U32(0);
			return w.PutU32(4, (uint)w.Length).ToArray();
		}

		#endregion

		/// <summary>
		/// Stands in for a remote controller: one 12-byte CMD0 per CODE=VALUE to the first
		/// device's GUI port + 7. PNG0, WCR0 and WCR1 carry whole numbers, the others floats.
		/// </summary>
		static int SendRemoteCommands(Device d, string[] args, int first)
		{
			using (UdpClient client = new UdpClient(new IPEndPoint(d.IP, 0)))
			{
				for (int i = first; i < args.Length; i++)
				{
					string[] pair = args[i].Split('=');
					if (pair.Length != 2 || pair[0].Length != 4)
					{
						return Usage("bad remote command " + args[i]);
					}
					Wire w = new Wire().Str("CMD0", 4).Str(pair[0], 4);
					if (pair[0] == "PNG0" || pair[0] == "WCR0" || pair[0] == "WCR1")
					{
						w.U32(uint.Parse(pair[1]));
					}
					else
					{
						w.F32(float.Parse(pair[1], CultureInfo.InvariantCulture));
					}
					byte[] bytes = w.ToArray();
					client.Send(bytes, bytes.Length, new IPEndPoint(d.GuiIP, d.GuiPort + 7));
					Console.WriteLine("sent {0} to {1}:{2}", args[i], d.GuiIP, d.GuiPort + 7);
				}
			}
			return 0;
		}
	}

	/// <summary>
	/// One device: its identity, where it sends, and the command values it holds.
	/// </summary>
	public class Device
	{
		public string Kind;
		public string Serial, Part, Model;
		public IPAddress IP, GuiIP, SnippetsIP;
		public int Port, GuiPort, SnippetsPort;
		public uint Options = 0x09;
		public float FreqMinKHz = 170, FreqMaxKHz = 700;
		public string ProjectorModel = "1006", ProjectorPart = "15000003";
		public double Depth;
		public byte[] InsAddress, InsMask;
		public UdpClient Socket;
		readonly Dictionary<string, uint> _Values = new Dictionary<string, uint>();

		public uint U(string code, uint dflt)
		{
			uint v;
			lock (_Values)
			{
				return _Values.TryGetValue(code, out v) ? v : dflt;
			}
		}

		public float F(string code, float dflt)
		{
			return BitConverter.ToSingle(BitConverter.GetBytes(U(code, BitConverter.ToUInt32(BitConverter.GetBytes(dflt), 0))), 0);
		}

		/// <summary>
		/// Multi-mode values carry the slot as the fourth character; a slot without its own value
		/// uses slot 0's.
		/// </summary>
		public float F(string code3, int slot, float dflt)
		{
			return F(code3 + slot, F(code3 + "0", dflt));
		}

		/// <summary>
		/// CMD0 then (4-character code, 32-bit big-endian value) pairs; each value is kept under its
		/// code and changes are printed.
		/// </summary>
		public void TakeCommands(byte[] b)
		{
			if (b.Length < 12 || Wire.Text(b, 0, 4) != "CMD0")
			{
				return;
			}
			StringBuilder changes = new StringBuilder();
			lock (_Values)
			{
				for (int i = 4; i + 8 <= b.Length; i += 8)
				{
					string code = Encoding.ASCII.GetString(b, i, 4);
					uint value = Wire.U32(b, i + 4);
					uint old;
					if (!_Values.TryGetValue(code, out old) || old != value)
					{
						float f = BitConverter.ToSingle(BitConverter.GetBytes(value), 0);
						bool looksFloat = value != 0 && Math.Abs(f) > 1e-7 && Math.Abs(f) < 1e8;
						changes.Append(' ').Append(code).Append('=').Append(looksFloat ? f.ToString(CultureInfo.InvariantCulture) : value.ToString());
					}
					_Values[code] = value;
				}
			}
			if (changes.Length > 0)
			{
				Console.WriteLine("{0} {1}:{2}", Kind, Serial, changes);
			}
		}

		public void Send(byte[] bytes, IPAddress ip, int port)
		{
			try
			{
				Socket.Send(bytes, bytes.Length, new IPEndPoint(ip, port));
			}
			catch (SocketException ex)
			{
				Console.Error.WriteLine("send to {0}:{1}: {2}", ip, port, ex.Message);
			}
		}
	}

	/// <summary>
	/// Builds big-endian datagrams; fixed strings are NUL-padded to their width.
	/// </summary>
	public class Wire
	{
		readonly List<byte> _Bytes = new List<byte>();

		public int Length { get { return _Bytes.Count; } }

		public Wire Str(string s, int width)
		{
			for (int i = 0; i < width; i++)
			{
				_Bytes.Add(i < s.Length ? (byte)s[i] : (byte)0);
			}
			return this;
		}

		public Wire Raw(byte[] b, int offset, int count)
		{
			for (int i = 0; i < count; i++)
			{
				_Bytes.Add(b[offset + i]);
			}
			return this;
		}

		public Wire U8(int v)
		{
			_Bytes.Add((byte)v);
			return this;
		}

		public Wire U16(int v)
		{
			_Bytes.Add((byte)(v >> 8));
			_Bytes.Add((byte)v);
			return this;
		}

		public Wire U32(uint v)
		{
			U16((int)(v >> 16));
			return U16((int)(v & 0xFFFF));
		}

		public Wire F32(double v)
		{
			return U32(BitConverter.ToUInt32(BitConverter.GetBytes((float)v), 0));
		}

		public Wire PutU16(int pos, int v)
		{
			_Bytes[pos] = (byte)(v >> 8);
			_Bytes[pos + 1] = (byte)v;
			return this;
		}

		public Wire PutU32(int pos, uint v)
		{
			PutU16(pos, (int)(v >> 16));
			return PutU16(pos + 2, (int)(v & 0xFFFF));
		}

		public byte[] ToArray()
		{
			return _Bytes.ToArray();
		}

		public static string Text(byte[] b, int offset, int count)
		{
			string s = Encoding.ASCII.GetString(b, offset, Math.Min(count, b.Length - offset));
			int end = s.IndexOf('\0');
			return end >= 0 ? s.Substring(0, end) : s;
		}

		public static int U16(byte[] b, int offset)
		{
			return b[offset] << 8 | b[offset + 1];
		}

		public static uint U32(byte[] b, int offset)
		{
			return (uint)(U16(b, offset) << 16 | U16(b, offset + 2));
		}
	}
}
