namespace SyteRo
{
    partial class LoadingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStatusMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelStatusMessage
            // 
            this.labelStatusMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelStatusMessage.Location = new System.Drawing.Point(0, 0);
            this.labelStatusMessage.Name = "labelStatusMessage";
            this.labelStatusMessage.Padding = new System.Windows.Forms.Padding(12);
            this.labelStatusMessage.Size = new System.Drawing.Size(484, 111);
            this.labelStatusMessage.TabIndex = 0;
            this.labelStatusMessage.Text = "Loading";
            this.labelStatusMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 111);
            this.ControlBox = false;
            this.Controls.Add(this.labelStatusMessage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "LoadingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loading";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelStatusMessage;
    }
}
