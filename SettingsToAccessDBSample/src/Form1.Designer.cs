namespace SettingsToAccessDBSample
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.textSavableComboBox1 = new SettingsToAccessDB.TextSavableComboBox();
            this.textSavableTextBox1 = new SettingsToAccessDB.TextSavableTextBox();
            this.sizeChangableButton1 = new SettingsToAccessDB.SizeChangableButton();
            this.textSavableListBox1 = new SettingsToAccessDB.TextSavableListBox();
            this.sizeChangablePanel1 = new SettingsToAccessDB.SizeChangablePanel();
            this.labelDrag = new System.Windows.Forms.Label();
            this.sizeChangableComboBox1 = new SettingsToAccessDB.SizeChangableComboBox();
            this.sizeChangableButton2 = new SettingsToAccessDB.SizeChangableButton();
            this.SizeText = new SettingsToAccessDB.TextSavableTextBox();
            this.buttonUp = new SettingsToAccessDB.SizeChangableButton();
            this.buttonDown = new SettingsToAccessDB.SizeChangableButton();
            this.sizeChangablePanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textSavableComboBox1
            // 
            this.textSavableComboBox1.Ext = "ext";
            this.textSavableComboBox1.FormattingEnabled = true;
            this.textSavableComboBox1.Location = new System.Drawing.Point(12, 12);
            this.textSavableComboBox1.Name = "textSavableComboBox1";
            this.textSavableComboBox1.Size = new System.Drawing.Size(121, 20);
            this.textSavableComboBox1.TabIndex = 0;
            this.textSavableComboBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textSavableComboBox1_KeyDown);
            // 
            // textSavableTextBox1
            // 
            this.textSavableTextBox1.Ext = "ext";
            this.textSavableTextBox1.Location = new System.Drawing.Point(13, 50);
            this.textSavableTextBox1.Name = "textSavableTextBox1";
            this.textSavableTextBox1.Size = new System.Drawing.Size(100, 19);
            this.textSavableTextBox1.TabIndex = 1;
            // 
            // sizeChangableButton1
            // 
            this.sizeChangableButton1.Ext = "Button";
            this.sizeChangableButton1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sizeChangableButton1.Location = new System.Drawing.Point(13, 87);
            this.sizeChangableButton1.Name = "sizeChangableButton1";
            this.sizeChangableButton1.OrgFontsize = 0F;
            this.sizeChangableButton1.OrgHeight = 0;
            this.sizeChangableButton1.OrgLeft = 0;
            this.sizeChangableButton1.OrgTop = 0;
            this.sizeChangableButton1.OrgWidth = 0;
            this.sizeChangableButton1.pFontSize = 9F;
            this.sizeChangableButton1.pHeight = 23;
            this.sizeChangableButton1.pLeft = 13;
            this.sizeChangableButton1.pTop = 87;
            this.sizeChangableButton1.pWidth = 92;
            this.sizeChangableButton1.Size = new System.Drawing.Size(92, 23);
            this.sizeChangableButton1.TabIndex = 2;
            this.sizeChangableButton1.Text = "テキスト追加";
            this.sizeChangableButton1.TuneRatio = 1F;
            this.sizeChangableButton1.UseVisualStyleBackColor = true;
            this.sizeChangableButton1.Click += new System.EventHandler(this.sizeChangableButton1_Click);
            // 
            // textSavableListBox1
            // 
            this.textSavableListBox1.Ext = "ext";
            this.textSavableListBox1.FormattingEnabled = true;
            this.textSavableListBox1.ItemHeight = 12;
            this.textSavableListBox1.Location = new System.Drawing.Point(13, 131);
            this.textSavableListBox1.Name = "textSavableListBox1";
            this.textSavableListBox1.Size = new System.Drawing.Size(120, 88);
            this.textSavableListBox1.TabIndex = 3;
            // 
            // sizeChangablePanel1
            // 
            this.sizeChangablePanel1.Controls.Add(this.labelDrag);
            this.sizeChangablePanel1.Controls.Add(this.sizeChangableComboBox1);
            this.sizeChangablePanel1.Controls.Add(this.sizeChangableButton2);
            this.sizeChangablePanel1.Ext = "Panel";
            this.sizeChangablePanel1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sizeChangablePanel1.Location = new System.Drawing.Point(195, 95);
            this.sizeChangablePanel1.Name = "sizeChangablePanel1";
            this.sizeChangablePanel1.OrgFontsize = 0F;
            this.sizeChangablePanel1.OrgHeight = 0;
            this.sizeChangablePanel1.OrgLeft = 0;
            this.sizeChangablePanel1.OrgTop = 0;
            this.sizeChangablePanel1.OrgWidth = 0;
            this.sizeChangablePanel1.pFontSize = 9F;
            this.sizeChangablePanel1.pHeight = 124;
            this.sizeChangablePanel1.pLeft = 195;
            this.sizeChangablePanel1.pTop = 95;
            this.sizeChangablePanel1.pWidth = 184;
            this.sizeChangablePanel1.Size = new System.Drawing.Size(184, 124);
            this.sizeChangablePanel1.TabIndex = 4;
            this.sizeChangablePanel1.TuneRatio = 1F;
            this.sizeChangablePanel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.sizeChangablePanel1_MouseDown);
            this.sizeChangablePanel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.sizeChangablePanel1_MouseMove);
            // 
            // labelDrag
            // 
            this.labelDrag.AutoSize = true;
            this.labelDrag.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDrag.Location = new System.Drawing.Point(15, 14);
            this.labelDrag.Name = "labelDrag";
            this.labelDrag.Size = new System.Drawing.Size(76, 12);
            this.labelDrag.TabIndex = 2;
            this.labelDrag.Text = "ドラッグできます";
            this.labelDrag.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelDrag_MouseDown);
            this.labelDrag.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelDrag_MouseMove);
            // 
            // sizeChangableComboBox1
            // 
            this.sizeChangableComboBox1.Ext = "ComboBox";
            this.sizeChangableComboBox1.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sizeChangableComboBox1.FormattingEnabled = true;
            this.sizeChangableComboBox1.IsTextSave = false;
            this.sizeChangableComboBox1.Location = new System.Drawing.Point(15, 86);
            this.sizeChangableComboBox1.Name = "sizeChangableComboBox1";
            this.sizeChangableComboBox1.OrgFontsize = 0F;
            this.sizeChangableComboBox1.OrgHeight = 0;
            this.sizeChangableComboBox1.OrgLeft = 0;
            this.sizeChangableComboBox1.OrgTop = 0;
            this.sizeChangableComboBox1.OrgWidth = 0;
            this.sizeChangableComboBox1.pFontSize = 9F;
            this.sizeChangableComboBox1.pHeight = 20;
            this.sizeChangableComboBox1.pLeft = 15;
            this.sizeChangableComboBox1.pTop = 86;
            this.sizeChangableComboBox1.pWidth = 121;
            this.sizeChangableComboBox1.Size = new System.Drawing.Size(121, 20);
            this.sizeChangableComboBox1.TabIndex = 1;
            this.sizeChangableComboBox1.TuneRatio = 1F;
            // 
            // sizeChangableButton2
            // 
            this.sizeChangableButton2.Ext = "Button";
            this.sizeChangableButton2.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.sizeChangableButton2.Location = new System.Drawing.Point(15, 48);
            this.sizeChangableButton2.Name = "sizeChangableButton2";
            this.sizeChangableButton2.OrgFontsize = 0F;
            this.sizeChangableButton2.OrgHeight = 0;
            this.sizeChangableButton2.OrgLeft = 0;
            this.sizeChangableButton2.OrgTop = 0;
            this.sizeChangableButton2.OrgWidth = 0;
            this.sizeChangableButton2.pFontSize = 9F;
            this.sizeChangableButton2.pHeight = 23;
            this.sizeChangableButton2.pLeft = 15;
            this.sizeChangableButton2.pTop = 48;
            this.sizeChangableButton2.pWidth = 75;
            this.sizeChangableButton2.Size = new System.Drawing.Size(75, 23);
            this.sizeChangableButton2.TabIndex = 0;
            this.sizeChangableButton2.Text = "sizeChangableButton2";
            this.sizeChangableButton2.TuneRatio = 1F;
            this.sizeChangableButton2.UseVisualStyleBackColor = true;
            // 
            // SizeText
            // 
            this.SizeText.Ext = "ext";
            this.SizeText.Location = new System.Drawing.Point(195, 12);
            this.SizeText.Name = "SizeText";
            this.SizeText.Size = new System.Drawing.Size(100, 19);
            this.SizeText.TabIndex = 5;
            this.SizeText.Text = "100";
            this.SizeText.TextChanged += new System.EventHandler(this.SizeText_TextChanged);
            // 
            // buttonUp
            // 
            this.buttonUp.Location = new System.Drawing.Point(302, 7);
            this.buttonUp.Name = "buttonUp";
            this.buttonUp.Size = new System.Drawing.Size(32, 23);
            this.buttonUp.TabIndex = 6;
            this.buttonUp.Text = "▲";
            this.buttonUp.UseVisualStyleBackColor = true;
            this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
            // 
            // buttonDown
            // 
            this.buttonDown.Location = new System.Drawing.Point(340, 7);
            this.buttonDown.Name = "buttonDown";
            this.buttonDown.Size = new System.Drawing.Size(32, 23);
            this.buttonDown.TabIndex = 7;
            this.buttonDown.Text = "▼";
            this.buttonDown.UseVisualStyleBackColor = true;
            this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(394, 261);
            this.Controls.Add(this.buttonDown);
            this.Controls.Add(this.buttonUp);
            this.Controls.Add(this.SizeText);
            this.Controls.Add(this.sizeChangablePanel1);
            this.Controls.Add(this.textSavableListBox1);
            this.Controls.Add(this.sizeChangableButton1);
            this.Controls.Add(this.textSavableTextBox1);
            this.Controls.Add(this.textSavableComboBox1);
            this.Name = "Form1";
            this.pLeft = 15;
            this.pTop = 15;
            this.pWidth = 410;
            this.Text = "Form1";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.sizeChangablePanel1.ResumeLayout(false);
            this.sizeChangablePanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private SettingsToAccessDB.TextSavableComboBox textSavableComboBox1;
        private SettingsToAccessDB.TextSavableTextBox textSavableTextBox1;
        private SettingsToAccessDB.SizeChangableButton sizeChangableButton1;
        private SettingsToAccessDB.TextSavableListBox textSavableListBox1;
        private SettingsToAccessDB.SizeChangablePanel sizeChangablePanel1;
        private SettingsToAccessDB.SizeChangableButton sizeChangableButton2;
        private SettingsToAccessDB.TextSavableTextBox SizeText;
        private SettingsToAccessDB.SizeChangableButton buttonUp;
        private SettingsToAccessDB.SizeChangableButton buttonDown;
        private SettingsToAccessDB.SizeChangableComboBox sizeChangableComboBox1;
        private System.Windows.Forms.Label labelDrag;
    }
}
