/*
 * A WinForms window that shows the details of one TV programme item held in Porad: title, station
 * and logo, broadcast day and times, length, rating stars, type image, picture, descriptions,
 * ShowView code, related links and scheduled reminders. The form gets its item either by id
 * through cApp.Data or as a ready object, and fills every control from it in Load. Load also
 * applies the template colours and subscribes to two events on the shared cApp.Data object. A
 * reminder change for the shown item refreshes the reminder labels, and a "close_all" status
 * closes the form through BeginInvoke. On close the form removes itself from cApp.otevreneDetaily
 * under a lock, unsubscribes both events and disposes the images it loaded from disk.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace Belmerio
{
    /// <summary>
    /// Derives from frmBase and overrides its LanguageImplements hook to put localized texts on the
    /// controls.
    /// </summary>
    public class frmDetail : frmBase
    {

        private System.ComponentModel.IContainer components;
        private ToolStripButton btnHledat;
        private ToolStripButton btnPozor;
        private ToolStripButton btnWWW;
        private ToolStripButton btnZavri;
        private ToolStripDropDownButton btnDalsiDetaily;
        private ToolStripMenuItem menuOdkazrecenze;
        private ToolStripMenuItem menuOdkazUkazka;
        private ToolStripSeparator toolSeparator;
        private Label labSTDZ;
        private Label labHodnoceni;
        private PictureBox picHodnoceni5;
        private PictureBox picHodnoceni4;
        private PictureBox picHodnoceni3;
        private PictureBox picHodnoceni2;
        private PictureBox picHodnoceni1;
        private Button btnKonec;
        private PictureBox picTyp;
        private TextBox txtPopis;
        private Label labPopis;
        private Label labInfo2;
        private Label labPopis1;
        private Label labShowView;
        private Label labInfoShowView;
        private Label labDelka;
        private Label labDo;
        private Label labOd;
        private Label labDatum;
        private Label labInfoSpec;
        private Label labInfoDelka;
        private Label labInfoTyp;
        private Label labInfoDo;
        private Label labInfoOd;
        private Label labInfoDatum;
        private Label labStanice;
        private Label labNazev;
        private PictureBox picLogo;
        private PictureBox picObr;
        private FlowLayoutPanel panelLinks;
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonSearch;
        private ToolStripButton toolStripButtonUpozorneni;
        private ToolStripButton toolStripButtonWWW;
        private ToolStripButton toolStripButtonClose;
        private ToolStripButton toolStripButtonOriginal;
        private Label labUpozorneni1;
        private Label labUpozorneni2;

        /// <summary>
        /// Used with BeginInvoke so that InvokeClose runs on the thread that owns the form's
        /// handle, whichever thread raises the status event.
        /// </summary>
        public delegate void UpdateCloseCallback();
        
        
        
        /// <summary>
        /// The item being shown; every fill and click method reads it without a null check, so it
        /// has to be set before Load runs.
        /// </summary>
        cPolozkaPoradTV _porad;
        public cPolozkaPoradTV  Porad
        {
            get { return _porad; }
            set { _porad = value; }
            
        }


        /// <summary>
        /// Designer dispose pattern: the component container is released only on an explicit
        /// dispose, then the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDetail));
            this.labSTDZ = new System.Windows.Forms.Label();
            this.labHodnoceni = new System.Windows.Forms.Label();
            this.btnKonec = new System.Windows.Forms.Button();
            this.txtPopis = new System.Windows.Forms.TextBox();
            this.labPopis = new System.Windows.Forms.Label();
            this.labInfo2 = new System.Windows.Forms.Label();
            this.labPopis1 = new System.Windows.Forms.Label();
            this.labShowView = new System.Windows.Forms.Label();
            this.labInfoShowView = new System.Windows.Forms.Label();
            this.labDelka = new System.Windows.Forms.Label();
            this.labDo = new System.Windows.Forms.Label();
            this.labOd = new System.Windows.Forms.Label();
            this.labDatum = new System.Windows.Forms.Label();
            this.labInfoSpec = new System.Windows.Forms.Label();
            this.labInfoDelka = new System.Windows.Forms.Label();
            this.labInfoTyp = new System.Windows.Forms.Label();
            this.labInfoDo = new System.Windows.Forms.Label();
            this.labInfoOd = new System.Windows.Forms.Label();
            this.labInfoDatum = new System.Windows.Forms.Label();
            this.labStanice = new System.Windows.Forms.Label();
            this.labNazev = new System.Windows.Forms.Label();
            this.panelLinks = new System.Windows.Forms.FlowLayoutPanel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpozorneni = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonWWW = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonOriginal = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
            this.picHodnoceni5 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni4 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni3 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni2 = new System.Windows.Forms.PictureBox();
            this.picHodnoceni1 = new System.Windows.Forms.PictureBox();
            this.picTyp = new System.Windows.Forms.PictureBox();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picObr = new System.Windows.Forms.PictureBox();
            this.btnHledat = new System.Windows.Forms.ToolStripButton();
            this.btnPozor = new System.Windows.Forms.ToolStripButton();
            this.btnWWW = new System.Windows.Forms.ToolStripButton();
            this.btnZavri = new System.Windows.Forms.ToolStripButton();
            this.btnDalsiDetaily = new System.Windows.Forms.ToolStripDropDownButton();
            this.menuOdkazrecenze = new System.Windows.Forms.ToolStripMenuItem();
            this.menuOdkazUkazka = new System.Windows.Forms.ToolStripMenuItem();
            this.toolSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.labUpozorneni1 = new System.Windows.Forms.Label();
            this.labUpozorneni2 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picObr)).BeginInit();
            this.SuspendLayout();
            // 
            // labSTDZ
            // 
            this.labSTDZ.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labSTDZ.Location = new System.Drawing.Point(79, 184);
            this.labSTDZ.Name = "labSTDZ";
            this.labSTDZ.Size = new System.Drawing.Size(105, 58);
            this.labSTDZ.TabIndex = 72;
            this.labSTDZ.Text = "label2";
            // 
            // labHodnoceni
            // 
            this.labHodnoceni.AutoSize = true;
            this.labHodnoceni.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labHodnoceni.Location = new System.Drawing.Point(110, 57);
            this.labHodnoceni.Name = "labHodnoceni";
            this.labHodnoceni.Size = new System.Drawing.Size(40, 15);
            this.labHodnoceni.TabIndex = 71;
            this.labHodnoceni.Text = "0 z 10";
            // 
            // btnKonec
            // 
            this.btnKonec.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnKonec.Location = new System.Drawing.Point(510, 114);
            this.btnKonec.Name = "btnKonec";
            this.btnKonec.Size = new System.Drawing.Size(108, 29);
            this.btnKonec.TabIndex = 60;
            this.btnKonec.Text = "button1";
            this.btnKonec.UseVisualStyleBackColor = true;
            this.btnKonec.Click += new System.EventHandler(this.btnKonec_Click);
            // 
            // txtPopis
            // 
            this.txtPopis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPopis.BackColor = System.Drawing.Color.White;
            this.txtPopis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPopis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtPopis.Location = new System.Drawing.Point(191, 245);
            this.txtPopis.Multiline = true;
            this.txtPopis.Name = "txtPopis";
            this.txtPopis.ReadOnly = true;
            this.txtPopis.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtPopis.Size = new System.Drawing.Size(542, 368);
            this.txtPopis.TabIndex = 58;
            // 
            // labPopis
            // 
            this.labPopis.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labPopis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labPopis.Location = new System.Drawing.Point(191, 85);
            this.labPopis.Name = "labPopis";
            this.labPopis.Size = new System.Drawing.Size(542, 114);
            this.labPopis.TabIndex = 57;
            this.labPopis.Text = "asdas dasd asd asd";
            // 
            // labInfo2
            // 
            this.labInfo2.AutoSize = true;
            this.labInfo2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfo2.Location = new System.Drawing.Point(191, 227);
            this.labInfo2.Name = "labInfo2";
            this.labInfo2.Size = new System.Drawing.Size(89, 15);
            this.labInfo2.TabIndex = 56;
            this.labInfo2.Text = "Podrobné info:";
            // 
            // labPopis1
            // 
            this.labPopis1.AutoSize = true;
            this.labPopis1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labPopis1.Location = new System.Drawing.Point(191, 70);
            this.labPopis1.Name = "labPopis1";
            this.labPopis1.Size = new System.Drawing.Size(42, 15);
            this.labPopis1.TabIndex = 55;
            this.labPopis1.Text = "Popis:";
            // 
            // labShowView
            // 
            this.labShowView.AutoSize = true;
            this.labShowView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labShowView.Location = new System.Drawing.Point(72, 160);
            this.labShowView.Name = "labShowView";
            this.labShowView.Size = new System.Drawing.Size(70, 15);
            this.labShowView.TabIndex = 54;
            this.labShowView.Text = "158457654";
            // 
            // labInfoShowView
            // 
            this.labInfoShowView.AutoSize = true;
            this.labInfoShowView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoShowView.Location = new System.Drawing.Point(9, 160);
            this.labInfoShowView.Name = "labInfoShowView";
            this.labInfoShowView.Size = new System.Drawing.Size(65, 14);
            this.labInfoShowView.TabIndex = 53;
            this.labInfoShowView.Text = "ShowView:";
            // 
            // labDelka
            // 
            this.labDelka.AutoSize = true;
            this.labDelka.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDelka.Location = new System.Drawing.Point(72, 130);
            this.labDelka.Name = "labDelka";
            this.labDelka.Size = new System.Drawing.Size(59, 15);
            this.labDelka.TabIndex = 52;
            this.labDelka.Text = "1h 12min";
            // 
            // labDo
            // 
            this.labDo.AutoSize = true;
            this.labDo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDo.Location = new System.Drawing.Point(72, 114);
            this.labDo.Name = "labDo";
            this.labDo.Size = new System.Drawing.Size(38, 15);
            this.labDo.TabIndex = 51;
            this.labDo.Text = "12:15";
            // 
            // labOd
            // 
            this.labOd.AutoSize = true;
            this.labOd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labOd.Location = new System.Drawing.Point(72, 100);
            this.labOd.Name = "labOd";
            this.labOd.Size = new System.Drawing.Size(37, 15);
            this.labOd.TabIndex = 50;
            this.labOd.Text = "11:00";
            // 
            // labDatum
            // 
            this.labDatum.AutoSize = true;
            this.labDatum.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDatum.Location = new System.Drawing.Point(74, 85);
            this.labDatum.Name = "labDatum";
            this.labDatum.Size = new System.Drawing.Size(104, 15);
            this.labDatum.TabIndex = 49;
            this.labDatum.Text = "Neděle 12.5.2005";
            // 
            // labInfoSpec
            // 
            this.labInfoSpec.AutoSize = true;
            this.labInfoSpec.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoSpec.Location = new System.Drawing.Point(9, 184);
            this.labInfoSpec.Name = "labInfoSpec";
            this.labInfoSpec.Size = new System.Drawing.Size(65, 14);
            this.labInfoSpec.TabIndex = 48;
            this.labInfoSpec.Text = "specifikace:";
            // 
            // labInfoDelka
            // 
            this.labInfoDelka.AutoSize = true;
            this.labInfoDelka.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoDelka.Location = new System.Drawing.Point(9, 130);
            this.labInfoDelka.Name = "labInfoDelka";
            this.labInfoDelka.Size = new System.Drawing.Size(36, 14);
            this.labInfoDelka.TabIndex = 46;
            this.labInfoDelka.Text = "Délka:";
            // 
            // labInfoTyp
            // 
            this.labInfoTyp.AutoSize = true;
            this.labInfoTyp.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoTyp.Location = new System.Drawing.Point(9, 145);
            this.labInfoTyp.Name = "labInfoTyp";
            this.labInfoTyp.Size = new System.Drawing.Size(27, 14);
            this.labInfoTyp.TabIndex = 47;
            this.labInfoTyp.Text = "Typ:";
            // 
            // labInfoDo
            // 
            this.labInfoDo.AutoSize = true;
            this.labInfoDo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoDo.Location = new System.Drawing.Point(9, 115);
            this.labInfoDo.Name = "labInfoDo";
            this.labInfoDo.Size = new System.Drawing.Size(44, 14);
            this.labInfoDo.TabIndex = 45;
            this.labInfoDo.Text = "Čas do:";
            // 
            // labInfoOd
            // 
            this.labInfoOd.AutoSize = true;
            this.labInfoOd.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoOd.Location = new System.Drawing.Point(9, 100);
            this.labInfoOd.Name = "labInfoOd";
            this.labInfoOd.Size = new System.Drawing.Size(44, 14);
            this.labInfoOd.TabIndex = 44;
            this.labInfoOd.Text = "Čas od:";
            // 
            // labInfoDatum
            // 
            this.labInfoDatum.AutoSize = true;
            this.labInfoDatum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfoDatum.Location = new System.Drawing.Point(9, 85);
            this.labInfoDatum.Name = "labInfoDatum";
            this.labInfoDatum.Size = new System.Drawing.Size(40, 14);
            this.labInfoDatum.TabIndex = 43;
            this.labInfoDatum.Text = "Datum:";
            // 
            // labStanice
            // 
            this.labStanice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labStanice.Location = new System.Drawing.Point(45, 25);
            this.labStanice.Name = "labStanice";
            this.labStanice.Size = new System.Drawing.Size(97, 25);
            this.labStanice.TabIndex = 42;
            this.labStanice.Text = "NOVA";
            this.labStanice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labNazev
            // 
            this.labNazev.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labNazev.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNazev.Location = new System.Drawing.Point(148, 31);
            this.labNazev.Name = "labNazev";
            this.labNazev.Size = new System.Drawing.Size(597, 60);
            this.labNazev.TabIndex = 40;
            this.labNazev.Text = "Zprávy z letní školy cv skoly v uherskem hradisti asd as dasd as asd as das ddas s" +
                "ad das\r\n";
            this.labNazev.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panelLinks
            // 
            this.panelLinks.Location = new System.Drawing.Point(194, 202);
            this.panelLinks.Name = "panelLinks";
            this.panelLinks.Size = new System.Drawing.Size(542, 22);
            this.panelLinks.TabIndex = 75;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSearch,
            this.toolStripButtonUpozorneni,
            this.toolStripButtonWWW,
            this.toolStripButtonOriginal,
            this.toolStripButtonClose});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(745, 25);
            this.toolStrip1.TabIndex = 76;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonSearch
            // 
            this.toolStripButtonSearch.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSearch.Image")));
            this.toolStripButtonSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSearch.Name = "toolStripButtonSearch";
            this.toolStripButtonSearch.Size = new System.Drawing.Size(73, 22);
            this.toolStripButtonSearch.Text = "Vyhledat";
            this.toolStripButtonSearch.Click += new System.EventHandler(this.toolStripButtonSearch_Click);
            // 
            // toolStripButtonUpozorneni
            // 
            this.toolStripButtonUpozorneni.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUpozorneni.Image")));
            this.toolStripButtonUpozorneni.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpozorneni.Name = "toolStripButtonUpozorneni";
            this.toolStripButtonUpozorneni.Size = new System.Drawing.Size(169, 22);
            this.toolStripButtonUpozorneni.Text = "toolStripButtonUpozorneni";
            this.toolStripButtonUpozorneni.Click += new System.EventHandler(this.toolStripButtonUpozorneni_Click);
            // 
            // toolStripButtonWWW
            // 
            this.toolStripButtonWWW.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonWWW.Image")));
            this.toolStripButtonWWW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonWWW.Name = "toolStripButtonWWW";
            this.toolStripButtonWWW.Size = new System.Drawing.Size(54, 22);
            this.toolStripButtonWWW.Text = "www";
            this.toolStripButtonWWW.Click += new System.EventHandler(this.btnWWW_Click);
            // 
            // toolStripButtonOriginal
            // 
            this.toolStripButtonOriginal.CheckOnClick = true;
            this.toolStripButtonOriginal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonOriginal.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonOriginal.Image")));
            this.toolStripButtonOriginal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonOriginal.Name = "toolStripButtonOriginal";
            this.toolStripButtonOriginal.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonOriginal.Text = "Original";
            this.toolStripButtonOriginal.Visible = false;
            this.toolStripButtonOriginal.Click += new System.EventHandler(this.toolStripButtonOriginal_Click);
            // 
            // toolStripButtonClose
            // 
            this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
            this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonClose.Name = "toolStripButtonClose";
            this.toolStripButtonClose.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonClose.Text = "Zavřít";
            this.toolStripButtonClose.Click += new System.EventHandler(this.btnZavri_Click);
            // 
            // picHodnoceni5
            // 
            this.picHodnoceni5.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni5.Image")));
            this.picHodnoceni5.Location = new System.Drawing.Point(84, 55);
            this.picHodnoceni5.Name = "picHodnoceni5";
            this.picHodnoceni5.Size = new System.Drawing.Size(18, 18);
            this.picHodnoceni5.TabIndex = 65;
            this.picHodnoceni5.TabStop = false;
            // 
            // picHodnoceni4
            // 
            this.picHodnoceni4.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni4.Image")));
            this.picHodnoceni4.Location = new System.Drawing.Point(66, 55);
            this.picHodnoceni4.Name = "picHodnoceni4";
            this.picHodnoceni4.Size = new System.Drawing.Size(18, 18);
            this.picHodnoceni4.TabIndex = 64;
            this.picHodnoceni4.TabStop = false;
            // 
            // picHodnoceni3
            // 
            this.picHodnoceni3.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni3.Image")));
            this.picHodnoceni3.Location = new System.Drawing.Point(48, 55);
            this.picHodnoceni3.Name = "picHodnoceni3";
            this.picHodnoceni3.Size = new System.Drawing.Size(18, 18);
            this.picHodnoceni3.TabIndex = 63;
            this.picHodnoceni3.TabStop = false;
            // 
            // picHodnoceni2
            // 
            this.picHodnoceni2.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni2.Image")));
            this.picHodnoceni2.Location = new System.Drawing.Point(30, 55);
            this.picHodnoceni2.Name = "picHodnoceni2";
            this.picHodnoceni2.Size = new System.Drawing.Size(18, 18);
            this.picHodnoceni2.TabIndex = 62;
            this.picHodnoceni2.TabStop = false;
            // 
            // picHodnoceni1
            // 
            this.picHodnoceni1.Image = ((System.Drawing.Image)(resources.GetObject("picHodnoceni1.Image")));
            this.picHodnoceni1.Location = new System.Drawing.Point(12, 55);
            this.picHodnoceni1.Name = "picHodnoceni1";
            this.picHodnoceni1.Size = new System.Drawing.Size(18, 18);
            this.picHodnoceni1.TabIndex = 61;
            this.picHodnoceni1.TabStop = false;
            // 
            // picTyp
            // 
            this.picTyp.Location = new System.Drawing.Point(77, 145);
            this.picTyp.Name = "picTyp";
            this.picTyp.Size = new System.Drawing.Size(65, 15);
            this.picTyp.TabIndex = 59;
            this.picTyp.TabStop = false;
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(3, 28);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(38, 22);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picLogo.TabIndex = 41;
            this.picLogo.TabStop = false;
            // 
            // picObr
            // 
            this.picObr.Location = new System.Drawing.Point(15, 245);
            this.picObr.Name = "picObr";
            this.picObr.Size = new System.Drawing.Size(167, 247);
            this.picObr.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picObr.TabIndex = 39;
            this.picObr.TabStop = false;
            // 
            // btnHledat
            // 
            this.btnHledat.Image = ((System.Drawing.Image)(resources.GetObject("btnHledat.Image")));
            this.btnHledat.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHledat.Name = "btnHledat";
            this.btnHledat.Size = new System.Drawing.Size(73, 22);
            this.btnHledat.Text = "Vyhledat";
            // 
            // btnPozor
            // 
            this.btnPozor.Image = ((System.Drawing.Image)(resources.GetObject("btnPozor.Image")));
            this.btnPozor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPozor.Name = "btnPozor";
            this.btnPozor.Size = new System.Drawing.Size(78, 22);
            this.btnPozor.Text = "upozornit";
            // 
            // btnWWW
            // 
            this.btnWWW.Image = ((System.Drawing.Image)(resources.GetObject("btnWWW.Image")));
            this.btnWWW.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWWW.Name = "btnWWW";
            this.btnWWW.Size = new System.Drawing.Size(109, 22);
            this.btnWWW.Text = "Detail na WWW";
            this.btnWWW.Click += new System.EventHandler(this.btnWWW_Click);
            // 
            // btnZavri
            // 
            this.btnZavri.Image = ((System.Drawing.Image)(resources.GetObject("btnZavri.Image")));
            this.btnZavri.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnZavri.Name = "btnZavri";
            this.btnZavri.Size = new System.Drawing.Size(57, 22);
            this.btnZavri.Text = "Zavřít";
            this.btnZavri.Click += new System.EventHandler(this.btnZavri_Click);
            // 
            // btnDalsiDetaily
            // 
            this.btnDalsiDetaily.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOdkazrecenze,
            this.menuOdkazUkazka,
            this.toolSeparator});
            this.btnDalsiDetaily.Image = ((System.Drawing.Image)(resources.GetObject("btnDalsiDetaily.Image")));
            this.btnDalsiDetaily.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDalsiDetaily.Name = "btnDalsiDetaily";
            this.btnDalsiDetaily.Size = new System.Drawing.Size(75, 22);
            this.btnDalsiDetaily.Text = "Odkazy";
            this.btnDalsiDetaily.Visible = false;
            // 
            // menuOdkazrecenze
            // 
            this.menuOdkazrecenze.Name = "menuOdkazrecenze";
            this.menuOdkazrecenze.Size = new System.Drawing.Size(140, 22);
            this.menuOdkazrecenze.Text = "Recenze";
            // 
            // menuOdkazUkazka
            // 
            this.menuOdkazUkazka.Name = "menuOdkazUkazka";
            this.menuOdkazUkazka.Size = new System.Drawing.Size(140, 22);
            this.menuOdkazUkazka.Text = "Videoukázka";
            // 
            // toolSeparator
            // 
            this.toolSeparator.Name = "toolSeparator";
            this.toolSeparator.Size = new System.Drawing.Size(137, 6);
            // 
            // labUpozorneni1
            // 
            this.labUpozorneni1.AutoSize = true;
            this.labUpozorneni1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labUpozorneni1.Location = new System.Drawing.Point(12, 509);
            this.labUpozorneni1.Name = "labUpozorneni1";
            this.labUpozorneni1.Size = new System.Drawing.Size(125, 14);
            this.labUpozorneni1.TabIndex = 77;
            this.labUpozorneni1.Text = "Nastavené upozornění v";
            // 
            // labUpozorneni2
            // 
            this.labUpozorneni2.AutoSize = true;
            this.labUpozorneni2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labUpozorneni2.Location = new System.Drawing.Point(12, 523);
            this.labUpozorneni2.Name = "labUpozorneni2";
            this.labUpozorneni2.Size = new System.Drawing.Size(125, 14);
            this.labUpozorneni2.TabIndex = 78;
            this.labUpozorneni2.Text = "Nastavené upozornění v";
            // 
            // frmDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnKonec;
            this.ClientSize = new System.Drawing.Size(745, 625);
            this.Controls.Add(this.labUpozorneni2);
            this.Controls.Add(this.labUpozorneni1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.panelLinks);
            this.Controls.Add(this.labSTDZ);
            this.Controls.Add(this.labHodnoceni);
            this.Controls.Add(this.picHodnoceni5);
            this.Controls.Add(this.picHodnoceni4);
            this.Controls.Add(this.picHodnoceni3);
            this.Controls.Add(this.picHodnoceni2);
            this.Controls.Add(this.picHodnoceni1);
            this.Controls.Add(this.btnKonec);
            this.Controls.Add(this.picTyp);
            this.Controls.Add(this.txtPopis);
            this.Controls.Add(this.labPopis);
            this.Controls.Add(this.labInfo2);
            this.Controls.Add(this.labPopis1);
            this.Controls.Add(this.labShowView);
            this.Controls.Add(this.labInfoShowView);
            this.Controls.Add(this.labDelka);
            this.Controls.Add(this.labDo);
            this.Controls.Add(this.labOd);
            this.Controls.Add(this.labDatum);
            this.Controls.Add(this.labInfoSpec);
            this.Controls.Add(this.labInfoDelka);
            this.Controls.Add(this.labInfoTyp);
            this.Controls.Add(this.labInfoDo);
            this.Controls.Add(this.labInfoOd);
            this.Controls.Add(this.labInfoDatum);
            this.Controls.Add(this.labStanice);
            this.Controls.Add(this.labNazev);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.picObr);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmDetail";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase_Text";
            this.Load += new System.EventHandler(this.frmDetail_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDetail_FormClosed);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picHodnoceni1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picObr)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region -- konstruktor --------------------------------------

        /// <summary>
        /// InitializeComponent runs first, then the item is fetched from the database by id; the
        /// controls are filled later, in frmDetail_Load.
        /// </summary>
        public frmDetail(int idPoradu)
        {
            this.InitializeComponent();

            this.Porad = cApp.Data.LoadTVporadDetailFromDatabase(idPoradu);
        }


        /// <summary>
        /// Porad is assigned before the controls exist, which is fine because nothing reads it
        /// until Load.
        /// </summary>
        public frmDetail(cPolozkaPoradTV porad)
        {
            this.Porad = porad;
            this.InitializeComponent();
        }

        private void frmDetail_Load(object sender, EventArgs e)
        {
            // Moving the button far off the visible area hides it while it still acts as
            // CancelButton, so Escape closes the form through its DialogResult Cancel and its
            // Click handler.
            this.btnKonec.Left = -2000;


            this.LoadDataInfoOporadu();
            this.BackColor = cApp.Template.DetailFormBackground;
            this.ForeColor = cApp.Template.DetailFormForeColor;

            // These handlers are attached to the shared cApp.Data object each time the form loads
            // and are detached in FormClosed.
            cApp.Data.ZmenenoUpozorneniPorad += new ZmenaUpozorneniProPorad(OnZmenenoUpozorneni);
            // Each subscription here has a matching removal in frmDetail_FormClosed; removal with
            // a new delegate works because delegates compare equal by target and method.
            cApp.Data.ZmenenoStav += new ZmenaStavuHandler(this.ZmenaStavuObsluha);

        }

        /// <summary>
        /// Only the status text "close_all" has an effect. BeginInvoke posts the close and returns
        /// at once; it throws if the window handle no longer exists, and the empty catch swallows
        /// that case.
        /// </summary>
        private void ZmenaStavuObsluha(string txt)
        {
            try
            {
                if (txt == "close_all")
                {
                    this.BeginInvoke(new UpdateCloseCallback(this.InvokeClose));
                }
            }
            catch { }
        }


        private void InvokeClose()
        {
            Close();
        }

        /// <summary>
        /// Compares the id from the event with the shown item, so changes to other programmes leave
        /// this form untouched.
        /// </summary>
        public void OnZmenenoUpozorneni(int idPoradu, int novyPocet)
        {
            //Pokud máme zobrazenej stejnej pořad, tak upravím hodnotu, kterou jsme právě upravili
            if (idPoradu == Porad.Id)
            {
                this.LoadUpozorneniPolozky();
            }
        }


        #endregion

        #region -- Jazyk --------------------------------------

        /// <summary>
        /// Sets the caption and the control texts from language keys after the base implementation.
        /// If this runs after LoadUpozorneniPolozky, the reminder button loses its count suffix. If
        /// it runs after LoadDataInfoOporadu, the caption is the localized title rather than the
        /// programme name.
        /// </summary>
        protected override void LanguageImplements()
        {
            base.LanguageImplements();

            this.Text = cApp.Lang.GetText("detail_form_title");

            // labels
            btnHledat.Text = cApp.Lang.GetText("detail_bt_hledat");
            btnWWW.Text = cApp.Lang.GetText("detail_bt_www");
            btnKonec.Text = cApp.Lang.GetText("detail_bt_zavrit");
            btnPozor.Text = cApp.Lang.GetText("detail_bt_upozornit");            
            labPopis1.Text = cApp.Lang.GetText("detail_lab_popis1");
            labInfo2.Text = cApp.Lang.GetText("detail_lab_info2");
            labInfoDatum.Text = cApp.Lang.GetText("detail_lab_datum");
            labInfoDelka.Text = cApp.Lang.GetText("detail_lab_delka");
            labInfoDo.Text = cApp.Lang.GetText("detail_lab_infodo");
            labInfoOd.Text = cApp.Lang.GetText("detail_lab_infood");
            labInfoSpec.Text = cApp.Lang.GetText("detail_lab_specifikace");
            labInfoTyp.Text = cApp.Lang.GetText("detail_lab_typ");
            toolStripButtonOriginal.ToolTipText = cApp.Lang.GetText("detail_lab_original");

            toolStripButtonUpozorneni.Text = cApp.Lang.GetText("detail_toolStripButtonUpozorneni");
            toolStripButtonUpozorneni.ToolTipText = cApp.Lang.GetText("detail_toolStripButtonUpozorneni2");
            toolStripButtonWWW.Text = cApp.Lang.GetText("detail_toolStripButtonWWW");
            toolStripButtonClose.Text = cApp.Lang.GetText("detail_toolStripButtonClose");

            toolStripButtonSearch.Text = cApp.Lang.GetText("detail_toolStripButtonSearch");
            toolStripButtonSearch.ToolTipText = cApp.Lang.GetText("detail_toolStripButtonSearch2");
        }

        #endregion
                
        #region -- ostatní funkce -----------------------------------
               

        public void LoadProdukt(string pId)
        {
        }

        /// <summary>
        /// Fills the scalar controls from Porad, rebuilds the link panel and then the reminder
        /// labels. The whole body sits in one try, so the first exception, for example a null Porad
        /// or a null StaniceTV, logs an error and leaves every later control as it was.
        /// </summary>
        public void LoadDataInfoOporadu()
        {
            try
            {
                #region -- naplnení skalárů --


                // vypínač upozornění
                this.btnPozor.Checked = Porad.Upozorneni;
            

                // název s originál pokud existuje
                if (Porad.NazevOriginal != "")
                {
                    // The setting "1" shows both titles joined by a slash, for example "A / B";
                    // any other value shows only the local title. toolStripButtonOriginal_Click
                    // writes this setting.
                    if (cApp.Data.ConfigGet("detail_display_original", "0") == "1")
                    {
                        labNazev.Text = Porad.Nazev + " / " + Porad.NazevOriginal;
                        this.toolStripButtonOriginal.Checked = true;
                    }
                    else
                    {
                        labNazev.Text = Porad.Nazev;
                        this.toolStripButtonOriginal.Checked = false;
                    }
                }
                else
                {
                    labNazev.Text = Porad.Nazev;
                }
                // With no original title the toggle is disabled, so its click handler never
                // appends an empty original name.
                toolStripButtonOriginal.Enabled = (Porad.NazevOriginal != "");
                // The caption becomes the programme name and replaces any localized title set
                // earlier.
                this.Text = Porad.Nazev; // form caption

                // stanice
                labStanice.Text = Porad.Stanice;

                // hodnocení
                if (Porad.Hodnoceni.Length == 0)
                {
                    labHodnoceni.Visible = false;
                }
                else
                {
                    labHodnoceni.Visible = true;
                    // The text rating goes through a localized format string, while
                    // NastavHodnoceni below draws the stars from the integer rating even when the
                    // label is hidden.
                    labHodnoceni.Text = String.Format(cApp.Lang.GetText("frmDetail_hodnoceni_popi_x_z_10"), Porad.Hodnoceni);
                }
                this.NastavHodnoceni(Porad.HodnoceniInt);

                // typ
                if (Porad.Typ == "")
                {
                    picTyp.Image = null;
                    labInfoTyp.Visible = false;
                }
                else
                {
                    // An empty path means no image exists for this type. Backslashes are swapped
                    // for the platform separator so the same stored path also works where '/' is
                    // the separator.
                    string img = cApp.Template.GetPathTyp(Porad.Typ);
                    if (img == "")
                    {
                        picTyp.Image = null;
                    }
                    else
                    {
                        try
                        {
                            picTyp.Image = Image.FromFile(img.Replace('\\', Path.DirectorySeparatorChar));
                            labInfoTyp.Visible = true;
                        }
                        catch (Exception ex)
                        {
                            labInfoTyp.Visible = false;
                            cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Nelze nahrat soubor " + cApp.PathApp + "pictures\\" + img));
                        }
                    }
                }

                // obrázek
                if (Porad.Obr1.Length == 0)
                {
                    picObr.Image = null;
                }
                else
                {
                    if (File.Exists(cApp.PathDataFolder + "pictures\\" + Porad.Obr1))
                    {
                        try
                        {
                            // Image.FromFile keeps the file open until the image is disposed;
                            // frmDetail_FormClosed releases it.
                            picObr.Image = Image.FromFile((cApp.PathDataFolder + "pictures\\" + Porad.Obr1).Replace('\\', Path.DirectorySeparatorChar));
                        }
                        catch (Exception ex)
                        {
                            cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText("Nelze nahrat soubor " + cApp.PathDataFolder + "pictures\\" + Porad.Obr1));
                        }
                    }
                    else
                    {
                        picObr.Image = null;
                    }
                }

                // logo

                string logotv = Porad.StaniceTV.Logo;
                // The station logo is looked up by file name in the loga_tv folder; a missing file
                // clears the picture, and a load error is only logged.
                if (File.Exists(cApp.PathDataFolder + "loga_tv\\" + logotv))
                {
                    try
                    {
                        picLogo.Image = Image.FromFile((cApp.PathDataFolder + "loga_tv\\" + logotv).Replace('\\', Path.DirectorySeparatorChar));
                    }
                    catch (Exception ex)
                    {
                        cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                    }
                }
                else
                {
                    picLogo.Image = null;
                }


                // vysílání
                labDatum.Text = Function.DenVTydnuToString(Porad.Datum.DayOfWeek);
                // The localized weekday name comes first, then " - " and the short date in the
                // current culture's pattern.
                labDatum.Text = labDatum.Text + " - " + Porad.Datum.ToString("d");

                // délka
                double dDelka = Function.DateDiff("m", Porad.SkutecnyDo, Porad.SkutecnyOd);

                // popis
                labPopis.Text = Porad.Info1;

                // podrobnej info
                if (Porad.Info2.Length == 0)
                {
                    // Info2 controls both its heading and its text box, so an empty detailed
                    // description removes the whole section.
                    this.labInfo2.Visible = false;
                    this.txtPopis.Visible = false;
                }
                else
                {
                    this.labInfo2.Visible = true;
                    this.txtPopis.Visible = true;
                }

                if (Porad.Info1.Length == 0)
                {
                    this.labPopis1.Visible = false;
                }
                else
                {
                    this.labPopis1.Visible = true;
                }

                labPopis.Text = Porad.Info1;


                labShowView.Text = Porad.ShowView;
                // The ShowView heading is hidden when there is no code, while the value label just
                // shows empty text.
                if (Porad.ShowView.Length > 0)
                {
                    labInfoShowView.Visible = true;
                }
                else
                {
                    labInfoShowView.Visible = false;
                }
                // dDelka, computed above by Function.DateDiff with the "m" unit from the actual
                // end and start, is shown followed by the localized suffix.
                labDelka.Text = dDelka.ToString() + cApp.Lang.GetText("frmDetail_delka");

                // The detailed text stores line breaks as "<BR>"; the replacement is
                // case-sensitive, so "a<BR>b" becomes two lines but "<br>" stays as written.
                txtPopis.Text = Porad.Info2.Replace("<BR>", "\r\n");

                // "H:mm" is a 24-hour time with no leading zero on the hour, for example 9:05 or
                // 21:30.
                labOd.Text = Porad.SkutecnyOd.ToString("H:mm");
                labDo.Text = Porad.SkutecnyDo.ToString("H:mm");

                // nastavím text na pozici 0 bez označení
                txtPopis.SelectionStart = 0;
                txtPopis.SelectionLength = 0;

                // Only btnWWW is toggled here; btnWWW_Click still checks the scheme, so an empty
                // link opens nothing from either button.
                if (Porad.Link.Length == 0)
                {
                    btnWWW.Enabled = false;
                }
                else
                {
                    btnWWW.Enabled = true;
                }

                // specifikce
                labSTDZ.Text = Porad.GetSTDZText();
                // The specification text comes from GetSTDZText, and its heading is shown only
                // when that text is not empty.
                if (labSTDZ.Text.Length == 0)
                {
                    labInfoSpec.Visible = false;
                }
                else
                {
                    labInfoSpec.Visible = true;
                }

                #endregion

                // -- ODKAZY NA VEC PORADAMI --

                // naplním panel odkazů
                int i=0;
                // Clearing first keeps repeated calls from stacking duplicate links.
                this.panelLinks.Controls.Clear();

                // Links get tab indexes 1, 2, 3 in list order, and each keeps its URL in Tag for
                // linkOdkaz_Click. The FlowLayoutPanel arranges its children itself, so the
                // Location set here does not decide the position.
                foreach (cPoradOdkaz oOdkaz in Porad.Odkazy)
                {
                    i++;
                    LinkLabel link = new LinkLabel();
                    link.Location = new System.Drawing.Point(64, 0);
                    link.TabIndex = i;
                    link.TabStop = true;
                    link.LinkBehavior = LinkBehavior.HoverUnderline;

                    link.Font = cApp.Template.DetailLinkFont;
                    link.LinkColor = cApp.Template.DetailLinkColor;

                    link.Text = oOdkaz.Name;
                    link.Tag = oOdkaz.Url;
                    link.AutoSize = true;
                    // The 10-pixel right margin keeps neighbouring links apart in the flow.
                    link.Margin = new Padding(3, 0, 10, 0);
                    // Click, not LinkClicked, is handled, so a click anywhere on the label opens
                    // the address.
                    link.Click += new EventHandler(this.linkOdkaz_Click);

                    this.panelLinks.Controls.Add(link);

                }

                this.LoadUpozorneniPolozky();

                this.Focus();
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
            }
        }

        /// <summary>
        /// Clears both labels first so an item with no reminders shows none. With reminders, the
        /// second label gets one "dd.MM.yyyy HH:mm" line per entry and the button shows the count,
        /// for example two reminders give "text (2)".
        /// </summary>
        private void LoadUpozorneniPolozky()
        {
            List<cUpozorneni> upozorneni = Porad.GetUpozorneni();
            this.labUpozorneni1.Text = "";
            this.labUpozorneni2.Text = "";

            if (upozorneni.Count > 0)
            {
                this.labUpozorneni1.Text = cApp.Lang.GetText("frmDetail_upozorneni_v");
                foreach (cUpozorneni zaznam in upozorneni)
                {
                    this.labUpozorneni2.Text += zaznam.Date.ToString("dd.MM.yyyy HH:mm") + "\r\n";
                }
                this.toolStripButtonUpozorneni.Text = cApp.Lang.GetText("detail_toolStripButtonUpozorneni") + " (" + upozorneni.Count + ")";
            }
            else
            {
                this.toolStripButtonUpozorneni.Text = cApp.Lang.GetText("detail_toolStripButtonUpozorneni");
            }
        }

        /// <summary>
        /// Halves the 0–10 rating with integer division and shows stars 1 to the result: 7 gives 3
        /// stars, 10 gives 5, and 1 gives none. The stars are found by control name, so the names
        /// picHodnoceni1 to picHodnoceni5 must stay as they are.
        /// </summary>
        private void NastavHodnoceni(int hodnota)
        {
            hodnota = hodnota / 2;
            int pos = 1;
            for(int i = 1; i<6; i++)
            {
                if (i < hodnota || i == hodnota)
                {
                    this.Controls["picHodnoceni" + i.ToString()].Visible = true;
                    pos = i;
                }
                else
                {
                    this.Controls["picHodnoceni" + i.ToString()].Visible = false;
                }
                // The label follows the last visible star. Because pos starts at 1, a rating with
                // no stars still puts it at 12 + 18 = 30, just past star 1's slot.
                labHodnoceni.Left = this.Controls["picHodnoceni" + pos.ToString()].Left + this.Controls["picHodnoceni" + pos.ToString()].Width;
            }
            

        }

        private void btnKonec_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Opens the programme page only for an absolute http or https link and ignores any other
        /// value without a message. A failure to start is logged and reported to the user.
        /// </summary>
        private void btnWWW_Click(object sender, EventArgs e)
        {
            try
            {
                if (JeWebovaAdresa(Porad.Link))
                {
                    Process.Start(Porad.Link);
                }
            }
            catch (Exception ex)
            {
                cApp.Log.AddLog(new ErrorHandler(ex).GetErrorText());
                MessageBox.Show("Detail pořadu na www se nepovedlo zobrazit!\r\n" + ex.Message);
            }
            
            
            
        }

        /// <summary>
        /// Click na urlku na další odkaz jako recenze a podobně
        /// </summary>
        private void linkOdkaz_Click(object sender, EventArgs e)
        {
            try
            {
                // The address is the Tag set when the link was built; a null Tag throws here and
                // ends in the catch below.
                string adresa = ((LinkLabel)sender).Tag.ToString();
                if (JeWebovaAdresa(adresa))
                {
                    Process.Start(adresa);
                }
            }
            catch (Exception ex)
            {
                cApp.Log.AddLog(new ErrorHandler(ex).GetErrorText());
                MessageBox.Show("Lik pořadu na www se nepovedlo zobrazit!\r\n" + ex.Message);
            }

        }

        /// <summary>
        /// Ověří, že jde o absolutní http nebo https adresu
        /// </summary>
        private static bool JeWebovaAdresa(string adresa)
        {
            Uri uri;
            return Uri.TryCreate(adresa, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }



        #endregion

        private void btnZavri_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// CheckOnClick has already flipped Checked when Click fires, so this reads the new state.
        /// Saving it to the config makes later detail windows open the same way.
        /// </summary>
        private void toolStripButtonOriginal_Click(object sender, EventArgs e)
        {
            if (this.toolStripButtonOriginal.Checked == true)
            {
                cApp.Data.ConfigSet("detail_display_original", "1");
                labNazev.Text = Porad.Nazev + " / " + Porad.NazevOriginal;
            }
            else
            {
                cApp.Data.ConfigSet("detail_display_original", "0");
                labNazev.Text = Porad.Nazev;
            }
        }

        private void toolStripButtonUpozorneni_Click(object sender, EventArgs e)
        {
            cApp.UpozorneniNastav(Porad);
        }



        /// <summary>
        /// Does nothing if the main form reference is missing; otherwise it passes a search text
        /// derived from the title to the main form.
        /// </summary>
        private void toolStripButtonSearch_Click(object sender, EventArgs e)
        {
            if (cApp.refFrmMain != null)
            {
                cApp.refFrmMain.SetHledej(Function.ZiskejProReprizu(Porad.Nazev));
            }
        }

        private void frmDetail_FormClosed(object sender, FormClosedEventArgs e)
        {
            // odebrání položky z globálního pole jinak hrozí vysypání po Refresh
            int idx;
            // The list is shared, so removal happens under its lock; IndexOf makes a form that is
            // not listed a no-op.
            lock (cApp.otevreneDetaily)
            { 
                idx = cApp.otevreneDetaily.IndexOf(this);
                if (idx > -1) cApp.otevreneDetaily.RemoveAt(idx);
            }
            cApp.Data.ZmenenoUpozorneniPorad -= new ZmenaUpozorneniProPorad(OnZmenenoUpozorneni);
            cApp.Data.ZmenenoStav -= new ZmenaStavuHandler(this.ZmenaStavuObsluha);
            // Frees the three images loaded from disk, which also releases their files; the star
            // images come from resources and are left to the controls.
            foreach (PictureBox pic in new PictureBox[] { picTyp, picObr, picLogo })
                if (pic.Image != null) pic.Image.Dispose();
        }
    }
}
