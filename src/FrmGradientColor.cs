/*
 * Hosts a dialog for editing a list of Z-keyed color stops in one grid, alongside a list of named
 * color templates in a second grid, with a gradient bar that redraws from the stops. Callers set
 * EffectColors, ZMin and ZMax before showing it; Load wraps EffectColors in a BindingList for the
 * colors grid and binds the templates grid to GradientColorManager's list. Nearly every edit ends
 * by calling RedrawHandlerPanel, and many also call applyColors, which sends clones of the stops
 * with ZMin and ZMax through DrawerUpdateEvent, but only while the auto-apply box is checked.
 * Stops and templates can be read from or written to several file formats. Template edits set
 * isTemplateChanged, which makes closing the form ask whether to save.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using EltaVik.SigmaDrawerUtil;
using RowIndex = System.Int32;
using EltaVik.SigmaDrawerStyle.Properties;
using File = System.IO.File;
using Convert = System.Convert;
using static System.Text.Encoding;

namespace EltaVik.SigmaDrawerStyle;

public partial class FrmGradientColor : Form
{
    /// <summary>
    /// The values are compared against a file dialog's 1-based FilterIndex, so they must stay in
    /// the same order as the dialogs' filter entries: 1 selects the first entry and 2 the second.
    /// </summary>
    public enum ColorTemplateFileType
    {
        CTF_CF = 1,
        CTF_COL
    };


#region 可更新 Public Properties

    /// <summary>
    /// Holds a cell's value from CellBeginEdit, so that CellEndEdit can tell whether the edit
    /// changed anything.
    /// </summary>
    private object colorCellTempValue;
    /// <summary>
    /// Receives the stop list with its Z range each time applyColors runs with auto-apply on.
    /// </summary>
    public DrawerUpdateEventHandler DrawerUpdateEvent { get; set; }

    /// <summary>
    /// Two-way bound to the min and max toolbar text boxes by the constructor. The defaults apply
    /// until a caller or the user changes them.
    /// </summary>
    public double ZMin { get; set; } = 0.0;
    public double ZMax { get; set; } = 100.0;

    private List<GradientColorItem> effectColors = [];

    /// <summary>
    /// The setter keeps the caller's list object and folds every C to 0 or 1. For example, C = 5
    /// becomes 1 and C = -1 becomes 0, so each value matches one of the two entries in the
    /// transition combo column.
    /// </summary>
    public List<GradientColorItem> EffectColors
    {
        set
        {
            effectColors = value;
            foreach (GradientColorItem item in effectColors)
                item.C = item.C > 0 ? 1 : 0;
        }
        get { return effectColors; }
    }

    /// <summary>
    /// Backed only by the block-size text box. Text that does not parse as a double gives 0; for
    /// example, "" or "1.2.3" (the key filter allows several dots) both read back as 0.
    /// </summary>
    public double BlockWidth
    {
        set { ColorBlockTextBox.Text = value.ToString(); }
        get
        {
            if (double.TryParse(ColorBlockTextBox.Text, out var value)) return value;
            return 0;
        }
    }

    #endregion

#region 初始化子项

    /// <summary>
    /// Initial checkbox states come from the global config when it exists. The Z text boxes are
    /// bound to ZMin and ZMax, and handlers are wired to the gradient bar's events. Whenever it is
    /// shown, the block-size input starts at 25.
    /// </summary>
    public FrmGradientColor()
    {
        InitializeComponent();
        var configInstance = DrawerGlobalConfig.Instance;
        if (configInstance != null)
        {
            ckAutoApply.Checked = configInstance.MeshColorEditNode.AutoApplyEnable;
            ckLoopColor.Checked = configInstance.MeshColorEditNode.LoopColorEnable;
        }

        dgvTemplates.AutoGenerateColumns = false;
        dgvColors.AutoGenerateColumns = false;
        // 双向绑定
        tstbZMin.TextBox.DataBindings.Add(new Binding(nameof(Text), this, nameof(ZMin)));
        tstbZMax.TextBox.DataBindings.Add(new Binding(nameof(Text), this, nameof(ZMax)));
        pnlHandler.ItemColorChangedEvent += (item) => { UpdateItemColor(item); };
        pnlHandler.InsertNewColorEvent += InsertNewColor;
        pnlHandler.ResetColorItemEvent += ResetColorItem;
        ColorBlockTextBox.Text = "25";
        ColorBlockTextBox.KeyPress += KeyPressDouble;
        HideColorBlockWidth();
        // A finished color edit on the bar is copied into the matching grid row first, so
        // applyColors reads the updated color.
        pnlHandler.ItemColorEditFinishedEvent += async item =>
        {
            UpdateItemColor(item);
            await applyColors();
        };
    }

    public void HideColorBlockWidth()
    {
        ColorBlockTextBox.Hide();
        ColorBlockWidthLabel.Hide();
    }

    public void ShowColorBlockWidth()
    {
        ColorBlockTextBox.Show();
        ColorBlockWidthLabel.Show();
    }

    /// <summary>
    /// Suppresses every key except Backspace, '.', and the digits 0 through 9. Pasted text is not
    /// filtered, which is why BlockWidth still parses defensively.
    /// </summary>
    private static void KeyPressDouble(object sender, KeyPressEventArgs e)
    {
        if (e.KeyChar != (char)Keys.Back && e.KeyChar != '.' && (e.KeyChar < '0' || e.KeyChar > '9'))
        {
            e.Handled = true;
        }
    }

    /// <summary>
    /// Feeds the C column's combo with two rows: value 0 is shown as 突变 and value 1 as 平滑. A cell
    /// whose C is neither 0 nor 1 has no matching entry, which is why EffectColors folds C to 0 or
    /// 1.
    /// </summary>
    private void SetSmoothColumn()
    {
        // 颜色禁插项
        DataTable dt = new DataTable();
        DataColumn dc = new DataColumn("SmoothName", Type.GetType("System.String"));
        dt.Columns.Add(dc);
        DataColumn dc1 = new DataColumn("SmoothValue", Type.GetType("System.Int32"));
        dt.Columns.Add(dc1);
        DataRow dr = dt.NewRow();
        dr[0] = "突变";
        // The string is converted by the DataRow into the Int32 column type.
        dr[1] = "0";
        dt.Rows.Add(dr);
        dr = dt.NewRow();
        dr[0] = "平滑";
        dr[1] = "1";
        dt.Rows.Add(dr);
        columnContinue.FlatStyle = FlatStyle.Flat;
        columnContinue.DataSource = dt.DefaultView;
        columnContinue.DisplayMember = "SmoothName";
        columnContinue.ValueMember = "SmoothValue";
    }

    /// <summary>
    /// Form加载
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void FrmGradientColor_Load(object sender, EventArgs e)
    {
        SetSmoothColumn();
        if (EffectColors != null)
        {
            // BindingList wraps EffectColors rather than copying it, so grid edits change the
            // caller's list directly.
            var binding = new BindingList<GradientColorItem>(EffectColors) { RaiseListChangedEvents = true };
            dgvColors.DataSource = binding;
            RedrawHandlerPanel();
        }

        LoadTemplate();

        // Snapshots the Z range and deep copies of the stops as they were when the form opened.
        // The clones keep later grid edits from reaching this copy.
        zMinOld = ZMin;
        zMaxOld = ZMax;
        foreach (var c in EffectColors)
        {
            effectColorsOld.Add(c.Clone());
        }
    }

#endregion

#region 颜色表格显示

    private void dgvColors_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
    {
        // Row headers show 1-based positions, so the first stop is labeled "1".
        e.Row.HeaderCell.Value = $"{e.Row.Index + 1}";
    }

#endregion

#region 颜色编辑

    #region 颜色模板解析

    /// <summary>
    /// Cuts the text into pieces, each ending with a closing &lt;/ColorMap&gt; tag. Each piece
    /// starts right after the previous tag, so it carries whatever text came before its own
    /// element. For example,
    /// "&lt;ColorMap&gt;a&lt;/ColorMap&gt;\n&lt;ColorMap&gt;b&lt;/ColorMap&gt;x" gives two pieces,
    /// the second starting with the newline. Trailing text with no closing tag, like "x", is
    /// dropped.
    /// </summary>
    private List<string> SplitColorMapStrings(string xmlString)
    {
        var colorMapStrings = new List<string>();
        var startIndex = 0;

        while (startIndex < xmlString.Length)
        {
            // 查找下一个 "</ColorMap>" 的位置
            var endIndex = xmlString.IndexOf("</ColorMap>", startIndex);

            if (endIndex == -1)
            {
                break; // 没有找到结束标签，跳出循环
            }

            endIndex += "</ColorMap>".Length; // 包含结束标签
            var colorMapString = xmlString.Substring(startIndex, endIndex - startIndex);
            colorMapStrings.Add(colorMapString);
            startIndex = endIndex;
        }


        return colorMapStrings;
    }

    /// <summary>
    /// Reads one ColorMap root into a template. It takes Name, Scale, Rotate and Offset from the
    /// root's attributes and builds one item per child Item from Z, R, G, B, T and C. A missing
    /// attribute makes the indexer return null, so .Value throws. Numbers are parsed with the
    /// current culture. If the root is not ColorMap, an empty template is returned.
    /// </summary>
    private GradientColorTemplate ParseColorTemplate(XmlDocument xmlDoc)
    {
        var item = new GradientColorTemplate();
        var rootNode = xmlDoc.SelectSingleNode("/ColorMap");
        if (rootNode != null)
        {
            // 获取 ColorMap 元素的属性值
            item.Name = rootNode.Attributes["Name"].Value;
            item.Scale = double.Parse(rootNode.Attributes["Scale"].Value);
            item.Rotate = double.Parse(rootNode.Attributes["Rotate"].Value);
            item.Offset = double.Parse(rootNode.Attributes["Offset"].Value);

            // 获取 ColorList 中的 Item 元素的属性值
            var itemNodes = rootNode.SelectNodes("Item");
            foreach (XmlNode itemNode in itemNodes)
            {
                var z = double.Parse(itemNode.Attributes["Z"].Value);
                var r = int.Parse(itemNode.Attributes["R"].Value);
                var g = int.Parse(itemNode.Attributes["G"].Value);
                var b = int.Parse(itemNode.Attributes["B"].Value);
                var t = int.Parse(itemNode.Attributes["T"].Value);
                var c = int.Parse(itemNode.Attributes["C"].Value);
                var gradientItem = new GradientColorItem()
                {
                    Z = z,
                    R = r,
                    G = g,
                    B = b,
                    T = t,
                    C = c
                };
                item.Items.Add(gradientItem);
            }

            var alphaItemNodes = rootNode.SelectNodes("AlphaItem");
            foreach (XmlNode alphaItemNode in alphaItemNodes)
            {
                var position = double.Parse(alphaItemNode.Attributes["P"].Value);
                var alpha = double.Parse(alphaItemNode.Attributes["A"].Value);
            }
        }

        return item;
    }

    /// <summary>
    /// The file is read as GB2312 text, split into ColorMap pieces, and each piece is parsed on its
    /// own. A piece that is not well-formed XML is written to the console and skipped. Only
    /// XmlException is caught, so parse errors such as a missing attribute or a bad number
    /// propagate to the caller. Parsed templates are appended after the templates already in the
    /// grid.
    /// </summary>
    private void LoadDoubleFirefoxTemplate(string filepath)
    {
        var xmlString = File.ReadAllText(filepath, GetEncoding("GB2312"));

        var colorMapStrings = SplitColorMapStrings(xmlString);

        var xmlDocs = new List<GradientColorTemplate>();
        foreach (var colorMapString in colorMapStrings)
        {
            try
            {
                var xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(colorMapString);
                var item = ParseColorTemplate(xmlDoc);
                xmlDocs.Add(item);
            }
            catch (XmlException ex)
            {
                Console.WriteLine("Error loading XML: " + ex.Message);
            }
        }

        if (dgvTemplates.DataSource == null)
        {
            dgvTemplates.DataSource = new BindingList<GradientColorTemplate>();
        }

        var binding = dgvTemplates.DataSource as BindingList<GradientColorTemplate>;
        foreach (var item in xmlDocs)
        {
            binding.Add(item);
        }
    }


    #endregion

    #region 颜色模板管理

    /// <summary>
    /// Template name as it was when a templates-grid edit began, used to detect a rename.
    /// </summary>
    private string tmpOldName = string.Empty;

    /// <summary>
    /// Wraps the manager's shared template list, so adding or removing rows in the grid changes
    /// that list itself.
    /// </summary>
    private void LoadTemplate()
    {
        IBindingList binding = new BindingList<GradientColorTemplate>(GradientColorManager.GradientColorTemplates);
        dgvTemplates.DataSource = binding;
    }

    /// <summary>
    /// Appends the templates read from the file to the current grid list, creating an empty list
    /// first if the grid has none.
    /// </summary>
    private void LoadTemplate(string filePath)
    {
        var items = GradientColorManager.LoadTemplate(filePath);
        if (dgvTemplates.DataSource == null)
        {
            dgvTemplates.DataSource = new BindingList<GradientColorTemplate>();
        }

        var binding = dgvTemplates.DataSource as BindingList<GradientColorTemplate>;
        foreach (var item in items)
        {
            binding.Add(item);
        }
    }

    /// <summary>
    /// Saves every template in the grid through the manager, then clears the change flag so closing
    /// does not prompt again. If the grid is not bound to a template BindingList, nothing is saved
    /// and the flag stays as it is.
    /// </summary>
    public void SaveTemplate()
    {
        if (dgvTemplates.DataSource is not BindingList<GradientColorTemplate> binding)
        {
            return;
        }

        GradientColorManager.SaveTemplate(binding.ToList());
        isTemplateChanged = false;
    }

    /// <summary>
    /// Writes all grid templates to the given path. It does not clear isTemplateChanged, so the
    /// default store may still be offered for saving on close.
    /// </summary>
    public void SaveAsTemplate(string filePath)
    {
        if (dgvTemplates.DataSource is BindingList<GradientColorTemplate> binding)
        {
            GradientColorManager.SaveTemplate(filePath, binding.ToList());
        }
    }

    /// <summary>
    /// 模板生成颜色
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void BtnMoveRightZ_Click(object sender, EventArgs e)
    {
        ApplyColorTemplate();
    }

    private double zMinOld = 0.0, zMaxOld = 0.0;
    private List<GradientColorItem> effectColorsOld = [];

    /// <summary>
    /// Unlike the handler above, this one rescales Z to the current range and repaints before
    /// pushing the colors.
    /// </summary>
    private async void btnMoveRight_Click(object sender, EventArgs e)
    {
        if (dgvTemplates.SelectedRows.Count == 0)
            return;
        ApplyColorTemplate(true);
        Refresh();
        await applyColors();
    }

    /// <summary>
    /// Replaces the colors grid with deep copies of the first selected template's stops, so later
    /// grid edits leave the template unchanged. WriteBindingValue runs first to push any typed min
    /// and max text into ZMin and ZMax before generateZ reads them. When regenerateZ is true, the
    /// copied Z values are stretched linearly onto ZMin through ZMax.
    /// </summary>
    private void ApplyColorTemplate(bool regenerateZ = false)
    {
        if (dgvTemplates.SelectedRows.Count == 0)
        {
            return;
        }

        WriteBindingValue();
        var selectedRowIndex = dgvTemplates.SelectedRows[0].Index;
        var templates = dgvTemplates.DataSource as IBindingList;
        var item = templates[selectedRowIndex] as GradientColorTemplate;

        dgvColors.Rows.Clear();
        dgvColors.DataSource = null;
        // Goes through the EffectColors setter, which folds each C to 0 or 1.
        EffectColors = item.Items.Select(item => item.Clone()).ToList();
        IBindingList binding = new BindingList<GradientColorItem>(EffectColors);
        dgvColors.DataSource = binding;
        if (regenerateZ)
        {
            generateZ();
        }

        RedrawHandlerPanel();
    }

    #endregion

    /// <summary>
    /// Pulls ZMin and ZMax back into the text boxes, the opposite direction of WriteBindingValue
    /// below.
    /// </summary>
    private void ReadBindingValue()
    {
        tstbZMin.TextBox.DataBindings["Text"].ReadValue();
        tstbZMax.TextBox.DataBindings["Text"].ReadValue();
    }

    private void WriteBindingValue()
    {
        tstbZMin.TextBox.DataBindings["Text"].WriteValue();
        tstbZMax.TextBox.DataBindings["Text"].WriteValue();
    }

    /// <summary>
    /// EndEdit commits a cell still in edit mode before the rows are copied. BindingList derives
    /// from Collection, so the cast holds, and ToList gives the caller a new list object. A grid
    /// without a data source returns an empty list.
    /// </summary>
    private void btnOk_Click(object sender, EventArgs e)
    {
        dgvColors.EndEdit();
        var binding = dgvColors.DataSource as IBindingList;
        EffectColors = binding == null ? [] : ((Collection<GradientColorItem>)binding).ToList();
        DialogResult = DialogResult.OK;
        Close();
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
        DialogResult = DialogResult.Cancel;
        Close();
    }

    private void dgvColors_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        // For example, if a Z cell shows 10 when editing starts and 10 when it ends, CellEndEdit
        // skips the redraw and the update event.
        colorCellTempValue = dgvColors.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
    }

    private async void dgvColors_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // The object Equals handles null and boxed values, so editing a null cell is compared
        // without throwing.
        if (!Equals(colorCellTempValue, dgvColors.Rows[e.RowIndex].Cells[e.ColumnIndex].Value))
        {
            RedrawHandlerPanel();
            await applyColors();
        }
    }

    /// <summary>
    /// Contains no await, so it runs to completion synchronously and callers see its effects
    /// immediately. It returns without doing anything unless auto-apply is checked. Otherwise it
    /// copies the grid rows into EffectColors (folding C) and sends clones together with ZMin and
    /// ZMax, so the receiver cannot change the grid's items.
    /// </summary>
    private async Task applyColors()
    {
        if (!ckAutoApply.Checked)
        {
            return;
        }

        var binding = dgvColors.DataSource as IBindingList;
        EffectColors = ((Collection<GradientColorItem>)binding).ToList();
        GradientColors grdColors = [];
        grdColors.AddRange(EffectColors.Select(item => item.Clone()));
        grdColors.ZMax = ZMax;
        grdColors.ZMin = ZMin;
        DrawerUpdateEvent?.Invoke(grdColors);
    }

    #endregion

#region 颜色标尺

    /// <summary>
    /// Gives the bar a fresh list of the grid's current items. It does nothing while the grid has
    /// no list data source.
    /// </summary>
    private void RedrawHandlerPanel()
    {
        if (dgvColors.DataSource is not IBindingList binding)
        {
            return;
        }

        var items = ((Collection<GradientColorItem>)binding).ToList();
        pnlHandler.DrawGradient(items);
    }

    /// <summary>
    /// Called by the bar after a stop is dragged: only Z is copied into the row at the given index.
    /// The row is then repainted explicitly.
    /// </summary>
    private void ResetColorItem(RowIndex itemIndex, GradientColorItem item)
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null || items[itemIndex] == null)
        {
            return;
        }

        items[itemIndex].Z = item.Z;
        dgvColors.InvalidateRow(itemIndex);
    }

    /// <summary>
    /// Inserts an interpolated stop between the first adjacent pair that satisfies item0.Z &lt;
    /// itemZ &lt;= item1.Z, so stops are expected in ascending Z. For example, stops at Z 0 (R 0)
    /// and Z 100 (R 200) with itemZ 25 give ratio 0.25 and R 50. Transparency and transition type
    /// are copied from the lower stop. Values at or below the first Z, or above the last, insert
    /// nothing. Convert.ToInt32 rounds halves to even, so 12.5 becomes 12.
    /// </summary>
    private void InsertNewColor(double itemZ)
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        for (int i = 1; i < items.Count; i++)
        {
            GradientColorItem item0 = items[i - 1];
            GradientColorItem item1 = items[i];
            if (itemZ > item0.Z && itemZ <= item1.Z)
            {
                GradientColorItem item = new GradientColorItem() { Z = itemZ };
                double ratio = (item.Z - item0.Z) / (item1.Z - item0.Z);
                item.R = Convert.ToInt32(item0.R + (item1.R - item0.R) * ratio);
                item.G = Convert.ToInt32(item0.G + (item1.G - item0.G) * ratio);
                item.B = Convert.ToInt32(item0.B + (item1.B - item0.B) * ratio);
                item.T = item0.T;
                item.C = item0.C;
                items.Insert(i, item);
                dgvColors.Invalidate();
                RedrawHandlerPanel();
                break;
            }
        }
    }

    /// <summary>
    /// 更新颜色项的颜色及状态标志
    /// </summary>
    /// <param name="model"></param>
    public void UpdateItemColor(GradientColorItem model)
    {
        // Finds the row by Z within 1e-10 rather than by reference and changes only the first
        // match. If nothing matches, no row changes, but the grid is still repainted.
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        for (int idx = 0; idx < items.Count; idx++)
        {
            if (Math.Abs(items[idx].Z - model.Z) < 1e-10)
            {
                items[idx].ColorValue = model.ColorValue;
                break;
            }
        }

        dgvColors.Invalidate();
    }

#endregion

#region 颜色列表项编辑

    /// <summary>
    /// Appends a default stop at the end, creating and binding an empty list first if the grid has
    /// none.
    /// </summary>
    private void tsbtnAdd_Click(object sender, EventArgs e)
    {
        var items = dgvColors.DataSource as IBindingList;
        if (items == null)
        {
            items = new BindingList<GradientColorItem>();
            dgvColors.DataSource = items;
        }

        items.Add(new GradientColorItem() { });
    }

    private void tsbtnInsert_Click(object sender, EventArgs e)
    {
        // Ends the edit EditOnEnter opened first, so that it is not committed into the inserted row.
        dgvColors.EndEdit();
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null)
        {
            items = new BindingList<GradientColorItem>();
            dgvColors.DataSource = items;
            items.Add(new GradientColorItem());
        }
        else if (dgvColors.SelectedRows == null || dgvColors.SelectedRows.Count == 0)
        {
            items.Add(new GradientColorItem());
        }
        else
        {
            // The new stop is a clone of the selected row, inserted above it. Below the first row,
            // its Z becomes the midpoint with the row above. For example, Z 10 and 20 with R 100
            // and 200 give Z 15 and R 150. When the two Z values are equal, only Z is set and the
            // color stays the selected row's. At the first row, an exact copy with the same Z is
            // inserted. T and C always come from the selected row.
            var itemIndex = dgvColors.SelectedRows[0].Index;
            var item = items[itemIndex].Clone();
            if (itemIndex > 0)
            {
                var item0 = items[itemIndex - 1];
                var item1 = items[itemIndex];
                item.Z = (item0.Z + item1.Z) * 0.5;
                if (item0.Z != item1.Z)
                {
                    double ratio = (item.Z - item0.Z) / (item1.Z - item0.Z);
                    item.R = Convert.ToInt32(item0.R + (item1.R - item0.R) * ratio);
                    item.G = Convert.ToInt32(item0.G + (item1.G - item0.G) * ratio);
                    item.B = Convert.ToInt32(item0.B + (item1.B - item0.B) * ratio);
                }
            }

            items.Insert(itemIndex, item);
        }
    }


    private void tsbtnDelete_Click(object sender, EventArgs e)
    {
        // Ends the edit EditOnEnter opened first, so that it is not committed into the next row.
        dgvColors.EndEdit();
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null)
            return;
        // Refuses deletion while two or fewer stops remain, so at least two stops are left after
        // any delete.
        if (items.Count <= 2)
        {
            MessageBox.Show("最少要有两个颜色才能实现渐变！");
            return;
        }

        if (dgvColors.SelectedRows != null && dgvColors.SelectedRows.Count > 0)
        {
            int selIndex = dgvColors.SelectedRows[0].Index;
            items.RemoveAt(selIndex);
            if (items.Count == 0)
            {
                dgvColors.Rows[0].Selected = true;
            }
        }
    }

    /// <summary>
    /// Removes every stop, with no minimum-count check and no redraw of the bar.
    /// </summary>
    private void tsbtnClear_Click(object sender, EventArgs e)
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null)
            return;
        items.Clear();
    }

    /// <summary>
    /// Reverses only the colors while each row keeps its Z. For example, stops A, B, C become C, B,
    /// A at their original positions. The colors are cloned first because writing row i would
    /// otherwise overwrite a color that row itemCount - i - 1 still has to read.
    /// </summary>
    private void tsbtnReverseColor_Click(object sender, EventArgs e)
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null)
            return;
        int itemCount = items.Count;
        GradientColorItem[] reversedItems = new GradientColorItem[itemCount];
        for (int i = 0; i < itemCount; i++)
        {
            reversedItems[i] = items[i].Clone();
        }

        for (int i = 0; i < itemCount; i++)
        {
            items[i].ColorValue = reversedItems[itemCount - i - 1].ColorValue;
        }

        dgvColors.Invalidate();
        RedrawHandlerPanel();
        if (ckAutoApply.Checked)
        {
            _ = applyColors();
        }
    }

    /// <summary>
    /// Sets every stop's transition to smooth (1). The next handler sets them all to abrupt (0).
    /// </summary>
    private void tsbtnColorSmooth_Click(object sender, EventArgs e)
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null)
            return;

        for (int i = 0; i < items.Count; i++)
        {
            items[i].C = 1;
        }

        dgvColors.Invalidate();
        RedrawHandlerPanel();
        if (ckAutoApply.Checked)
        {
            _ = applyColors();
        }
    }

    private void tsbtnColorGradient_Click(object sender, EventArgs e)
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (items == null)
            return;

        for (int i = 0; i < items.Count; i++)
        {
            items[i].C = 0;
        }

        dgvColors.Invalidate();
        RedrawHandlerPanel();
        if (ckAutoApply.Checked)
        {
            _ = applyColors();
        }
    }


    /// <summary>
    /// 自动计算事件
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void tsbtntGenerateColor_Click(object sender, EventArgs e)
    {
        // Rebuilds the stop list from a user-chosen Z range. The current stops are cloned into a
        // temporary template, expanded by Generate over that range, and new interior stops are
        // interpolated between the generated stops that bracket each Z. The result replaces the
        // grid and redraws the bar, but it is not pushed through applyColors.
        var bindings = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (bindings == null)
            return;

        var dialog = new FrmGradientColorCalculate();
        dialog.StartPosition = FormStartPosition.CenterParent;
        dialog.ZMin = ZMin;
        dialog.ZMax = ZMax;
        if (dialog.ShowDialog(this) != DialogResult.OK)
        {
            return;
        }

        double zMin = dialog.ZMin;
        double zMax = dialog.ZMax;
        double stepVal = dialog.StepValue;
        var items = new List<GradientColorItem>();

        // In mode 0 the step value is the total number of stops. For example, zMin 0, zMax 100 and
        // step 5 give a spacing of 25, interior stops at 25, 50 and 75, plus the two end stops.
        if (dialog.CalculateMode == 0)
        {
            GradientColorTemplate tmpTemplate = new GradientColorTemplate();
            tmpTemplate.Items = bindings.Select(item => item.Clone()).ToList<GradientColorItem>();
            var curColors = tmpTemplate.Generate(zMin, zMax, 1);
            var stepLength = (zMax - zMin) / (stepVal - 1);
            items.Add(curColors[0].Clone());
            for (int i = 1; i < stepVal - 1; i++)
            {
                var curZ = zMin + stepLength * i;
                for (int j = 1; j < curColors.Count; j++)
                {
                    // Uses the first generated pair with lower Z < curZ <= upper Z. If no pair
                    // brackets curZ, no stop is added for it. Interpolated stops get only Z and
                    // RGB, so T and C keep GradientColorItem's defaults.
                    if (curColors[j].Z >= curZ && curColors[j - 1].Z < curZ)
                    {
                        var item0 = curColors[j - 1];
                        var item1 = curColors[j];
                        var ratio = (curZ - item0.Z) / (item1.Z - item0.Z);
                        GradientColorItem item = new GradientColorItem()
                        {
                            Z = curZ,
                            R = Convert.ToInt32(item0.R + (item1.R - item0.R) * ratio),
                            G = Convert.ToInt32(item0.G + (item1.G - item0.G) * ratio),
                            B = Convert.ToInt32(item0.B + (item1.B - item0.B) * ratio)
                        };
                        items.Add(item);
                        break;
                    }
                }
            }

            items.Add(curColors[curColors.Count - 1].Clone());
        }
        else
        {
            // In any other mode the step value is the spacing. For example, zMin 0, zMax 100 and
            // step 30 give interior stops at 30, 60 and 90, then the last generated stop. The
            // spacing is added repeatedly, so rounding can build up over many steps.
            GradientColorTemplate tmpTemplate = new GradientColorTemplate();
            tmpTemplate.Items = bindings.Select(item => item.Clone()).ToList<GradientColorItem>();
            var curColors = tmpTemplate.Generate(zMin, zMax, 1);
            items.Add(curColors[0].Clone());
            for (double curZ = zMin + stepVal; curZ < zMax; curZ += stepVal)
            {
                for (int j = 1; j < curColors.Count; j++)
                {
                    if (curColors[j].Z >= curZ && curColors[j - 1].Z < curZ)
                    {
                        var item0 = curColors[j - 1];
                        var item1 = curColors[j];
                        var ratio = (curZ - item0.Z) / (item1.Z - item0.Z);
                        GradientColorItem item = new GradientColorItem()
                        {
                            Z = curZ,
                            R = Convert.ToInt32(item0.R + (item1.R - item0.R) * ratio),
                            G = Convert.ToInt32(item0.G + (item1.G - item0.G) * ratio),
                            B = Convert.ToInt32(item0.B + (item1.B - item0.B) * ratio)
                        };
                        items.Add(item);
                        break;
                    }
                }
            }

            items.Add(curColors[curColors.Count - 1].Clone());
        }

        bindings.Clear();
        dgvColors.DataSource = null;
        BindingList<GradientColorItem> bindingItems = new BindingList<GradientColorItem>(items);
        dgvColors.DataSource = bindingItems;
        RedrawHandlerPanel();
    }

#endregion

#region 颜色文件操作

    /// <summary>
    /// Replaces the grid's stops from a file chosen by the user. Filter 1 deserializes a .cf XML
    /// list through XmlSerializer and stores it in EffectColors. Filter 2 reads a .col file as
    /// GB2312 and fills only the grid. Its first line decides the format: a line starting with
    /// '&lt;' is read as XML, anything else as text columns.
    /// </summary>
    private void tsbtnLoadColors_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = "打开文件";
        dialog.Filter = "KEP颜色模板文件|*.cf|DFD颜色模板文件|*.col";
        dialog.FilterIndex = 0;
        dialog.RestoreDirectory = true;
        dialog.Multiselect = false;
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            var filterIndex = dialog.FilterIndex;
            if (filterIndex == (int)ColorTemplateFileType.CTF_CF)
            {
                var ser = new XmlSerializer(typeof(List<GradientColorItem>));
                using (var inputStream = File.OpenRead(dialog.FileName))
                {
                    EffectColors = ser.Deserialize(inputStream) as List<GradientColorItem>;
                    IBindingList binding = new BindingList<GradientColorItem>(EffectColors);
                    dgvColors.DataSource = binding;
                    RedrawHandlerPanel();
                }
            }
            else if (filterIndex == (int)ColorTemplateFileType.CTF_COL)
            {
                // In both .col formats, an exception stops reading; it is shown, and the stops
                // in the grid stay as they were.
                List<GradientColorItem> colors = [];
                try
                {
                    string firstLine;
                    using (StreamReader sr = new StreamReader(dialog.FileName, GetEncoding("GB2312")))
                    {
                        firstLine = sr.ReadLine();
                    }

                    if (firstLine?.Trim().StartsWith("<") ?? false)
                    {
                        using (var reader = new StreamReader(dialog.FileName, GetEncoding("GB2312")))
                        {
                            var xmlDoc = new XmlDocument();
                            xmlDoc.PreserveWhitespace = true;
                            xmlDoc.Load(reader);

                            // Collects Item elements at any depth in the document. Each one must
                            // carry all six attributes Z, R, G, B, C and T; a single missing
                            // attribute ends the read.
                            var itemList = xmlDoc.GetElementsByTagName("Item");
                            foreach (XmlNode itemNode in itemList)
                            {
                                if (itemNode.Attributes is not null)
                                {
                                    var item = new GradientColorItem();
                                    var zAttr = itemNode.Attributes["Z"];
                                    if (zAttr != null)
                                        item.Z = float.Parse(zAttr.Value);
                                    else
                                        throw new InvalidOperationException("Attribute 'Z' not found.");

                                    var rAttr = itemNode.Attributes["R"];
                                    if (rAttr != null)
                                        item.R = int.Parse(rAttr.Value);
                                    else
                                        throw new InvalidOperationException("Attribute 'R' not found.");

                                    var gAttr = itemNode.Attributes["G"];
                                    if (gAttr != null)
                                        item.G = int.Parse(gAttr.Value);
                                    else
                                        throw new InvalidOperationException("Attribute 'G' not found.");

                                    var bAttr = itemNode.Attributes["B"];
                                    if (bAttr != null)
                                        item.B = int.Parse(bAttr.Value);
                                    else
                                        throw new InvalidOperationException("Attribute 'B' not found.");

                                    var cAttr = itemNode.Attributes["C"];
                                    if (cAttr != null)
                                        item.C = int.Parse(cAttr.Value);
                                    else
                                        throw new InvalidOperationException("Attribute 'C' not found.");

                                    var tAttr = itemNode.Attributes["T"];
                                    if (tAttr != null)
                                        item.T = int.Parse(tAttr.Value);
                                    else
                                        throw new InvalidOperationException("Attribute 'T' not found.");

                                    colors.Add(item);
                                }
                            }
                        }
                    }
                    else
                    {
                        //读取成文文件
                        var lines = File.ReadAllLines(dialog.FileName, GetEncoding("GB2312"));
                        // Each line holds whitespace-separated columns Z R G B C with an optional
                        // T, which defaults to 255. For example, "10.5 255 0 0 1" gives a red stop
                        // at Z 10.5 with C 1 and T 255. Blank lines, short lines, unparsable
                        // lines, and lines with R, G, B or C outside 0 to 255 are skipped without
                        // error. Because this path bypasses EffectColors, C keeps its read value
                        // instead of being folded to 0 or 1.
                        foreach (var line in lines)
                        {
                            var trimmedLine = line.Trim();
                            if (string.IsNullOrEmpty(trimmedLine))
                            {
                                continue;
                            }

                            var values = trimmedLine.Split(new[] { ' ', '\t' },
                                StringSplitOptions.RemoveEmptyEntries);
                            if (values.Length < 5)
                            {
                                continue;
                            }

                            if (float.TryParse(values[0], out var z) && int.TryParse(values[1], out var r)
                                                                     && int.TryParse(values[2], out var g) &&
                                                                     int.TryParse(values[3], out var b) &&
                                                                     int.TryParse(values[4], out var c))
                            {
                                if (r is >= 0 and <= 255 && g is >= 0 and <= 255 && b is >= 0 and <= 255 &&
                                    c is >= 0 and <= 255)
                                {
                                    var item = new GradientColorItem()
                                    {
                                        Z = z, R = r, G = g, B = b, C = c,
                                        T = values.Length > 5 && int.TryParse(values[5], out var t) ? t : 255
                                    };
                                    colors.Add(item);
                                }
                            }
                        }
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show("读取颜色文件失败: " + dialog.FileName + "\n" + exception.Message);
                    return;
                }


                var binding = new BindingList<GradientColorItem>(colors);
                dgvColors.DataSource = binding;
                RedrawHandlerPanel();
            }
        }
    }

    private void tsbtnSaveColors_Click(object sender, EventArgs e)
    {
        var bindings = dgvColors.DataSource as BindingList<GradientColorItem>;
        if (bindings == null)
            return;
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Title = "保存文件";
        dialog.Filter = "颜色文件|*.cf|所有文件|*.*";
        dialog.FilterIndex = 0;
        dialog.RestoreDirectory = true;
        dialog.FileName = "mesh";
        if (dialog.ShowDialog() == DialogResult.OK)
        {
            // The empty namespace mapping stops the serializer from adding xsi and xsd attributes
            // to the root. The settings leave out the XML declaration and indent with four spaces.
            var items = bindings.ToList<GradientColorItem>();
            // 创建 XmlWriterSettings 对象
            var settings = new XmlWriterSettings()
            {
                Indent = true,
                IndentChars = "    ",
                NewLineChars = "\r\n",
                Encoding = UTF8,
                OmitXmlDeclaration = true
            };

            using (var outputStream = File.Create(dialog.FileName))
            using (var writer = XmlWriter.Create(outputStream, settings))
            {
                // 添加命名空间
                var ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);

                var ser = new XmlSerializer(typeof(List<GradientColorItem>));
                ser.Serialize(writer, items.ToList(), ns);
            }
        }
    }

#endregion

#region 颜色模板操作

    /// <summary>
    /// Appends the manager's default templates to the grid. The change flag is set only when at
    /// least one template was added.
    /// </summary>
    private void tsbtnAddDefaultTemplate_Click(object sender, EventArgs e)
    {
        var templates = GradientColorManager.CreateDefaultTemplate();
        var bindings = dgvTemplates.DataSource as BindingList<GradientColorTemplate>;
        if (bindings != null)
        {
            for (int i = 0; i < templates.Count; i++)
            {
                bindings.Add(templates[i]);
                isTemplateChanged = true;
            }
        }
    }

    private void tsbtnDeleteTemplate_Click(object sender, EventArgs e)
    {
        if (dgvTemplates.SelectedRows.Count == 0)
        {
            return;
        }

        // Removes selected rows from the last selection index down. With MultiSelect off this
        // removes at most one row.
        var bindings = dgvTemplates.DataSource as IBindingList;
        var count = dgvTemplates.SelectedRows.Count;
        for (int i = count - 1; i >= 0; i--)
        {
            var selIndex = dgvTemplates.SelectedRows[i].Index;
            bindings.RemoveAt(selIndex);
            isTemplateChanged = true;
        }
    }

#endregion

    private void dgvColors_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        // Colors the active editing control's background so the cell being edited stands out.
        e.CellStyle.BackColor = Color.Aquamarine;
    }

    /// <summary>
    /// Set by any template add, delete, rename, import into the grid, or dedup removal. Cleared
    /// only by SaveTemplate and checked in FormClosing.
    /// </summary>
    private bool isTemplateChanged = false;

    /// <summary>
    /// Stores clones of the current grid stops as a new template with a unique name. It selects the
    /// new row's name cell and opens it for editing so the user can rename it at once.
    /// </summary>
    private void btnMoveLeft_Click(object sender, EventArgs e)
    {
        var bindings = dgvTemplates.DataSource as IBindingList;
        var template = new GradientColorTemplate();
        template.Name = GetNewTemplateName();
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        var dataItems = items.ToList();
        foreach (var item in dataItems)
        {
            template.Items.Add(item.Clone());
        }

        bindings.Add(template);
        isTemplateChanged = true;
        dgvTemplates.CurrentCell = dgvTemplates.Rows[dgvTemplates.Rows.Count - 1].Cells[0];
        dgvTemplates.BeginEdit(true);
    }

    /// <summary>
    /// Persists across calls and only grows, so each search for a free template name starts from
    /// the last number found.
    /// </summary>
    private int templateIndex = 1;

    /// <summary>
    /// Tries names with increasing numbers until one is unused. For example, with 模版1 and 模版2
    /// present and the counter at 1, it returns 模版3 and leaves the counter at 3.
    /// </summary>
    private string GetNewTemplateName()
    {
        var strName = $"模版{templateIndex}";
        var bindings = dgvTemplates.DataSource as BindingList<GradientColorTemplate>;
        var result = bindings.FirstOrDefault(item => item.Name.Equals(strName));
        if (result != null)
        {
            templateIndex++;
            return GetNewTemplateName();
        }

        return strName;
    }

    private void dgvTemplates_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        // Always reads column 0, the name column. An edit that leaves the name unchanged does not
        // set the change flag.
        var newName = dgvTemplates.Rows[e.RowIndex].Cells[0].Value.ToString();
        if (!newName.Equals(tmpOldName))
        {
            isTemplateChanged = true;
        }
    }

    private void dgvTemplates_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
        tmpOldName = dgvTemplates.Rows[e.RowIndex].Cells[0].Value.ToString();
    }


    /// <summary>
    /// Rescales using ZMin and ZMax as they stand, then repaints the grid, since the Z values
    /// change on the items directly.
    /// </summary>
    private void tsbtnGenerateZ_Click(object sender, EventArgs e)
    {
        generateZ();
        dgvColors.Refresh();
    }

    /// <summary>
    /// Stretches Z values linearly so the first row maps to ZMin and the last to ZMax. For example,
    /// with a first Z of 0, a last Z of 10, ZMin 100 and ZMax 200, a Z of 5 becomes 150. Rows
    /// outside the first-to-last range land outside ZMin to ZMax. When the first and last Z are
    /// equal, double division produces NaN or infinite values rather than throwing. An empty list
    /// throws at items[0].
    /// </summary>
    private void generateZ()
    {
        var items = dgvColors.DataSource as BindingList<GradientColorItem>;
        int itemCount = items.Count;
        var zMinOld = items[0].Z;
        var zMaxOld = items[itemCount - 1].Z;
        for (int i = 0; i < items.Count; i++)
        {
            items[i].Z = ZMin + (ZMax - ZMin) * (items[i].Z - zMinOld) / (zMaxOld - zMinOld);
        }
    }

    /// <summary>
    /// Asks only when templates changed. Answering No closes without saving, and the close is never
    /// cancelled.
    /// </summary>
    private void FrmGradientColor_FormClosing(object sender, FormClosingEventArgs e)
    {
        if (!isTemplateChanged)
        {
            return;
        }

        if (MessageBox.Show("颜色模板已被改变, 是否保存?", "提示",
                MessageBoxButtons.YesNo) == DialogResult.Yes)
        {
            SaveTemplate();
        }
    }

    private void FrmGradientColor_FormClosed(object sender, FormClosedEventArgs e)
    {
    }

    /// <summary>
    /// Stores each toggle in the global config, which the constructor reads back the next time the
    /// form opens.
    /// </summary>
    private void ckAutoApply_CheckedChanged(object sender, EventArgs e)
    {
        var configInstance = DrawerGlobalConfig.Instance;
        if (configInstance != null)
        {
            configInstance.MeshColorEditNode.AutoApplyEnable = ckAutoApply.Checked;
        }
    }

    private void ckLoopColor_CheckedChanged(object sender, EventArgs e)
    {
        var configInstance = DrawerGlobalConfig.Instance;
        if (configInstance != null)
        {
            configInstance.MeshColorEditNode.LoopColorEnable = ckLoopColor.Checked;
        }
    }

    #region 导入导出模板

    /// <summary>
    /// Appends templates from a file: filter 1 uses the manager's own template loader and filter 2
    /// uses the ColorMap splitter and parser.
    /// </summary>
    private void ImportColorTemplateButton_Click(object sender, EventArgs e)
    {
        OpenFileDialog dialog = new OpenFileDialog();
        dialog.Title = "打开颜色模板文件";
        dialog.Filter = "KEP颜色模板文件|*.xml|双狐颜色模板|*.colx";
        dialog.FilterIndex = 0;
        dialog.RestoreDirectory = true;
        dialog.Multiselect = false;
        if (dialog.ShowDialog() != DialogResult.OK) return;
        switch (dialog.FilterIndex)
        {
            case (int)ColorTemplateFileType.CTF_CF:
                LoadTemplate(dialog.FileName);
                break;
            case (int)ColorTemplateFileType.CTF_COL:
                LoadDoubleFirefoxTemplate(dialog.FileName);
                break;
        }
    }

    private void ExportColorTemplateButton_Click(object sender, EventArgs e)
    {
        SaveFileDialog dialog = new SaveFileDialog();
        dialog.Title = "保存颜色模板文件";
        dialog.Filter = "KEP颜色模板文件|*.xml";
        dialog.FilterIndex = 0;
        dialog.RestoreDirectory = true;
        if (dialog.ShowDialog() != DialogResult.OK) return;
        SaveAsTemplate(dialog.FileName);
    }

    #endregion

    private void DeduplicateButton_Click(object sender, EventArgs e)
    {
        if (dgvTemplates.DataSource == null)
        {
            return;
        }

        // Keeps the first template of each name in its original order. For example, A, B, A2 named
        // A, C becomes A, B, C. The grid is then bound to a new list that no longer wraps the
        // manager's shared list, but SaveTemplate still saves whatever the grid holds.
        var results = new BindingList<GradientColorTemplate>();
        var bindings = dgvTemplates.DataSource as BindingList<GradientColorTemplate>;
        foreach (var colorTemplate in bindings)
        {
            if (!results.Any(color => color.Name == colorTemplate.Name))
            {
                results.Add(colorTemplate);
            }
        }

        // The |= keeps an earlier true, so a dedup that removes nothing never clears a pending
        // change.
        isTemplateChanged |= results.Count != bindings.Count;
        dgvTemplates.DataSource = results;
    }
}
