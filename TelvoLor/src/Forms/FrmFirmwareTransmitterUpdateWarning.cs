using System.Windows.Forms;

namespace TelvoLor.Forms
{
    /// <summary>
    /// Modal warning before the transmitter update; OK means proceed, Cancel leaves it.
    /// </summary>
    public partial class FrmFirmwareTransmitterUpdateWarning : Form
    {
        public FrmFirmwareTransmitterUpdateWarning()
        {
            InitializeComponent();
        }
    }
}
