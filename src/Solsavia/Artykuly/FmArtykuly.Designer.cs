namespace SelroTro.Artykuly
{
    partial class FmArtykuly
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lvArtykuly;
        private System.Windows.Forms.ColumnHeader chPrefiks;
        private System.Windows.Forms.ColumnHeader chIndeks;
        private System.Windows.Forms.ColumnHeader chNazwa;
        private System.Windows.Forms.ColumnHeader chStan;
        private System.Windows.Forms.Button btWybierz;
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
            lvArtykuly = new System.Windows.Forms.ListView();
            chPrefiks = new System.Windows.Forms.ColumnHeader();
            chIndeks = new System.Windows.Forms.ColumnHeader();
            chNazwa = new System.Windows.Forms.ColumnHeader();
            chStan = new System.Windows.Forms.ColumnHeader();
            btWybierz = new System.Windows.Forms.Button();
            btAnuluj = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // lvArtykuly
            // 
            lvArtykuly.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lvArtykuly.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chPrefiks, chIndeks, chNazwa, chStan });
            lvArtykuly.FullRowSelect = true;
            lvArtykuly.HideSelection = false;
            lvArtykuly.Location = new System.Drawing.Point(12, 12);
            lvArtykuly.MultiSelect = false;
            lvArtykuly.Name = "lvArtykuly";
            lvArtykuly.Size = new System.Drawing.Size(616, 385);
            lvArtykuly.TabIndex = 0;
            lvArtykuly.UseCompatibleStateImageBehavior = false;
            lvArtykuly.View = System.Windows.Forms.View.Details;
            lvArtykuly.DoubleClick += lvArtykuly_DoubleClick;
            lvArtykuly.KeyDown += lvArtykuly_KeyDown;
            // 
            // chPrefiks
            // 
            chPrefiks.Text = "Prefiks";
            chPrefiks.Width = 80;
            // 
            // chIndeks
            // 
            chIndeks.Text = "Indeks";
            chIndeks.Width = 120;
            // 
            // chNazwa
            // 
            chNazwa.Text = "Nazwa";
            chNazwa.Width = 300;
            // 
            // chStan
            // 
            chStan.Text = "Stan";
            chStan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            chStan.Width = 90;
            // 
            // btWybierz
            // 
            btWybierz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btWybierz.Location = new System.Drawing.Point(472, 405);
            btWybierz.Name = "btWybierz";
            btWybierz.Size = new System.Drawing.Size(75, 23);
            btWybierz.TabIndex = 1;
            btWybierz.Text = "Wybierz";
            btWybierz.UseVisualStyleBackColor = true;
            btWybierz.Click += btWybierz_Click;
            // 
            // btAnuluj
            // 
            btAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btAnuluj.Location = new System.Drawing.Point(553, 405);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 2;
            btAnuluj.Text = "Anuluj";
            btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmArtykuly
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btAnuluj;
            ClientSize = new System.Drawing.Size(640, 440);
            Controls.Add(btAnuluj);
            Controls.Add(btWybierz);
            Controls.Add(lvArtykuly);
            MinimizeBox = false;
            Name = "FmArtykuly";
            ShowInTaskbar = false;
            Text = "Artykuły";
            ResumeLayout(false);
        }

        #endregion
    }
}
