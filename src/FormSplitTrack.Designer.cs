namespace WavCutter
{
    partial class FormSplitTrack
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the resources used by the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// Initializes the form components.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplitTrack));
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSplit = new System.Windows.Forms.Button();
            this.centerLine = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.progressLine = new System.Windows.Forms.Label();
            this.lblLeftTime = new System.Windows.Forms.Label();
            this.lblRightTime = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSplit
            // 
            resources.ApplyResources(this.btnSplit, "btnSplit");
            this.btnSplit.Name = "btnSplit";
            this.btnSplit.UseVisualStyleBackColor = true;
            this.btnSplit.Click += new System.EventHandler(this.btnSplit_Click);
            // 
            // centerLine
            // 
            resources.ApplyResources(this.centerLine, "centerLine");
            this.centerLine.BackColor = System.Drawing.Color.Red;
            this.centerLine.ForeColor = System.Drawing.Color.Red;
            this.centerLine.Name = "centerLine";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // progressLine
            // 
            resources.ApplyResources(this.progressLine, "progressLine");
            this.progressLine.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.progressLine.Name = "progressLine";
            // 
            // lblLeftTime
            // 
            resources.ApplyResources(this.lblLeftTime, "lblLeftTime");
            this.lblLeftTime.Name = "lblLeftTime";
            // 
            // lblRightTime
            // 
            resources.ApplyResources(this.lblRightTime, "lblRightTime");
            this.lblRightTime.Name = "lblRightTime";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FormSplitTrack
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblRightTime);
            this.Controls.Add(this.lblLeftTime);
            this.Controls.Add(this.progressLine);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSplit);
            this.Controls.Add(this.centerLine);
            this.Controls.Add(this.pictureBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSplitTrack";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSplitTrack_FormClosing);
            this.Load += new System.EventHandler(this.FormSplitTrack_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSplit;
        private System.Windows.Forms.Label centerLine;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label progressLine;
        private System.Windows.Forms.Label lblLeftTime;
        private System.Windows.Forms.Label lblRightTime;
        private System.Windows.Forms.Label label3;
    }
}
