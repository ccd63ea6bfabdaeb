/*
 * Shows a small fixed dialog where the user picks a settings preset and, after a Yes/No
 * confirmation, passes it as a presetMultiMode value to the delegate supplied by the parent form.
 * Focusing the combo box replaces its items with a six-entry list, and PresetIdxToEnum maps
 * positions in that list to enum values. The Load button stays disabled until a selection is made.
 * Closing the dialog notifies the parent and hides the form instead of disposing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TelvoLor.Forms
{
	public class FrmMultiModeSettingsLoad : Form
	{
		private IContainer components;
		private ComboBox cmbPresets;
		private Label label1;
		private Button btnLoad;

		private SetPresetMode _setPresetMode;
		private FrmMultiModeSettings _Parent;
		private presetMultiMode _modePreset = presetMultiMode.None;

		public FrmMultiModeSettingsLoad()
		{
		}

		public FrmMultiModeSettingsLoad(FrmMultiModeSettings parent, SetPresetMode setPresetMode)
		{
			InitializeComponent();
			_setPresetMode = setPresetMode;
			_modePreset = presetMultiMode.None;
			btnLoad.Enabled = false;
			cmbPresets.SelectedIndex = -1;
			_Parent = parent;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmMultiModeSettingsLoad));
			this.cmbPresets = new ComboBox();
			this.label1 = new Label();
			this.btnLoad = new Button();
			this.SuspendLayout();
			// 
			// cmbPresets
			// 
			this.cmbPresets.DrawMode = DrawMode.OwnerDrawFixed;
			this.cmbPresets.FormattingEnabled = true;
			this.cmbPresets.Items.AddRange(new object[] {
				"MultiSpectral (2026 LF)",
				"MultiSpectral (200-400)",
				"MultiSpectral (170-450)",
				"Defaults"});
			this.cmbPresets.Location = new Point(66, 12);
			this.cmbPresets.Name = "cmbPresets";
			this.cmbPresets.Size = new Size(148, 21);
			this.cmbPresets.TabIndex = 0;
			this.cmbPresets.DrawItem += new DrawItemEventHandler(this.cmbPresets_DrawItem);
			this.cmbPresets.SelectedIndexChanged += new EventHandler(this.cmbPresets_SelectedIndexChanged);
			this.cmbPresets.Enter += new EventHandler(this.cmbPresets_Enter);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(15, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(45, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Presets:";
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new Point(237, 10);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new Size(75, 23);
			this.btnLoad.TabIndex = 2;
			this.btnLoad.Text = "Load";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new EventHandler(this.btnLoad_Click);
			// 
			// FrmMultiModeSettingsLoad
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(329, 44);
			this.Controls.Add(this.btnLoad);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbPresets);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmMultiModeSettingsLoad";
			this.Text = "Load Settings Preset";
			this.FormClosing += new FormClosingEventHandler(this.MultiModeSettingsLoad_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			DialogResult result = MessageBox.Show("Presets will overwrite current settings - are you sure?", "Load Presets into Settings", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				// The index refers to the list loaded in cmbPresets_Enter, so its order must match
				// the cases in PresetIdxToEnum.
				_modePreset = PresetIdxToEnum(cmbPresets.SelectedIndex);
				_setPresetMode(_modePreset);
				return;
			}
			_modePreset = presetMultiMode.None;
		}

		/// <summary>
		/// Cancelling the close keeps the instance alive so the parent can show it again.
		/// </summary>
		private void MultiModeSettingsLoad_FormClosing(object sender, FormClosingEventArgs e)
		{
			_Parent.FormMultiModeSettingsLoad_BeforeClose();
			this.Hide();
			e.Cancel = true;
		}

		private void cmbPresets_SelectedIndexChanged(object sender, EventArgs e)
		{
			btnLoad.Enabled = true;
		}

		private void cmbPresets_DrawItem(object sender, DrawItemEventArgs e)
		{
			ComboBox combo = (ComboBox)sender;
			// An index of -1 means there is no item to draw.
			if (e.Index >= 0)
			{
				e.DrawBackground();
				Brush brush = ((e.State & DrawItemState.Selected) != 0) ? SystemBrushes.HighlightText : SystemBrushes.ControlText;
				e.Graphics.DrawString(combo.Items[e.Index].ToString(), combo.Font, brush, e.Bounds);
				e.DrawFocusRectangle();
			}
		}

		private void cmbPresets_Enter(object sender, EventArgs e)
		{
			ComboBox combo = (ComboBox)sender;
			object[] items = null;
			combo.Items.Clear();
			// Positions map to PresetIdxToEnum; for example, index 5, "Pipeline Mode", becomes
			// presetMultiMode.Pipeline.
			items = new string[] { "Defaults", "MultiSpectral (400-100)", "MultiSpectral (450-170)", "MultiSpectral (400-200)", "MultiSpectral (700-200)", "Pipeline Mode" };
			combo.Items.AddRange(items);
			// Sets the drop-down height so all six entries show without scrolling.
			combo.MaxDropDownItems = combo.Items.Count;
		}

		private presetMultiMode PresetIdxToEnum(int idxPreset)
		{
			switch (idxPreset)
			{
				case 0:
					return presetMultiMode.Defaults;
				case 1:
					return presetMultiMode.MultiSpectral_400_100;
				case 2:
					return presetMultiMode.MultiSpectral_450_170;
				case 3:
					return presetMultiMode.MultiSpectral_400_200;
				case 4:
					return presetMultiMode.MultiSpectral_700_200;
				case 5:
					return presetMultiMode.Pipeline;
				// Any index without a mapping, including -1 for no selection, returns None.
				default:
					return presetMultiMode.None;
			}
		}
	}
}
