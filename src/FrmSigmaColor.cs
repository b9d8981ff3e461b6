/*
 * Lets the user pick a colour with three 0–255 spinners, red, green and blue, in a fixed dialog
 * centred on its owner. A panel shows the colour and is repainted on every spinner change. The
 * caller sets SelectedColor before showing the dialog and reads it after OK.
 */
namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// The colour dialog: red, green and blue with a preview; OK gives DialogResult.OK and the
    /// colour in SelectedColor.
    /// </summary>
    public class FrmSigmaColor : Form
    {
        /// <summary>
        /// Index 0 holds red, 1 green and 2 blue; SelectedColor reads them in that order.
        /// </summary>
        private readonly NumericUpDown[] channels = new NumericUpDown[3];
        private readonly Panel preview = new Panel { Location = new Point(200, 12), Size = new Size(60, 78), BorderStyle = BorderStyle.FixedSingle };

        public FrmSigmaColor()
        {
            Text = "颜色";
            ClientSize = new Size(275, 140);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            string[] names = { "红", "绿", "蓝" };
            for (int i = 0; i < channels.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new Point(12, 16 + 28 * i), AutoSize = true });
                // The spinner's default minimum of 0 and a maximum of 255 keep each channel in
                // range, so Color.FromArgb never gets a value outside 0–255.
                channels[i] = new NumericUpDown { Maximum = 255, Location = new Point(50, 12 + 28 * i), Width = 130 };
                // Every spinner change rebuilds the colour from all three spinners and repaints
                // the preview.
                channels[i].ValueChanged += (sender, e) => preview.BackColor = SelectedColor;
                Controls.Add(channels[i]);
            }
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(104, 104) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(188, 104) };
            Controls.AddRange(new Control[] { preview, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // Set last, after the spinners and preview exist, so the dialog opens on black unless
            // the caller sets another colour.
            SelectedColor = Color.Black;
        }

        public Color SelectedColor
        {
            // The three-argument FromArgb gives full alpha; any alpha in a colour set here is
            // dropped.
            get => Color.FromArgb((int)channels[0].Value, (int)channels[1].Value, (int)channels[2].Value);
            set
            {
                // A spinner raises ValueChanged only when its value changes, so the preview is
                // also set explicitly below.
                channels[0].Value = value.R;
                channels[1].Value = value.G;
                channels[2].Value = value.B;
                preview.BackColor = SelectedColor;
            }
        }
    }
}
