namespace RestoreGalnomex.View
{
    partial class ErrorPage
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
            this.problems = new System.Windows.Forms.TextBox();
            this.toClipBoard = new System.Windows.Forms.Button();
            this.copiedToClipboard = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            this.Banner.Subtitle = "Please report the following to Customer Services.";
            this.Banner.Title = "Transfer failed";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(441, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "To help diagnose the problem, please provide the following information to Customer Services";
            // 
            // problems
            // 
            this.problems.Location = new System.Drawing.Point(54, 103);
            this.problems.Multiline = true;
            this.problems.Name = "problems";
            this.problems.ReadOnly = true;
            this.problems.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.problems.Size = new System.Drawing.Size(502, 122);
            this.problems.TabIndex = 2;
            // 
            // toClipBoard
            // 
            this.toClipBoard.Location = new System.Drawing.Point(54, 231);
            this.toClipBoard.Name = "toClipBoard";
            this.toClipBoard.Size = new System.Drawing.Size(112, 23);
            this.toClipBoard.TabIndex = 3;
            this.toClipBoard.Text = "&Copy to clipboard";
            this.toClipBoard.UseVisualStyleBackColor = true;
            this.toClipBoard.Click += new System.EventHandler(this.toClipBoard_Click);
            // 
            // copiedToClipboard
            // 
            this.copiedToClipboard.AutoSize = true;
            this.copiedToClipboard.ForeColor = System.Drawing.Color.Blue;
            this.copiedToClipboard.Location = new System.Drawing.Point(172, 236);
            this.copiedToClipboard.Name = "copiedToClipboard";
            this.copiedToClipboard.Size = new System.Drawing.Size(268, 13);
            this.copiedToClipboard.TabIndex = 4;
            this.copiedToClipboard.Text = "(Information copied to clipboard, use 'Paste' to retrieve).";
            this.copiedToClipboard.Visible = false;
            // 
            // ErrorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.copiedToClipboard);
            this.Controls.Add(this.toClipBoard);
            this.Controls.Add(this.problems);
            this.Controls.Add(this.label1);
            this.Name = "ErrorPage";
            this.Size = new System.Drawing.Size(572, 274);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.OnActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.problems, 0);
            this.Controls.SetChildIndex(this.toClipBoard, 0);
            this.Controls.SetChildIndex(this.copiedToClipboard, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox problems;
        private System.Windows.Forms.Button toClipBoard;
        private System.Windows.Forms.Label copiedToClipboard;
    }
}
