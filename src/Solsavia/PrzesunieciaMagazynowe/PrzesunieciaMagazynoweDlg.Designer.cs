namespace SelroTro.PrzesunieciaMagazynowe
{
    partial class FmPrzesunieciaMag
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripButton btUsunWszystko;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton btUsun;
        private System.Windows.Forms.ToolStripButton btArtykul;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader6;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader5;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader7;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader4;
        private System.Windows.Forms.ToolStripButton btKontrahent;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.Button btUtworzMM;
        private SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader containerListViewColumnHeader8;
        private System.Windows.Forms.CheckBox chbDrukujUwagi;
        private System.Windows.Forms.TextBox edUwagi;
        private System.Windows.Forms.Label lbUwagi;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TextBox edBruttoPLN;
        private System.Windows.Forms.TextBox edVatPLN;
        private System.Windows.Forms.TextBox edNettoPLN;
        private System.Windows.Forms.TextBox edIlosc;
        private System.Windows.Forms.TextBox edLiczbaPozycji;
        private System.Windows.Forms.Label lbNettoPLNOpis;
        private System.Windows.Forms.Label lbBruttoPLNOpis;
        private System.Windows.Forms.Label lbLiczbaPozycjiOpis;
        private System.Windows.Forms.Label lbVatPLNOpis;
        private System.Windows.Forms.Label lbIloscOpis;
        private SelroTro.Komponenty.TreeList.FilterTextBox filterTextBox1;
        private SelroTro.Komponenty.TreeList.ContainerListView clvPozycje;
        private System.Windows.Forms.Label edDataWystawienia;
        private System.Windows.Forms.Label lbDataWystawienia;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cbMagazynDocelowy;
        private System.Windows.Forms.ComboBox cbMagazynZrodlo;
        private System.Windows.Forms.Label lbMagazynZrodlo;
        private System.Windows.Forms.Label lbMagazynDocelowy;
        private Komponenty.kLinia kLinia1;
        private System.Windows.Forms.ComboBox cbFiliaDocelowa;
        private System.Windows.Forms.Label edFiliaZrodlowa;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage pMM;
        private System.Windows.Forms.ToolStripButton btEdytuj;
        private System.Windows.Forms.ToolStripButton btImport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.Button btZamknij;
        private System.Windows.Forms.Panel panSkan;
        private System.Windows.Forms.Button btWyczyscSkan;
        private System.Windows.Forms.Button btZatwierdzSkan;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.NumericUpDown edIloscSkan;
        private System.Windows.Forms.TextBox edKod;
        private System.Windows.Forms.Panel panLista;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton btSkanowanie;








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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPrzesunieciaMag));
            btUsunWszystko = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            btUsun = new System.Windows.Forms.ToolStripButton();
            btArtykul = new System.Windows.Forms.ToolStripButton();
            containerListViewColumnHeader6 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader5 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader7 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            containerListViewColumnHeader4 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            btKontrahent = new System.Windows.Forms.ToolStripButton();
            toolStrip1 = new System.Windows.Forms.ToolStrip();
            btImport = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            btEdytuj = new System.Windows.Forms.ToolStripButton();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            btSkanowanie = new System.Windows.Forms.ToolStripButton();
            btUtworzMM = new System.Windows.Forms.Button();
            containerListViewColumnHeader8 = new SelroTro.Komponenty.TreeList.ContainerListViewColumnHeader();
            chbDrukujUwagi = new System.Windows.Forms.CheckBox();
            edUwagi = new System.Windows.Forms.TextBox();
            lbUwagi = new System.Windows.Forms.Label();
            panel3 = new System.Windows.Forms.Panel();
            edBruttoPLN = new System.Windows.Forms.TextBox();
            edVatPLN = new System.Windows.Forms.TextBox();
            edNettoPLN = new System.Windows.Forms.TextBox();
            edIlosc = new System.Windows.Forms.TextBox();
            edLiczbaPozycji = new System.Windows.Forms.TextBox();
            lbNettoPLNOpis = new System.Windows.Forms.Label();
            lbBruttoPLNOpis = new System.Windows.Forms.Label();
            lbLiczbaPozycjiOpis = new System.Windows.Forms.Label();
            lbVatPLNOpis = new System.Windows.Forms.Label();
            lbIloscOpis = new System.Windows.Forms.Label();
            filterTextBox1 = new SelroTro.Komponenty.TreeList.FilterTextBox();
            clvPozycje = new SelroTro.Komponenty.TreeList.ContainerListView();
            edDataWystawienia = new System.Windows.Forms.Label();
            lbDataWystawienia = new System.Windows.Forms.Label();
            groupBox1 = new System.Windows.Forms.GroupBox();
            kLinia1 = new Komponenty.kLinia();
            cbMagazynZrodlo = new System.Windows.Forms.ComboBox();
            lbMagazynDocelowy = new System.Windows.Forms.Label();
            cbFiliaDocelowa = new System.Windows.Forms.ComboBox();
            lbMagazynZrodlo = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            cbMagazynDocelowy = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            edFiliaZrodlowa = new System.Windows.Forms.Label();
            tabControl1 = new System.Windows.Forms.TabControl();
            pMM = new System.Windows.Forms.TabPage();
            panLista = new System.Windows.Forms.Panel();
            panSkan = new System.Windows.Forms.Panel();
            btWyczyscSkan = new System.Windows.Forms.Button();
            btZatwierdzSkan = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            edIloscSkan = new System.Windows.Forms.NumericUpDown();
            edKod = new System.Windows.Forms.TextBox();
            btZamknij = new System.Windows.Forms.Button();
            toolStrip1.SuspendLayout();
            panel3.SuspendLayout();
            groupBox1.SuspendLayout();
            tabControl1.SuspendLayout();
            pMM.SuspendLayout();
            panLista.SuspendLayout();
            panSkan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(edIloscSkan)).BeginInit();
            SuspendLayout();
            // 
            // btUsunWszystko
            // 
            btUsunWszystko.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btUsunWszystko.Image = (System.Drawing.Image)resources.GetObject("btUsunWszystko.Image");
            btUsunWszystko.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btUsunWszystko.ImageTransparentColor = System.Drawing.Color.Magenta;
            btUsunWszystko.Name = "btUsunWszystko";
            btUsunWszystko.Size = new System.Drawing.Size(25, 30);
            btUsunWszystko.Text = "Usuń wszystko";
            btUsunWszystko.Click += btUsunWszystko_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 33);
            // 
            // btUsun
            // 
            btUsun.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btUsun.Image = (System.Drawing.Image)resources.GetObject("btUsun.Image");
            btUsun.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btUsun.ImageTransparentColor = System.Drawing.Color.Magenta;
            btUsun.Name = "btUsun";
            btUsun.Size = new System.Drawing.Size(25, 30);
            btUsun.Text = "Usuń";
            btUsun.Click += btUsun_Click;
            // 
            // btArtykul
            // 
            btArtykul.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btArtykul.Image = (System.Drawing.Image)resources.GetObject("btArtykul.Image");
            btArtykul.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btArtykul.ImageTransparentColor = System.Drawing.Color.Magenta;
            btArtykul.Name = "btArtykul";
            btArtykul.Size = new System.Drawing.Size(28, 30);
            btArtykul.Text = "Wybór artykułu";
            btArtykul.Click += btArtykul_Click;
            // 
            // containerListViewColumnHeader6
            // 
            containerListViewColumnHeader6.ContentAlign = System.Drawing.ContentAlignment.MiddleCenter;
            containerListViewColumnHeader6.CustomSortTag = null;
            containerListViewColumnHeader6.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader6.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader6.OmitFixedSortColumn = false;
            containerListViewColumnHeader6.Tag = null;
            containerListViewColumnHeader6.Text = "ilosc";
            // 
            // containerListViewColumnHeader5
            // 
            containerListViewColumnHeader5.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            containerListViewColumnHeader5.CustomSortTag = null;
            containerListViewColumnHeader5.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader5.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader5.OmitFixedSortColumn = false;
            containerListViewColumnHeader5.Tag = null;
            containerListViewColumnHeader5.Text = "indeks";
            containerListViewColumnHeader5.Width = 100;
            // 
            // containerListViewColumnHeader7
            // 
            containerListViewColumnHeader7.ContentAlign = System.Drawing.ContentAlignment.MiddleRight;
            containerListViewColumnHeader7.CustomSortTag = null;
            containerListViewColumnHeader7.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader7.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader7.OmitFixedSortColumn = false;
            containerListViewColumnHeader7.Tag = null;
            containerListViewColumnHeader7.Text = "netto";
            // 
            // containerListViewColumnHeader4
            // 
            containerListViewColumnHeader4.CustomSortTag = null;
            containerListViewColumnHeader4.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader4.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader4.OmitFixedSortColumn = false;
            containerListViewColumnHeader4.Tag = null;
            containerListViewColumnHeader4.Text = "prefiks";
            containerListViewColumnHeader4.Width = 80;
            // 
            // btKontrahent
            // 
            btKontrahent.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btKontrahent.Image = (System.Drawing.Image)resources.GetObject("btKontrahent.Image");
            btKontrahent.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btKontrahent.ImageTransparentColor = System.Drawing.Color.Magenta;
            btKontrahent.Name = "btKontrahent";
            btKontrahent.Size = new System.Drawing.Size(26, 30);
            btKontrahent.Text = "Wybór kontrahenta";
            btKontrahent.ToolTipText = "Wybór kontrahenta";
            btKontrahent.Click += btKontrahent_Click;
            // 
            // toolStrip1
            // 
            toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { btKontrahent, toolStripSeparator3, btArtykul, btImport, toolStripSeparator1, btEdytuj, btUsun, btUsunWszystko, toolStripSeparator2, btSkanowanie });
            toolStrip1.Location = new System.Drawing.Point(0, 0);
            toolStrip1.Name = "toolStrip1";
            toolStrip1.Size = new System.Drawing.Size(1151, 33);
            toolStrip1.TabIndex = 38;
            toolStrip1.Text = "toolStrip1";
            // 
            // btImport
            // 
            btImport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btImport.Image = (System.Drawing.Image)resources.GetObject("btImport.Image");
            btImport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btImport.ImageTransparentColor = System.Drawing.Color.Magenta;
            btImport.Name = "btImport";
            btImport.Size = new System.Drawing.Size(33, 30);
            btImport.Text = "toolStripButton1";
            btImport.ToolTipText = "Import";
            btImport.Click += btImport_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 33);
            // 
            // btEdytuj
            // 
            btEdytuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btEdytuj.Image = (System.Drawing.Image)resources.GetObject("btEdytuj.Image");
            btEdytuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btEdytuj.ImageTransparentColor = System.Drawing.Color.Magenta;
            btEdytuj.Name = "btEdytuj";
            btEdytuj.Size = new System.Drawing.Size(23, 30);
            btEdytuj.Text = "Edytuj";
            btEdytuj.Click += btEdytuj_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 33);
            // 
            // btSkanowanie
            // 
            btSkanowanie.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            btSkanowanie.Image = (System.Drawing.Image)resources.GetObject("btSkanowanie.Image");
            btSkanowanie.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            btSkanowanie.ImageTransparentColor = System.Drawing.Color.Magenta;
            btSkanowanie.Name = "btSkanowanie";
            btSkanowanie.Size = new System.Drawing.Size(30, 30);
            btSkanowanie.Text = "Skanowanie";
            btSkanowanie.Click += btSkanowanie_Click;
            // 
            // btUtworzMM
            // 
            btUtworzMM.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btUtworzMM.Location = new System.Drawing.Point(947, 706);
            btUtworzMM.Name = "btUtworzMM";
            btUtworzMM.Size = new System.Drawing.Size(93, 23);
            btUtworzMM.TabIndex = 40;
            btUtworzMM.Text = "Utwórz MM";
            btUtworzMM.UseVisualStyleBackColor = true;
            btUtworzMM.Click += btUtworzMM_Click;
            // 
            // containerListViewColumnHeader8
            // 
            containerListViewColumnHeader8.CustomSortTag = null;
            containerListViewColumnHeader8.InternalSortOrder = System.Windows.Forms.SortOrder.None;
            containerListViewColumnHeader8.OmitDefaultSortColumnClick = false;
            containerListViewColumnHeader8.OmitFixedSortColumn = false;
            containerListViewColumnHeader8.Tag = null;
            containerListViewColumnHeader8.Text = "opis";
            containerListViewColumnHeader8.Width = 200;
            // 
            // chbDrukujUwagi
            // 
            chbDrukujUwagi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            chbDrukujUwagi.AutoSize = true;
            chbDrukujUwagi.Location = new System.Drawing.Point(84, 551);
            chbDrukujUwagi.Name = "chbDrukujUwagi";
            chbDrukujUwagi.Size = new System.Drawing.Size(86, 17);
            chbDrukujUwagi.TabIndex = 91;
            chbDrukujUwagi.Text = "drukuj uwagi";
            chbDrukujUwagi.UseVisualStyleBackColor = true;
            // 
            // edUwagi
            // 
            edUwagi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            edUwagi.Location = new System.Drawing.Point(6, 568);
            edUwagi.Multiline = true;
            edUwagi.Name = "edUwagi";
            edUwagi.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            edUwagi.Size = new System.Drawing.Size(1108, 65);
            edUwagi.TabIndex = 89;
            edUwagi.TextChanged += edUwagi_TextChanged;
            // 
            // lbUwagi
            // 
            lbUwagi.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lbUwagi.AutoSize = true;
            lbUwagi.Location = new System.Drawing.Point(6, 552);
            lbUwagi.Name = "lbUwagi";
            lbUwagi.Size = new System.Drawing.Size(35, 13);
            lbUwagi.TabIndex = 90;
            lbUwagi.Text = "uwagi";
            // 
            // panel3
            // 
            panel3.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panel3.BackColor = System.Drawing.Color.LightGray;
            panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            panel3.Controls.Add(edBruttoPLN);
            panel3.Controls.Add(edVatPLN);
            panel3.Controls.Add(edNettoPLN);
            panel3.Controls.Add(edIlosc);
            panel3.Controls.Add(edLiczbaPozycji);
            panel3.Controls.Add(lbNettoPLNOpis);
            panel3.Controls.Add(lbBruttoPLNOpis);
            panel3.Controls.Add(lbLiczbaPozycjiOpis);
            panel3.Controls.Add(lbVatPLNOpis);
            panel3.Controls.Add(lbIloscOpis);
            panel3.Location = new System.Drawing.Point(6, 509);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(1108, 36);
            panel3.TabIndex = 9;
            // 
            // edBruttoPLN
            // 
            edBruttoPLN.BackColor = System.Drawing.Color.LightGray;
            edBruttoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edBruttoPLN.ForeColor = System.Drawing.Color.Blue;
            edBruttoPLN.Location = new System.Drawing.Point(652, 6);
            edBruttoPLN.Name = "edBruttoPLN";
            edBruttoPLN.ReadOnly = true;
            edBruttoPLN.Size = new System.Drawing.Size(80, 20);
            edBruttoPLN.TabIndex = 29;
            edBruttoPLN.TabStop = false;
            edBruttoPLN.Text = "0";
            edBruttoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edVatPLN
            // 
            edVatPLN.BackColor = System.Drawing.Color.LightGray;
            edVatPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edVatPLN.ForeColor = System.Drawing.Color.Blue;
            edVatPLN.Location = new System.Drawing.Point(493, 6);
            edVatPLN.Name = "edVatPLN";
            edVatPLN.ReadOnly = true;
            edVatPLN.Size = new System.Drawing.Size(80, 20);
            edVatPLN.TabIndex = 28;
            edVatPLN.TabStop = false;
            edVatPLN.Text = "0";
            edVatPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edNettoPLN
            // 
            edNettoPLN.BackColor = System.Drawing.Color.LightGray;
            edNettoPLN.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edNettoPLN.ForeColor = System.Drawing.Color.Blue;
            edNettoPLN.Location = new System.Drawing.Point(336, 6);
            edNettoPLN.Name = "edNettoPLN";
            edNettoPLN.ReadOnly = true;
            edNettoPLN.Size = new System.Drawing.Size(80, 20);
            edNettoPLN.TabIndex = 27;
            edNettoPLN.TabStop = false;
            edNettoPLN.Text = "0";
            edNettoPLN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edIlosc
            // 
            edIlosc.BackColor = System.Drawing.Color.LightGray;
            edIlosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edIlosc.ForeColor = System.Drawing.Color.Blue;
            edIlosc.Location = new System.Drawing.Point(202, 6);
            edIlosc.Name = "edIlosc";
            edIlosc.ReadOnly = true;
            edIlosc.Size = new System.Drawing.Size(54, 20);
            edIlosc.TabIndex = 25;
            edIlosc.TabStop = false;
            edIlosc.Text = "0";
            edIlosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // edLiczbaPozycji
            // 
            edLiczbaPozycji.BackColor = System.Drawing.Color.LightGray;
            edLiczbaPozycji.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edLiczbaPozycji.ForeColor = System.Drawing.Color.Blue;
            edLiczbaPozycji.Location = new System.Drawing.Point(86, 7);
            edLiczbaPozycji.Name = "edLiczbaPozycji";
            edLiczbaPozycji.ReadOnly = true;
            edLiczbaPozycji.Size = new System.Drawing.Size(54, 20);
            edLiczbaPozycji.TabIndex = 24;
            edLiczbaPozycji.TabStop = false;
            edLiczbaPozycji.Text = "0";
            edLiczbaPozycji.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lbNettoPLNOpis
            // 
            lbNettoPLNOpis.AutoSize = true;
            lbNettoPLNOpis.Location = new System.Drawing.Point(279, 10);
            lbNettoPLNOpis.Name = "lbNettoPLNOpis";
            lbNettoPLNOpis.Size = new System.Drawing.Size(51, 13);
            lbNettoPLNOpis.TabIndex = 20;
            lbNettoPLNOpis.Text = "netto pln:";
            // 
            // lbBruttoPLNOpis
            // 
            lbBruttoPLNOpis.AutoSize = true;
            lbBruttoPLNOpis.Location = new System.Drawing.Point(592, 9);
            lbBruttoPLNOpis.Name = "lbBruttoPLNOpis";
            lbBruttoPLNOpis.Size = new System.Drawing.Size(54, 13);
            lbBruttoPLNOpis.TabIndex = 23;
            lbBruttoPLNOpis.Text = "brutto pln:";
            // 
            // lbLiczbaPozycjiOpis
            // 
            lbLiczbaPozycjiOpis.AutoSize = true;
            lbLiczbaPozycjiOpis.Location = new System.Drawing.Point(8, 9);
            lbLiczbaPozycjiOpis.Name = "lbLiczbaPozycjiOpis";
            lbLiczbaPozycjiOpis.Size = new System.Drawing.Size(72, 13);
            lbLiczbaPozycjiOpis.TabIndex = 18;
            lbLiczbaPozycjiOpis.Text = "liczba pozycji:";
            // 
            // lbVatPLNOpis
            // 
            lbVatPLNOpis.AutoSize = true;
            lbVatPLNOpis.Location = new System.Drawing.Point(445, 9);
            lbVatPLNOpis.Name = "lbVatPLNOpis";
            lbVatPLNOpis.Size = new System.Drawing.Size(42, 13);
            lbVatPLNOpis.TabIndex = 22;
            lbVatPLNOpis.Text = "vat pln:";
            // 
            // lbIloscOpis
            // 
            lbIloscOpis.AutoSize = true;
            lbIloscOpis.Location = new System.Drawing.Point(164, 9);
            lbIloscOpis.Name = "lbIloscOpis";
            lbIloscOpis.Size = new System.Drawing.Size(32, 13);
            lbIloscOpis.TabIndex = 19;
            lbIloscOpis.Text = "Ilość:";
            // 
            // filterTextBox1
            // 
            filterTextBox1.Enabled = false;
            filterTextBox1.Location = new System.Drawing.Point(0, 3);
            filterTextBox1.Name = "filterTextBox1";
            filterTextBox1.SelectionStart = 0;
            filterTextBox1.Size = new System.Drawing.Size(204, 20);
            filterTextBox1.TabIndex = 41;
            filterTextBox1.ToolTipEraseText = null;
            // 
            // clvPozycje
            // 
            clvPozycje.AllowMultiSelect = true;
            clvPozycje.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            clvPozycje.BackColorAlternating = System.Drawing.Color.AliceBlue;
            clvPozycje.DefaultItemHeight = 20;
            clvPozycje.FilterStronicowanieObslugaWewnetrzna = false;
            clvPozycje.FilterTextBox = filterTextBox1;
            clvPozycje.GridLineColor = System.Drawing.Color.Gainsboro;
            clvPozycje.GridLines = Komponenty.TreeList.GridLines.Horizontal;
            clvPozycje.InactiveColors = false;
            clvPozycje.Location = new System.Drawing.Point(-1, 32);
            clvPozycje.MultipleColumnSort = true;
            clvPozycje.Name = "clvPozycje";
            clvPozycje.RozmiarStrony = 50;
            clvPozycje.Size = new System.Drawing.Size(1107, 307);
            clvPozycje.Stronicowanie = true;
            clvPozycje.TabIndex = 2;
            clvPozycje.ToolTipNaCalejKolumnie = false;
            clvPozycje.VScrollBarValue = 0;
            clvPozycje.DoubleClick += clvPozycje_DoubleClick;
            clvPozycje.KeyDown += clvPozycje_KeyDown;
            // 
            // edDataWystawienia
            // 
            edDataWystawienia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            edDataWystawienia.AutoSize = true;
            edDataWystawienia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            edDataWystawienia.ForeColor = System.Drawing.Color.Blue;
            edDataWystawienia.Location = new System.Drawing.Point(983, 9);
            edDataWystawienia.Name = "edDataWystawienia";
            edDataWystawienia.Size = new System.Drawing.Size(107, 13);
            edDataWystawienia.TabIndex = 83;
            edDataWystawienia.Text = "2010-05-25 09:07";
            // 
            // lbDataWystawienia
            // 
            lbDataWystawienia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lbDataWystawienia.AutoSize = true;
            lbDataWystawienia.Location = new System.Drawing.Point(889, 9);
            lbDataWystawienia.Name = "lbDataWystawienia";
            lbDataWystawienia.Size = new System.Drawing.Size(88, 13);
            lbDataWystawienia.TabIndex = 82;
            lbDataWystawienia.Text = "data wystawienia";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(kLinia1);
            groupBox1.Controls.Add(cbMagazynZrodlo);
            groupBox1.Controls.Add(lbMagazynDocelowy);
            groupBox1.Controls.Add(cbFiliaDocelowa);
            groupBox1.Controls.Add(lbMagazynZrodlo);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(cbMagazynDocelowy);
            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(edFiliaZrodlowa);
            groupBox1.Location = new System.Drawing.Point(9, 3);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(654, 81);
            groupBox1.TabIndex = 84;
            groupBox1.TabStop = false;
            // 
            // kLinia1
            // 
            kLinia1.BackColor = System.Drawing.SystemColors.ControlDark;
            kLinia1.Location = new System.Drawing.Point(317, 20);
            kLinia1.Name = "kLinia1";
            kLinia1.Size = new System.Drawing.Size(1, 41);
            kLinia1.TabIndex = 16;
            kLinia1.TabStop = false;
            kLinia1.Text = "kLinia1";
            // 
            // cbMagazynZrodlo
            // 
            cbMagazynZrodlo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMagazynZrodlo.FormattingEnabled = true;
            cbMagazynZrodlo.Location = new System.Drawing.Point(146, 41);
            cbMagazynZrodlo.Name = "cbMagazynZrodlo";
            cbMagazynZrodlo.Size = new System.Drawing.Size(145, 21);
            cbMagazynZrodlo.TabIndex = 15;
            // 
            // lbMagazynDocelowy
            // 
            lbMagazynDocelowy.AutoSize = true;
            lbMagazynDocelowy.Location = new System.Drawing.Point(336, 49);
            lbMagazynDocelowy.Name = "lbMagazynDocelowy";
            lbMagazynDocelowy.Size = new System.Drawing.Size(103, 13);
            lbMagazynDocelowy.TabIndex = 6;
            lbMagazynDocelowy.Text = "Dostępne magazyny";
            // 
            // cbFiliaDocelowa
            // 
            cbFiliaDocelowa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbFiliaDocelowa.FormattingEnabled = true;
            cbFiliaDocelowa.Location = new System.Drawing.Point(473, 18);
            cbFiliaDocelowa.Name = "cbFiliaDocelowa";
            cbFiliaDocelowa.Size = new System.Drawing.Size(145, 21);
            cbFiliaDocelowa.TabIndex = 15;
            cbFiliaDocelowa.SelectedIndexChanged += cbFiliaDocelowa_SelectedIndexChanged;
            // 
            // lbMagazynZrodlo
            // 
            lbMagazynZrodlo.AutoSize = true;
            lbMagazynZrodlo.Location = new System.Drawing.Point(11, 45);
            lbMagazynZrodlo.Name = "lbMagazynZrodlo";
            lbMagazynZrodlo.Size = new System.Drawing.Size(126, 13);
            lbMagazynZrodlo.TabIndex = 3;
            lbMagazynZrodlo.Text = "nr magazynu źródłowego";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(336, 22);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(74, 13);
            label3.TabIndex = 6;
            label3.Text = "Filia docelowa";
            // 
            // cbMagazynDocelowy
            // 
            cbMagazynDocelowy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cbMagazynDocelowy.FormattingEnabled = true;
            cbMagazynDocelowy.Location = new System.Drawing.Point(473, 45);
            cbMagazynDocelowy.Name = "cbMagazynDocelowy";
            cbMagazynDocelowy.Size = new System.Drawing.Size(145, 21);
            cbMagazynDocelowy.TabIndex = 15;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(11, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(70, 13);
            label1.TabIndex = 3;
            label1.Text = "Filia źródlowa";
            // 
            // edFiliaZrodlowa
            // 
            edFiliaZrodlowa.AutoSize = true;
            edFiliaZrodlowa.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            edFiliaZrodlowa.Location = new System.Drawing.Point(143, 18);
            edFiliaZrodlowa.Name = "edFiliaZrodlowa";
            edFiliaZrodlowa.Size = new System.Drawing.Size(140, 13);
            edFiliaZrodlowa.TabIndex = 3;
            edFiliaZrodlowa.Text = "aktualnie_wybrana_filia";
            // 
            // tabControl1
            // 
            tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tabControl1.Controls.Add(pMM);
            tabControl1.Location = new System.Drawing.Point(11, 35);
            tabControl1.Name = "tabControl1";
            tabControl1.SelectedIndex = 0;
            tabControl1.Size = new System.Drawing.Size(1128, 665);
            tabControl1.TabIndex = 92;
            // 
            // pMM
            // 
            pMM.Controls.Add(panLista);
            pMM.Controls.Add(panSkan);
            pMM.Controls.Add(panel3);
            pMM.Controls.Add(chbDrukujUwagi);
            pMM.Controls.Add(edUwagi);
            pMM.Controls.Add(lbUwagi);
            pMM.Controls.Add(groupBox1);
            pMM.Location = new System.Drawing.Point(4, 22);
            pMM.Name = "pMM";
            pMM.Padding = new System.Windows.Forms.Padding(3);
            pMM.Size = new System.Drawing.Size(1120, 639);
            pMM.TabIndex = 1;
            pMM.Text = "Dokument MM";
            pMM.UseVisualStyleBackColor = true;
            // 
            // panLista
            // 
            panLista.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panLista.Controls.Add(filterTextBox1);
            panLista.Controls.Add(lbDataWystawienia);
            panLista.Controls.Add(edDataWystawienia);
            panLista.Controls.Add(clvPozycje);
            panLista.Location = new System.Drawing.Point(9, 161);
            panLista.Name = "panLista";
            panLista.Size = new System.Drawing.Size(1105, 342);
            panLista.TabIndex = 93;
            // 
            // panSkan
            // 
            panSkan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panSkan.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            panSkan.Controls.Add(btWyczyscSkan);
            panSkan.Controls.Add(btZatwierdzSkan);
            panSkan.Controls.Add(label2);
            panSkan.Controls.Add(edIloscSkan);
            panSkan.Controls.Add(edKod);
            panSkan.Location = new System.Drawing.Point(9, 90);
            panSkan.Name = "panSkan";
            panSkan.Size = new System.Drawing.Size(1105, 65);
            panSkan.TabIndex = 92;
            // 
            // btWyczyscSkan
            // 
            btWyczyscSkan.Location = new System.Drawing.Point(825, 31);
            btWyczyscSkan.Name = "btWyczyscSkan";
            btWyczyscSkan.Size = new System.Drawing.Size(75, 23);
            btWyczyscSkan.TabIndex = 4;
            btWyczyscSkan.Text = "Wyczyść";
            btWyczyscSkan.UseVisualStyleBackColor = true;
            btWyczyscSkan.Click += btWyczyscSkan_Click;
            // 
            // btZatwierdzSkan
            // 
            btZatwierdzSkan.Location = new System.Drawing.Point(742, 31);
            btZatwierdzSkan.Name = "btZatwierdzSkan";
            btZatwierdzSkan.Size = new System.Drawing.Size(75, 23);
            btZatwierdzSkan.TabIndex = 3;
            btZatwierdzSkan.Text = "Zatwierdź";
            btZatwierdzSkan.UseVisualStyleBackColor = true;
            btZatwierdzSkan.Click += btZatwierdzSkan_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            label2.Location = new System.Drawing.Point(282, 24);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(27, 31);
            label2.TabIndex = 2;
            label2.Text = "x";
            // 
            // edIloscSkan
            // 
            edIloscSkan.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edIloscSkan.Location = new System.Drawing.Point(197, 10);
            edIloscSkan.Name = "edIloscSkan";
            edIloscSkan.Size = new System.Drawing.Size(79, 44);
            edIloscSkan.TabIndex = 1;
            edIloscSkan.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            edIloscSkan.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // edKod
            // 
            edKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            edKod.Location = new System.Drawing.Point(313, 11);
            edKod.Name = "edKod";
            edKod.Size = new System.Drawing.Size(423, 44);
            edKod.TabIndex = 0;
            edKod.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            edKod.KeyPress += edKod_KeyPress;
            // 
            // btZamknij
            // 
            btZamknij.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btZamknij.Location = new System.Drawing.Point(1046, 706);
            btZamknij.Name = "btZamknij";
            btZamknij.Size = new System.Drawing.Size(89, 23);
            btZamknij.TabIndex = 93;
            btZamknij.Text = "Zamknij";
            btZamknij.UseVisualStyleBackColor = true;
            btZamknij.Click += btZamknij_Click;
            // 
            // FmPrzesunieciaMag
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1151, 741);
            Controls.Add(btZamknij);
            Controls.Add(toolStrip1);
            Controls.Add(btUtworzMM);
            Controls.Add(tabControl1);
            Name = "FmPrzesunieciaMag";
            Text = "Form1";
            FormClosing += FmPrzesunieciaMag_FormClosing;
            Shown += FmPrzesunieciaMag_Shown;
            KeyDown += FmPrzesunieciaMag_KeyDown;
            toolStrip1.ResumeLayout(false);
            toolStrip1.PerformLayout();
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabControl1.ResumeLayout(false);
            pMM.ResumeLayout(false);
            pMM.PerformLayout();
            panLista.ResumeLayout(false);
            panLista.PerformLayout();
            panSkan.ResumeLayout(false);
            panSkan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(edIloscSkan)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private enum KolumnyMM {
            Lp=0,
            Prefiks,
            Indeks,
            Nazwa,
            Ilosc,
            Netto,
            Wartosc,
            Vat,
            Brutto
        }

    }
}
