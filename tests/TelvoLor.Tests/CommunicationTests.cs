/*
 * Exercises the UDP layer over loopback, first with a raw UDPCommunication pair and then with
 * CommunicationManager pairs that exchange text through Send and OnReceive. Each test opens a
 * receiver and a sender on a port no other test here uses, waits up to two seconds on an event set
 * by the receive handler, and closes both ends. The rest check OnSend's event data, reopening
 * after Close, loopback broadcast, and Send before Open.
 */
using System;
using System.Net;
using System.Threading;
using TelvoLor.Communications;
using Xunit;

namespace TelvoLor.Tests
{
	public class CommunicationTests
	{
		static readonly IPAddress Loopback = IPAddress.Parse("127.0.0.1");

		[Fact]
		public void UdpCommunicationDeliversDatagramToOnReceivePacket()
		{
			// The handler stores the bytes before setting the event, so once Wait returns true the
			// assignment is visible here.
			byte[] received = null;
			ManualResetEventSlim arrived = new ManualResetEventSlim();
			UDPCommunication receiver = new UDPCommunication();
			receiver.OnReceivePacket += (s, bytes) => { received = bytes; arrived.Set(); };
			// True opens the listening side; the sender below opens the same port with false.
			receiver.Open(Loopback, 47311, true);
			UDPCommunication sender = new UDPCommunication();
			sender.Open(Loopback, 47311, false);
			sender.Write(new byte[] { 1, 2, 3, 250 });
			// Wait gives false after 2000 ms with nothing received, so a lost datagram fails the
			// test instead of hanging it.
			Assert.True(arrived.Wait(2000));
			Assert.Equal(new byte[] { 1, 2, 3, 250 }, received);
			sender.Close();
			receiver.Close();
		}

		/// <summary>
		/// The handler is attached for one send only and removed afterwards, so a later call on the
		/// same receiver sees just its own message; Wait's result is ignored, so the return is null
		/// when nothing arrived in two seconds.
		/// </summary>
		static PacketEventArgs SendAndWait(CommunicationManager sender, CommunicationManager receiver, string text)
		{
			PacketEventArgs got = null;
			ManualResetEventSlim arrived = new ManualResetEventSlim();
			OnReceiveDelegate handler = (s, e) => { got = e; arrived.Set(); };
			receiver.OnReceive += handler;
			sender.Send(text);
			arrived.Wait(2000);
			receiver.OnReceive -= handler;
			return got;
		}

		[Fact]
		public void ManagerDatagramArrivesThroughAnotherManagersOnReceive()
		{
			CommunicationManager receiver = new CommunicationManager();
			CommunicationManager sender = new CommunicationManager();
			Assert.True(receiver.Open(IPAddress.Any, 47312, true));
			Assert.True(sender.Open(Loopback, 47312, false));
			PacketEventArgs got = SendAndWait(sender, receiver, "CMD0");
			Assert.NotNull(got);
			Assert.Equal("CMD0", got.Message);
			Assert.Equal(PacketEventArgs.MessageType.Receive, got.PacketType);
			sender.Close();
			receiver.Close();
		}

		[Fact]
		public void SendRaisesOnSendWithSubject()
		{
			CommunicationManager sender = new CommunicationManager();
			PacketEventArgs sent = null;
			sender.OnSend += (s, e) => sent = e;
			Assert.True(sender.Open(Loopback, 47313, false));
			// The asserts read sent right after Send, so OnSend has to be raised within the Send
			// call, with the second argument as MessageSource.
			sender.Send(new byte[] { 9, 8 }, "head 1");
			Assert.Equal(new byte[] { 9, 8 }, sent.Bytes);
			Assert.Equal("head 1", sent.MessageSource);
			Assert.Equal(PacketEventArgs.MessageType.Send, sent.PacketType);
			sender.Close();
		}

		[Fact]
		public void ManagerClosedThenOpenedAgainStillReceives()
		{
			CommunicationManager receiver = new CommunicationManager();
			// Close on a manager that was never opened must not throw.
			receiver.Close();
			CommunicationManager sender = new CommunicationManager();
			Assert.True(receiver.Open(IPAddress.Any, 47314, true));
			receiver.Close();
			// Reopening the same port right after Close succeeds only if the first socket was
			// released.
			Assert.True(receiver.Open(IPAddress.Any, 47314, true));
			Assert.True(sender.Open(Loopback, 47314, false));
			Assert.NotNull(SendAndWait(sender, receiver, "one"));
			Assert.NotNull(SendAndWait(sender, receiver, "two"));
			sender.Close();
			receiver.Close();
		}

		[Fact]
		public void BroadcastSendReachesReceiverOnAnyAddress()
		{
			CommunicationManager receiver = new CommunicationManager();
			CommunicationManager sender = new CommunicationManager();
			Assert.True(receiver.Open(IPAddress.Any, 47315, true));
			Assert.True(sender.Open(IPAddress.Parse("127.255.255.255"), 47315, false));
			sender.EnableBroadcast();
			Assert.NotNull(SendAndWait(sender, receiver, "R2DD"));
			sender.Close();
			receiver.Close();
		}

		[Fact]
		public void SendBeforeOpenIsDroppedWithoutOnSend()
		{
			CommunicationManager sender = new CommunicationManager();
			bool raised = false;
			sender.OnSend += (s, e) => raised = true;
			// With no Open, Send must neither throw nor raise OnSend.
			sender.Send("lost");
			Assert.False(raised);
		}
	}
}
