namespace ScriTra2
{
    partial class ScriptExtracter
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptExtracter));
            this.btnFoldAll = new System.Windows.Forms.Button();
            this.btnHideInner = new System.Windows.Forms.Button();
            this.labFileName = new System.Windows.Forms.Label();
            this.TranslateStatus = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DisplayAera = new FoldingTextBox();
            this.btnRebuild = new System.Windows.Forms.Button();
            this.TraContainer = new System.Windows.Forms.SplitContainer();
            this.OriTextDisplay = new System.Windows.Forms.RichTextBox();
            this.TranslateBox = new System.Windows.Forms.RichTextBox();
            this.lblFilterStatus = new System.Windows.Forms.Label();
            this.ToolTipOri = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TraContainer)).BeginInit();
            this.TraContainer.Panel1.SuspendLayout();
            this.TraContainer.Panel2.SuspendLayout();
            this.TraContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnFoldAll
            // 
            this.btnFoldAll.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnFoldAll.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFoldAll.Location = new System.Drawing.Point(0, 0);
            this.btnFoldAll.Margin = new System.Windows.Forms.Padding(0);
            this.btnFoldAll.Name = "btnFoldAll";
            this.btnFoldAll.Size = new System.Drawing.Size(63, 20);
            this.btnFoldAll.TabIndex = 1;
            this.btnFoldAll.Text = "折叠所有";
            this.btnFoldAll.UseVisualStyleBackColor = true;
            this.btnFoldAll.Click += new System.EventHandler(this.btnFoldAll_Click);
            // 
            // btnHideInner
            // 
            this.btnHideInner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHideInner.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHideInner.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnHideInner.Location = new System.Drawing.Point(295, 0);
            this.btnHideInner.Margin = new System.Windows.Forms.Padding(0);
            this.btnHideInner.Name = "btnHideInner";
            this.btnHideInner.Size = new System.Drawing.Size(62, 20);
            this.btnHideInner.TabIndex = 2;
            this.btnHideInner.Text = "隐藏脚本";
            this.btnHideInner.UseVisualStyleBackColor = true;
            this.btnHideInner.Click += new System.EventHandler(this.btnHideInner_Click);
            // 
            // labFileName
            // 
            this.labFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.labFileName.BackColor = System.Drawing.Color.Black;
            this.labFileName.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labFileName.ForeColor = System.Drawing.Color.Lime;
            this.labFileName.Location = new System.Drawing.Point(66, 0);
            this.labFileName.Name = "labFileName";
            this.labFileName.Size = new System.Drawing.Size(226, 20);
            this.labFileName.TabIndex = 3;
            this.labFileName.Text = "没有打开文件";
            this.labFileName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TranslateStatus
            // 
            this.TranslateStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TranslateStatus.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TranslateStatus.Location = new System.Drawing.Point(120, 267);
            this.TranslateStatus.Name = "TranslateStatus";
            this.TranslateStatus.Size = new System.Drawing.Size(183, 27);
            this.TranslateStatus.TabIndex = 9;
            this.TranslateStatus.Text = "正在编辑第1行第2分词";
            this.TranslateStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnBack.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnBack.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnBack.Location = new System.Drawing.Point(67, 266);
            this.btnBack.Margin = new System.Windows.Forms.Padding(0);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(50, 28);
            this.btnBack.TabIndex = 8;
            this.btnBack.Text = "上一行";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSubmit.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(306, 266);
            this.btnSubmit.Margin = new System.Windows.Forms.Padding(0);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(50, 28);
            this.btnSubmit.TabIndex = 7;
            this.btnSubmit.Text = "下一行";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 21);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.DisplayAera);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.btnRebuild);
            this.splitContainer1.Panel2.Controls.Add(this.TraContainer);
            this.splitContainer1.Size = new System.Drawing.Size(358, 246);
            this.splitContainer1.SplitterDistance = 179;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 10;
            // 
            // DisplayAera
            // 
            this.DisplayAera.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DisplayAera.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayAera.Child = null;
            this.DisplayAera.CodePage = ((System.Text.Encoding)(resources.GetObject("DisplayAera.CodePage")));
            this.DisplayAera.LineNumberBackColor = System.Drawing.SystemColors.Control;
            this.DisplayAera.LineNumberBackColorHighlight = System.Drawing.Color.Green;
            this.DisplayAera.LineNumberFont = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisplayAera.LineNumberForeColor = System.Drawing.SystemColors.ControlText;
            this.DisplayAera.LineNumberForeColorHighlight = System.Drawing.Color.White;
            this.DisplayAera.Location = new System.Drawing.Point(0, 0);
            this.DisplayAera.Name = "DisplayAera";
            this.DisplayAera.ScrollLock = false;
            this.DisplayAera.Size = new System.Drawing.Size(358, 179);
            this.DisplayAera.TabIndex = 1;
            // 
            // btnRebuild
            // 
            this.btnRebuild.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRebuild.BackColor = System.Drawing.Color.Red;
            this.btnRebuild.Enabled = false;
            this.btnRebuild.Font = new System.Drawing.Font("SimSun", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRebuild.ForeColor = System.Drawing.Color.White;
            this.btnRebuild.Location = new System.Drawing.Point(3, 0);
            this.btnRebuild.Name = "btnRebuild";
            this.btnRebuild.Size = new System.Drawing.Size(60, 63);
            this.btnRebuild.TabIndex = 10;
            this.btnRebuild.Text = "重建";
            this.btnRebuild.UseVisualStyleBackColor = false;
            this.btnRebuild.EnabledChanged += new System.EventHandler(this.btnRebuild_EnabledChanged);
            this.btnRebuild.Click += new System.EventHandler(this.btnRebuild_Click);
            // 
            // TraContainer
            // 
            this.TraContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TraContainer.Location = new System.Drawing.Point(66, 0);
            this.TraContainer.Margin = new System.Windows.Forms.Padding(0);
            this.TraContainer.Name = "TraContainer";
            this.TraContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // TraContainer.Panel1
            // 
            this.TraContainer.Panel1.Controls.Add(this.OriTextDisplay);
            this.TraContainer.Panel1MinSize = 0;
            // 
            // TraContainer.Panel2
            // 
            this.TraContainer.Panel2.Controls.Add(this.TranslateBox);
            this.TraContainer.Size = new System.Drawing.Size(291, 75);
            this.TraContainer.SplitterDistance = 25;
            this.TraContainer.SplitterWidth = 3;
            this.TraContainer.TabIndex = 9;
            this.TraContainer.DoubleClick += new System.EventHandler(this.TraContainer_DoubleClick);
            // 
            // OriTextDisplay
            // 
            this.OriTextDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.OriTextDisplay.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.OriTextDisplay.Enabled = false;
            this.OriTextDisplay.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OriTextDisplay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.OriTextDisplay.Location = new System.Drawing.Point(0, 0);
            this.OriTextDisplay.Name = "OriTextDisplay";
            this.OriTextDisplay.ReadOnly = true;
            this.OriTextDisplay.Size = new System.Drawing.Size(291, 22);
            this.OriTextDisplay.TabIndex = 0;
            this.OriTextDisplay.Text = "";
            // 
            // TranslateBox
            // 
            this.TranslateBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.TranslateBox.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TranslateBox.Location = new System.Drawing.Point(0, 0);
            this.TranslateBox.Name = "TranslateBox";
            this.TranslateBox.Size = new System.Drawing.Size(291, 37);
            this.TranslateBox.TabIndex = 0;
            this.TranslateBox.Text = "";
            this.TranslateBox.SelectionChanged += new System.EventHandler(this.TranslateBox_TextChanged);
            this.TranslateBox.Click += new System.EventHandler(this.TranslateBox_TextChanged);
            this.TranslateBox.TextChanged += new System.EventHandler(this.TranslateBox_TextChanged);
            this.TranslateBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TranslateBox_KeyPress);
            // 
            // lblFilterStatus
            // 
            this.lblFilterStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFilterStatus.AutoSize = true;
            this.lblFilterStatus.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblFilterStatus.Font = new System.Drawing.Font("Segoe Keycaps", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFilterStatus.ForeColor = System.Drawing.Color.Red;
            this.lblFilterStatus.Location = new System.Drawing.Point(-4, 267);
            this.lblFilterStatus.Name = "lblFilterStatus";
            this.lblFilterStatus.Size = new System.Drawing.Size(67, 28);
            this.lblFilterStatus.TabIndex = 11;
            this.lblFilterStatus.Text = "CLPN\r\nISRR";
            this.lblFilterStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ScriptExtracter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblFilterStatus);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.TranslateStatus);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.labFileName);
            this.Controls.Add(this.btnHideInner);
            this.Controls.Add(this.btnFoldAll);
            this.Name = "ScriptExtracter";
            this.Size = new System.Drawing.Size(358, 296);
            this.Load += new System.EventHandler(this.ScriptExtracter_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.TraContainer.Panel1.ResumeLayout(false);
            this.TraContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TraContainer)).EndInit();
            this.TraContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnFoldAll;
        private System.Windows.Forms.Button btnHideInner;
        private System.Windows.Forms.Label labFileName;
        private System.Windows.Forms.Label TranslateStatus;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer TraContainer;
        private System.Windows.Forms.RichTextBox OriTextDisplay;
        private System.Windows.Forms.ToolTip ToolTipOri;
        public FoldingTextBox DisplayAera;
        public System.Windows.Forms.RichTextBox TranslateBox;
        private System.Windows.Forms.Label lblFilterStatus;
        public System.Windows.Forms.Button btnRebuild;
    }
}
