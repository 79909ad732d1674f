/*
 * Shows cStaniceTV entries as a reorderable column of cStaniceListItem controls inside one
 * FlowLayoutPanel. LoadData fills the panel, either from cApp.StaniceTV or from a list that
 * OrderDefault has filtered and sorted. Items can then be moved one step at a time through their
 * MovePrev and MoveNext events, or dragged to a new place. The panel's child order is the only
 * ordering state, and GetSeznamStanic reads it back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Belmerio.Controls
{
    public class cStaniceList : UserControl
    {
        private IContainer components;
        private FlowLayoutPanel panelControls;

        public cStaniceList()
        {
            InitializeComponent();

        }
        /// <summary>
        /// Keeps only entries whose Enabled is true, sorts them ascending by WebID (for example 7,
        /// 2, 5 becomes 2, 5, 7), then rebuilds the panel from that list.
        /// </summary>
        public void OrderDefault()
        {
            List<cStaniceTV> stanice = cApp.StaniceTV.FindAll(
             delegate(cStaniceTV _st)
             {
                 return _st.Enabled;
             });

            stanice.Sort(
            delegate(cStaniceTV p1, cStaniceTV p2)
            {
                return p1.WebID.CompareTo(p2.WebID);
            }
        );

            LoadData(stanice);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        void panelControls_ItemMoveNext(object sender, EventArgs e)
        {
            //move next
            cStaniceListItem sli = (cStaniceListItem)sender;
            // The child index is the item's slot in the flow layout, so changing it by one shifts
            // the item one place. The guard leaves the last item where it is.
            int index = panelControls.Controls.GetChildIndex(sli, false);
            if (index == panelControls.Controls.Count - 1) return; //last
            panelControls.Controls.SetChildIndex(sli, index + 1);
        }

        void panelControls_ItemMovePrev(object sender, EventArgs e)
        {
            //move prev
            cStaniceListItem sli = (cStaniceListItem)sender;
            int index = panelControls.Controls.GetChildIndex(sli, false);
            // The first item cannot move further up.
            if (index == 0) return; //first
            panelControls.Controls.SetChildIndex(sli, index - 1);
        }

        private void panelControls_DragDrop(object sender, DragEventArgs e)
        {
            cStaniceListItem data = (cStaniceListItem)e.Data.GetData(typeof(cStaniceListItem));

            FlowLayoutPanel c1 = (FlowLayoutPanel)sender;
            // e.X and e.Y are screen coordinates, so they are converted to panel coordinates
            // before hit-testing.
            Point pos = c1.PointToClient(new Point(e.X, e.Y));
            Control item = c1.GetChildAtPoint(pos);
            int index = c1.Controls.GetChildIndex(item, false);

            // The dragged item takes the index of the item under the cursor, and the items after
            // it shift along.
            c1.Controls.SetChildIndex(data, index);
            c1.Invalidate();

        }

        private void panelControls_DragEnter(object sender, DragEventArgs e)
        {
            // Move is accepted for anything dragged over the panel.
            e.Effect = DragDropEffects.Move;
        }

        private void cStaniceList_Load(object sender, EventArgs e)
        {

        }
        public void LoadData()
        {
            this.LoadData(cApp.StaniceTV);
        }
        public void LoadData(List<cStaniceTV> stanice)
        {
						// Disposing a child also removes it from Controls, so the loop runs
						// backwards to keep the remaining indexes valid.
						for (int i = panelControls.Controls.Count - 1; i >= 0; i--) panelControls.Controls[i].Dispose();
						panelControls.Controls.Clear();
            foreach (cStaniceTV _st in stanice)
            {
                cStaniceListItem cGenre = new cStaniceListItem(_st);
                // Hooking these handlers lets each item's own controls reorder it within this
                // panel.
                cGenre.MovePrev += new EventHandler(panelControls_ItemMovePrev);
                cGenre.MoveNext += new EventHandler(panelControls_ItemMoveNext);


                cGenre.Load(_st);

                panelControls.Controls.Add(cGenre);
            }//foreach

        }
        public List<cStaniceTV> GetSeznamStanic()
        {
            List<cStaniceTV> stanice = new List<cStaniceTV>();
            // The list follows the current child order, so it reflects any moves and drops.
            foreach (cStaniceListItem sli in panelControls.Controls)
            {
                stanice.Add(sli.Stanice);
            }//foreach 
            return stanice;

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
            this.panelControls = new FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panelControls
            // 
            this.panelControls.AllowDrop = true;
            this.panelControls.AutoScroll = true;
            this.panelControls.BackColor = Color.FromArgb(248, 248, 248);
            this.panelControls.Dock = DockStyle.Fill;
            this.panelControls.Location = new Point(0, 0);
            this.panelControls.Name = "panelControls";
            this.panelControls.Size = new Size(515, 203);
            this.panelControls.TabIndex = 0;
            this.panelControls.DragDrop += new DragEventHandler(this.panelControls_DragDrop);
            this.panelControls.DragEnter += new DragEventHandler(this.panelControls_DragEnter);
            // 
            // cStaniceList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.panelControls);
            this.Name = "cStaniceList";
            this.Size = new Size(515, 203);
            this.Load += new EventHandler(this.cStaniceList_Load);
            this.ResumeLayout(false);
        }

    }
}
