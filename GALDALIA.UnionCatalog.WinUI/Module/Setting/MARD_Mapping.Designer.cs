namespace GALDALIA.UnionCatalog.WinUI.Module.Setting
{
    partial class MARD_Mapping
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.btnCancel = new GALDALIA.UnionCatalog.ExFormUI.ExButton();
            this.btnSave = new GALDALIA.UnionCatalog.ExFormUI.ExButton();
            this.gvMarcMappingUsed = new System.Windows.Forms.DataGridView();
            this.Choose = new System.Windows.Forms.DataGridViewImageColumn();
            this.RowNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MappingFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DBFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MoveUp = new System.Windows.Forms.DataGridViewImageColumn();
            this.MoveDown = new System.Windows.Forms.DataGridViewImageColumn();
            this.FieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvMarcMapping = new System.Windows.Forms.DataGridView();
            this.Choose1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.RowNum1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MappingFieldName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FieldName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SubFieldName1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.plLeft = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.plRight = new System.Windows.Forms.TableLayoutPanel();
            this.btnAdd = new GALDALIA.UnionCatalog.ExFormUI.ExButton();
            this.btnDel = new GALDALIA.UnionCatalog.ExFormUI.ExButton();
            this.btnChooseAllUsed = new System.Windows.Forms.Panel();
            this.btnChooseAll = new System.Windows.Forms.Panel();
            this.plMain.SuspendLayout();
            this.plBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMarcMappingUsed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMarcMapping)).BeginInit();
            this.plLeft.SuspendLayout();
            this.plRight.SuspendLayout();
            this.SuspendLayout();
            // 
            // plTop
            // 
            this.plTop.Size = new System.Drawing.Size(744, 43);
            // 
            // plMain
            // 
            this.plMain.Controls.Add(this.btnChooseAll);
            this.plMain.Controls.Add(this.btnChooseAllUsed);
            this.plMain.Controls.Add(this.btnDel);
            this.plMain.Controls.Add(this.btnAdd);
            this.plMain.Controls.Add(this.plRight);
            this.plMain.Controls.Add(this.plLeft);
            this.plMain.Location = new System.Drawing.Point(0, 43);
            this.plMain.Size = new System.Drawing.Size(744, 384);
            // 
            // plBottom
            // 
            this.plBottom.Controls.Add(this.btnCancel);
            this.plBottom.Controls.Add(this.btnSave);
            this.plBottom.Location = new System.Drawing.Point(0, 427);
            this.plBottom.Size = new System.Drawing.Size(744, 54);
            this.plBottom.Controls.SetChildIndex(this.btnSave, 0);
            this.plBottom.Controls.SetChildIndex(this.btnCancel, 0);
            // 
            // btnCancel
            // 
            this.btnCancel.AutoSize = true;
            this.btnCancel.BackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.小取消_正常;
            this.btnCancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnCancel.ExActiveBackColor = System.Drawing.Color.Empty;
            this.btnCancel.ExActiveBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.小取消_激活;
            this.btnCancel.ExActiveForeColor = System.Drawing.Color.Black;
            this.btnCancel.ExActiveImage = null;
            this.btnCancel.ExBackColor = System.Drawing.Color.Empty;
            this.btnCancel.ExBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.小取消_正常;
            this.btnCancel.ExForeColor = System.Drawing.Color.Black;
            this.btnCancel.ExHoverBackColor = System.Drawing.Color.Empty;
            this.btnCancel.ExHoverBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.小取消_悬浮;
            this.btnCancel.ExHoverForeColor = System.Drawing.Color.Black;
            this.btnCancel.ExHoverImage = null;
            this.btnCancel.ExImage = null;
            this.btnCancel.ExSelected = false;
            this.btnCancel.ExSelectedColor = System.Drawing.Color.Empty;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.ImageSize = new System.Drawing.Size(16, 16);
            this.btnCancel.Location = new System.Drawing.Point(111, 12);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.AutoSize = true;
            this.btnSave.BackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.保存_正常;
            this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnSave.ExActiveBackColor = System.Drawing.Color.Empty;
            this.btnSave.ExActiveBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.保存_激活;
            this.btnSave.ExActiveForeColor = System.Drawing.Color.Black;
            this.btnSave.ExActiveImage = null;
            this.btnSave.ExBackColor = System.Drawing.Color.Empty;
            this.btnSave.ExBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.保存_正常;
            this.btnSave.ExForeColor = System.Drawing.Color.Black;
            this.btnSave.ExHoverBackColor = System.Drawing.Color.Empty;
            this.btnSave.ExHoverBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.保存_悬浮;
            this.btnSave.ExHoverForeColor = System.Drawing.Color.Black;
            this.btnSave.ExHoverImage = null;
            this.btnSave.ExImage = null;
            this.btnSave.ExSelected = false;
            this.btnSave.ExSelectedColor = System.Drawing.Color.Empty;
            this.btnSave.FlatAppearance.BorderSize = 0;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.ImageSize = new System.Drawing.Size(16, 16);
            this.btnSave.Location = new System.Drawing.Point(13, 12);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 30);
            this.btnSave.TabIndex = 2;
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // gvMarcMappingUsed
            // 
            this.gvMarcMappingUsed.AllowUserToAddRows = false;
            this.gvMarcMappingUsed.AllowUserToDeleteRows = false;
            this.gvMarcMappingUsed.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMarcMappingUsed.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gvMarcMappingUsed.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gvMarcMappingUsed.BackgroundColor = System.Drawing.Color.White;
            this.gvMarcMappingUsed.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvMarcMappingUsed.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gvMarcMappingUsed.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvMarcMappingUsed.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.gvMarcMappingUsed.ColumnHeadersHeight = 40;
            this.gvMarcMappingUsed.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMarcMappingUsed.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Choose,
            this.RowNum,
            this.MappingFieldName,
            this.DBFieldName,
            this.MoveDown,
            this.MoveUp,
            this.FieldName,
            this.SubFieldName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvMarcMappingUsed.DefaultCellStyle = dataGridViewCellStyle3;
            this.gvMarcMappingUsed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvMarcMappingUsed.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvMarcMappingUsed.EnableHeadersVisualStyles = false;
            this.gvMarcMappingUsed.Location = new System.Drawing.Point(2, 54);
            this.gvMarcMappingUsed.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.gvMarcMappingUsed.MultiSelect = false;
            this.gvMarcMappingUsed.Name = "gvMarcMappingUsed";
            this.gvMarcMappingUsed.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gvMarcMappingUsed.RowHeadersVisible = false;
            this.gvMarcMappingUsed.RowTemplate.Height = 40;
            this.gvMarcMappingUsed.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMarcMappingUsed.Size = new System.Drawing.Size(357, 300);
            this.gvMarcMappingUsed.TabIndex = 13;
            this.gvMarcMappingUsed.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMarcMappingUsed_CellContentClick);
            // 
            // Choose
            // 
            this.Choose.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Choose.HeaderText = "";
            this.Choose.Name = "Choose";
            this.Choose.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Choose.Width = 50;
            // 
            // RowNum
            // 
            this.RowNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RowNum.DataPropertyName = "RowNum";
            this.RowNum.HeaderText = "序号";
            this.RowNum.Name = "RowNum";
            this.RowNum.ReadOnly = true;
            this.RowNum.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RowNum.Width = 43;
            // 
            // MappingFieldName
            // 
            this.MappingFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MappingFieldName.DataPropertyName = "MappingFieldName";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.MappingFieldName.DefaultCellStyle = dataGridViewCellStyle4;
            this.MappingFieldName.HeaderText = "Marc字段";
            this.MappingFieldName.MinimumWidth = 100;
            this.MappingFieldName.Name = "MappingFieldName";
            this.MappingFieldName.ReadOnly = true;
            this.MappingFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // DBFieldName
            // 
            this.DBFieldName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.DBFieldName.DataPropertyName = "DBFieldName";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.DBFieldName.DefaultCellStyle = dataGridViewCellStyle5;
            this.DBFieldName.HeaderText = "数据库字段";
            this.DBFieldName.MinimumWidth = 90;
            this.DBFieldName.Name = "DBFieldName";
            this.DBFieldName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DBFieldName.Width = 90;
            // 
            // MoveUp
            // 
            this.MoveUp.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MoveUp.HeaderText = "";
            this.MoveUp.Name = "MoveUp";
            this.MoveUp.ReadOnly = true;
            this.MoveUp.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MoveUp.Width = 28;
            // 
            // MoveDown
            // 
            this.MoveDown.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.MoveDown.HeaderText = "";
            this.MoveDown.Name = "MoveDown";
            this.MoveDown.ReadOnly = true;
            this.MoveDown.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MoveDown.Width = 28;
            // 
            // FieldName
            // 
            this.FieldName.DataPropertyName = "FieldName";
            this.FieldName.HeaderText = "字段名称";
            this.FieldName.Name = "FieldName";
            this.FieldName.Visible = false;
            // 
            // SubFieldName
            // 
            this.SubFieldName.DataPropertyName = "SubFieldName";
            this.SubFieldName.HeaderText = "子字段名称";
            this.SubFieldName.Name = "SubFieldName";
            this.SubFieldName.Visible = false;
            // 
            // gvMarcMapping
            // 
            this.gvMarcMapping.AllowUserToAddRows = false;
            this.gvMarcMapping.AllowUserToDeleteRows = false;
            this.gvMarcMapping.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle6.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(242, 242, 242);
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.Black;
            this.gvMarcMapping.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle6;
            this.gvMarcMapping.BackgroundColor = System.Drawing.Color.White;
            this.gvMarcMapping.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gvMarcMapping.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.gvMarcMapping.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(229, 229, 229);
            dataGridViewCellStyle7.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvMarcMapping.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.gvMarcMapping.ColumnHeadersHeight = 40;
            this.gvMarcMapping.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.gvMarcMapping.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Choose1,
            this.RowNum1,
            this.MappingFieldName1,
            this.FieldName1,
            this.SubFieldName1});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.gvMarcMapping.DefaultCellStyle = dataGridViewCellStyle8;
            this.gvMarcMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvMarcMapping.EnableHeadersVisualStyles = false;
            this.gvMarcMapping.Location = new System.Drawing.Point(1, 54);
            this.gvMarcMapping.Margin = new System.Windows.Forms.Padding(0);
            this.gvMarcMapping.MultiSelect = false;
            this.gvMarcMapping.Name = "gvMarcMapping";
            this.gvMarcMapping.ReadOnly = true;
            this.gvMarcMapping.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.gvMarcMapping.RowHeadersVisible = false;
            this.gvMarcMapping.RowTemplate.Height = 40;
            this.gvMarcMapping.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gvMarcMapping.Size = new System.Drawing.Size(270, 300);
            this.gvMarcMapping.TabIndex = 14;
            this.gvMarcMapping.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvMarcMapping_CellContentClick);
            // 
            // Choose1
            // 
            this.Choose1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Choose1.DataPropertyName = "Choose1";
            this.Choose1.HeaderText = "";
            this.Choose1.Name = "Choose1";
            this.Choose1.ReadOnly = true;
            this.Choose1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Choose1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Choose1.Width = 50;
            // 
            // RowNum1
            // 
            this.RowNum1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.RowNum1.DataPropertyName = "RowNum1";
            this.RowNum1.HeaderText = "序号";
            this.RowNum1.Name = "RowNum1";
            this.RowNum1.ReadOnly = true;
            this.RowNum1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RowNum1.Width = 43;
            // 
            // MappingFieldName1
            // 
            this.MappingFieldName1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MappingFieldName1.DataPropertyName = "MappingFieldName1";
            this.MappingFieldName1.HeaderText = "Marc字段";
            this.MappingFieldName1.MinimumWidth = 100;
            this.MappingFieldName1.Name = "MappingFieldName1";
            this.MappingFieldName1.ReadOnly = true;
            this.MappingFieldName1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // FieldName1
            // 
            this.FieldName1.DataPropertyName = "FieldName1";
            this.FieldName1.HeaderText = "字段名称";
            this.FieldName1.Name = "FieldName1";
            this.FieldName1.ReadOnly = true;
            this.FieldName1.Visible = false;
            // 
            // SubFieldName1
            // 
            this.SubFieldName1.DataPropertyName = "SubFieldName1";
            this.SubFieldName1.HeaderText = "子字段名称";
            this.SubFieldName1.Name = "SubFieldName1";
            this.SubFieldName1.ReadOnly = true;
            this.SubFieldName1.Visible = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.FromArgb(2, 189, 60);
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(2, 1);
            this.label2.Margin = new System.Windows.Forms.Padding(1, 0, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(357, 53);
            this.label2.TabIndex = 1;
            this.label2.Text = "Marc字段及数据库字段映射";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plLeft
            // 
            this.plLeft.BackColor = System.Drawing.Color.FromArgb(178, 178, 178);
            this.plLeft.ColumnCount = 1;
            this.plLeft.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.plLeft.Controls.Add(this.label1, 0, 0);
            this.plLeft.Controls.Add(this.gvMarcMapping, 0, 1);
            this.plLeft.Location = new System.Drawing.Point(13, 9);
            this.plLeft.Name = "plLeft";
            this.plLeft.Padding = new System.Windows.Forms.Padding(1);
            this.plLeft.RowCount = 2;
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plLeft.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.plLeft.Size = new System.Drawing.Size(272, 355);
            this.plLeft.TabIndex = 17;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(0, 144, 255);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(1, 1);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(270, 53);
            this.label1.TabIndex = 0;
            this.label1.Text = "备选Marc字段";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plRight
            // 
            this.plRight.ColumnCount = 1;
            this.plRight.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plRight.Controls.Add(this.label2, 0, 0);
            this.plRight.Controls.Add(this.gvMarcMappingUsed, 0, 1);
            this.plRight.GrowStyle = System.Windows.Forms.TableLayoutPanelGrowStyle.FixedSize;
            this.plRight.Location = new System.Drawing.Point(367, 11);
            this.plRight.Margin = new System.Windows.Forms.Padding(0);
            this.plRight.Name = "plRight";
            this.plRight.Padding = new System.Windows.Forms.Padding(1);
            this.plRight.RowCount = 2;
            this.plRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 53F));
            this.plRight.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.plRight.Size = new System.Drawing.Size(360, 355);
            this.plRight.TabIndex = 18;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.添加_正常;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnAdd.ExActiveBackColor = System.Drawing.Color.Empty;
            this.btnAdd.ExActiveBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.添加_激活;
            this.btnAdd.ExActiveForeColor = System.Drawing.Color.Black;
            this.btnAdd.ExActiveImage = null;
            this.btnAdd.ExBackColor = System.Drawing.Color.Empty;
            this.btnAdd.ExBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.添加_正常;
            this.btnAdd.ExForeColor = System.Drawing.Color.Black;
            this.btnAdd.ExHoverBackColor = System.Drawing.Color.Empty;
            this.btnAdd.ExHoverBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.添加_正常;
            this.btnAdd.ExHoverForeColor = System.Drawing.Color.Black;
            this.btnAdd.ExHoverImage = null;
            this.btnAdd.ExImage = null;
            this.btnAdd.ExSelected = false;
            this.btnAdd.ExSelectedColor = System.Drawing.Color.Empty;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAdd.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnAdd.ForeColor = System.Drawing.Color.Black;
            this.btnAdd.ImageSize = new System.Drawing.Size(16, 16);
            this.btnAdd.Location = new System.Drawing.Point(296, 138);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 32);
            this.btnAdd.TabIndex = 19;
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDel
            // 
            this.btnDel.AutoSize = true;
            this.btnDel.BackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.移除_正常;
            this.btnDel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnDel.ExActiveBackColor = System.Drawing.Color.Empty;
            this.btnDel.ExActiveBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.移除_激活;
            this.btnDel.ExActiveForeColor = System.Drawing.Color.Black;
            this.btnDel.ExActiveImage = null;
            this.btnDel.ExBackColor = System.Drawing.Color.Empty;
            this.btnDel.ExBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.移除_正常;
            this.btnDel.ExForeColor = System.Drawing.Color.Black;
            this.btnDel.ExHoverBackColor = System.Drawing.Color.Empty;
            this.btnDel.ExHoverBackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.移除_正常;
            this.btnDel.ExHoverForeColor = System.Drawing.Color.Black;
            this.btnDel.ExHoverImage = null;
            this.btnDel.ExImage = null;
            this.btnDel.ExSelected = false;
            this.btnDel.ExSelectedColor = System.Drawing.Color.Empty;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnDel.ForeColor = System.Drawing.Color.Black;
            this.btnDel.ImageSize = new System.Drawing.Size(16, 16);
            this.btnDel.Location = new System.Drawing.Point(296, 193);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(60, 32);
            this.btnDel.TabIndex = 19;
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnChooseAllUsed
            // 
            this.btnChooseAllUsed.BackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.复选框_未勾选;
            this.btnChooseAllUsed.Location = new System.Drawing.Point(383, 74);
            this.btnChooseAllUsed.Name = "btnChooseAllUsed";
            this.btnChooseAllUsed.Size = new System.Drawing.Size(22, 22);
            this.btnChooseAllUsed.TabIndex = 5;
            this.btnChooseAllUsed.Tag = "0";
            this.btnChooseAllUsed.Click += new System.EventHandler(this.btnChooseAllUsed_Click);
            // 
            // btnChooseAll
            // 
            this.btnChooseAll.BackgroundImage = global::GALDALIA.UnionCatalog.WinUI.Properties.Resources.复选框_未勾选;
            this.btnChooseAll.Location = new System.Drawing.Point(28, 74);
            this.btnChooseAll.Name = "btnChooseAll";
            this.btnChooseAll.Size = new System.Drawing.Size(22, 22);
            this.btnChooseAll.TabIndex = 6;
            this.btnChooseAll.Tag = "0";
            this.btnChooseAll.Click += new System.EventHandler(this.btnChooseAll_Click);
            // 
            // MARD_Mapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(744, 481);
            this.Font = new System.Drawing.Font("微软雅黑", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MARD_Mapping";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Marc字段配置";
            this.Load += new System.EventHandler(this.MARD_Mapping_Load);
            this.plMain.ResumeLayout(false);
            this.plMain.PerformLayout();
            this.plBottom.ResumeLayout(false);
            this.plBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvMarcMappingUsed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvMarcMapping)).EndInit();
            this.plLeft.ResumeLayout(false);
            this.plRight.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private GALDALIA.UnionCatalog.ExFormUI.ExButton btnCancel;
        private GALDALIA.UnionCatalog.ExFormUI.ExButton btnSave;
        private System.Windows.Forms.DataGridView gvMarcMappingUsed;
        private System.Windows.Forms.DataGridView gvMarcMapping;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel plLeft;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel plRight;
        private GALDALIA.UnionCatalog.ExFormUI.ExButton btnAdd;
        private GALDALIA.UnionCatalog.ExFormUI.ExButton btnDel;
        private System.Windows.Forms.DataGridViewImageColumn Choose1;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowNum1;
        private System.Windows.Forms.DataGridViewTextBoxColumn MappingFieldName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName1;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubFieldName1;
        private System.Windows.Forms.Panel btnChooseAllUsed;
        private System.Windows.Forms.Panel btnChooseAll;
        private System.Windows.Forms.DataGridViewImageColumn Choose;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn MappingFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn DBFieldName;
        private System.Windows.Forms.DataGridViewImageColumn MoveUp;
        private System.Windows.Forms.DataGridViewImageColumn MoveDown;
        private System.Windows.Forms.DataGridViewTextBoxColumn FieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn SubFieldName;
    }
}
