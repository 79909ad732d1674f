/*
 * Shows one cStaniceTV as a row and writes channel edits straight back into that same object. Load
 * sets the shown name, channel and logo. The logo is read from the "loga_tv" data folder only when
 * the file exists, and a failed read is logged. The arrow buttons raise MovePrev or MoveNext with
 * the item as sender, and a mouse press on the item, its logo or its name starts a move drag that
 * carries the item itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Belmerio.Controls
{
    /// <summary>
    /// One station in cStaniceList: logo, name, editable channel number and buttons that move it
    /// up or down. Pressing the mouse on the item starts dragging it onto another item.
    /// </summary>
    public class cStaniceListItem : UserControl
    {
        public event EventHandler MovePrev;
        public event EventHandler MoveNext;
        /// <summary>
        /// The station shown here; txtChanel_TextChanged writes into it, so edits reach the object
        /// the caller passed to Load.
        /// </summary>
        private cStaniceTV stanice;

        private IContainer components;
        private PictureBox picLogo;
        private Label labNazev;
        private TextBox txtChanel;
        private Button btnPrev;
        private Button btnNext;

        public cStaniceListItem(cStaniceTV st)
        {
            InitializeComponent();
            Load(st);
        }

        public void Load(cStaniceTV st)
        {
            // Assigned before the texts because setting txtChanel.Text raises TextChanged, whose
            // handler writes into stanice.
            stanice = st;
            labNazev.Text = st.Nazev;
            txtChanel.Text = st.Chanel;

            // A missing logo file leaves the picture as it was, so an item loaded again keeps its
            // earlier logo.
            if (File.Exists(cApp.PathDataFolder + "loga_tv\\" + st.Logo))
            {
                try
                {
                    // Read through a stream: the path is given with "\\", which only the managed file
                    // functions understand under Mono (MONO_IOMAP), not GDI+ itself.
                    picLogo.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(cApp.PathDataFolder + "loga_tv\\" + st.Logo)));
                }
                catch (Exception ex)
                {
                    cApp.ErrLog.AddLog(new ErrorHandler(ex).GetErrorText());
                }
            }
        }

        public cStaniceTV Stanice
        {
            get { return stanice; }
        }

        private void txtChanel_TextChanged(object sender, EventArgs e)
        {
            // Every change is stored at once, with no check of what was typed; MaxLength caps
            // typing at 50 characters.
            stanice.Chanel = txtChanel.Text;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (MovePrev != null)
            {
                MovePrev(this, e);
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            if (MoveNext != null)
            {
                MoveNext(this, e);
            }
        }

        private void cStaniceListItem_MouseDown(object sender, MouseEventArgs e)
        {
            // cStaniceList takes the dropped item by its type and moves it to the slot of the
            // item under the cursor.
            this.DoDragDrop(this, DragDropEffects.Move);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.picLogo = new PictureBox();
            this.labNazev = new Label();
            this.txtChanel = new TextBox();
            this.btnPrev = new Button();
            this.btnNext = new Button();
            ((ISupportInitialize)(this.picLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new Point(3, 2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(40, 26);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogo.TabStop = false;
            this.picLogo.MouseDown += new MouseEventHandler(this.cStaniceListItem_MouseDown);
            // 
            // labNazev
            // 
            this.labNazev.AutoEllipsis = true;
            this.labNazev.Location = new Point(50, 8);
            this.labNazev.Name = "labNazev";
            this.labNazev.Size = new Size(260, 16);
            this.labNazev.MouseDown += new MouseEventHandler(this.cStaniceListItem_MouseDown);
            // 
            // txtChanel
            // 
            this.txtChanel.Location = new Point(320, 5);
            this.txtChanel.MaxLength = 50;
            this.txtChanel.Name = "txtChanel";
            this.txtChanel.Size = new Size(60, 20);
            this.txtChanel.TabIndex = 0;
            this.txtChanel.TextChanged += new EventHandler(this.txtChanel_TextChanged);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new Point(390, 3);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(30, 24);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "▲";
            this.btnPrev.UseVisualStyleBackColor = true;
            this.btnPrev.Click += new EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(424, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(30, 24);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = "▼";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            // 
            // cStaniceListItem
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.White;
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.labNazev);
            this.Controls.Add(this.txtChanel);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Name = "cStaniceListItem";
            this.Size = new Size(460, 30);
            this.MouseDown += new MouseEventHandler(this.cStaniceListItem_MouseDown);
            ((ISupportInitialize)(this.picLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
