using System;
using System.Net;
using System.Globalization;

using TelvoLor.Communications;

namespace TelvoLor.Objects
{
	/// <summary>
	/// The purpose of this class is to collect all of the specifics of the ISP transmit pulse protocol and allow
	/// a C# app to easily comunicate with the TelvoLor Sonar via a socket using the ISP language.  The ISP class
	/// has properties that represent the main states of an TelvoLor Sonar and methods that produce packets of 
	/// information that can be sent over the sockets (and parse packets of data selfcoming over sockets).  
	/// </summary>
	[Serializable]
	public class ISP
	{
		#region Constants for General ISP Control Communication
		/// <summary>
		/// For CW, 1 to 20 in steps of 1 gives 20 settings. For FM, 500 to 2000 µs in steps of 100
		/// gives 16 settings.
		/// </summary>
		public static readonly float ISP_Control_PulseWidth_CW_Max = 20.0f;
		public static readonly float ISP_Control_PulseWidth_CW_Min = 1.0f;
		public static readonly float ISP_Control_PulseWidth_CW_Step = 1.0f;
		public static readonly float ISP_Control_PulseWidth_FM_Max = 2000.0f;
		public static readonly float ISP_Control_PulseWidth_FM_Min = 500.0f;
		public static readonly float ISP_Control_PulseWidth_FM_Step = 100.0f;

		/// <summary>
		/// Angle1 is limited to negative values, where the max of -1 lies nearer zero than the min
		/// of -10. Angle2 is limited to positive values from 1 to 10.
		/// </summary>
		public static readonly float ISP_Angle1_Max = -1.0f;
		public static readonly float ISP_Angle1_Min = -10.0f;
		public static readonly float ISP_Angle2_Max = 10.0f;
		public static readonly float ISP_Angle2_Min = 1.0f;

		public static readonly float ISP_Depth_Max = 1000.0f;
		public static readonly float ISP_Depth_Min = 0.0f;

		public static readonly float ISP_Filter_Hi_Max = 30.0f;
		public static readonly float ISP_Filter_Hi_Min = 10.0f;
		public static readonly float ISP_Filter_Lo_Max = 10.0f;
		public static readonly float ISP_Filter_Lo_Min = 3.0f;

		public static readonly float ISP_SecondaryFrequency_Max = 20.0f;
		public static readonly float ISP_SecondaryFrequency_Min = 5.0f;
		public static readonly float ISP_SecondaryFrequency_Step = 1.0f;

		public static readonly float ISP_TVG_Max = 666f;
		public static readonly float ISP_TVG_Min = -666f;

		#endregion // Constants/Defaults

		// *** Interface Members (SendManager)

        #region interfaces

        [field: NonSerialized]
		public event OnSendDelegate OnSend;
		/// <summary>
		/// The event is re-raised with this ISP as sender, so subscribers never see the
		/// CommunicationManager.
		/// </summary>
		private void _SendManager_OnSend(object sender, PacketEventArgs e)
		{
			if (OnSend != null)
				OnSend(this, e);
		}
		public void CloseSend()
		{
			_SendInitialize = false;
			_SendManager.Close();
		}
		public bool InitializeSend(IPAddress ipAddress, Int32 iPort)
		{
			// Closing first means a repeated call does not leave the previous connection open.
			_SendManager.Close();
			// The flag is set whether or not Open succeeds, so later Send calls still reach the
			// manager after a failed open.
			_SendInitialize = true;
			_OpenSucceeded = _SendManager.Open(ipAddress, iPort, false);
			
			return _OpenSucceeded;
		}
		public void Send(string sMessage)
		{
			// Until InitializeSend runs, and again after CloseSend, messages are dropped without
			// notice.
			if (_SendInitialize)
				_SendManager.Send(sMessage);
		}
		public void Send(string sMessage, string subject)
		{
			if (_SendInitialize)
				_SendManager.Send(sMessage, subject);
		}
		public void Send(Byte[] byMessage, string subject)
		{
			if (_SendInitialize)
				_SendManager.Send(byMessage, subject);
		}
		public void Send(Byte[] byMessage)
		{
			if (_SendInitialize)
				_SendManager.Send(byMessage);
		}
		public void Send(BinaryCommand commands)
		{
			// The command packet is built only when sending is initialized.
			if (_SendInitialize)
				_SendManager.Send(commands.GetCmdPacket());
		}

