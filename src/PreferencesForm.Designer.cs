namespace PartsTrimOutCS
{
    partial class PreferencesForm
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lineWidthLabel;
        private System.Windows.Forms.NumericUpDown lineWidthNumericUpDown;
        private System.Windows.Forms.CheckBox colorCheckBox;
        private System.Windows.Forms.Label trimColorLabel;
        private System.Windows.Forms.Button trimColorButton;
        private System.Windows.Forms.Label bleedColorLabel;
        private System.Windows.Forms.Button bleedColorButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.ColorDialog prefColorDialog;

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
            this.lineWidthLabel = new System.Windows.Forms.Label();
            this.lineWidthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.colorCheckBox = new System.Windows.Forms.CheckBox();
            this.trimColorLabel = new System.Windows.Forms.Label();
            this.trimColorButton = new System.Windows.Forms.Button();
            this.bleedColorLabel = new System.Windows.Forms.Label();
            this.bleedColorButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.prefColorDialog = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.lineWidthNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lineWidthLabel
            // 
            this.lineWidthLabel.AutoSize = true;
            this.lineWidthLabel.Location = new System.Drawing.Point(12, 16);
            this.lineWidthLabel.Name = "lineWidthLabel";
            this.lineWidthLabel.Size = new System.Drawing.Size(83, 12);
            this.lineWidthLabel.TabIndex = 0;
            this.lineWidthLabel.Text = "トンボの線幅(&W):";
            // 
            // lineWidthNumericUpDown
            // 
            this.lineWidthNumericUpDown.DecimalPlaces = 2;
            this.lineWidthNumericUpDown.Increment = new decimal(new int[] {
            25,
            0,
            0,
            131072});
            this.lineWidthNumericUpDown.Location = new System.Drawing.Point(120, 12);
            this.lineWidthNumericUpDown.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.lineWidthNumericUpDown.Name = "lineWidthNumericUpDown";
            this.lineWidthNumericUpDown.Size = new System.Drawing.Size(80, 19);
            this.lineWidthNumericUpDown.TabIndex = 1;
            // 
            // colorCheckBox
            // 
            this.colorCheckBox.AutoSize = true;
            this.colorCheckBox.Location = new System.Drawing.Point(14, 44);
            this.colorCheckBox.Name = "colorCheckBox";
            this.colorCheckBox.Size = new System.Drawing.Size(126, 16);
            this.colorCheckBox.TabIndex = 2;
            this.colorCheckBox.Text = "トンボに色を付ける(&C)";
            this.colorCheckBox.UseVisualStyleBackColor = true;
            // 
            // trimColorLabel
            // 
            this.trimColorLabel.AutoSize = true;
            this.trimColorLabel.Location = new System.Drawing.Point(12, 76);
            this.trimColorLabel.Name = "trimColorLabel";
            this.trimColorLabel.Size = new System.Drawing.Size(71, 12);
            this.trimColorLabel.TabIndex = 3;
            this.trimColorLabel.Text = "仕上がり色:";
            // 
            // trimColorButton
            // 
            this.trimColorButton.Location = new System.Drawing.Point(120, 71);
            this.trimColorButton.Name = "trimColorButton";
            this.trimColorButton.Size = new System.Drawing.Size(80, 23);
            this.trimColorButton.TabIndex = 4;
            this.trimColorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // bleedColorLabel
            // 
            this.bleedColorLabel.AutoSize = true;
            this.bleedColorLabel.Location = new System.Drawing.Point(12, 106);
            this.bleedColorLabel.Name = "bleedColorLabel";
            this.bleedColorLabel.Size = new System.Drawing.Size(65, 12);
            this.bleedColorLabel.TabIndex = 5;
            this.bleedColorLabel.Text = "ブリード色:";
            // 
            // bleedColorButton
            // 
            this.bleedColorButton.Location = new System.Drawing.Point(120, 101);
            this.bleedColorButton.Name = "bleedColorButton";
            this.bleedColorButton.Size = new System.Drawing.Size(80, 23);
            this.bleedColorButton.TabIndex = 6;
            this.bleedColorButton.Click += new System.EventHandler(this.colorButton_Click);
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(116, 146);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(197, 146);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "キャンセル";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // PreferencesForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(284, 181);
            this.Controls.Add(this.lineWidthLabel);
            this.Controls.Add(this.lineWidthNumericUpDown);
            this.Controls.Add(this.colorCheckBox);
            this.Controls.Add(this.trimColorLabel);
            this.Controls.Add(this.trimColorButton);
            this.Controls.Add(this.bleedColorLabel);
            this.Controls.Add(this.bleedColorButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "環境設定";
            this.Load += new System.EventHandler(this.PreferencesForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lineWidthNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
