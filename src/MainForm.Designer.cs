namespace PartsTrimOutCS
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.DataGridView areaDataGridView;
        private System.Windows.Forms.MenuStrip mainMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem trimOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bleedOutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ToolStripMenuItem preferencesMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnID;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTrimLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTrimRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTrimTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnTrimBottom;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBleedLeft;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBleedRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBleedTop;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnBleedBottom;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.SaveFileDialog pdfSaveFileDialog;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.areaDataGridView = new System.Windows.Forms.DataGridView();
            this.ColumnID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnPage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTrimLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTrimRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTrimTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnTrimBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBleedLeft = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBleedRight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBleedTop = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnBleedBottom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.trimOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bleedOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.preferencesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pdfSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.areaDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.mainMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // areaDataGridView
            // 
            this.areaDataGridView.AllowUserToAddRows = false;
            this.areaDataGridView.AllowUserToDeleteRows = false;
            this.areaDataGridView.AllowUserToResizeRows = false;
            this.areaDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.areaDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.areaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnID,
            this.ColumnPage,
            this.ColumnTrimLeft,
            this.ColumnTrimRight,
            this.ColumnTrimTop,
            this.ColumnTrimBottom,
            this.ColumnBleedLeft,
            this.ColumnBleedRight,
            this.ColumnBleedTop,
            this.ColumnBleedBottom});
            this.areaDataGridView.Location = new System.Drawing.Point(12, 27);
            this.areaDataGridView.MultiSelect = false;
            this.areaDataGridView.Name = "areaDataGridView";
            this.areaDataGridView.ReadOnly = true;
            this.areaDataGridView.RowHeadersVisible = false;
            this.areaDataGridView.RowTemplate.Height = 21;
            this.areaDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.areaDataGridView.Size = new System.Drawing.Size(560, 298);
            this.areaDataGridView.TabIndex = 1;
            this.areaDataGridView.SelectionChanged += new System.EventHandler(this.areaDataGridView_SelectionChanged);
            // 
            // ColumnID
            // 
            this.ColumnID.HeaderText = "ID";
            this.ColumnID.Name = "ColumnID";
            this.ColumnID.ReadOnly = true;
            this.ColumnID.Width = 50;
            // 
            // ColumnPage
            // 
            this.ColumnPage.HeaderText = "Page";
            this.ColumnPage.Name = "ColumnPage";
            this.ColumnPage.ReadOnly = true;
            this.ColumnPage.Width = 50;
            // 
            // ColumnTrimLeft
            // 
            this.ColumnTrimLeft.HeaderText = "仕上がり・左";
            this.ColumnTrimLeft.Name = "ColumnTrimLeft";
            this.ColumnTrimLeft.ReadOnly = true;
            // 
            // ColumnTrimRight
            // 
            this.ColumnTrimRight.HeaderText = "仕上がり・右";
            this.ColumnTrimRight.Name = "ColumnTrimRight";
            this.ColumnTrimRight.ReadOnly = true;
            // 
            // ColumnTrimTop
            // 
            this.ColumnTrimTop.HeaderText = "仕上がり・上";
            this.ColumnTrimTop.Name = "ColumnTrimTop";
            this.ColumnTrimTop.ReadOnly = true;
            // 
            // ColumnTrimBottom
            // 
            this.ColumnTrimBottom.HeaderText = "仕上がり・下";
            this.ColumnTrimBottom.Name = "ColumnTrimBottom";
            this.ColumnTrimBottom.ReadOnly = true;
            // 
            // ColumnBleedLeft
            // 
            this.ColumnBleedLeft.HeaderText = "ブリード・左";
            this.ColumnBleedLeft.Name = "ColumnBleedLeft";
            this.ColumnBleedLeft.ReadOnly = true;
            // 
            // ColumnBleedRight
            // 
            this.ColumnBleedRight.HeaderText = "ブリード・右";
            this.ColumnBleedRight.Name = "ColumnBleedRight";
            this.ColumnBleedRight.ReadOnly = true;
            // 
            // ColumnBleedTop
            // 
            this.ColumnBleedTop.HeaderText = "ブリード・上";
            this.ColumnBleedTop.Name = "ColumnBleedTop";
            this.ColumnBleedTop.ReadOnly = true;
            // 
            // ColumnBleedBottom
            // 
            this.ColumnBleedBottom.HeaderText = "ブリード・下";
            this.ColumnBleedBottom.Name = "ColumnBleedBottom";
            this.ColumnBleedBottom.ReadOnly = true;
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.logoPictureBox.Image = global::PartsTrimOutCS.Properties.Resources.screen_logo;
            this.logoPictureBox.Location = new System.Drawing.Point(12, 331);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(140, 18);
            this.logoPictureBox.TabIndex = 0;
            this.logoPictureBox.TabStop = false;
            this.logoPictureBox.Click += new System.EventHandler(this.logoPictureBox_Click);
            // 
            // mainMenuStrip
            // 
            this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.editMenuItem});
            this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
            this.mainMenuStrip.Name = "mainMenuStrip";
            this.mainMenuStrip.Size = new System.Drawing.Size(584, 24);
            this.mainMenuStrip.TabIndex = 2;
            this.mainMenuStrip.Text = "menuStrip1";
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trimOutMenuItem,
            this.bleedOutMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(67, 20);
            this.fileMenuItem.Text = "ファイル(&F)";
            this.fileMenuItem.DropDownOpening += new System.EventHandler(this.fileMenuItem_DropDownOpening);
            // 
            // trimOutMenuItem
            // 
            this.trimOutMenuItem.Name = "trimOutMenuItem";
            this.trimOutMenuItem.Size = new System.Drawing.Size(187, 22);
            this.trimOutMenuItem.Text = "仕上がり領域出力(&T)...";
            this.trimOutMenuItem.Click += new System.EventHandler(this.trimOutMenuItem_Click);
            // 
            // bleedOutMenuItem
            // 
            this.bleedOutMenuItem.Name = "bleedOutMenuItem";
            this.bleedOutMenuItem.Size = new System.Drawing.Size(187, 22);
            this.bleedOutMenuItem.Text = "ブリード領域出力(B)...";
            this.bleedOutMenuItem.Click += new System.EventHandler(this.bleedOutMenuItem_Click);
            // 
            // editMenuItem
            // 
            this.editMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateMenuItem,
            this.toolStripSeparator1,
            this.preferencesMenuItem});
            this.editMenuItem.Name = "editMenuItem";
            this.editMenuItem.Size = new System.Drawing.Size(57, 20);
            this.editMenuItem.Text = "編集(&E)";
            this.editMenuItem.DropDownOpening += new System.EventHandler(this.editMenuItem_DropDownOpening);
            // 
            // updateMenuItem
            // 
            this.updateMenuItem.Name = "updateMenuItem";
            this.updateMenuItem.Size = new System.Drawing.Size(148, 22);
            this.updateMenuItem.Text = "更新(&U)";
            this.updateMenuItem.Click += new System.EventHandler(this.updateMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
            // 
            // preferencesMenuItem
            // 
            this.preferencesMenuItem.Name = "preferencesMenuItem";
            this.preferencesMenuItem.Size = new System.Drawing.Size(148, 22);
            this.preferencesMenuItem.Text = "環境設定(&N)...";
            this.preferencesMenuItem.Click += new System.EventHandler(this.preferencesMenuItem_Click);
            // 
            // pdfSaveFileDialog
            // 
            this.pdfSaveFileDialog.DefaultExt = "pdf";
            this.pdfSaveFileDialog.Filter = "PDFファイル|*.pdf";
            this.pdfSaveFileDialog.Title = "領域出力";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 361);
            this.Controls.Add(this.areaDataGridView);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.mainMenuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MainMenuStrip = this.mainMenuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 400);
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "pTrimOut";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.areaDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.mainMenuStrip.ResumeLayout(false);
            this.mainMenuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
