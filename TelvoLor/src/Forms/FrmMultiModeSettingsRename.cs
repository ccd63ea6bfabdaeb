using System;
using System.Windows.Forms;

namespace TelvoLor.Forms
{
    /// <summary>
    /// Non-modal window that renames the current multi-mode mode. Rename hands the new name to
    /// the callback; closing tells the parent, so its next Rename click opens a new window.
    /// </summary>
    public partial class FrmMultiModeSettingsRename : Form
    {
        FrmMultiModeSettings _Parent = null;
        RenameMode _renameMode;

        public FrmMultiModeSettingsRename(FrmMultiModeSettings parent, string currentName, RenameMode renameMode)
        {
            _Parent = parent;
            _renameMode = renameMode;

            InitializeComponent();

            txtName.Text = currentName;
        }

        private void btnRename_Click(object sender, EventArgs e)
        {
            // The callback stores the name and closes this window.
            _renameMode(txtName.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmMultiModeSettingsRename_FormClosing(object sender, FormClosingEventArgs e)
        {
            _Parent.FormMultiModeSettingsRename_BeforeClose();
        }
    }
}
