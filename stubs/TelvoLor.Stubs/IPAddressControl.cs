// Stand-in for the outside control IPAddressControlLib.IPAddressControl, an IPv4 address box of
// four number fields, which no registry serves.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IPAddressControlLib
{
    /// <summary>
    /// Four fields of 0 to 255 separated by dots. Text is the dotted address; a blank box counts
    /// as 0.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] _fields = new TextBox[4];
        private bool _allowInternalTab;
        private bool _autoHeight;
        private bool _readOnly;

        public IPAddressControl()
        {
            for (int i = 0; i < 4; i++)
            {
                TextBox box = new TextBox();
                box.BorderStyle = BorderStyle.None;
                box.MaxLength = 3;
                box.TextAlign = HorizontalAlignment.Center;
                box.Tag = i;
                box.KeyPress += new KeyPressEventHandler(Field_KeyPress);
                box.TextChanged += new EventHandler(Field_TextChanged);
                _fields[i] = box;
                Controls.Add(box);
            }
            AllowInternalTab = false;
        }

        /// <summary>
        /// When false, Tab leaves the control from any box; when true, it moves box by box.
        /// </summary>
        public bool AllowInternalTab
        {
            get { return _allowInternalTab; }
            set
            {
                _allowInternalTab = value;
                for (int i = 1; i < 4; i++)
                {
                    _fields[i].TabStop = value;
                }
            }
        }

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
                    Height = _fields[0].PreferredHeight + Height - ClientSize.Height;
                }
            }
        }

        public bool ReadOnly
        {
            get { return _readOnly; }
            set
            {
                _readOnly = value;
                foreach (TextBox box in _fields)
                {
                    box.ReadOnly = value;
                    box.BackColor = BackColor;
                }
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
                string[] parts = (value ?? "").Split('.');
                for (int i = 0; i < 4; i++)
                {
                    byte b;
                    _fields[i].Text = (i < parts.Length && byte.TryParse(parts[i].Trim(), out b)) ? b.ToString() : "";
                }
            }
        }

        public byte[] GetAddressBytes()
        {
            byte[] bytes = new byte[4];
            for (int i = 0; i < 4; i++)
            {
                byte.TryParse(_fields[i].Text, out bytes[i]);
            }
            return bytes;
        }

        public void SetAddressBytes(byte[] bytes)
        {
            for (int i = 0; i < 4; i++)
            {
                _fields[i].Text = bytes[i].ToString();
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            foreach (TextBox box in _fields)
            {
                box.BackColor = BackColor;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int w = ClientSize.Width / 4;
            for (int i = 0; i < 4; i++)
            {
                _fields[i].SetBounds(i * w + 1, (ClientSize.Height - _fields[i].Height) / 2, w - 6, _fields[i].Height);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int w = ClientSize.Width / 4;
            using (Brush brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                for (int i = 1; i < 4; i++)
                {
                    e.Graphics.DrawString(".", Font, brush, i * w - 6, (ClientSize.Height - Font.Height) / 2);
                }
            }
        }

        /// <summary>
        /// Digits only; a dot or a third digit moves to the next box.
        /// </summary>
        private void Field_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox box = (TextBox)sender;
            int i = (int)box.Tag;
            if (e.KeyChar == '.')
            {
                e.Handled = true;
                if (i < 3 && box.Text.Length > 0)
                {
                    _fields[i + 1].Focus();
                    _fields[i + 1].SelectAll();
                }
            }
            else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Values above 255 become 255, and the control's TextChanged follows each box's.
        /// </summary>
        private void Field_TextChanged(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            int value;
            if (int.TryParse(box.Text, out value) && value > 255)
            {
                box.Text = "255";
                return;
            }
            int i = (int)box.Tag;
            if (box.Focused && box.Text.Length == 3 && i < 3)
            {
                _fields[i + 1].Focus();
                _fields[i + 1].SelectAll();
            }
            OnTextChanged(e);
        }
    }
}
