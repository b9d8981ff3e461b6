/*
 * Builds a window whose drop-down lists named objects (the point style, one of each curve-style
 * part, and five property sheets) and shows the chosen one in a PropertyGrid. Program itself is
 * handed to the scale-bar and grid sheets as their change handler, and each handler method only
 * prints its call and arguments to the console. A button opens the gradient colour dialog on
 * copies of the default template's stops and prints the stops it returns on OK. When the window
 * closes, both styles are wrapped in a DrawerStyle and its XML is printed, so every edit made in
 * the grid appears there.
 */
using EltaVik.SigmaDrawerStyle;
using EltaVikDrawLib;

namespace Example
{
    /// <summary>
    /// Plays the calling program's part: a PropertyGrid showing the library's style objects, and
    /// the gradient colour editor. The optional argument is the symbol library folder.
    /// </summary>
    public class Program : Form, IProportionPropertyChange, IRectangularCSGridPropertyChange, IRectangularNetGridPropertyChange
    {
        private readonly DrawerPointStyle pointStyle = new DrawerPointStyle { Name = "示例点" };
        private readonly DrawerCurveStyle curveStyle = new DrawerCurveStyle { Name = "示例线" };

        [STAThread]
        public static void Main(string[] args)
        {
            // The first command-line argument goes to EltaVikXY when given; with no arguments an
            // empty string is passed instead.
            Application.Run(new Program(new EltaVikXY(args.Length > 0 ? args[0] : string.Empty)));
        }

        public Program(EltaVikXY geo)
        {
            Text = "EltaVik.SigmaDrawerStyle";
            ClientSize = new Size(480, 640);
            // The point style and every curve part below get the same geo instance, set before
            // anything is shown.
            pointStyle.Geo = geo;
            // One instance of each of the twelve part classes, in this order; the curve style's
            // XML lists them in the list's order.
            curveStyle.Views.AddRange(new CurveView[]
            {
                new CurveProperty(), new CurveArrowHead(), new CurveArrowTail(), new CurveCenterName(),
                new CurveEffect(), new CurveFillSymbol(), new CurveInName(), new CurveInNameAny(),
                new CurveLocation(), new CurveName(), new CurveScaleSymbol(), new CurveTwoMark(),
            });
            // Each pair's Key is the drop-down text and its Value the object the grid edits.
            var shown = new List<KeyValuePair<string, object>> { new KeyValuePair<string, object>("点样式", pointStyle) };
            foreach (var view in curveStyle.Views)
            {
                view.Geo = geo;
                shown.Add(new KeyValuePair<string, object>("线样式: " + view.TypeName, view));
            }
            // Program is passed as the handler interface, so edits on this sheet reach the Change
            // methods at the end of the class.
            shown.Add(new KeyValuePair<string, object>("比例尺", new ProportionProperty(this)));
            shown.Add(new KeyValuePair<string, object>("直角网", new RectangularCSGridProperty(this)));
            shown.Add(new KeyValuePair<string, object>("经纬网", new RectangularNetGridProperty(this)));
            shown.Add(new KeyValuePair<string, object>("等值线生成", new ContourGenerationProperty()));
            shown.Add(new KeyValuePair<string, object>("条件删除", new ConditionDeletionProperty()));

            var grid = new PropertyGrid { Dock = DockStyle.Fill, PropertySort = PropertySort.Categorized };
            // DisplayMember and ValueMember are set before DataSource, so the binding uses Key for
            // the text and Value for SelectedValue.
            var choice = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Key", ValueMember = "Value", DataSource = shown };
            // Each new selection replaces the grid's object with that entry's Value.
            choice.SelectedIndexChanged += (sender, e) => grid.SelectedObject = choice.SelectedValue;
            var colors = new Button { Dock = DockStyle.Bottom, Text = "渐变色..." };
            colors.Click += (sender, e) => EditColors();
            // The Fill control is added first: docking is laid out from the last-added control
            // back, so the drop-down and button take their edges and the grid fills what is left.
            Controls.Add(grid);
            Controls.Add(choice);
            Controls.Add(colors);
            grid.SelectedObject = pointStyle;
            // XML is built from the current objects at close time, so it carries every edit made
            // in the grid.
            FormClosed += (sender, e) => Console.WriteLine(new DrawerStyle { PontStyle = pointStyle, CurveStyle = curveStyle }.SerialXml());
        }

        private void EditColors()
        {
            // The dialog gets a new list made by cloning each stop of the default template, not
            // the template's own list.
            using (var form = new FrmGradientColor { EffectColors = GradientColorManager.DefaultColorTemplate.CloneColors() })
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    foreach (var item in form.EffectColors)
                    {
                        // One line per stop, in the order the dialog returns them.
                        Console.WriteLine($"Z={item.Z} R={item.R} G={item.G} B={item.B} C={item.C}");
                    }
                }
            }
        }

        /// <summary>
        /// Each interface member only echoes its arguments, so the console shows which callback a
        /// grid edit triggers.
        /// </summary>
        public void ChangeScale(double scale) => Console.WriteLine($"ChangeScale({scale})");
        public void ChangeNumber(int number) => Console.WriteLine($"ChangeNumber({number})");
        public void ChangeShowMode(int mode) => Console.WriteLine($"ChangeShowMode({mode})");
        public void ChangeUnit(int unit) => Console.WriteLine($"ChangeUnit({unit})");
        public void ChangeColor(int r, int g, int b) => Console.WriteLine($"ChangeColor({r}, {g}, {b})");
        public void ChangeTextScale(double scale) => Console.WriteLine($"ChangeTextScale({scale})");
        public void ChangeAlign(int align) => Console.WriteLine($"ChangeAlign({align})");
        public void ChangeTextHeight(double height) => Console.WriteLine($"ChangeTextHeight({height})");
        public void ChangeTextWidth(double width) => Console.WriteLine($"ChangeTextWidth({width})");
        public void ChangeTextHeightAlone(int alone) => Console.WriteLine($"ChangeTextHeightAlone({alone})");
        public void ChangeCoordinate(double x, double y) => Console.WriteLine($"ChangeCoordinate({x}, {y})");
        public void ChangeScaleHeight(double height) => Console.WriteLine($"ChangeScaleHeight({height})");
        public void RCSGridPropertyChange() => Console.WriteLine("RCSGridPropertyChange()");
    }
}
