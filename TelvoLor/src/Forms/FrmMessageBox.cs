using System;
using System.Windows.Forms;

namespace TelvoLor.Forms
{
    /// <summary>
    /// Non-modal message window; the caller sets Text, txtMessage and Location.
    /// </summary>
    public partial class FrmMessageBox : Form
    {
        public FrmMessageBox()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
