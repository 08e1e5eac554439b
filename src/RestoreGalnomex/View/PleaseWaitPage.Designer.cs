namespace RestoreGalnomex.View
{
    partial class PleaseWaitPage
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
            this.pleaseWaitIcon = new System.Windows.Forms.PictureBox();
            this.waitMessage = new System.Windows.Forms.Label();
            this.abortMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pleaseWaitIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            // 
            // pleaseWaitIcon
            // 
            this.pleaseWaitIcon.Image = RestoreGalnomex.Properties.Resources.pleasewait;
            this.pleaseWaitIcon.Location = new System.Drawing.Point(52, 125);
            this.pleaseWaitIcon.Name = "pleaseWaitIcon";
            this.pleaseWaitIcon.Size = new System.Drawing.Size(32, 32);
            this.pleaseWaitIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pleaseWaitIcon.TabIndex = 1;
            this.pleaseWaitIcon.TabStop = false;
            // 
            // waitMessage
            // 
            this.waitMessage.AutoSize = true;
            this.waitMessage.Location = new System.Drawing.Point(91, 134);
            this.waitMessage.Name = "waitMessage";
            this.waitMessage.Size = new System.Drawing.Size(70, 13);
            this.waitMessage.TabIndex = 2;
            this.waitMessage.Text = "Please wait...";
            // 
            // abortMessage
            // 
            this.abortMessage.AutoSize = true;
            this.abortMessage.ForeColor = System.Drawing.Color.Red;
            this.abortMessage.Location = new System.Drawing.Point(91, 154);
            this.abortMessage.Name = "abortMessage";
            this.abortMessage.Size = new System.Drawing.Size(93, 13);
            this.abortMessage.TabIndex = 3;
            this.abortMessage.Text = "Progress aborted..";
            this.abortMessage.Visible = false;
            // 
            // PleaseWaitPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.abortMessage);
            this.Controls.Add(this.waitMessage);
            this.Controls.Add(this.pleaseWaitIcon);
            this.Name = "PleaseWaitPage";
            this.Size = new System.Drawing.Size(572, 274);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActivate);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.pleaseWaitIcon, 0);
            this.Controls.SetChildIndex(this.waitMessage, 0);
            this.Controls.SetChildIndex(this.abortMessage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pleaseWaitIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pleaseWaitIcon;
        private System.Windows.Forms.Label waitMessage;
        private System.Windows.Forms.Label abortMessage;
    }
}
