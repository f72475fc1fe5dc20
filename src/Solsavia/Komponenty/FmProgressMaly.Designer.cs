namespace SelroTro.Komponenty
{
    partial class FmProgressMaly
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbCzekaj;
        private System.Windows.Forms.ProgressBar pbPostep;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lbCzekaj = new System.Windows.Forms.Label();
            pbPostep = new System.Windows.Forms.ProgressBar();
            SuspendLayout();
            // 
            // lbCzekaj
            // 
            lbCzekaj.Location = new System.Drawing.Point(12, 9);
            lbCzekaj.Name = "lbCzekaj";
            lbCzekaj.Size = new System.Drawing.Size(216, 18);
            lbCzekaj.TabIndex = 0;
            lbCzekaj.Text = "Proszę czekać...";
            lbCzekaj.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbPostep
            // 
            pbPostep.Location = new System.Drawing.Point(12, 32);
            pbPostep.Name = "pbPostep";
            pbPostep.Size = new System.Drawing.Size(216, 16);
            pbPostep.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            pbPostep.TabIndex = 1;
            // 
            // FmProgressMaly
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(240, 60);
            ControlBox = false;
            Controls.Add(pbPostep);
            Controls.Add(lbCzekaj);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FmProgressMaly";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Proszę czekać...";
            TopMost = true;
            ResumeLayout(false);
        }

        #endregion
    }
}
