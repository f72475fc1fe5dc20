namespace SelroTro.Artykuly
{
    partial class FmWlasciwosciPozycji
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lbArtykul;
        private System.Windows.Forms.Label lbIlosc;
        private System.Windows.Forms.NumericUpDown edIlosc;
        private System.Windows.Forms.Label lbDostawy;
        private System.Windows.Forms.ListView lvDostawy;
        private System.Windows.Forms.ColumnHeader chData;
        private System.Windows.Forms.ColumnHeader chPozostalo;
        private System.Windows.Forms.ColumnHeader chCenaZakupu;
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
            lbArtykul = new System.Windows.Forms.Label();
            lbIlosc = new System.Windows.Forms.Label();
            edIlosc = new System.Windows.Forms.NumericUpDown();
            lbDostawy = new System.Windows.Forms.Label();
            lvDostawy = new System.Windows.Forms.ListView();
            chData = new System.Windows.Forms.ColumnHeader();
            chPozostalo = new System.Windows.Forms.ColumnHeader();
            chCenaZakupu = new System.Windows.Forms.ColumnHeader();
            btOK = new System.Windows.Forms.Button();
            btAnuluj = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(edIlosc)).BeginInit();
            SuspendLayout();
            // 
            // lbArtykul
            // 
            lbArtykul.AutoSize = true;
            lbArtykul.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            lbArtykul.Location = new System.Drawing.Point(12, 12);
            lbArtykul.Name = "lbArtykul";
            lbArtykul.Size = new System.Drawing.Size(0, 13);
            lbArtykul.TabIndex = 4;
            // 
            // lbIlosc
            // 
            lbIlosc.AutoSize = true;
            lbIlosc.Location = new System.Drawing.Point(12, 42);
            lbIlosc.Name = "lbIlosc";
            lbIlosc.Size = new System.Drawing.Size(29, 13);
            lbIlosc.TabIndex = 5;
            lbIlosc.Text = "Ilość";
            // 
            // edIlosc
            // 
            edIlosc.DecimalPlaces = 2;
            edIlosc.Location = new System.Drawing.Point(90, 40);
            edIlosc.Maximum = new decimal(new int[] { 999999999, 0, 0, 0 });
            edIlosc.Name = "edIlosc";
            edIlosc.Size = new System.Drawing.Size(120, 20);
            edIlosc.TabIndex = 0;
            // 
            // lbDostawy
            // 
            lbDostawy.AutoSize = true;
            lbDostawy.Location = new System.Drawing.Point(12, 72);
            lbDostawy.Name = "lbDostawy";
            lbDostawy.Size = new System.Drawing.Size(48, 13);
            lbDostawy.TabIndex = 6;
            lbDostawy.Text = "Dostawy";
            // 
            // lvDostawy
            // 
            lvDostawy.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { chData, chPozostalo, chCenaZakupu });
            lvDostawy.FullRowSelect = true;
            lvDostawy.HideSelection = false;
            lvDostawy.Location = new System.Drawing.Point(12, 90);
            lvDostawy.MultiSelect = false;
            lvDostawy.Name = "lvDostawy";
            lvDostawy.Size = new System.Drawing.Size(360, 150);
            lvDostawy.TabIndex = 1;
            lvDostawy.UseCompatibleStateImageBehavior = false;
            lvDostawy.View = System.Windows.Forms.View.Details;
            // 
            // chData
            // 
            chData.Text = "Data";
            chData.Width = 100;
            // 
            // chPozostalo
            // 
            chPozostalo.Text = "Pozostało";
            chPozostalo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            chPozostalo.Width = 100;
            // 
            // chCenaZakupu
            // 
            chCenaZakupu.Text = "Cena zakupu";
            chCenaZakupu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            chCenaZakupu.Width = 120;
            // 
            // btOK
            // 
            btOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btOK.Location = new System.Drawing.Point(216, 250);
            btOK.Name = "btOK";
            btOK.Size = new System.Drawing.Size(75, 23);
            btOK.TabIndex = 2;
            btOK.Text = "OK";
            btOK.UseVisualStyleBackColor = true;
            // 
            // btAnuluj
            // 
            btAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btAnuluj.Location = new System.Drawing.Point(297, 250);
            btAnuluj.Name = "btAnuluj";
            btAnuluj.Size = new System.Drawing.Size(75, 23);
            btAnuluj.TabIndex = 3;
            btAnuluj.Text = "Anuluj";
            btAnuluj.UseVisualStyleBackColor = true;
            // 
            // FmWlasciwosciPozycji
            // 
            AcceptButton = btOK;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = btAnuluj;
            ClientSize = new System.Drawing.Size(384, 285);
            Controls.Add(btAnuluj);
            Controls.Add(btOK);
            Controls.Add(lvDostawy);
            Controls.Add(lbDostawy);
            Controls.Add(edIlosc);
            Controls.Add(lbIlosc);
            Controls.Add(lbArtykul);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FmWlasciwosciPozycji";
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Właściwości pozycji";
            ((System.ComponentModel.ISupportInitialize)(edIlosc)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
