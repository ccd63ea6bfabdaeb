using System.Windows.Forms;

namespace TelvoLor.Forms
{
    /// <summary>
    /// Base of the settings windows that FrmMain opens. Parent is the main window that owns the
    /// settings; it hides Control.Parent, because a top-level form cannot be a child control.
    /// </summary>
    public class FormBase : Form
    {
        private FrmMain _Parent;
        public new FrmMain Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public virtual void LoadSettings(Settings settings)
        {
        }

        public virtual void PrepareSaveSettings()
        {
        }
    }
}
