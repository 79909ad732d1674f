using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Belmerio
{
	public class frmConsole : System.Windows.Forms.Form
	{
        private int stavIkony;
        private Icon icon_ok;
        private Icon icon_er;
        private Icon icon_none;

        private int indexIkonyProAnimaci;

        /// <summary>
        /// Stav ikony v tray baru ( 
        /// 1 = OK (zelena)
        /// 2 = nic (neutralni)
        /// 3 = zakazano stahovani
        /// 4 = probiha stahovani (animovana)
        /// )
        /// </summary>
        public int StavIkony
        {
            get { return this.stavIkony; }
            set
            {
                if (!cApp.povolenoStahovani)
                {
                    this.NastavIkonu(3);
                    return;
                }
                this.NastavIkonu(value);
            }
        }

        private Icon[] icon_anim = new Icon[5] ;
		
		public frmConsole()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

        private void NastavIkonu(int stavIkony)
        {
            if (this.stavIkony == stavIkony)
                return;

            switch (stavIkony)
            {
                case 1:
                    this.notifyIcon.Icon = icon_ok;
                    break;
                case 3:
                    this.notifyIcon.Icon = icon_er;
                    break;
                case 2:
                    this.notifyIcon.Icon = icon_none;
                    break;
                case 4:
                    break;
            }
            this.stavIkony = stavIkony;
        }


        public void AddConsole(string input)
        {
        }

        private void frmConsole_Load(object sender, EventArgs e)
        {
            this.Left = -10000;
            this.Top = -10000;

            this.mnuKonec.Text = cApp.Lang.GetText("tray_mnu_konec");
            this.mnuOnline.Text = cApp.Lang.GetText("tray_mnu_web");
            this.mnuSpustit.Text = cApp.Lang.GetText("tray_mnu_open");
            this.mnuStahovat.Text = cApp.Lang.GetText("tray_mnu_zakazat");


            Bitmap bmpOK = new Bitmap(this.iconList.Images[5]);
            Bitmap bmpER = new Bitmap(this.iconList.Images[6]);
            Bitmap bmpAnim1 = new Bitmap(this.iconList.Images[1]);
            Bitmap bmpAnim2 = new Bitmap(this.iconList.Images[2]);
            Bitmap bmpAnim3 = new Bitmap(this.iconList.Images[3]);
            Bitmap bmpAnim4 = new Bitmap(this.iconList.Images[4]);


            Bitmap bmpNONE = new Bitmap(this.iconList.Images[0]);

            Icon ico_ok =     Icon.FromHandle(bmpOK.GetHicon());
            Icon ico_er =     Icon.FromHandle(bmpER.GetHicon());
            Icon ico_anim1 =  Icon.FromHandle(bmpAnim1.GetHicon());
            Icon ico_anim2 =  Icon.FromHandle(bmpAnim2.GetHicon());
            Icon ico_anim3 =  Icon.FromHandle(bmpAnim3.GetHicon());
            Icon ico_anim4 =  Icon.FromHandle(bmpAnim4.GetHicon());
            
            
            Icon ico_none = Icon.FromHandle(bmpNONE.GetHicon());

            this.icon_ok = ico_ok;
            this.icon_er = ico_er;

            this.icon_anim[0] = ico_anim1;
            this.icon_anim[1] = ico_anim2;
            this.icon_anim[2] = ico_anim3;
            this.icon_anim[3] = ico_anim4;
            this.icon_anim[4] = ico_none;

            this.icon_none = ico_none;

            if (cApp.Data.ConfigGet("otevrit_okno_pri_startu", "0").Equals("1"))
            {
                frmMain f = new frmMain();
                cApp.refFrmMain = f;
                f.Show();
                f.Focus();
            }

            cApp.Data.LoadUpozorneniCache();
            cApp.UpozorneniZapnuto = true;
            tmrUpozorneni.Enabled = true;

            

            if (cApp.UpdateDownloadData)
            {
                cApp.Data.ConfigSet("last_kina", "");
                cApp.Data.ConfigSet("last_divadla", "");
                this.DownloadDataStart(false);
            }
            else
            {
                this.DownloadDataStart();
            }

            SetMnuPozor();

            cApp.Data.ZmenenoUpozorneniPorad += new ZmenaUpozorneniProPorad(OnZmenenoUpozorneni);

            //spusteni webserveru pokud je povoleno v conf.
            try
            {
                string sPort = cApp.Data.ConfigGet("xmltv_server", "0");
                if (sPort == "1")
                {
                    tmrWebServer.Enabled = true;
                }
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddDebug(new ErrorHandler(ex).GetErrorText(), "Error Start XMLTV server");
            }
        }

        public void OnZmenenoUpozorneni(int idPoradu, int novyPocet)
        {
            cApp.Data.LoadUpozorneniCache();
        }

        void OpenDetail(int id)
        {
            cApp.ProgramDetail(id);
        }

        private void mnuSpustit_Click(object sender, EventArgs e)
        {
            if (cApp.refFrmMain == null)
            {
                frmMain f = new frmMain();
                f.Show();
            }
            else
            {
                cApp.refFrmMain.Focus();
            }
        }

        private void mnuOnline_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.tvprogram.example");
        }

        private void mnuStahovat_Click(object sender, EventArgs e)
        {
            cApp.povolenoStahovani = !cApp.povolenoStahovani;

            if (cApp.povolenoStahovani == false)
            {
                this.mnuStahovat.Text = cApp.Lang.GetText("tray_mnu_povolit");
                this.NastavIkonu(3);
            }
            else
            {
                this.mnuStahovat.Text = cApp.Lang.GetText("tray_mnu_zakazat");
                this.NastavIkonu(1);
                this.DownloadDataStart();
            }
        }

        private void mnuKonec_Click(object sender, EventArgs e)
        {
            cApp.KonecProgramu();

            this.Dispose();
        }

        public void KonecProgramu()
        {
            cApp.KonecProgramu();
        }

        #region " Downloader"

        public void DownloadDataStart()
        {
            this.DownloadDataStart(true);
        }

        public void DownloadDataStart(bool KontrolavatDatum)
        {
            cApp.ErrLog.AddDebug(" DownloadDataStart: " + KontrolavatDatum.ToString());
            if (!cApp.povolenoStahovani)
            {
                cApp.ErrLog.AddDebug(" Stahovani nepovoleno !!!");
                return;
            }

            if (!cApp.Stahuji)
            {
                cApp.ErrLog.AddDebug(" cApp.Stahuji==false");
                if (!InternetCS.IsConnectedToInternet())
                {
                    cApp.ErrLog.AddDebug(" DownloadDataStart: STOP, system neni online! ");
                    return;
                }
                cApp.ErrLog.AddDebug(" KontrolavatDatum: " + KontrolavatDatum.ToString());
                if (KontrolavatDatum)
                {
                    if (!cApp.Data.MohuStahovat())
                    {
                        cApp.ErrLog.AddDebug(" cApp.Data.MohuStahovat() = false; končím ");
                        return;
                    }

                    if (cApp.Data.JeVseStazeno())
                    {
                        cApp.ErrLog.AddDebug(" cApp.Data.JeVseStazeno() = true; končím ");
                        return; //data jsou stazena
                    }
                }

                cApp.ErrLog.AddDebug(" Thread t = new Thread(new ThreadStart(StahniData)); ");
                System.Threading.Thread t = new System.Threading.Thread(new System.Threading.ThreadStart(cApp.Data.DownloadData));
                cApp.stahujThread = t;
                t.IsBackground = true;
                t.Name = "Download thread ID: " + DateTime.Now.ToString();
                t.Start();
            }
        }

        private void btnDownloadStart_Click(object sender, EventArgs e)
        {
            this.DownloadDataStart(false);
        }

        private void tmrAnimIcon_Tick(object sender, EventArgs e)
        {
            if (this.StavIkony == 4)
            {
                this.notifyIcon.Icon = icon_anim[this.indexIkonyProAnimaci];
                if (this.indexIkonyProAnimaci == icon_anim.Length - 1)
                {
                    this.indexIkonyProAnimaci = 0;
                }
                else this.indexIkonyProAnimaci++;
            }
        }
        #endregion

        private void notifyIcon_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (cApp.refFrmMain == null)
                {
                    frmMain fe = new frmMain();
                    fe.Show();
                }
                else
                {
                    cApp.refFrmMain.Show();
                    cApp.refFrmMain.Focus();
                }
            }
        }

        private void chcStartProgramAuto_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void btnPrepocitat_Click(object sender, EventArgs e)
        {
            cApp.Data.PrepocitejPravidelneUpozorneni();
        }

        private void tmrUpozorneni_Tick(object sender, EventArgs e)
        {
        }

        private void KontrolaUpozorneni()
        {
            List<cUpozorneni> list = cApp.Data.GetUpozorneniTed();
            foreach (cUpozorneni up in list)
            {
                up.ProvedUpozorneni();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void frmConsole_Resize(object sender, EventArgs e)
        {
            this.Hide();
        }

        private void tmrHide_Tick(object sender, EventArgs e)
        {
            this.Hide();
            this.tmrHide.Enabled = false;
        }

        private void tmrDownload_Tick(object sender, EventArgs e)
        {
            this.DownloadDataStart();
        }

        private void tmrUpozorneni_Tick_1(object sender, EventArgs e)
        {
            if (!cApp.UpozorneniZapnuto)
                return;

            this.KontrolaUpozorneni();
        }

        private void mnuPozor_Click(object sender, EventArgs e)
        {
            cApp.UpozorneniZapnuto = !cApp.UpozorneniZapnuto;
            SetMnuPozor();
            tmrUpozorneni.Enabled = cApp.UpozorneniZapnuto;
        }

        private void SetMnuPozor()
        {
            if (cApp.UpozorneniZapnuto)
                mnuPozor.Text = cApp.Lang.GetText("UpozorneniZapnuto_1");
            else
                mnuPozor.Text = cApp.Lang.GetText("UpozorneniZapnuto_0");
        }

        private void tESTToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.GC.Collect(1, System.GCCollectionMode.Optimized);
        }

        private void tmrWebServer_Tick(object sender, EventArgs e)
        {
            tmrWebServer.Enabled = false;
            try
            {
                string sPort = cApp.Data.ConfigGet("xmltv_server_port", "6060");
                cApp.Data.WebServerXMLTV = new Belmerio.plugin.MyWebServer(Function.StringToInt(sPort));
            }
            catch (Exception ex)
            {
                cApp.ErrLog.AddDebug(new ErrorHandler(ex).GetErrorText(), "Error Start XMLTV server");
            }
        }
        #region " Metody Dispose a InitializeComponent"

        protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConsole));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.trayMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuSpustit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOnline = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuStahovat = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPozor = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKonec = new System.Windows.Forms.ToolStripMenuItem();
			this.tESTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.tmrStart = new System.Windows.Forms.Timer(this.components);
			this.tmrDownload = new System.Windows.Forms.Timer(this.components);
			this.tmrHide = new System.Windows.Forms.Timer(this.components);
			this.tmrAnimIcon = new System.Windows.Forms.Timer(this.components);
			this.imageListData = new System.Windows.Forms.ImageList(this.components);
			this.iconList = new System.Windows.Forms.ImageList(this.components);
			this.btnDownloadStart = new System.Windows.Forms.Button();
			this.chcStartProgramAuto = new System.Windows.Forms.CheckBox();
			this.listConsole = new System.Windows.Forms.ListBox();
			this.btnPrepocitat = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.tmrUpozorneni = new System.Windows.Forms.Timer(this.components);
			this.tmrWebServer = new System.Windows.Forms.Timer(this.components);
			this.trayMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenuStrip = this.trayMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "365Dní";
			this.notifyIcon.Visible = true;
			this.notifyIcon.MouseClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseClick);
			// 
			// trayMenu
			// 
			this.trayMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSpustit,
            this.mnuOnline,
            this.mnuStahovat,
            this.mnuPozor,
            this.mnuKonec,
            this.tESTToolStripMenuItem});
			this.trayMenu.Name = "trayMenu";
			this.trayMenu.Size = new System.Drawing.Size(209, 136);
            this.mnuSpustit.Image = ((System.Drawing.Image)(resources.GetObject("mnuSpustit.Image")));
			this.mnuSpustit.Name = "mnuSpustit";
			this.mnuSpustit.Size = new System.Drawing.Size(208, 22);
			this.mnuSpustit.Text = "Spustit program";
			this.mnuSpustit.Click += new System.EventHandler(this.mnuSpustit_Click);
			// 
			// mnuOnline
			// 
            this.mnuOnline.Image = ((System.Drawing.Image)(resources.GetObject("mnuOnline.Image")));
			this.mnuOnline.Name = "mnuOnline";
			this.mnuOnline.Size = new System.Drawing.Size(208, 22);
			this.mnuOnline.Text = "daltedor OnLine";
			this.mnuOnline.Click += new System.EventHandler(this.mnuOnline_Click);
			// 
			// mnuStahovat
			// 
            this.mnuStahovat.Image = ((System.Drawing.Image)(resources.GetObject("mnuStahovat.Image")));
			this.mnuStahovat.Name = "mnuStahovat";
			this.mnuStahovat.Size = new System.Drawing.Size(208, 22);
			this.mnuStahovat.Text = "Povolit/zakázat stahování";
			this.mnuStahovat.Click += new System.EventHandler(this.mnuStahovat_Click);
			// 
			// mnuPozor
			// 
            this.mnuPozor.Image = ((System.Drawing.Image)(resources.GetObject("mnuPozor.Image")));
			this.mnuPozor.Name = "mnuPozor";
			this.mnuPozor.Size = new System.Drawing.Size(208, 22);
			this.mnuPozor.Text = "Vypnout upozorňování";
			this.mnuPozor.Click += new System.EventHandler(this.mnuPozor_Click);
			// 
			// mnuKonec
			// 
            this.mnuKonec.Image = ((System.Drawing.Image)(resources.GetObject("mnuKonec.Image")));
			this.mnuKonec.Name = "mnuKonec";
			this.mnuKonec.Size = new System.Drawing.Size(208, 22);
			this.mnuKonec.Text = "Ukončit program";
			this.mnuKonec.Click += new System.EventHandler(this.mnuKonec_Click);
			// 
			// tESTToolStripMenuItem
			// 
			this.tESTToolStripMenuItem.Name = "tESTToolStripMenuItem";
			this.tESTToolStripMenuItem.Size = new System.Drawing.Size(208, 22);
			this.tESTToolStripMenuItem.Text = "TEST";
			this.tESTToolStripMenuItem.Visible = false;
			this.tESTToolStripMenuItem.Click += new System.EventHandler(this.tESTToolStripMenuItem_Click);
			// 
			// tmrDownload
			// 
			this.tmrDownload.Enabled = true;
			this.tmrDownload.Interval = 3600000;
			this.tmrDownload.Tick += new System.EventHandler(this.tmrDownload_Tick);
			// 
			// tmrHide
			// 
			this.tmrHide.Enabled = true;
			this.tmrHide.Tick += new System.EventHandler(this.tmrHide_Tick);
			// 
			// tmrAnimIcon
			// 
			this.tmrAnimIcon.Enabled = true;
			this.tmrAnimIcon.Interval = 150;
			this.tmrAnimIcon.Tick += new System.EventHandler(this.tmrAnimIcon_Tick);
			
			// 
			// imageListData
			// 
            for (int i = 0; i < 1; i++) this.imageListData.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.imageListData.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListData.Images.SetKeyName(0, "ted_hraje.jpg");
			// 
			// iconList
			// 
            for (int i = 0; i < 7; i++) this.iconList.Images.Add(new System.Drawing.Bitmap(16, 16));
			this.iconList.TransparentColor = System.Drawing.Color.Transparent;
			this.iconList.Images.SetKeyName(0, "");
			this.iconList.Images.SetKeyName(1, "");
			this.iconList.Images.SetKeyName(2, "");
			this.iconList.Images.SetKeyName(3, "");
			this.iconList.Images.SetKeyName(4, "");
			this.iconList.Images.SetKeyName(5, "");
			this.iconList.Images.SetKeyName(6, "");
			// 
			// btnDownloadStart
			// 
			this.btnDownloadStart.Location = new System.Drawing.Point(13, 13);
			this.btnDownloadStart.Name = "btnDownloadStart";
			this.btnDownloadStart.Size = new System.Drawing.Size(75, 23);
			this.btnDownloadStart.TabIndex = 1;
			this.btnDownloadStart.Text = "Stahovat data";
			this.btnDownloadStart.UseVisualStyleBackColor = true;
			this.btnDownloadStart.Click += new System.EventHandler(this.btnDownloadStart_Click);
			// 
			// chcStartProgramAuto
			// 
			this.chcStartProgramAuto.AutoSize = true;
			this.chcStartProgramAuto.Location = new System.Drawing.Point(13, 85);
			this.chcStartProgramAuto.Name = "chcStartProgramAuto";
			this.chcStartProgramAuto.Size = new System.Drawing.Size(176, 17);
			this.chcStartProgramAuto.TabIndex = 3;
			this.chcStartProgramAuto.Text = "Otevřit okno po startu programu";
			this.chcStartProgramAuto.UseVisualStyleBackColor = true;
			this.chcStartProgramAuto.CheckedChanged += new System.EventHandler(this.chcStartProgramAuto_CheckedChanged);
			// 
			// listConsole
			// 
			this.listConsole.FormattingEnabled = true;
			this.listConsole.Location = new System.Drawing.Point(13, 109);
			this.listConsole.Name = "listConsole";
			this.listConsole.Size = new System.Drawing.Size(309, 160);
			this.listConsole.TabIndex = 4;
			// 
			// btnPrepocitat
			// 
			this.btnPrepocitat.Location = new System.Drawing.Point(13, 42);
			this.btnPrepocitat.Name = "btnPrepocitat";
			this.btnPrepocitat.Size = new System.Drawing.Size(166, 23);
			this.btnPrepocitat.TabIndex = 5;
			this.btnPrepocitat.Text = "Přepočitat pravidelne";
			this.btnPrepocitat.UseVisualStyleBackColor = true;
			this.btnPrepocitat.Click += new System.EventHandler(this.btnPrepocitat_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(247, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 6;
			this.button1.Text = "X";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// tmrUpozorneni
			// 
			this.tmrUpozorneni.Interval = 500;
			this.tmrUpozorneni.Tick += new System.EventHandler(this.tmrUpozorneni_Tick_1);
			// 
			// tmrWebServer
			// 
			this.tmrWebServer.Interval = 4000;
			this.tmrWebServer.Tick += new System.EventHandler(this.tmrWebServer_Tick);
			// 
			// frmConsole
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(334, 270);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.btnPrepocitat);
			this.Controls.Add(this.listConsole);
			this.Controls.Add(this.chcStartProgramAuto);
			this.Controls.Add(this.btnDownloadStart);
			this.Name = "frmConsole";
			this.ShowInTaskbar = false;
			this.Text = "365dní - konzole";
			this.Load += new System.EventHandler(this.frmConsole_Load);
			this.Resize += new System.EventHandler(this.frmConsole_Resize);
			this.trayMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

        public Timer tmrStart;
        private ContextMenuStrip trayMenu;
        private ToolStripMenuItem mnuSpustit;
        private ToolStripMenuItem mnuOnline;
        private ToolStripMenuItem mnuStahovat;
        private ToolStripMenuItem mnuKonec;
        public Timer tmrDownload;
        public Timer tmrHide;
        public Timer tmrAnimIcon;
        public ImageList imageListData;
        private ImageList iconList;
        private Button btnDownloadStart;
        private CheckBox chcStartProgramAuto;
        private ListBox listConsole;
        private Button btnPrepocitat;
        private Button button1;
        public Timer tmrUpozorneni;
        private ToolStripMenuItem mnuPozor;
        private ToolStripMenuItem tESTToolStripMenuItem;

        public Timer tmrWebServer;
		private System.ComponentModel.IContainer components;
		public NotifyIcon notifyIcon;
	}
}
