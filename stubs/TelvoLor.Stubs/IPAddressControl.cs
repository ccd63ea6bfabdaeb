// Stand-in for the outside control IPAddressControlLib.IPAddressControl, an IPv4 address box,
// which no registry serves.
using System;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>
    /// An IPv4 address box. Text is the dotted address of four numbers of 0 to 255; a blank or
    /// unreadable part counts as 0 and a larger number as 255.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox _box = new TextBox();
        private bool _autoHeight;

        public IPAddressControl()
        {
            _box.BorderStyle = BorderStyle.None;
            _box.Dock = DockStyle.Fill;
            _box.KeyPress += new KeyPressEventHandler(Box_KeyPress);
            _box.Leave += new EventHandler(Box_Leave);
            _box.TextChanged += new EventHandler(Box_TextChanged);
            Controls.Add(_box);
        }

        /// <summary>
        /// The address is one field here, so Tab always leaves the control.
        /// </summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>
        /// When true, the height follows the font.
        /// </summary>
        public bool AutoHeight
        {
            get { return _autoHeight; }
            set
            {
                _autoHeight = value;
                if (value)
                {
                    Height = _box.PreferredHeight + Height - ClientSize.Height;
                }
            }
        }

        public bool ReadOnly
        {
            get { return _box.ReadOnly; }
            set
            {
                _box.ReadOnly = value;
                _box.BackColor = BackColor;
            }
        }

        public override string Text
        {
            get
            {
                byte[] bytes = GetAddressBytes();
                return bytes[0] + "." + bytes[1] + "." + bytes[2] + "." + bytes[3];
            }
            set
            {
                _box.Text = value;
                _box.Text = Text;
            }
        }

        public byte[] GetAddressBytes()
        {
            string[] parts = _box.Text.Split('.');
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4 && i < parts.Length; i++)
            {
                int value;
                int.TryParse(parts[i].Trim(), out value);
                bytes[i] = (byte)Math.Min(Math.Max(value, 0), 255);
            }
            return bytes;
        }

        public void SetAddressBytes(byte[] bytes)
        {
            _box.Text = bytes[0] + "." + bytes[1] + "." + bytes[2] + "." + bytes[3];
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            _box.BackColor = BackColor;
        }

        /// <summary>
        /// Only digits and dots can be typed.
        /// </summary>
        private void Box_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.';
        }

        /// <summary>
        /// Leaving the box shows the address as it is read.
        /// </summary>
        private void Box_Leave(object sender, EventArgs e)
        {
            _box.Text = Text;
        }

        private void Box_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
        }
    }
}
