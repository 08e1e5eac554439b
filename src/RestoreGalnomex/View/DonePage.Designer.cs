namespace RestoreGalnomex.View
{
    partial class DonePage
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
            this.label1 = new System.Windows.Forms.Label();
            this.finishAction = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            this.Banner.Subtitle = "Galnomex has been restored to this PC.";
            this.Banner.Title = "Transfer complete";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(44, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(497, 30);
            this.label1.TabIndex = 1;
            this.label1.Text = "Galnomex, its tax years, their payroll data and your reports have been restored.";
            // 
            // finishAction
            // 
            this.finishAction.Location = new System.Drawing.Point(44, 130);
            this.finishAction.Name = "finishAction";
            this.finishAction.Size = new System.Drawing.Size(497, 30);
            this.finishAction.TabIndex = 2;
            // 
            // DonePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.finishAction);
            this.Controls.Add(this.label1);
            this.Name = "DonePage";
            this.Size = new System.Drawing.Size(572, 274);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.OnClickedFinished);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label finishAction;
    }
}