		// *** Interface Members (Receive Manager)
		[field: NonSerialized]
		public event OnReceiveDelegate OnReceive;
		private void _ReceiveManager_OnReceive(object sender, PacketEventArgs e)
		{
			 if (OnReceive != null) 
				OnReceive(this, e);
		}
		public void CloseReceive()
		{
			 _ReceiveManager.Close();
		}
		public bool InitializeReceive(IPAddress ipAddress, Int32 iPort)
		{
			_ReceiveManager.Close();
			// _OpenSucceeded is shared with InitializeSend, so OpenSucceeded reports whichever
			// side was opened last.
			_OpenSucceeded = _ReceiveManager.Open(ipAddress, iPort, true);
			
			return _OpenSucceeded;
		}

		// *** Interface Members (Common)
		public bool OpenSucceeded()
		{
			return _OpenSucceeded;
		}

        #endregion


		/// <summary>
		/// Send and receive use separate managers, so each side opens and closes on its own.
		/// </summary>
		protected CommunicationManager _SendManager = new CommunicationManager();
		protected CommunicationManager _ReceiveManager = new CommunicationManager();
		private bool _SendInitialize = false;
		private bool _OpenSucceeded = false;
		
		// The constructor of the ISP Class
		public ISP()
		{
			// Set up the delegates
			_ReceiveManager.OnReceive += new OnReceiveDelegate(_ReceiveManager_OnReceive);
			_SendManager.OnSend += new OnSendDelegate(_SendManager_OnSend);
		}
		 
		~ISP()
		{
		}

		// Config/Initialization method
		public void Initialize()
		{
			// Only the receive side is closed here. The send side keeps its state.
			if (_ReceiveManager != null) _ReceiveManager.Close();
	
			// PulseWidth is created only when none exists, so an assigned or deserialized instance
			// keeps its values. The four delegates are rebound on every call, and each one reads
			// PulseTypeEnum when it runs, so the limits follow a later change of pulse type
			// without calling this again.
			if (null == PulseWidth)
            {
                PulseWidth = new PulseWidthISP();

            }

            // Delegate to call when the Max has to be calculated
            PulseWidth.SetMaxDelegate(ISP_ControlValueMax_PulseWidth);

            // Delegate to call when the Min has to be calculated
            PulseWidth.SetMinDelegate(ISP_ControlValueMin_PulseWidth);

            // Delegate to call when the Step Delta has to be calculated
            PulseWidth.SetStepDeltaDelegate(ISP_ControlValueStepDelta_PulseWidth);

            // Delegate to call when the units have to be calculated
            PulseWidth.SetUnitsDelegate(ISP_ControlValueUnits_PulseWidth);

		}

        // ***** Delegate implementation for the Pulse Width

        /// <summary>
        /// Delegate method called by the user control object to determine the max value of the pulse width
        /// </summary>
        /// <returns></returns>
        public float ISP_ControlValueMax_PulseWidth()
        {
            float fMax = 0;

            // Any pulse type other than CW or FM, such as Ricker, falls to default and gets a max
            // of 0.
            switch (this.PulseTypeEnum)
            {
                case enumISP_PulseType.ISP_PulseType_CW:
                    fMax = ISP_Control_PulseWidth_CW_Max;
                    break;
                case enumISP_PulseType.ISP_PulseType_FM:
                    fMax = ISP_Control_PulseWidth_FM_Max;
                    break;
                default:
                    break;
            }

            return fMax;
        }

        /// <summary>
        /// Delegate to call when the Min has to be calculated
        /// </summary>
        /// <returns></returns>
        public float ISP_ControlValueMin_PulseWidth()
        {
            float fMin = 0;

            // As with the max, types other than CW and FM get a min of 0, so their range is 0 to
            // 0.
            switch (this.PulseTypeEnum)
            {
                case enumISP_PulseType.ISP_PulseType_CW:
                    fMin = ISP_Control_PulseWidth_CW_Min;
                    break;
                case enumISP_PulseType.ISP_PulseType_FM:
                    fMin = ISP_Control_PulseWidth_FM_Min;
                    break;
                default:
                    break;
            }

            return fMin;
        }

