namespace SelroTro.Kontrahenci
{
    partial class FmWyborKontr
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvKontrahenci;
        private System.Windows.Forms.ColumnHeader chSkrot;
        private System.Windows.Forms.Button btOK;
        private System.Windows.Forms.Button btAnuluj;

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
            lvKontrahenci = new System.Windows.Forms.ListView();
            chSkrot = new System.Windows.Forms.ColumnHeader();
            btOK = new System.Windows.Forms.Button();
            btAnuluj = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lvKontrahenci
            // 
            lvKontrahenci.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvKontrahenci.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chSkrot });
            lvKontrahenci.FullRowSelect = true;
            lvKontrahenci.HideSelection = false;
            lvKontrahenci.Location = new System.Drawing.Point(12, 12);
            lvKontrahenci.MultiSelect = false;
            lvKontrahenci.Name = "lvKontrahenci";
            lvKontrahenci.Size = new System.Drawing.Size(336, 305);
            lvKontrahenci.TabIndex = 0;
            lvKontrahenci.UseCompatibleStateImageBehavior = false;
            lvKontrahenci.View = System.Windows.Forms.View.Details;
            lvKontrahenci.DoubleClick += lvKontrahenci_DoubleClick;
            // 
            // chSkrot
            // 
            chSkrot.Text = "Skrót";
            chSkrot.Width = 300;
            // 
            // btOK
            // 
            btOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btOK.Location = new System.Drawing.Point(192, 325);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.TabIndex = 1;
            btOK.Text = "OK";
            btOK.UseVisualStyleBackColor = true;
            btOK.Click += btOK_Click;
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btAnuluj.Location = new System.Drawing.Point(273, 325);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 2;
            btAnuluj.Text = "Anuluj";
            btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmWyborKontr
            // 
            AcceptButton = btOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btAnuluj;
            ClientSize = new System.Drawing.Size(360, 360);
            Controls.Add(btAnuluj);
            Controls.Add(btOK);
            Controls.Add(lvKontrahenci);
            MinimizeBox = false;
            Name = "FmWyborKontr";
            ShowInTaskbar = false;
            Text = "Wybór kontrahenta";
            ResumeLayout(false);
        }

        #endregion
    }
}
