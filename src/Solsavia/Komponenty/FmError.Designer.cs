namespace SelroTro.Komponenty
{
    partial class FmError
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbKomunikat;
        private System.Windows.Forms.TextBox edWyjatek;
        private System.Windows.Forms.Button btOK;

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
            lbKomunikat = new System.Windows.Forms.Label();
            edWyjatek = new System.Windows.Forms.TextBox();
            btOK = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lbKomunikat
            // 
            lbKomunikat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lbKomunikat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            lbKomunikat.Location = new System.Drawing.Point(12, 9);
            lbKomunikat.Name = "lbKomunikat";
            lbKomunikat.Size = new System.Drawing.Size(460, 35);
            lbKomunikat.TabIndex = 0;
            lbKomunikat.Text = "komunikat";
            // 
            // edWyjatek
            // 
            edWyjatek.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            edWyjatek.Location = new System.Drawing.Point(12, 47);
            edWyjatek.Multiline = true;
            edWyjatek.Name = "edWyjatek";
            edWyjatek.ReadOnly = true;
            edWyjatek.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            edWyjatek.Size = new System.Drawing.Size(460, 170);
            edWyjatek.TabIndex = 1;
            edWyjatek.WordWrap = false;
            // 
            // btOK
            // 
            btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btOK.Location = new System.Drawing.Point(397, 226);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.TabIndex = 2;
            btOK.Text = "OK";
            btOK.UseVisualStyleBackColor = true;
            // 
            // FmError
            // 
            AcceptButton = btOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(484, 261);
            Controls.Add(btOK);
            Controls.Add(edWyjatek);
            Controls.Add(lbKomunikat);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmError";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Błąd";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
