using EltaVik.SigmaDrawerStyle.Properties;

namespace EltaVik.SigmaDrawerStyle;

partial class FrmGradientColor
{
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;


    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    private System.Windows.Forms.CheckBox ckAutoApply;
    private System.Windows.Forms.ToolStripButton tsbtnColorSmooth;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripButton tsbtnLoadColors;
    private System.Windows.Forms.ToolStripButton tsbtnSaveColors;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton tsbtntGenerateColor;
    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripLabel toolStripLabel1;
    private System.Windows.Forms.ToolStripTextBox tstbZMin;
    private System.Windows.Forms.ToolStripLabel toolStripLabel2;
    private System.Windows.Forms.ToolStripTextBox tstbZMax;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton tsbtnGenerateZ;
    private System.Windows.Forms.ToolStripButton tsbtnReverseColor;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.CheckBox ckLoopColor;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(FrmGradientColor));
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
        System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
        this.ckAutoApply = new System.Windows.Forms.CheckBox();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStrip1 = new System.Windows.Forms.ToolStrip();
        this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
        this.tstbZMin = new System.Windows.Forms.ToolStripTextBox();
        this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
        this.tstbZMax = new System.Windows.Forms.ToolStripTextBox();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.tsbtnGenerateZ = new System.Windows.Forms.ToolStripButton();
        this.panel1 = new System.Windows.Forms.Panel();
        this.ColorBlockTextBox = new System.Windows.Forms.TextBox();
        this.ColorBlockWidthLabel = new System.Windows.Forms.Label();
        this.ckLoopColor = new System.Windows.Forms.CheckBox();
        this.btnCancel = new System.Windows.Forms.Button();
        this.btnOk = new System.Windows.Forms.Button();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.dgvTemplates = new System.Windows.Forms.DataGridView();
        this.columnTemplateName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.columnTemplateColor = new GradientColorColumn();
        this.dgvColors = new System.Windows.Forms.DataGridView();
        this.ColumnZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.columnColor = new TextColorColumn();
        this.columnContinue = new System.Windows.Forms.DataGridViewComboBoxColumn();
        this.splitContainer1 = new System.Windows.Forms.SplitContainer();
        this.toolStrip2 = new System.Windows.Forms.ToolStrip();
        this.tsbtnAddDefaultTemplate = new System.Windows.Forms.ToolStripButton();
        this.tsbtnDeleteTemplate = new System.Windows.Forms.ToolStripButton();
        this.panel2 = new System.Windows.Forms.Panel();
        this.ExportColorTemplateButton = new System.Windows.Forms.Button();
        this.ImportColorTemplateButton = new System.Windows.Forms.Button();
        this.btnMoveLeft = new System.Windows.Forms.Button();
        this.btnMoveRight = new System.Windows.Forms.Button();
        this.btnMoveRightZ = new System.Windows.Forms.Button();
        this.toolStrip4 = new System.Windows.Forms.ToolStrip();
        this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
        this.panel3 = new System.Windows.Forms.Panel();
        this.toolStrip3 = new System.Windows.Forms.ToolStrip();
        this.tsbtnAdd = new System.Windows.Forms.ToolStripButton();
        this.tsbtnInsert = new System.Windows.Forms.ToolStripButton();
        this.tsbtnDelete = new System.Windows.Forms.ToolStripButton();
        this.tsbtnClear = new System.Windows.Forms.ToolStripButton();
        this.tsbtnReverseColor = new System.Windows.Forms.ToolStripButton();
        this.tsbtnColorSmooth = new System.Windows.Forms.ToolStripButton();
        this.tsbtnColorGradient = new System.Windows.Forms.ToolStripButton();
        this.tsbtnLoadColors = new System.Windows.Forms.ToolStripButton();
        this.tsbtnSaveColors = new System.Windows.Forms.ToolStripButton();
        this.tsbtntGenerateColor = new System.Windows.Forms.ToolStripButton();
        this.pnlHandler = new GradientPanel();
        this.textColorColumn1 = new TextColorColumn();
        this.gradientPanel1 = new GradientPanel();
        this.gradientPanel2 = new GradientPanel();
        this.button1 = new System.Windows.Forms.Button();
        this.DeduplicateButton = new System.Windows.Forms.Button();
        this.toolStrip1.SuspendLayout();
        this.panel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTemplates)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvColors)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
        this.splitContainer1.Panel1.SuspendLayout();
        this.splitContainer1.Panel2.SuspendLayout();
        this.splitContainer1.SuspendLayout();
        this.toolStrip2.SuspendLayout();
        this.panel2.SuspendLayout();
        this.toolStrip4.SuspendLayout();
        this.toolStrip3.SuspendLayout();
        this.SuspendLayout();
        // 
        // ckAutoApply
        // 
        this.ckAutoApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.ckAutoApply.AutoSize = true;
        this.ckAutoApply.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.ckAutoApply.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
        this.ckAutoApply.Location = new System.Drawing.Point(425, 18);
        this.ckAutoApply.Name = "ckAutoApply";
        this.ckAutoApply.Size = new System.Drawing.Size(75, 21);
        this.ckAutoApply.TabIndex = 6;
        this.ckAutoApply.Text = "实时应用";
        this.ckAutoApply.UseVisualStyleBackColor = true;
        this.ckAutoApply.CheckedChanged += new System.EventHandler(this.ckAutoApply_CheckedChanged);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(6, 27);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(6, 27);
        // 
        // toolStrip1
        // 
        this.toolStrip1.AutoSize = false;
        this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
        {
            this.toolStripLabel1, this.tstbZMin, this.toolStripLabel2, this.tstbZMax, this.toolStripSeparator2,
            this.tsbtnGenerateZ
        });
        this.toolStrip1.Location = new System.Drawing.Point(0, 0);
        this.toolStrip1.Name = "toolStrip1";
        this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.toolStrip1.Size = new System.Drawing.Size(486, 27);
        this.toolStrip1.TabIndex = 14;
        this.toolStrip1.Text = "toolStrip1";
        // 
        // toolStripLabel1
        // 
        this.toolStripLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.toolStripLabel1.Name = "toolStripLabel1";
        this.toolStripLabel1.Size = new System.Drawing.Size(55, 24);
        this.toolStripLabel1.Text = "  最小值:";
        // 
        // tstbZMin
        // 
        this.tstbZMin.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
        this.tstbZMin.Name = "tstbZMin";
        this.tstbZMin.Size = new System.Drawing.Size(100, 27);
        // 
        // toolStripLabel2
        // 
        this.toolStripLabel2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.toolStripLabel2.Name = "toolStripLabel2";
        this.toolStripLabel2.Size = new System.Drawing.Size(63, 24);
        this.toolStripLabel2.Text = "    最大值:";
        // 
        // tstbZMax
        // 
        this.tstbZMax.Font = new System.Drawing.Font("Microsoft YaHei UI", 9F);
        this.tstbZMax.Name = "tstbZMax";
        this.tstbZMax.Size = new System.Drawing.Size(52, 27);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(6, 27);
        // 
        // tsbtnGenerateZ
        // 
        this.tsbtnGenerateZ.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
        this.tsbtnGenerateZ.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tsbtnGenerateZ.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnGenerateZ.Image")));
        this.tsbtnGenerateZ.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnGenerateZ.Name = "tsbtnGenerateZ";
        this.tsbtnGenerateZ.Size = new System.Drawing.Size(68, 24);
        this.tsbtnGenerateZ.Text = "  重新计算";
        this.tsbtnGenerateZ.Click += new System.EventHandler(this.tsbtnGenerateZ_Click);
        // 
        // panel1
        // 
        this.panel1.Controls.Add(this.ColorBlockTextBox);
        this.panel1.Controls.Add(this.ColorBlockWidthLabel);
        this.panel1.Controls.Add(this.ckLoopColor);
        this.panel1.Controls.Add(this.btnCancel);
        this.panel1.Controls.Add(this.ckAutoApply);
        this.panel1.Controls.Add(this.btnOk);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel1.Location = new System.Drawing.Point(0, 520);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(836, 54);
        this.panel1.TabIndex = 5;
        // 
        // ColorBlockTextBox
        // 
        this.ColorBlockTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        this.ColorBlockTextBox.Location = new System.Drawing.Point(257, 16);
        this.ColorBlockTextBox.Name = "ColorBlockTextBox";
        this.ColorBlockTextBox.Size = new System.Drawing.Size(55, 20);
        this.ColorBlockTextBox.TabIndex = 8;
        // 
        // ColorBlockWidthLabel
        // 
        this.ColorBlockWidthLabel.AutoSize = true;
        this.ColorBlockWidthLabel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ColorBlockWidthLabel.Location = new System.Drawing.Point(196, 16);
        this.ColorBlockWidthLabel.Name = "ColorBlockWidthLabel";
        this.ColorBlockWidthLabel.Size = new System.Drawing.Size(56, 17);
        this.ColorBlockWidthLabel.TabIndex = 7;
        this.ColorBlockWidthLabel.Text = "色块大小";
        // 
        // ckLoopColor
        // 
        this.ckLoopColor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.ckLoopColor.AutoSize = true;
        this.ckLoopColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.ckLoopColor.Location = new System.Drawing.Point(519, 18);
        this.ckLoopColor.Name = "ckLoopColor";
        this.ckLoopColor.Size = new System.Drawing.Size(99, 21);
        this.ckLoopColor.TabIndex = 5;
        this.ckLoopColor.Text = "循环获得颜色";
        this.ckLoopColor.UseVisualStyleBackColor = true;
        this.ckLoopColor.Visible = false;
        this.ckLoopColor.CheckedChanged += new System.EventHandler(this.ckLoopColor_CheckedChanged);
        // 
        // btnCancel
        // 
        this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnCancel.Location = new System.Drawing.Point(736, 12);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(75, 26);
        this.btnCancel.TabIndex = 3;
        this.btnCancel.Text = "取消";
        this.btnCancel.UseVisualStyleBackColor = true;
        this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
        // 
        // btnOk
        // 
        this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnOk.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.btnOk.Location = new System.Drawing.Point(650, 12);
        this.btnOk.Name = "btnOk";
        this.btnOk.Size = new System.Drawing.Size(75, 26);
        this.btnOk.TabIndex = 4;
        this.btnOk.Text = "确定";
        this.btnOk.UseVisualStyleBackColor = true;
        this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(6, 27);
        // 
        // dgvTemplates
        // 
        this.dgvTemplates.AllowUserToAddRows = false;
        this.dgvTemplates.AllowUserToResizeRows = false;
        this.dgvTemplates.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvTemplates.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dgvTemplates.BackgroundColor = System.Drawing.SystemColors.Control;
        this.dgvTemplates.BorderStyle = System.Windows.Forms.BorderStyle.None;
        dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvTemplates.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
        this.dgvTemplates.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvTemplates.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.columnTemplateName, this.columnTemplateColor });
        this.dgvTemplates.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvTemplates.GridColor = System.Drawing.SystemColors.ControlLight;
        this.dgvTemplates.Location = new System.Drawing.Point(2, 0);
        this.dgvTemplates.MultiSelect = false;
        this.dgvTemplates.Name = "dgvTemplates";
        this.dgvTemplates.RowHeadersVisible = false;
        this.dgvTemplates.RowTemplate.Height = 20;
        this.dgvTemplates.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvTemplates.Size = new System.Drawing.Size(334, 482);
        this.dgvTemplates.TabIndex = 5;
        this.dgvTemplates.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvTemplates_CellBeginEdit);
        this.dgvTemplates.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTemplates_CellEndEdit);
        // 
        // columnTemplateName
        // 
        this.columnTemplateName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
        this.columnTemplateName.DataPropertyName = "Name";
        this.columnTemplateName.FillWeight = 50F;
        this.columnTemplateName.HeaderText = "名称";
        this.columnTemplateName.Name = "columnTemplateName";
        this.columnTemplateName.Width = 150;
        // 
        // columnTemplateColor
        // 
        this.columnTemplateColor.DataPropertyName = "Items";
        this.columnTemplateColor.FillWeight = 50F;
        this.columnTemplateColor.HeaderText = "颜色";
        this.columnTemplateColor.MinimumWidth = 10;
        this.columnTemplateColor.Name = "columnTemplateColor";
        // 
        // dgvColors
        // 
        this.dgvColors.AllowUserToAddRows = false;
        this.dgvColors.AllowUserToResizeRows = false;
        this.dgvColors.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.dgvColors.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
        this.dgvColors.BackgroundColor = System.Drawing.SystemColors.Control;
        this.dgvColors.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
        dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
        this.dgvColors.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
        this.dgvColors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.dgvColors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.ColumnZ, this.columnColor, this.columnContinue });
        this.dgvColors.Dock = System.Windows.Forms.DockStyle.Fill;
        this.dgvColors.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
        this.dgvColors.Location = new System.Drawing.Point(0, 54);
        this.dgvColors.Name = "dgvColors";
        this.dgvColors.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
        this.dgvColors.RowHeadersWidth = 74;
        this.dgvColors.RowTemplate.Height = 23;
        this.dgvColors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.dgvColors.ShowCellErrors = false;
        this.dgvColors.ShowEditingIcon = false;
        this.dgvColors.ShowRowErrors = false;
        this.dgvColors.Size = new System.Drawing.Size(486, 375);
        this.dgvColors.TabIndex = 1;
        this.dgvColors.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dgvColors_CellBeginEdit);
        this.dgvColors.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvColors_CellEndEdit);
        this.dgvColors.EditingControlShowing +=
            new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this
                .dgvColors_EditingControlShowing);
        this.dgvColors.RowStateChanged +=
            new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.dgvColors_RowStateChanged);
        // 
        // ColumnZ
        // 
        this.ColumnZ.DataPropertyName = "Z";
        dataGridViewCellStyle3.Format = "N4";
        dataGridViewCellStyle3.NullValue = null;
        this.ColumnZ.DefaultCellStyle = dataGridViewCellStyle3;
        this.ColumnZ.FillWeight = 40f;
        this.ColumnZ.HeaderText = "Z值";
        this.ColumnZ.Name = "ColumnZ";
        // 
        // columnColor
        // 
        this.columnColor.DataPropertyName = "ColorValue";
        this.columnColor.FillWeight = 40F;
        this.columnColor.HeaderText = "颜色";
        this.columnColor.Name = "columnColor";
        // 
        // columnContinue
        // 
        this.columnContinue.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
        this.columnContinue.DataPropertyName = "C";
        this.columnContinue.HeaderText = "过渡方式";
        this.columnContinue.Name = "columnContinue";
        this.columnContinue.Width = 59;
        // 
        // splitContainer1
        // 
        this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
        this.splitContainer1.Location = new System.Drawing.Point(0, 0);
        this.splitContainer1.Name = "splitContainer1";
        // 
        // splitContainer1.Panel1
        // 
        this.splitContainer1.Panel1.Controls.Add(this.dgvTemplates);
        this.splitContainer1.Panel1.Controls.Add(this.toolStrip2);
        this.splitContainer1.Panel1.Controls.Add(this.panel2);
        this.splitContainer1.Panel1.Controls.Add(this.toolStrip4);
        this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
        // 
        // splitContainer1.Panel2
        // 
        this.splitContainer1.Panel2.Controls.Add(this.button1);
        this.splitContainer1.Panel2.Controls.Add(this.dgvColors);
        this.splitContainer1.Panel2.Controls.Add(this.panel3);
        this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);
        this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
        this.splitContainer1.Panel2.Controls.Add(this.pnlHandler);
        this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
        this.splitContainer1.Size = new System.Drawing.Size(836, 520);
        this.splitContainer1.SplitterDistance = 340;
        this.splitContainer1.TabIndex = 4;
        // 
        // toolStrip2
        // 
        this.toolStrip2.AutoSize = false;
        this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Top;
        this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip2.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
            { this.tsbtnAddDefaultTemplate, this.tsbtnDeleteTemplate });
        this.toolStrip2.Location = new System.Drawing.Point(2, 27);
        this.toolStrip2.Name = "toolStrip2";
        this.toolStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.toolStrip2.Size = new System.Drawing.Size(308, 27);
        this.toolStrip2.TabIndex = 4;
        this.toolStrip2.Text = "toolStrip2";
        // 
        // tsbtnAddDefaultTemplate
        // 
        this.tsbtnAddDefaultTemplate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.tsbtnAddDefaultTemplate.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAddDefaultTemplate.Image")));
        this.tsbtnAddDefaultTemplate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnAddDefaultTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnAddDefaultTemplate.Name = "tsbtnAddDefaultTemplate";
        this.tsbtnAddDefaultTemplate.Size = new System.Drawing.Size(98, 24);
        this.tsbtnAddDefaultTemplate.Text = "增加默认模板";
        this.tsbtnAddDefaultTemplate.Click += new System.EventHandler(this.tsbtnAddDefaultTemplate_Click);
        // 
        // tsbtnDeleteTemplate
        // 
        this.tsbtnDeleteTemplate.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        this.tsbtnDeleteTemplate.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDeleteTemplate.Image")));
        this.tsbtnDeleteTemplate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnDeleteTemplate.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnDeleteTemplate.Name = "tsbtnDeleteTemplate";
        this.tsbtnDeleteTemplate.Size = new System.Drawing.Size(74, 24);
        this.tsbtnDeleteTemplate.Text = "删除模板";
        this.tsbtnDeleteTemplate.Click += new System.EventHandler(this.tsbtnDeleteTemplate_Click);
        // 
        // panel2
        // 
        this.panel2.Controls.Add(this.DeduplicateButton);
        this.panel2.Controls.Add(this.ExportColorTemplateButton);
        this.panel2.Controls.Add(this.ImportColorTemplateButton);
        this.panel2.Controls.Add(this.btnMoveLeft);
        this.panel2.Controls.Add(this.btnMoveRight);
        this.panel2.Controls.Add(this.btnMoveRightZ);
        this.panel2.Cursor = System.Windows.Forms.Cursors.Default;
        this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel2.Location = new System.Drawing.Point(2, 482);
        this.panel2.Name = "panel2";
        this.panel2.Size = new System.Drawing.Size(334, 34);
        this.panel2.TabIndex = 6;
        // 
        // ExportColorTemplateButton
        // 
        this.ExportColorTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                                       | System.Windows.Forms
                                                                                           .AnchorStyles.Right)));
        this.ExportColorTemplateButton.BackgroundImage = Resources.tsbtnSaveColors_Image;
        this.ExportColorTemplateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ExportColorTemplateButton.FlatAppearance.BorderSize = 0;
        this.ExportColorTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.ExportColorTemplateButton.Location = new System.Drawing.Point(43, 5);
        this.ExportColorTemplateButton.Margin = new System.Windows.Forms.Padding(0);
        this.ExportColorTemplateButton.Name = "ExportColorTemplateButton";
        this.ExportColorTemplateButton.Size = new System.Drawing.Size(32, 23);
        this.ExportColorTemplateButton.TabIndex = 11;
        this.ExportColorTemplateButton.UseVisualStyleBackColor = true;
        this.ExportColorTemplateButton.Click += new System.EventHandler(this.ExportColorTemplateButton_Click);
        // 
        // ImportColorTemplateButton
        // 
        this.ImportColorTemplateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                                       | System.Windows.Forms
                                                                                           .AnchorStyles.Right)));
        this.ImportColorTemplateButton.BackgroundImage = Resources.tsbtnLoadColors_Image;
        this.ImportColorTemplateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.ImportColorTemplateButton.FlatAppearance.BorderSize = 0;
        this.ImportColorTemplateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.ImportColorTemplateButton.Location = new System.Drawing.Point(5, 5);
        this.ImportColorTemplateButton.Margin = new System.Windows.Forms.Padding(0);
        this.ImportColorTemplateButton.Name = "ImportColorTemplateButton";
        this.ImportColorTemplateButton.Size = new System.Drawing.Size(28, 23);
        this.ImportColorTemplateButton.TabIndex = 10;
        this.ImportColorTemplateButton.UseVisualStyleBackColor = true;
        this.ImportColorTemplateButton.Click += new System.EventHandler(this.ImportColorTemplateButton_Click);
        // 
        // btnMoveLeft
        // 
        this.btnMoveLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                         | System.Windows.Forms.AnchorStyles.Right)));
        this.btnMoveLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.BackgroundImage")));
        this.btnMoveLeft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btnMoveLeft.FlatAppearance.BorderSize = 0;
        this.btnMoveLeft.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnMoveLeft.Location = new System.Drawing.Point(189, 5);
        this.btnMoveLeft.Margin = new System.Windows.Forms.Padding(0);
        this.btnMoveLeft.Name = "btnMoveLeft";
        this.btnMoveLeft.Size = new System.Drawing.Size(28, 23);
        this.btnMoveLeft.TabIndex = 9;
        this.btnMoveLeft.UseVisualStyleBackColor = true;
        this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
        // 
        // btnMoveRight
        // 
        this.btnMoveRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                          | System.Windows.Forms.AnchorStyles
                                                                              .Right)));
        this.btnMoveRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.BackgroundImage")));
        this.btnMoveRight.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btnMoveRight.FlatAppearance.BorderSize = 0;
        this.btnMoveRight.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnMoveRight.Location = new System.Drawing.Point(269, 5);
        this.btnMoveRight.Margin = new System.Windows.Forms.Padding(0);
        this.btnMoveRight.Name = "btnMoveRight";
        this.btnMoveRight.Size = new System.Drawing.Size(32, 23);
        this.btnMoveRight.TabIndex = 8;
        this.btnMoveRight.UseVisualStyleBackColor = true;
        this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
        // 
        // btnMoveRightZ
        // 
        this.btnMoveRightZ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                           | System.Windows.Forms.AnchorStyles
                                                                               .Right)));
        this.btnMoveRightZ.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnMoveRightZ.BackgroundImage")));
        this.btnMoveRightZ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.btnMoveRightZ.FlatAppearance.BorderSize = 0;
        this.btnMoveRightZ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnMoveRightZ.Location = new System.Drawing.Point(227, 5);
        this.btnMoveRightZ.Margin = new System.Windows.Forms.Padding(0);
        this.btnMoveRightZ.Name = "btnMoveRightZ";
        this.btnMoveRightZ.Size = new System.Drawing.Size(32, 23);
        this.btnMoveRightZ.TabIndex = 7;
        this.btnMoveRightZ.UseVisualStyleBackColor = true;
        this.btnMoveRightZ.Click += new System.EventHandler(this.BtnMoveRightZ_Click);
        // 
        // toolStrip4
        // 
        this.toolStrip4.AutoSize = false;
        this.toolStrip4.Dock = System.Windows.Forms.DockStyle.Top;
        this.toolStrip4.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.toolStrip4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip4.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripLabel3 });
        this.toolStrip4.Location = new System.Drawing.Point(-1, 0);
        this.toolStrip4.Name = "toolStrip4";
        this.toolStrip4.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.toolStrip4.Size = new System.Drawing.Size(311, 24);
        this.toolStrip4.TabIndex = 7;
        this.toolStrip4.Text = "toolStrip4";
        // 
        // toolStripLabel3
        // 
        this.toolStripLabel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.toolStripLabel3.Name = "toolStripLabel3";
        this.toolStripLabel3.Size = new System.Drawing.Size(76, 21);
        this.toolStripLabel3.Text = "  模板管理：";
        // 
        // panel3
        // 
        this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panel3.Location = new System.Drawing.Point(0, 429);
        this.panel3.Name = "panel3";
        this.panel3.Size = new System.Drawing.Size(486, 11);
        this.panel3.TabIndex = 16;
        // 
        // toolStrip3
        // 
        this.toolStrip3.AutoSize = false;
        this.toolStrip3.Font = new System.Drawing.Font("Segoe UI", 9F);
        this.toolStrip3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        this.toolStrip3.ImageScalingSize = new System.Drawing.Size(32, 32);
        this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[]
        {
            this.tsbtnAdd, this.tsbtnInsert, this.tsbtnDelete, this.tsbtnClear, this.toolStripSeparator1,
            this.tsbtnReverseColor, this.tsbtnColorSmooth, this.tsbtnColorGradient, this.toolStripSeparator3,
            this.tsbtnLoadColors, this.tsbtnSaveColors, this.toolStripSeparator4, this.tsbtntGenerateColor
        });
        this.toolStrip3.Location = new System.Drawing.Point(0, 27);
        this.toolStrip3.Name = "toolStrip3";
        this.toolStrip3.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
        this.toolStrip3.Size = new System.Drawing.Size(486, 27);
        this.toolStrip3.TabIndex = 13;
        this.toolStrip3.Text = "toolStrip3";
        // 
        // tsbtnAdd
        // 
        this.tsbtnAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnAdd.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnAdd.Image")));
        this.tsbtnAdd.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnAdd.Name = "tsbtnAdd";
        this.tsbtnAdd.Size = new System.Drawing.Size(23, 24);
        this.tsbtnAdd.Text = "增加";
        this.tsbtnAdd.Click += new System.EventHandler(this.tsbtnAdd_Click);
        // 
        // tsbtnInsert
        // 
        this.tsbtnInsert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnInsert.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnInsert.Image")));
        this.tsbtnInsert.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnInsert.Name = "tsbtnInsert";
        this.tsbtnInsert.Size = new System.Drawing.Size(23, 24);
        this.tsbtnInsert.Text = "插入";
        this.tsbtnInsert.Click += new System.EventHandler(this.tsbtnInsert_Click);
        // 
        // tsbtnDelete
        // 
        this.tsbtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDelete.Image")));
        this.tsbtnDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnDelete.Name = "tsbtnDelete";
        this.tsbtnDelete.Size = new System.Drawing.Size(23, 24);
        this.tsbtnDelete.Text = "删除";
        this.tsbtnDelete.Click += new System.EventHandler(this.tsbtnDelete_Click);
        // 
        // tsbtnClear
        // 
        this.tsbtnClear.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnClear.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnClear.Image")));
        this.tsbtnClear.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnClear.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnClear.Name = "tsbtnClear";
        this.tsbtnClear.Size = new System.Drawing.Size(23, 24);
        this.tsbtnClear.Text = "清空";
        this.tsbtnClear.Click += new System.EventHandler(this.tsbtnClear_Click);
        // 
        // tsbtnReverseColor
        // 
        this.tsbtnReverseColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnReverseColor.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnReverseColor.Image")));
        this.tsbtnReverseColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnReverseColor.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnReverseColor.Name = "tsbtnReverseColor";
        this.tsbtnReverseColor.Size = new System.Drawing.Size(23, 24);
        this.tsbtnReverseColor.Text = "颜色翻转";
        this.tsbtnReverseColor.Click += new System.EventHandler(this.tsbtnReverseColor_Click);
        // 
        // tsbtnColorSmooth
        // 
        this.tsbtnColorSmooth.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnColorSmooth.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnColorSmooth.Image")));
        this.tsbtnColorSmooth.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnColorSmooth.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnColorSmooth.Name = "tsbtnColorSmooth";
        this.tsbtnColorSmooth.Size = new System.Drawing.Size(23, 24);
        this.tsbtnColorSmooth.Text = "颜色平滑";
        this.tsbtnColorSmooth.Click += new System.EventHandler(this.tsbtnColorSmooth_Click);
        // 
        // tsbtnColorGradient
        // 
        this.tsbtnColorGradient.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnColorGradient.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnColorGradient.Image")));
        this.tsbtnColorGradient.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnColorGradient.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnColorGradient.Name = "tsbtnColorGradient";
        this.tsbtnColorGradient.Size = new System.Drawing.Size(23, 24);
        this.tsbtnColorGradient.Text = "颜色突变";
        this.tsbtnColorGradient.Click += new System.EventHandler(this.tsbtnColorGradient_Click);
        // 
        // tsbtnLoadColors
        // 
        this.tsbtnLoadColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnLoadColors.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnLoadColors.Image")));
        this.tsbtnLoadColors.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnLoadColors.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnLoadColors.Name = "tsbtnLoadColors";
        this.tsbtnLoadColors.Size = new System.Drawing.Size(23, 24);
        this.tsbtnLoadColors.Text = "加载";
        this.tsbtnLoadColors.Click += new System.EventHandler(this.tsbtnLoadColors_Click);
        // 
        // tsbtnSaveColors
        // 
        this.tsbtnSaveColors.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        this.tsbtnSaveColors.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnSaveColors.Image")));
        this.tsbtnSaveColors.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtnSaveColors.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtnSaveColors.Name = "tsbtnSaveColors";
        this.tsbtnSaveColors.Size = new System.Drawing.Size(23, 24);
        this.tsbtnSaveColors.Text = "保存";
        this.tsbtnSaveColors.Click += new System.EventHandler(this.tsbtnSaveColors_Click);
        // 
        // tsbtntGenerateColor
        // 
        this.tsbtntGenerateColor.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.tsbtntGenerateColor.Image = ((System.Drawing.Image)(resources.GetObject("tsbtntGenerateColor.Image")));
        this.tsbtntGenerateColor.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
        this.tsbtntGenerateColor.ImageTransparentColor = System.Drawing.Color.Magenta;
        this.tsbtntGenerateColor.Name = "tsbtntGenerateColor";
        this.tsbtntGenerateColor.Size = new System.Drawing.Size(75, 24);
        this.tsbtntGenerateColor.Text = "自动计算";
        this.tsbtntGenerateColor.Click += new System.EventHandler(this.tsbtntGenerateColor_Click);
        // 
        // pnlHandler
        // 
        this.pnlHandler.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.pnlHandler.Items = null;
        this.pnlHandler.Location = new System.Drawing.Point(0, 440);
        this.pnlHandler.Margin = new System.Windows.Forms.Padding(6);
        this.pnlHandler.Name = "pnlHandler";
        this.pnlHandler.Size = new System.Drawing.Size(486, 76);
        this.pnlHandler.TabIndex = 15;
        // 
        // textColorColumn1
        // 
        this.textColorColumn1.HeaderText = "颜色";
        this.textColorColumn1.Name = "textColorColumn1";
        this.textColorColumn1.Width = 131;
        // 
        // gradientPanel1
        // 
        this.gradientPanel1.Items = null;
        this.gradientPanel1.Location = new System.Drawing.Point(0, 0);
        this.gradientPanel1.Margin = new System.Windows.Forms.Padding(6);
        this.gradientPanel1.Name = "gradientPanel1";
        this.gradientPanel1.Size = new System.Drawing.Size(334, 69);
        this.gradientPanel1.TabIndex = 0;
        // 
        // gradientPanel2
        // 
        this.gradientPanel2.Items = null;
        this.gradientPanel2.Location = new System.Drawing.Point(0, 0);
        this.gradientPanel2.Margin = new System.Windows.Forms.Padding(6);
        this.gradientPanel2.Name = "gradientPanel2";
        this.gradientPanel2.Size = new System.Drawing.Size(334, 69);
        this.gradientPanel2.TabIndex = 0;
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(167, 176);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(8, 8);
        this.button1.TabIndex = 17;
        this.button1.Text = "button1";
        this.button1.UseVisualStyleBackColor = true;
        // 
        // DeduplicateButton
        // 
        this.DeduplicateButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom
                                                                               | System.Windows.Forms.AnchorStyles
                                                                                   .Right)));
        this.DeduplicateButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.DeduplicateButton.FlatAppearance.BorderSize = 0;
        this.DeduplicateButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.DeduplicateButton.Location = new System.Drawing.Point(86, 5);
        this.DeduplicateButton.Margin = new System.Windows.Forms.Padding(0);
        this.DeduplicateButton.Name = "DeduplicateButton";
        this.DeduplicateButton.Size = new System.Drawing.Size(40, 23);
        this.DeduplicateButton.TabIndex = 12;
        this.DeduplicateButton.Text = "去重";
        this.DeduplicateButton.UseVisualStyleBackColor = true;
        this.DeduplicateButton.Click += new System.EventHandler(this.DeduplicateButton_Click);
        // 
        // FrmGradientColor
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(836, 574);
        this.Controls.Add(this.splitContainer1);
        this.Controls.Add(this.panel1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FrmGradientColor";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "曲面颜色编辑";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGradientColor_FormClosing);
        this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmGradientColor_FormClosed);
        this.Load += new System.EventHandler(this.FrmGradientColor_Load);
        this.toolStrip1.ResumeLayout(false);
        this.toolStrip1.PerformLayout();
        this.panel1.ResumeLayout(false);
        this.panel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.dgvTemplates)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.dgvColors)).EndInit();
        this.splitContainer1.Panel1.ResumeLayout(false);
        this.splitContainer1.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
        this.splitContainer1.ResumeLayout(false);
        this.toolStrip2.ResumeLayout(false);
        this.toolStrip2.PerformLayout();
        this.panel2.ResumeLayout(false);
        this.toolStrip4.ResumeLayout(false);
        this.toolStrip4.PerformLayout();
        this.toolStrip3.ResumeLayout(false);
        this.toolStrip3.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

    private System.Windows.Forms.DataGridView dgvTemplates;
    private System.Windows.Forms.DataGridView dgvColors;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.ToolStrip toolStrip2;
    private System.Windows.Forms.ToolStripButton tsbtnAddDefaultTemplate;
    private System.Windows.Forms.ToolStripButton tsbtnDeleteTemplate;
    private System.Windows.Forms.ToolStrip toolStrip3;
    private System.Windows.Forms.ToolStripButton tsbtnAdd;
    private System.Windows.Forms.ToolStripButton tsbtnInsert;
    private System.Windows.Forms.ToolStripButton tsbtnDelete;
    private System.Windows.Forms.ToolStripButton tsbtnClear;
    private TextColorColumn textColorColumn1;
    private GradientPanel gradientPanel1;
    private GradientPanel gradientPanel2;
    private GradientPanel pnlHandler;
    private System.Windows.Forms.Button btnMoveRightZ;
    private System.Windows.Forms.Button btnMoveLeft;
    private System.Windows.Forms.Button btnMoveRight;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.ToolStripButton tsbtnColorGradient;
    private System.Windows.Forms.DataGridViewTextBoxColumn ColumnZ;
    private TextColorColumn columnColor;
    private System.Windows.Forms.DataGridViewComboBoxColumn columnContinue;
    private System.Windows.Forms.ToolStrip toolStrip4;
    private System.Windows.Forms.ToolStripLabel toolStripLabel3;
    private System.Windows.Forms.Label ColorBlockWidthLabel;
    private System.Windows.Forms.TextBox ColorBlockTextBox;
    private System.Windows.Forms.DataGridViewTextBoxColumn columnTemplateName;
    private GradientColorColumn columnTemplateColor;
    private System.Windows.Forms.Button ExportColorTemplateButton;
    private System.Windows.Forms.Button ImportColorTemplateButton;
    private System.Windows.Forms.Button DeduplicateButton;
    private System.Windows.Forms.Button button1;
}
