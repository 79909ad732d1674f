/*
 * Displays one day's weather as a fixed 117×110 tile: a header label with the weekday and short
 * date, an icon loaded from a GIF file, a temperature label in °C and a description text. Callers
 * construct the control and then call SetPocasi for each update. SetPocasi fills each label, swaps
 * the icon and recolours the header, using PocasiGetTyp to turn the cloudiness code into a Czech
 * description. The icon folder comes from cApp.Template, and icon load failures are written to
 * cApp.ErrLog rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.IO;

namespace Belmerio.Controls
{
    public class ucPocasi : UserControl
    {
        #region Designer

        /// <summary>
        /// Never assigned in InitializeComponent, so it stays null and the check in Dispose skips
        /// it.
        /// </summary>
        private IContainer components = null;
        private Panel panel1;
        private PictureBox picImg;
        private Label labTeplota;
        private Label labText;
        private Label labDatum;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.picImg = new System.Windows.Forms.PictureBox();
            this.labTeplota = new System.Windows.Forms.Label();
            this.labText = new System.Windows.Forms.Label();
            this.labDatum = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(206)))), ((int)(((byte)(226)))), ((int)(((byte)(244)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picImg);
            this.panel1.Controls.Add(this.labTeplota);
            this.panel1.Controls.Add(this.labText);
            this.panel1.Controls.Add(this.labDatum);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.MaximumSize = new System.Drawing.Size(117, 110);
            this.panel1.MinimumSize = new System.Drawing.Size(117, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(117, 110);
            this.panel1.TabIndex = 7;
            // 
            // picImg
            // 
            this.picImg.BackColor = System.Drawing.Color.Transparent;
            this.picImg.Location = new System.Drawing.Point(6, 26);
            this.picImg.Name = "picImg";
            this.picImg.Size = new System.Drawing.Size(39, 39);
            this.picImg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picImg.TabIndex = 0;
            this.picImg.TabStop = false;
            // 
            // labTeplota
            // 
            this.labTeplota.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTeplota.Location = new System.Drawing.Point(47, 22);
            this.labTeplota.Name = "labTeplota";
            this.labTeplota.Size = new System.Drawing.Size(73, 47);
            this.labTeplota.TabIndex = 4;
            this.labTeplota.Text = "-22 °C";
            this.labTeplota.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labText
            // 
            this.labText.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labText.Location = new System.Drawing.Point(-1, 66);
            this.labText.Name = "labText";
            this.labText.Size = new System.Drawing.Size(114, 49);
            this.labText.TabIndex = 3;
            this.labText.Text = "Polojasno se smíšenými přeháňkami";
            this.labText.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labDatum
            // 
            this.labDatum.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labDatum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(184)))), ((int)(((byte)(125)))));
            this.labDatum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labDatum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labDatum.Location = new System.Drawing.Point(-1, -1);
            this.labDatum.Name = "labDatum";
            this.labDatum.Size = new System.Drawing.Size(117, 23);
            this.labDatum.TabIndex = 2;
            this.labDatum.Text = "Dnes 1.12";
            this.labDatum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ucPocasi
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel1);
            this.Margin = new System.Windows.Forms.Padding(10);
            this.Name = "ucPocasi";
            this.Size = new System.Drawing.Size(117, 110);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picImg)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Builds the child controls with the designer placeholder texts, which stay visible until
        /// SetPocasi is called.
        /// </summary>
        public ucPocasi()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

        }

        /// <summary>
        /// Refreshes the tile for one forecast day. oblacnost is the cloudiness code and is used
        /// both for the description and as the icon file name; it must not be null, because
        /// PocasiGetTyp trims it. teplota is shown as given with " °C" appended, so "-5" becomes
        /// "-5 °C".
        /// </summary>
        public void SetPocasi(string oblacnost, string teplota, DateTime datum)
        {
            labDatum.Text = Function.DenVTydnuToString(datum.DayOfWeek) + " " + datum.ToShortDateString();
            labText.Text = PocasiGetTyp(oblacnost);
            // The file name uses oblacnost exactly as passed, untrimmed and in its original case,
            // unlike the description lookup; for example, "PD" loads GetPathPocasi() + "PD.gif".
            // If no such file exists, the previous icon stays in place.
            if (File.Exists(cApp.Template.GetPathPocasi() + oblacnost + ".gif"))
            {
                try
                {
                    // The old image is held aside and disposed only after the new one is assigned,
                    // so the PictureBox never refers to a disposed image. If FromFile throws, the
                    // old image is still shown and the exception is only logged.
                    Image stary = picImg.Image;
                    picImg.Image = Image.FromFile(cApp.Template.GetPathPocasi() + oblacnost + ".gif");
                    if (stary != null) stary.Dispose();
                }
                catch (Exception ex)
                {
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                }
            }
            labTeplota.Text = teplota + " °C";

            // Compares the calendar date only and ignores the time of day. Today's header gets the
            // same orange the designer sets, and any other day turns blue, so a tile reused for
            // another day has its colour set again on every call.
            if ((datum.Day == DateTime.Now.Day) && (datum.Month == DateTime.Now.Month) && (datum.Year == DateTime.Now.Year))
            {
                labDatum.BackColor = Color.FromArgb(242, 184, 125);
            }
            else
            {
                labDatum.BackColor = Color.FromArgb(154, 191, 241);
            }
        }

        /// <summary>
        /// Maps a cloudiness code to its Czech description after trimming and upper-casing it, so "
        /// pd " becomes "PD" and returns "Polojasno s deštěm". An unknown code is returned in that
        /// normalized form, so "xy" gives "XY", and an empty string gives an empty string. Each
        /// comparison is an exact match, so a longer code such as "SZDSP" never matches a shorter
        /// one such as "SZD".
        /// </summary>
        private string PocasiGetTyp(string typ)
        {
            string tmp = "";
            typ = typ.Trim().ToUpper();
            if (typ == "M")
            {
                tmp = "Mlha";
            }
            else if (typ == "O")
            {
                tmp = "Oblačno";
            }
            else if (typ == "OB")
            {
                tmp = "Oblačno s bouřkami";
            }
            else if (typ == "OD")
            {
                tmp = "Oblačno s deštěm";
            }
            else if (typ == "ODP")
            {
                tmp = "Oblačno dešťové přeháňky";
            }
            else if (typ == "ODS")
            {
                tmp = "Oblačno déšť se sněhem";
            }
            else if (typ == "ODSP")
            {
                tmp = "Oblačno se smíšenými přeháňkami";
            }
            else if (typ == "OM")
            {
                tmp = "Oblačno s mrholením";
            }
            else if (typ == "OS")
            {
                tmp = "Oblačno se sněhem";
            }
            else if (typ == "OSP")
            {
                tmp = "Oblačno Sněhové Přeháňky";
            }
            else if (typ == "P")
            {
                tmp = "Polojasno";
            }
            else if (typ == "PB")
            {
                tmp = "Polojasno s bouřkami";
            }
            else if (typ == "PD")
            {
                tmp = "Polojasno s deštěm";
            }
            else if (typ == "PDP")
            {
                tmp = "Polojasno dešťové přeháňky";
            }
            else if (typ == "PDS")
            {
                tmp = "Polojasno déšť se sněhem";
            }
            else if (typ == "PDSP")
            {
                tmp = "Polojasno se smíšenými přeháňkami";
            }
            else if (typ == "PM")
            {
                tmp = "Polojasno s mrholením";
            }
            else if (typ == "PS")
            {
                tmp = "Polojasno se sněhem";
            }
            else if (typ == "PSP")
            {
                tmp = "Polojasno Sněhové Přeháňky";
            }
            else if (typ == "SJ")
            {
                tmp = "Skoro Jasno";
            }
            else if (typ == "SZ")
            {
                tmp = "Skoro Zataženo";
            }
            else if (typ == "SZB")
            {
                tmp = "Skoro Zataženo s bouřkami";
            }
            else if (typ == "SZD")
            {
                tmp = "Skoro Zataženo s deštěm";
            }
            else if (typ == "SZDP")
            {
                tmp = "Skoro Zataženo dešťové přeháňky";
            }
            else if (typ == "SZDSP")
            {
                tmp = "Skoro Zataženo se smíšenými přeháňkami";
            }
            else if (typ == "SZDS")
            {
                tmp = "Skoro Zataženo déšť se sněhem";
            }
            else if (typ == "SZM")
            {
                tmp = "Skoro Zataženo s mrholením";
            }
            else if (typ == "SZS")
            {
                tmp = "Skoro Zataženo se sněhem";
            }
            else if (typ == "SZSP")
            {
                tmp = "Skoro Zataženo Sněhové Přeháňky";
            }
            else if (typ == "Z")
            {
                tmp = "Zataženo";
            }
            else if (typ == "ZB")
            {
                tmp = "Zataženo s bouřkami";
            }
            else if (typ == "ZD")
            {
                tmp = "Zataženo s deštěm";
            }
            else if (typ == "ZDP")
            {
                tmp = "Zataženo dešťové přeháňky";
            }
            else if (typ == "ZDS")
            {
                tmp = "Zataženo déšť se sněhem";
            }
            else if (typ == "ZDSP")
            {
                tmp = "Zataženo se smíšenými přeháňkami";
            }
            else if (typ == "ZM")
            {
                tmp = "Zataženo s mrholením";
            }
            else if (typ == "ZS")
            {
                tmp = "Zataženo se sněhem";
            }
            else if (typ == "ZSP")
            {
                tmp = "Zataženo Sněhové Přeháňky";
            }
            else if (typ == "J")
            {
                tmp = "Jasno";
            }
            else
            {
                tmp = typ;
            }
            return (tmp);
        }
    }
}
