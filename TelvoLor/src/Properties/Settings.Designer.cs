namespace TelvoLor.Properties
{
	[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
	public sealed class Settings : System.Configuration.ApplicationSettingsBase
	{
		private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

		public Settings()
		{
		}

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("30")]
		public int SimulatorSubscriptionSendPortOffset
		{
			get
			{
				return ((int)(this["SimulatorSubscriptionSendPortOffset"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("31")]
		public int SimulatorSubscriptionRecvPortOffset
		{
			get
			{
				return ((int)(this["SimulatorSubscriptionRecvPortOffset"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("33")]
		public int SimulatorDataSendPortOffset
		{
			get
			{
				return ((int)(this["SimulatorDataSendPortOffset"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("32")]
		public int SimulatorDataRecvPortOffset
		{
			get
			{
				return ((int)(this["SimulatorDataRecvPortOffset"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("0")]
		public int UDP_Port_Offset_Bathy
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_Bathy"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("6")]
		public int UDP_Port_Offset_Snippets
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_Snippets"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("2")]
		public int UDP_Port_Offset_Control
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_Control"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("3")]
		public int UDP_Port_Offset_Sensor
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_Sensor"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("53810")]
		public int UDP_Port_Device_Control
		{
			get
			{
				return ((int)(this["UDP_Port_Device_Control"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("CurrentSettings")]
		public string ConfigurationFileName
		{
			get
			{
				return ((string)(this["ConfigurationFileName"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("7")]
		public int UDP_Port_Offset_RemoteControl
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_RemoteControl"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("5")]
		public int UDP_Port_Offset_WC
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_WC"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("1")]
		public int UDP_Port_Offset_TruePix
		{
			get
			{
				return ((int)(this["UDP_Port_Offset_TruePix"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue(".ini")]
		public string ConfigurationFileExtension
		{
			get
			{
				return ((string)(this["ConfigurationFileExtension"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("5801")]
		public int UDP_Port_INS_Address_Control
		{
			get
			{
				return ((int)(this["UDP_Port_INS_Address_Control"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("5606")]
		public int UDP_Port_INS_Group119
		{
			get
			{
				return ((int)(this["UDP_Port_INS_Group119"]));
			}
		}

		[System.Configuration.ApplicationScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("5600")]
		public int UDP_Port_INS_IDC
		{
			get
			{
				return ((int)(this["UDP_Port_INS_IDC"]));
			}
		}

		[System.Configuration.UserScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("300")]
		public string AbsCalcF
		{
			get
			{
				return ((string)(this["AbsCalcF"]));
			}
			set
			{
				this["AbsCalcF"] = value;
			}
		}

		[System.Configuration.UserScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("5")]
		public string AbsCalcD
		{
			get
			{
				return ((string)(this["AbsCalcD"]));
			}
			set
			{
				this["AbsCalcD"] = value;
			}
		}

		[System.Configuration.UserScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("15")]
		public string AbsCalcT
		{
			get
			{
				return ((string)(this["AbsCalcT"]));
			}
			set
			{
				this["AbsCalcT"] = value;
			}
		}

		[System.Configuration.UserScopedSetting()]
		[System.Diagnostics.DebuggerNonUserCode()]
		[System.Configuration.DefaultSettingValue("35")]
		public string AbsCalcS
		{
			get
			{
				return ((string)(this["AbsCalcS"]));
			}
			set
			{
				this["AbsCalcS"] = value;
			}
		}
	}
}
