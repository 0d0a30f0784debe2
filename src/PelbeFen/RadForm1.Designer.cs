namespace PelbeFen
{
    partial class RadForm1
    {
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadPanel radPanel2;
        private Telerik.WinControls.UI.RadDropDownList rddl_stagione;
        private Telerik.WinControls.UI.RadDropDownList rddl_trofeo;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadButton btn_exit;
        private Telerik.WinControls.UI.RadButton btn_expdetsoc;
        private Telerik.WinControls.UI.RadButton btn_expdetind;
        private Telerik.WinControls.UI.RadButton btn_expsoc;
        private Telerik.WinControls.UI.RadButton btn_expindi;
        private Telerik.WinControls.UI.RadPanel radPanel3;
        private Telerik.WinControls.UI.RadPageView radPageView1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage1;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage2;
        private Telerik.WinControls.UI.RadGridView grd_individuale;
        private Telerik.WinControls.UI.RadGridView grd_societa;
        private Telerik.WinControls.UI.RadDropDownList rddl_settore;
        private Telerik.WinControls.UI.RadDropDownList rddl_categoria;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel rlabel_update;
        private Telerik.WinControls.UI.RadButton btn_exportspec;
        private Telerik.WinControls.UI.RadPageViewPage radPageViewPage3;
        private Telerik.WinControls.UI.RadGridView grd_sommaSpec;
        private Telerik.WinControls.UI.RadDropDownList rddl_specialita;

        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadForm1));
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition1 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition2 = new Telerik.WinControls.UI.TableViewDefinition();
            Telerik.WinControls.UI.TableViewDefinition tableViewDefinition3 = new Telerik.WinControls.UI.TableViewDefinition();
            this.radPanel1 = new Telerik.WinControls.UI.RadPanel();
            this.rddl_specialita = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.rddl_categoria = new Telerik.WinControls.UI.RadDropDownList();
            this.rddl_settore = new Telerik.WinControls.UI.RadDropDownList();
            this.rddl_stagione = new Telerik.WinControls.UI.RadDropDownList();
            this.rddl_trofeo = new Telerik.WinControls.UI.RadDropDownList();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radPanel2 = new Telerik.WinControls.UI.RadPanel();
            this.btn_exportspec = new Telerik.WinControls.UI.RadButton();
            this.btn_expdetsoc = new Telerik.WinControls.UI.RadButton();
            this.btn_expdetind = new Telerik.WinControls.UI.RadButton();
            this.btn_expsoc = new Telerik.WinControls.UI.RadButton();
            this.btn_expindi = new Telerik.WinControls.UI.RadButton();
            this.btn_exit = new Telerik.WinControls.UI.RadButton();
            this.radPanel3 = new Telerik.WinControls.UI.RadPanel();
            this.rlabel_update = new Telerik.WinControls.UI.RadLabel();
            this.radPageView1 = new Telerik.WinControls.UI.RadPageView();
            this.radPageViewPage1 = new Telerik.WinControls.UI.RadPageViewPage();
            this.grd_individuale = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage2 = new Telerik.WinControls.UI.RadPageViewPage();
            this.grd_societa = new Telerik.WinControls.UI.RadGridView();
            this.radPageViewPage3 = new Telerik.WinControls.UI.RadPageViewPage();
            this.grd_sommaSpec = new Telerik.WinControls.UI.RadGridView();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).BeginInit();
            this.radPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_specialita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_categoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_settore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_stagione)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_trofeo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).BeginInit();
            this.radPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btn_exportspec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expdetsoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expdetind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expsoc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expindi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_exit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).BeginInit();
            this.radPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rlabel_update)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).BeginInit();
            this.radPageView1.SuspendLayout();
            this.radPageViewPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_individuale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_individuale.MasterTemplate)).BeginInit();
            this.radPageViewPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_societa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_societa.MasterTemplate)).BeginInit();
            this.radPageViewPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grd_sommaSpec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_sommaSpec.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radPanel1
            // 
            this.radPanel1.Controls.Add(this.rddl_specialita);
            this.radPanel1.Controls.Add(this.radLabel1);
            this.radPanel1.Controls.Add(this.rddl_categoria);
            this.radPanel1.Controls.Add(this.rddl_settore);
            this.radPanel1.Controls.Add(this.rddl_stagione);
            this.radPanel1.Controls.Add(this.rddl_trofeo);
            this.radPanel1.Controls.Add(this.pictureBox1);
            this.radPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.radPanel1.Location = new System.Drawing.Point(0, 0);
            this.radPanel1.Name = "radPanel1";
            this.radPanel1.Size = new System.Drawing.Size(1078, 173);
            this.radPanel1.TabIndex = 0;
            // 
            // rddl_specialita
            // 
            this.rddl_specialita.DropDownAnimationEnabled = true;
            this.rddl_specialita.Location = new System.Drawing.Point(290, 132);
            this.rddl_specialita.Name = "rddl_specialita";
            this.rddl_specialita.Size = new System.Drawing.Size(776, 24);
            this.rddl_specialita.TabIndex = 6;
            this.rddl_specialita.Text = "Seleziona Specialità";
            this.rddl_specialita.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.rddl_specialita_SelectedIndexChanged);
            this.rddl_specialita.Click += new System.EventHandler(this.rddl_specialita_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.radLabel1.ForeColor = System.Drawing.Color.Black;
            this.radLabel1.Location = new System.Drawing.Point(137, 35);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(111, 62);
            this.radLabel1.TabIndex = 5;
            this.radLabel1.Text = "Ente\r\nLocale\r\nValbella";
            // 
            // rddl_categoria
            // 
            this.rddl_categoria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rddl_categoria.DropDownAnimationEnabled = true;
            this.rddl_categoria.Location = new System.Drawing.Point(290, 92);
            this.rddl_categoria.Name = "rddl_categoria";
            this.rddl_categoria.Size = new System.Drawing.Size(776, 24);
            this.rddl_categoria.TabIndex = 4;
            this.rddl_categoria.Text = "Seleziona Categoria";
            this.rddl_categoria.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.rddl_categoria_SelectedIndexChanged);
            // 
            // rddl_settore
            // 
            this.rddl_settore.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rddl_settore.DropDownAnimationEnabled = true;
            this.rddl_settore.Location = new System.Drawing.Point(596, 12);
            this.rddl_settore.Name = "rddl_settore";
            this.rddl_settore.Size = new System.Drawing.Size(470, 24);
            this.rddl_settore.TabIndex = 2;
            this.rddl_settore.Text = "Seleziona Settore";
            this.rddl_settore.Click += new System.EventHandler(this.rddl_settore_Click);
            // 
            // rddl_stagione
            // 
            this.rddl_stagione.DropDownAnimationEnabled = true;
            this.rddl_stagione.Location = new System.Drawing.Point(290, 12);
            this.rddl_stagione.Name = "rddl_stagione";
            this.rddl_stagione.Size = new System.Drawing.Size(231, 24);
            this.rddl_stagione.TabIndex = 1;
            this.rddl_stagione.Text = "Seleziona stagione";
            this.rddl_stagione.Click += new System.EventHandler(this.rddl_stagione_Click);
            // 
            // rddl_trofeo
            // 
            this.rddl_trofeo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rddl_trofeo.DropDownAnimationEnabled = true;
            this.rddl_trofeo.Location = new System.Drawing.Point(290, 51);
            this.rddl_trofeo.Name = "rddl_trofeo";
            this.rddl_trofeo.Size = new System.Drawing.Size(776, 24);
            this.rddl_trofeo.TabIndex = 3;
            this.rddl_trofeo.Text = "Seleziona Trofeo";
            this.rddl_trofeo.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.rddl_trofeo_SelectedIndexChanged);
            this.rddl_trofeo.Click += new System.EventHandler(this.rddl_trofeo_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(118, 173);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // radPanel2
            // 
            this.radPanel2.Controls.Add(this.btn_exportspec);
            this.radPanel2.Controls.Add(this.btn_expdetsoc);
            this.radPanel2.Controls.Add(this.btn_expdetind);
            this.radPanel2.Controls.Add(this.btn_expsoc);
            this.radPanel2.Controls.Add(this.btn_expindi);
            this.radPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.radPanel2.Location = new System.Drawing.Point(0, 173);
            this.radPanel2.Name = "radPanel2";
            this.radPanel2.Size = new System.Drawing.Size(165, 567);
            this.radPanel2.TabIndex = 1;
            // 
            // btn_exportspec
            // 
            this.btn_exportspec.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_exportspec.Location = new System.Drawing.Point(0, 180);
            this.btn_exportspec.Name = "btn_exportspec";
            this.btn_exportspec.Size = new System.Drawing.Size(165, 45);
            this.btn_exportspec.TabIndex = 11;
            this.btn_exportspec.Text = "Esporta\r\nSomma Specialità";
            this.btn_exportspec.Click += new System.EventHandler(this.btn_exportspec_Click);
            // 
            // btn_expdetsoc
            // 
            this.btn_expdetsoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_expdetsoc.Location = new System.Drawing.Point(0, 135);
            this.btn_expdetsoc.Name = "btn_expdetsoc";
            this.btn_expdetsoc.Size = new System.Drawing.Size(165, 45);
            this.btn_expdetsoc.TabIndex = 10;
            this.btn_expdetsoc.Text = "Esporta Dettaglio\r\nSocietà";
            this.btn_expdetsoc.Click += new System.EventHandler(this.btn_expdetsoc_Click);
            // 
            // btn_expdetind
            // 
            this.btn_expdetind.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_expdetind.Location = new System.Drawing.Point(0, 90);
            this.btn_expdetind.Name = "btn_expdetind";
            this.btn_expdetind.Size = new System.Drawing.Size(165, 45);
            this.btn_expdetind.TabIndex = 9;
            this.btn_expdetind.Text = "Esporta Dettaglio\r\nIndividuale";
            this.btn_expdetind.Click += new System.EventHandler(this.btn_expdetind_Click);
            // 
            // btn_expsoc
            // 
            this.btn_expsoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_expsoc.Location = new System.Drawing.Point(0, 45);
            this.btn_expsoc.Name = "btn_expsoc";
            this.btn_expsoc.Size = new System.Drawing.Size(165, 45);
            this.btn_expsoc.TabIndex = 8;
            this.btn_expsoc.Text = "Esporta Classifica\r\nSocietà";
            this.btn_expsoc.Click += new System.EventHandler(this.btn_expsoc_Click);
            // 
            // btn_expindi
            // 
            this.btn_expindi.Dock = System.Windows.Forms.DockStyle.Top;
            this.btn_expindi.Location = new System.Drawing.Point(0, 0);
            this.btn_expindi.Name = "btn_expindi";
            this.btn_expindi.Size = new System.Drawing.Size(165, 45);
            this.btn_expindi.TabIndex = 7;
            this.btn_expindi.Text = "Esporta Classifica\r\nIndividuale";
            this.btn_expindi.Click += new System.EventHandler(this.btn_expindi_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_exit.Location = new System.Drawing.Point(913, 0);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(165, 50);
            this.btn_exit.TabIndex = 11;
            this.btn_exit.Text = "Esci";
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // radPanel3
            // 
            this.radPanel3.Controls.Add(this.rlabel_update);
            this.radPanel3.Controls.Add(this.btn_exit);
            this.radPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.radPanel3.Location = new System.Drawing.Point(0, 740);
            this.radPanel3.Name = "radPanel3";
            this.radPanel3.Size = new System.Drawing.Size(1078, 50);
            this.radPanel3.TabIndex = 2;
            // 
            // rlabel_update
            // 
            this.rlabel_update.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold);
            this.rlabel_update.Location = new System.Drawing.Point(12, 13);
            this.rlabel_update.Name = "rlabel_update";
            this.rlabel_update.Size = new System.Drawing.Size(2, 2);
            this.rlabel_update.TabIndex = 12;
            // 
            // radPageView1
            // 
            this.radPageView1.Controls.Add(this.radPageViewPage1);
            this.radPageView1.Controls.Add(this.radPageViewPage2);
            this.radPageView1.Controls.Add(this.radPageViewPage3);
            this.radPageView1.DefaultPage = this.radPageViewPage1;
            this.radPageView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radPageView1.Location = new System.Drawing.Point(165, 173);
            this.radPageView1.Name = "radPageView1";
            this.radPageView1.SelectedPage = this.radPageViewPage1;
            this.radPageView1.Size = new System.Drawing.Size(913, 567);
            this.radPageView1.TabIndex = 6;
            ((Telerik.WinControls.UI.RadPageViewStripElement)(this.radPageView1.GetChildAt(0))).StripButtons = ((Telerik.WinControls.UI.StripViewButtons)(((Telerik.WinControls.UI.StripViewButtons.Left | Telerik.WinControls.UI.StripViewButtons.Right) 
            | Telerik.WinControls.UI.StripViewButtons.Dropdown)));
            // 
            // radPageViewPage1
            // 
            this.radPageViewPage1.Controls.Add(this.grd_individuale);
            this.radPageViewPage1.ItemSize = new System.Drawing.SizeF(127F, 29F);
            this.radPageViewPage1.Location = new System.Drawing.Point(6, 35);
            this.radPageViewPage1.Name = "radPageViewPage1";
            this.radPageViewPage1.Size = new System.Drawing.Size(901, 526);
            this.radPageViewPage1.Text = "Classifica Individuale";
            // 
            // grd_individuale
            // 
            this.grd_individuale.AutoSizeRows = true;
            this.grd_individuale.BackColor = System.Drawing.Color.White;
            this.grd_individuale.Cursor = System.Windows.Forms.Cursors.Default;
            this.grd_individuale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_individuale.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.grd_individuale.ForeColor = System.Drawing.Color.Black;
            this.grd_individuale.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grd_individuale.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.grd_individuale.MasterTemplate.AllowAddNewRow = false;
            this.grd_individuale.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.grd_individuale.MasterTemplate.EnableGrouping = false;
            this.grd_individuale.MasterTemplate.ViewDefinition = tableViewDefinition1;
            this.grd_individuale.Name = "grd_individuale";
            this.grd_individuale.ReadOnly = true;
            this.grd_individuale.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grd_individuale.ShowGroupPanel = false;
            this.grd_individuale.Size = new System.Drawing.Size(901, 526);
            this.grd_individuale.TabIndex = 0;
            // 
            // radPageViewPage2
            // 
            this.radPageViewPage2.Controls.Add(this.grd_societa);
            this.radPageViewPage2.ItemSize = new System.Drawing.SizeF(107F, 29F);
            this.radPageViewPage2.Location = new System.Drawing.Point(6, 35);
            this.radPageViewPage2.Name = "radPageViewPage2";
            this.radPageViewPage2.Size = new System.Drawing.Size(901, 484);
            this.radPageViewPage2.Text = "Classifica Società";
            // 
            // grd_societa
            // 
            this.grd_societa.AutoSizeRows = true;
            this.grd_societa.BackColor = System.Drawing.Color.White;
            this.grd_societa.Cursor = System.Windows.Forms.Cursors.Default;
            this.grd_societa.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_societa.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.grd_societa.ForeColor = System.Drawing.Color.Black;
            this.grd_societa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grd_societa.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.grd_societa.MasterTemplate.AllowAddNewRow = false;
            this.grd_societa.MasterTemplate.AllowColumnChooser = false;
            this.grd_societa.MasterTemplate.AllowColumnResize = false;
            this.grd_societa.MasterTemplate.AllowDragToGroup = false;
            this.grd_societa.MasterTemplate.AllowRowResize = false;
            this.grd_societa.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.grd_societa.MasterTemplate.EnableGrouping = false;
            this.grd_societa.MasterTemplate.EnableSorting = false;
            this.grd_societa.MasterTemplate.ViewDefinition = tableViewDefinition2;
            this.grd_societa.Name = "grd_societa";
            this.grd_societa.ReadOnly = true;
            this.grd_societa.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grd_societa.ShowGroupPanel = false;
            this.grd_societa.Size = new System.Drawing.Size(901, 484);
            this.grd_societa.TabIndex = 0;
            // 
            // radPageViewPage3
            // 
            this.radPageViewPage3.Controls.Add(this.grd_sommaSpec);
            this.radPageViewPage3.ItemSize = new System.Drawing.SizeF(111F, 29F);
            this.radPageViewPage3.Location = new System.Drawing.Point(6, 35);
            this.radPageViewPage3.Name = "radPageViewPage3";
            this.radPageViewPage3.Size = new System.Drawing.Size(901, 484);
            this.radPageViewPage3.Text = "Somma Specialità";
            this.radPageViewPage3.Click += new System.EventHandler(this.radPageViewPage3_Click);
            // 
            // grd_sommaSpec
            // 
            this.grd_sommaSpec.AutoSizeRows = true;
            this.grd_sommaSpec.BackColor = System.Drawing.Color.White;
            this.grd_sommaSpec.Cursor = System.Windows.Forms.Cursors.Default;
            this.grd_sommaSpec.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grd_sommaSpec.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.grd_sommaSpec.ForeColor = System.Drawing.Color.Black;
            this.grd_sommaSpec.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.grd_sommaSpec.Location = new System.Drawing.Point(0, 0);
            // 
            // 
            // 
            this.grd_sommaSpec.MasterTemplate.AllowAddNewRow = false;
            this.grd_sommaSpec.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.grd_sommaSpec.MasterTemplate.EnableGrouping = false;
            this.grd_sommaSpec.MasterTemplate.ViewDefinition = tableViewDefinition3;
            this.grd_sommaSpec.Name = "grd_sommaSpec";
            this.grd_sommaSpec.ReadOnly = true;
            this.grd_sommaSpec.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grd_sommaSpec.ShowGroupPanel = false;
            this.grd_sommaSpec.Size = new System.Drawing.Size(901, 484);
            this.grd_sommaSpec.TabIndex = 0;
            // 
            // RadForm1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1078, 790);
            this.Controls.Add(this.radPageView1);
            this.Controls.Add(this.radPanel2);
            this.Controls.Add(this.radPanel1);
            this.Controls.Add(this.radPanel3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RadForm1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "DALNERIA - Docu Trophy";
            this.Load += new System.EventHandler(this.RadForm1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.radPanel1)).EndInit();
            this.radPanel1.ResumeLayout(false);
            this.radPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_specialita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_categoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_settore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_stagione)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rddl_trofeo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel2)).EndInit();
            this.radPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btn_exportspec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expdetsoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expdetind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expsoc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_expindi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btn_exit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPanel3)).EndInit();
            this.radPanel3.ResumeLayout(false);
            this.radPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rlabel_update)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radPageView1)).EndInit();
            this.radPageView1.ResumeLayout(false);
            this.radPageViewPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_individuale.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_individuale)).EndInit();
            this.radPageViewPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_societa.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_societa)).EndInit();
            this.radPageViewPage3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grd_sommaSpec.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grd_sommaSpec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
