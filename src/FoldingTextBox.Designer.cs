namespace ScriTra2
{
    partial class FoldingTextBox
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.WorkingAera = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // WorkingAera
            // 
            this.WorkingAera.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.WorkingAera.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.WorkingAera.Location = new System.Drawing.Point(62, 0);
            this.WorkingAera.Name = "WorkingAera";
            this.WorkingAera.Size = new System.Drawing.Size(268, 151);
            this.WorkingAera.TabIndex = 2;
            this.WorkingAera.Text = "";
            this.WorkingAera.HScroll += new System.EventHandler(this.WorkingAera_HScroll);
            this.WorkingAera.VScroll += new System.EventHandler(this.WorkingAera_VScroll);
            this.WorkingAera.MouseClick += new System.Windows.Forms.MouseEventHandler(this.WorkingAera_MouseClick);
            this.WorkingAera.KeyDown += new System.Windows.Forms.KeyEventHandler(this.WorkingAera_KeyDown);
            this.WorkingAera.KeyUp += new System.Windows.Forms.KeyEventHandler(this.WorkingAera_KeyUp);
            this.WorkingAera.Resize += new System.EventHandler(this.WorkingAera_Resize);
            // 
            // FoldingTextBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.WorkingAera);
            this.Name = "FoldingTextBox";
            this.Size = new System.Drawing.Size(330, 151);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.RichTextBox WorkingAera;
    }
}
