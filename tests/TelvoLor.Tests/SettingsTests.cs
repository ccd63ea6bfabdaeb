/*
 * Tests the settings object with no window open. It checks a save-then-load round trip through a
 * temporary ini file, a path check on a file that already exists, and the binary commands built
 * from per-head values. Each test starts from NewSettings. Temporary files get unique names and
 * are deleted in finally blocks, so a failed assert leaves nothing behind.
 */
using System;
using System.IO;
using System.Reflection;
using System.Text;
using TelvoLor.Objects;
using Xunit;

namespace TelvoLor.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// Units are pinned to meters so a range set here goes into the command unconverted; only
		/// RangeShownInFeetIsSentInMeters switches to survey feet.
		/// </summary>
		static Settings NewSettings()
		{
			Settings settings = new Settings();
			settings.DisplaySettings.Units = enumDisplayUnits.Meters;
			return settings;
		}

		/// <summary>
		/// A single command packet must be 12 bytes: "CMD0", a four-character code, then the value
		/// as a network-order float at offset 8, compared to 3 decimals. For example, Range.Set(75)
		/// on head 1 gives "CMD0RNG0" followed by 75.
		/// </summary>
		static void AssertCommand(string code, float value, BinaryCommand command)
		{
			byte[] packet = command.GetCmdPacket();
			Assert.Equal(12, packet.Length);
			Assert.Equal("CMD0" + code, Encoding.ASCII.GetString(packet, 0, 8));
			Assert.Equal(value, BinaryCommand.ExtractNetworkToHostToFloat(packet, 8), 3);
		}

		[Fact]
		public void SaveThenLoadGivesBackNetworkSonarAndMultiModeValues()
		{
			// The Guid keeps runs from reading or deleting each other's file.
			string path = Path.Combine(Path.GetTempPath(), "CurrentSettings" + Guid.NewGuid().ToString("N") + ".ini");
			Settings saved = NewSettings();
			// Load opens discovery receivers on the GUI ports + 2 of the file it reads.
			saved.NetworkSettings.Gui1_Port = 47600;
			saved.NetworkSettings.Gui2_Port = 47610;
			saved.NetworkSettings.Sonar1_IP = "127.0.0.5";
			saved.NetworkSettings.Sonar1_SerialNumber = "SN0001";
			saved.NetworkSettings.Sonar2_Port = 47650;
			saved.Sonar1.Frequency = "300";
			saved.Sonar1.Gain.Set(17);
			saved.Sonar2.SectorCoverage = "90";
			saved.MultiModeSettings.EnableMultiMode = true;
			saved.MultiModeSettings.MissionModeEnum = mmModeSelect.idxCustom_2;
			saved.MultiModeSettings.ModeName2 = "Pipeline survey";
			saved.MultiModeSettings.Custom2.SetFrequencySetting(1, "200");
			try
			{
				saved.Save(path, false);
				// A fresh object, so every value asserted below can only have come from the file.
				Settings loaded = NewSettings();
				Assert.True(loaded.Load(path));

				Assert.Equal("127.0.0.5", loaded.NetworkSettings.Sonar1_IP);
				Assert.Equal("SN0001", loaded.NetworkSettings.Sonar1_SerialNumber);
				Assert.Equal(47600, loaded.NetworkSettings.Gui1_Port);
				Assert.Equal(47650, loaded.NetworkSettings.Sonar2_Port);
				Assert.Equal("300", loaded.Sonar1.Frequency);
				Assert.Equal(17f, loaded.Sonar1.Gain.Value);
				Assert.Equal("90", loaded.Sonar2.SectorCoverage);
				Assert.True(loaded.MultiModeSettings.EnableMultiMode);
				Assert.Equal(mmModeSelect.idxCustom_2, loaded.MultiModeSettings.MissionModeEnum);
				Assert.Equal("Pipeline survey", loaded.MultiModeSettings.ModeName2);
				Assert.Equal("200", loaded.MultiModeSettings.Custom2.GetFrequencySetting(1));

				// the first load wrote the Robo table file; a load that finds it gives head 2 the table too
				Settings again = NewSettings();
				Assert.True(again.Load(path));
				Assert.NotEqual(0, again.Robo.Table.Count);
				Assert.Equal(again.Robo.Table.Count, again.Robo2.Table.Count);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void VerifyingThePathOfAFileAlreadyThereKeepsTheFile()
		{
			string path = Path.Combine(Path.GetTempPath(), "AutoCmds" + Guid.NewGuid().ToString("N") + ".csv");
			File.WriteAllText(path, "ping,range");
			// Utilities is looked up by name in the forms assembly, and the method is static, so
			// it is invoked with a null target.
			MethodInfo verify = typeof(TelvoLor.Forms.FrmMain).Assembly.GetType("TelvoLor.Utilities").GetMethod("VerifyPathAndPermissions");
			try
			{
				Assert.True((bool)verify.Invoke(null, new object[] { path }));
				// The file's text is unchanged, so checking the path did not truncate or recreate
				// it.
				Assert.Equal("ping,range", File.ReadAllText(path));
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void CreateBinaryCommandGivesTheCodeAndValueOfTheChosenHead()
		{
			Settings settings = NewSettings();
			settings.Sonar1.Range.Set(75);
			settings.Sonar1.Gain.Set(12);
			settings.Sonar1.Frequency = "300";
			settings.Sonar2.Range.Set(30);
			settings.Sonar2.Frequency = "200";

			AssertCommand("RNG0", 75f, settings.CreateBinaryCommand(enumBinaryCommand.cmd_Range, enumCommandParamSource.source_Head1));
			AssertCommand("RNG0", 30f, settings.CreateBinaryCommand(enumBinaryCommand.cmd_Range, enumCommandParamSource.source_Head2));
			AssertCommand("GAN0", 12f, settings.CreateBinaryCommand(enumBinaryCommand.cmd_Gain, enumCommandParamSource.source_Head1));
			// The frequency is held as the string "300", and the command carries it times 1000, as
			// 300000.
			AssertCommand("FRQ0", 300000f, settings.CreateBinaryCommand(enumBinaryCommand.cmd_Frequency, enumCommandParamSource.source_Head1));
			AssertCommand("FRQ0", 200000f, settings.CreateBinaryCommand(enumBinaryCommand.cmd_Frequency, enumCommandParamSource.source_Head2));
		}

		[Fact]
		public void RangeShownInFeetIsSentInMeters()
		{
			Settings settings = NewSettings();
			settings.DisplaySettings.Units = enumDisplayUnits.SurveyFeet;
			settings.Sonar1.Range.Set(100);

			// The range of 100 is in survey feet, so the command carries 100 times
			// Globals.fFeet2Meters.
			AssertCommand("RNG0", 100f * Globals.fFeet2Meters, settings.CreateBinaryCommand(enumBinaryCommand.cmd_Range, enumCommandParamSource.source_Head1));
		}

		[Fact]
		public void PerHeadCommandWithoutAHeadThrows()
		{
			Settings settings = NewSettings();

			// source_Both names no single head for a per-head value such as gain; Assert.Throws
			// requires exactly System.Exception, not a subclass.
			Assert.Throws<Exception>(() => settings.CreateBinaryCommand(enumBinaryCommand.cmd_Gain, enumCommandParamSource.source_Both));
		}

		[Fact]
		public void NewMultiModeSettingsSendTheDefaultPresetsSlots()
		{
			Settings settings = NewSettings();
			settings.MultiModeSettings.EnableMultiMode = true;
			BinaryCommand commands = new BinaryCommand(100);

			// With multi-mode enabled, head 1's appended commands include an FRQ1 code, and an
			// untouched Custom1 has the slot count of the Defaults preset.
			settings.AppendSonarBinaryCommands(commands, enumCommandParamSource.source_Head1);

			string packet = Encoding.ASCII.GetString(commands.GetCmdPacket());
			Assert.Contains("FRQ1", packet);
			Assert.Equal(MatrixSettings.GetNumSlotsPreset(presetMultiMode.Defaults), settings.MultiModeSettings.Custom1.NumberSlots);
		}
	}
}