        /// <summary>
        /// Delegate to call when the Step Delta has to be calculated
        /// </summary>
        /// <param name="sonarControl"></param>
        /// <returns></returns>
        float ISP_ControlValueStepDelta_PulseWidth(SonarControlBase<float> sonarControl)
        {
            // The step starts at 1 rather than 0, so types other than CW and FM still get a
            // non-zero step even though their range is 0 to 0.
            float fStepDelta = 1.0f;

            switch (this.PulseTypeEnum)
            {
                case enumISP_PulseType.ISP_PulseType_CW:
                    fStepDelta = ISP_Control_PulseWidth_CW_Step;
                    break;
                case enumISP_PulseType.ISP_PulseType_FM:
                    fStepDelta = ISP_Control_PulseWidth_FM_Step;
                    break;
                default:
                    break;
            }


            return fStepDelta;
        }

        /// <summary>
        /// Delegate to call when the units have to be calculated
        /// </summary>
        /// <returns></returns>
        string ISP_ControlValueUnits_PulseWidth()
        {
            string returnSet = "";

            // Only FM gets a unit string. CW and every other type get an empty string.
            switch (PulseTypeEnum )
            {
                case enumISP_PulseType.ISP_PulseType_CW:
                    returnSet = "";
                    break;
                case enumISP_PulseType.ISP_PulseType_FM:
                    returnSet = "µs";
                    break;
                default:
                    break;
            }

            return returnSet;
        }
		
		#region ISP Properties (In Alpha Order...)

		public enumISP_PingMode PingModeEnum { get; set; }

		public bool									PowerOn { get; set; }

		public int ProjectorOrientation { get; set; }
	
		public string ProjectorZOffset { get; set; }

        public bool ProjectorZOffsetIsNotDefault { get; set; }

		public string SonarHeadTilt { get; set; }

		public enumISP_PulseType PulseTypeEnum { get; set; }

		// These two properties allow to store separately the pulse widths
		// corresponding to FM and CW pulses

		public string PulseWidth_forCW { get; set; }
        public string PulseWidth_forFM { get; set; }

        public PulseWidthISP PulseWidth { get; set; }
	
		public bool									RollStabilize { get; set; }

		public string SecondaryFrequency { get; set; }

		public string TxSteering_Angle1 { get; set; }

		public string TxSteering_Angle2 { get; set; }

		public bool									TxSteering_On { get; set; }

		public int									TxSteering_Steps { get; set; }

		#endregion

		// *** Some delegate definitions below...
		public delegate void SettingsChangesDelegate();
		public delegate void SettingsChangesDelegateWithArgs(object sender, SonarControlEventArgs<float> e);

		#region Some Internal Constants...

		/// <summary>
		/// The lock is static, so all ISP instances share it.
		/// </summary>
		public static readonly object lock_ISP_Settings = new object();
		#endregion // End of Constants...

		public float GetProjectionZOffset()
		{
			float fZOffset = 0;

            return fZOffset;
		}

		// *** Other useful transformation methods...
		public static string PulseTypeEnumToString(enumISP_PulseType pulseTypeEnum)
		{
			switch (pulseTypeEnum)
			{
				case enumISP_PulseType.ISP_PulseType_CW:
					return "CW";

				case enumISP_PulseType.ISP_PulseType_FM:
					return "FM";

				// The default label shares the Ricker branch, so any value not listed, including
				// an out-of-range cast, is reported as "Ricker".
				default:
				case enumISP_PulseType.ISP_PulseType_Ricker:
					return "Ricker";
			}
		}
		readonly System.Globalization.NumberFormatInfo _nfi_en = new System.Globalization.CultureInfo("en-US").NumberFormat;
		readonly System.Globalization.NumberFormatInfo _nfi_cc = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;
	}
}
