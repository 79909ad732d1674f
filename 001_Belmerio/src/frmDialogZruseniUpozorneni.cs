/*
 * A modal dialog that asks how to cancel an alert for a program that has a recurring alert. It
 * offers two choices: cancel the alert for this program only, or cancel the recurring alert. Each
 * choice button writes its code to retValu and sets DialogResult to OK, which ends ShowDialog. The
 * caller then reads retValu from the instance that is still alive.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;

namespace Belmerio {
    public class frmDialogZruseniUpozorneni : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;
        private Belmerio.Controls.cLabel labInfo1;
        private Button btnDellAll;
        private Button btnDelCurr;
        private Button btnClose;
        /// <summary>
        /// Stays 0 unless a choice button was clicked. button2_Click (btnDelCurr) sets 1 and
        /// btnDellAll_Click sets 2, so a caller should check DialogResult before trusting the
        /// value.
        /// </summary>
        public int retValu;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDialogZruseniUpozorneni));
            this.labInfo1 = new Belmerio.Controls.cLabel();
            this.btnDellAll = new System.Windows.Forms.Button();
            this.btnDelCurr = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labInfo1
            // 
            this.labInfo1.AutoSize = true;
            this.labInfo1.Location = new System.Drawing.Point(13, 9);
            this.labInfo1.Name = "labInfo1";
            this.labInfo1.Size = new System.Drawing.Size(232, 26);
            this.labInfo1.TabIndex = 0;
            this.labInfo1.Text = "Na tento pořad existuje pravidelné upozornění !\r\nPřejte si:";
            // 
            // btnDellAll
            // 
            this.btnDellAll.Location = new System.Drawing.Point(12, 77);
            this.btnDellAll.Name = "btnDellAll";
            this.btnDellAll.Size = new System.Drawing.Size(229, 23);
            this.btnDellAll.TabIndex = 1;
            this.btnDellAll.Text = "Zrušit pravidelné upozornění";
            this.btnDellAll.UseVisualStyleBackColor = true;
            this.btnDellAll.Click += new System.EventHandler(this.btnDellAll_Click);
            // 
            // btnDelCurr
            // 
            this.btnDelCurr.Location = new System.Drawing.Point(12, 48);
            this.btnDelCurr.Name = "btnDelCurr";
            this.btnDelCurr.Size = new System.Drawing.Size(229, 23);
            this.btnDelCurr.TabIndex = 2;
            this.btnDelCurr.Text = "Zrušit upozornění pouze na tento pořad";
            this.btnDelCurr.UseVisualStyleBackColor = true;
            this.btnDelCurr.Click += new System.EventHandler(this.button2_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(185, 19);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(56, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Zavřit";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmDialogZruseniUpozorneni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(257, 112);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnDelCurr);
            this.Controls.Add(this.btnDellAll);
            this.Controls.Add(this.labInfo1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDialogZruseniUpozorneni";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zrušení upozornění";
            this.Load += new System.EventHandler(this.frmDialogZruseniUpozorneni_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public frmDialogZruseniUpozorneni() {
            InitializeComponent();
        }

        private void frmDialogZruseniUpozorneni_Load(object sender, EventArgs e) {
            // Puts the close button at x = -10000 so it is never visible. It stays in Controls, so
            // its Click handler and tab stop remain wired.
            this.btnClose.Left = -10000;
        }
        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e) {
            this.retValu = 1;
            // Setting DialogResult ends ShowDialog and keeps the instance, so the caller can read
            // retValu, and the owner is enabled again.
            this.DialogResult = DialogResult.OK;
        }

        private void btnDellAll_Click(object sender, EventArgs e) {
            // Code 2 belongs to btnDellAll; it ends the dialog the same way as button2_Click.
            this.retValu = 2;
            this.DialogResult = DialogResult.OK;
        }
    }
}
