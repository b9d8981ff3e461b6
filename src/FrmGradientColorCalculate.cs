/*
 * Collects a Z range, a mode and a count or step in a fixed-size dialog. The caller reads the
 * values through the properties after the dialog closes with OK. Each text box is parsed when
 * read, and any text that does not parse reads as 0.
 */
namespace EltaVik.SigmaDrawerStyle
{
    /// <summary>
    /// The 自动计算 dialog: a Z range and either the number of stops (CalculateMode 0) or the Z step
    /// between them (CalculateMode 1).
    /// </summary>
    public class FrmGradientColorCalculate : Form
    {
        /// <summary>
        /// The Z-min box; the boxes are placed at fixed pixel positions because the dialog does not
        /// resize.
        /// </summary>
        private readonly TextBox zMinBox = new TextBox { Location = new Point(90, 12), Width = 150 };
        private readonly TextBox zMaxBox = new TextBox { Location = new Point(90, 40), Width = 150 };
        private readonly RadioButton countMode = new RadioButton { Text = "按数目", Location = new Point(12, 70), Checked = true, AutoSize = true };
        private readonly RadioButton stepMode = new RadioButton { Text = "按步长", Location = new Point(110, 70), AutoSize = true };
        /// <summary>
        /// The count-or-step box starts at 10.
        /// </summary>
        private readonly TextBox stepBox = new TextBox { Location = new Point(90, 98), Width = 150, Text = "10" };

        public FrmGradientColorCalculate()
        {
            Text = "自动计算";
            ClientSize = new Size(255, 165);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            // A button's DialogResult closes a modal dialog with that result, and AcceptButton and
            // CancelButton map Enter and Esc to them.
            var ok = new Button { Text = "确定", DialogResult = DialogResult.OK, Location = new Point(84, 130) };
            var cancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Location = new Point(168, 130) };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "最小值", Location = new Point(12, 15), AutoSize = true }, zMinBox,
                new Label { Text = "最大值", Location = new Point(12, 43), AutoSize = true }, zMaxBox,
                countMode, stepMode,
                new Label { Text = "数目/步长", Location = new Point(12, 101), AutoSize = true }, stepBox,
                ok, cancel,
            });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public double ZMin
        {
            // TryParse and ToString both use the current culture, so a value set here reads back
            // the same; text like "abc" reads as 0.
            get => double.TryParse(zMinBox.Text, out var value) ? value : 0;
            set => zMinBox.Text = value.ToString();
        }

        public double ZMax
        {
            get => double.TryParse(zMaxBox.Text, out var value) ? value : 0;
            set => zMaxBox.Text = value.ToString();
        }

        /// <summary>
        /// The number of stops in mode 0, else the Z step.
        /// </summary>
        public double StepValue
        {
            get => double.TryParse(stepBox.Text, out var value) ? value : 0;
            set => stepBox.Text = value.ToString();
        }

        public int CalculateMode
        {
            // Both radio buttons sit directly on the form, so checking one clears the other, and
            // the mode is derived from countMode alone.
            get => countMode.Checked ? 0 : 1;
            set
            {
                // Any non-zero value selects step mode; for example, 5 checks stepMode, which then
                // reads back as 1.
                countMode.Checked = value == 0;
                stepMode.Checked = value != 0;
            }
        }
    }
}
