namespace WavCutter
{
    partial class FormInfo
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInfo));
            this.label1 = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.txReadMe = new System.Windows.Forms.TextBox();
            this.btnOpenWeb = new System.Windows.Forms.Button();
            this.btnOpenEmail = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblVersion
            // 
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // lblCopyright
            // 
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // txReadMe
            // 
            resources.ApplyResources(this.txReadMe, "txReadMe");
            this.txReadMe.Name = "txReadMe";
            // 
            // btnOpenWeb
            // 
            resources.ApplyResources(this.btnOpenWeb, "btnOpenWeb");
            this.btnOpenWeb.Name = "btnOpenWeb";
            this.btnOpenWeb.UseVisualStyleBackColor = true;
            this.btnOpenWeb.Click += new System.EventHandler(this.BtnOpenWeb_Click);
            // 
            // btnOpenEmail
            // 
            resources.ApplyResources(this.btnOpenEmail, "btnOpenEmail");
            this.btnOpenEmail.Name = "btnOpenEmail";
            this.btnOpenEmail.UseVisualStyleBackColor = true;
            this.btnOpenEmail.Click += new System.EventHandler(this.BtnOpenEmail_Click);
            // 
            // FormInfo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnOpenEmail);
            this.Controls.Add(this.btnOpenWeb);
            this.Controls.Add(this.txReadMe);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormInfo";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormInfo_FormClosing);
            this.Load += new System.EventHandler(this.FormInfo_Load);
            this.Shown += new System.EventHandler(this.FormInfo_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
