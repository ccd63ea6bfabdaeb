/*
 * Pairs one CommunicationManager for outgoing traffic with another for incoming traffic, and
 * re-raises their OnSend and OnReceive events with this object as sender. InitializeSend and
 * InitializeReceive each close their manager before reopening it. The Send overloads do nothing
 * until InitializeSend has been called.
 */
using System.Net;
using System.Net.Sockets;
using TelvoLor.Communications;
namespace TelvoLor.Objects
{
	public class Sim
	{
		public event OnSendDelegate OnSend;
		public event OnReceiveDelegate OnReceive;
		protected CommunicationManager   _SendManager		     = new CommunicationManager();
		protected CommunicationManager   _ReceiveManager	     = new CommunicationManager();		
		
		private bool _SendInitialize = false;
		/// <summary>
		/// Both initialize methods write this flag, so it reports only the outcome of whichever ran
		/// last; the close methods leave it unchanged.
		/// </summary>
		private bool _OpenSucceeded = false;
		public Sim()
		{			
			_ReceiveManager.OnReceive += new OnReceiveDelegate(_ReceiveManager_OnReceive);
			_SendManager.OnSend       += new OnSendDelegate(_SendManager_OnSend);
		}

        public void Initialize()
        {
        }

		public bool OpenSucceeded()
		{
			return _OpenSucceeded;
		}
		
		public bool InitializeSend(IPAddress ipAddress, int iPort)
		{
            _SendManager.Close();
			// This is set before Open, so Send calls are passed on even when the open fails; only
			// CloseSend clears it.
			_SendInitialize = true;
			_OpenSucceeded  = _SendManager.Open(ipAddress, iPort, false);
			return _OpenSucceeded;
		}
		
		public bool InitializeReceive(IPAddress ipAddress, int iPort)
		{
            _ReceiveManager.Close();
			// The final true argument is the only difference from the Open call on the send side.
			_OpenSucceeded  = _ReceiveManager.Open(ipAddress, iPort, true);
			return _OpenSucceeded;
		}
		
		public void Send(string sMessage)
		{
            if (_SendInitialize)
                _SendManager.Send(sMessage);		
		}
		
		public void Send(string sMessage, string subject)
		{
            if(_SendInitialize)
                _SendManager.Send(sMessage, subject);
		}

        public void Send(byte[] byMessage, string subject)
        {
            if (_SendInitialize)
                _SendManager.Send(byMessage, subject);
        }

        public void Send(byte[] byMessage)
        {
            if (_SendInitialize)
                _SendManager.Send(byMessage);
        }

        public void CloseSend()
        {
            _SendInitialize = false;
            _SendManager.Close();
        }

        public void CloseReceive()
        {
            _ReceiveManager.Close();
        }

        private void _SendManager_OnSend(object sender, PacketEventArgs e)
        {
            if (OnSend != null)
                OnSend(this, e);
        }

        private void _ReceiveManager_OnReceive(object sender, PacketEventArgs e)
        {
            if (OnReceive != null)
                OnReceive(this, e);
        }

        public void AddPacket(PacketEventArgs e)
        {

        }
    }
}
