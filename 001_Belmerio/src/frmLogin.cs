/*
 * Modal login dialog that collects a user name and password, prefills the name with the stored
 * "username" setting, and passes both to the application through cApp.tmpUsername and
 * cApp.tmpPassword. The Login button is enabled only while both boxes are non-empty. Enter or Tab
 * moves from the name box to the password box, and from there submits. A successful submit sets
 * DialogResult to OK, which closes the form when it is shown with ShowDialog, and the caller then
 * reads the stored values.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using Belmerio.Controls;

#endregion

namespace Belmerio
{
    public class frmLogin : frmBase
    {
        public frmLogin()
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            InitializeComponent();

        }

        #region Designer
        private readonly IContainer components = null;
        private cTextBox txtPwd;
        private cTextBox txtUserName;
        private cLabel labPwd;
        private cLabel labUserName;
        private cButton btnLogin;
        private cButton btnReg;
        private cButton btnProxy;

        /// <summary>
        ///     Clean up any resources being used.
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
        ///     This method is required for Windows Forms designer support.
        ///     Do not change the method contents inside the source code editor. The Forms designer might
        ///     not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtPwd = new Belmerio.Controls.cTextBox();
            this.txtUserName = new Belmerio.Controls.cTextBox();
            this.labPwd = new Belmerio.Controls.cLabel();
            this.labUserName = new Belmerio.Controls.cLabel();
            this.btnLogin = new Belmerio.Controls.cButton();
            this.btnReg = new Belmerio.Controls.cButton();
            this.btnProxy = new Belmerio.Controls.cButton();
            this.SuspendLayout();
            // 
            // txtPwd
            // 
            this.txtPwd.Location = new System.Drawing.Point(12, 65);
            this.txtPwd.Name = "txtPwd";
            this.txtPwd.PasswordChar = '*';
            this.txtPwd.Size = new System.Drawing.Size(221, 20);
            this.txtPwd.TabIndex = 10;
            this.txtPwd.TextChanged += new System.EventHandler(this.CheckInputValues);
            this.txtPwd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPwd_KeyDown);
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(12, 24);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(221, 20);
            this.txtUserName.TabIndex = 7;
            this.txtUserName.TextChanged += new System.EventHandler(this.CheckInputValues);
            this.txtUserName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserName_KeyDown);
            // 
            // labPwd
            // 
            this.labPwd.AutoSize = true;
            this.labPwd.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labPwd.Location = new System.Drawing.Point(12, 48);
            this.labPwd.Name = "labPwd";
            this.labPwd.Size = new System.Drawing.Size(42, 13);
            this.labPwd.TabIndex = 9;
            this.labPwd.Text = "labPwd";
            // 
            // labUserName
            // 
            this.labUserName.AutoSize = true;
            this.labUserName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labUserName.Location = new System.Drawing.Point(12, 8);
            this.labUserName.Name = "labUserName";
            this.labUserName.Size = new System.Drawing.Size(69, 13);
            this.labUserName.TabIndex = 8;
            this.labUserName.Text = "labUsername";
            // 
            // btnLogin
            // 
            this.btnLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnLogin.Location = new System.Drawing.Point(12, 97);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(221, 23);
            this.btnLogin.TabIndex = 14;
            this.btnLogin.Text = "btnLogin";
            this.btnLogin.UseVisualStyleBackColor = true;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(12, 126);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(221, 23);
            this.btnReg.TabIndex = 15;
            this.btnReg.Text = "registrace";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // btnProxy
            // 
            this.btnProxy.Location = new System.Drawing.Point(128, 8);
            this.btnProxy.Name = "btnProxy";
            this.btnProxy.Size = new System.Drawing.Size(106, 23);
            this.btnProxy.TabIndex = 16;
            this.btnProxy.Text = "proxy";
            this.btnProxy.UseVisualStyleBackColor = true;
            this.btnProxy.Visible = false;
            this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
            // 
            // frmLogin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(246, 160);
            this.Controls.Add(this.btnProxy);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.txtPwd);
            this.Controls.Add(this.txtUserName);
            this.Controls.Add(this.labPwd);
            this.Controls.Add(this.labUserName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLogin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "frmBase_Text";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmLogin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Overrides

        /// <summary>
        /// CheckInputValues runs first while both boxes are empty, which disables Login. Assigning
        /// the stored user name afterwards raises TextChanged, and that runs the check again.
        /// </summary>
        private void frmLogin_Load(object sender, EventArgs e)
        {
            this.CheckInputValues();
            txtUserName.Text = cApp.Data.ConfigGet("username");
            this.TopMost = true;
        }

        /// <summary>
        ///     Language Change
        /// </summary>
        protected override void LanguageImplements()
        {
            base.LanguageImplements();
        }

        #endregion

        #region MyCode
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // Trims before checking, so whitespace-only input that passed CheckInputValues, which
            // tests only for exactly empty text, is still rejected with an error message and the
            // dialog stays open.
            if ((txtUserName.Text.Trim() == "") || (txtPwd.Text.Trim() == ""))
            {
                Function.MessageBoxError(cApp.Lang.GetText("frmLogin_username_must_by"), this.Text);
                return;
            }

            cApp.tmpUsername = txtUserName.Text;
            cApp.tmpPassword = txtPwd.Text;

            this.DialogResult = DialogResult.OK;
        }

        private void CheckInputValues(object sender, EventArgs e)
        {
            CheckInputValues();
        }

        private void CheckInputValues()
        {
            if (txtUserName.Text.Equals("") || txtPwd.Text.Equals(""))
            {
                btnLogin.Enabled = false;
                return;
            }
            btnLogin.Enabled = true;
        }

        private void txtUserName_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
            {
                if (!txtUserName.Text.Equals(""))
                {
                    txtPwd.Focus();
                }
            }
        }

        /// <summary>
        /// Enter or Tab calls btnLogin_Click directly rather than through the button, so submitting
        /// does not depend on the button being enabled; the checks inside btnLogin_Click reject an
        /// empty password.
        /// </summary>
        private void txtPwd_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Enter) || (e.KeyCode == Keys.Tab))
            {
                if (!txtUserName.Text.Equals(""))
                {
                    btnLogin.Focus();
                    btnLogin_Click(btnLogin, e);
                }
            }
        }
        #endregion

        private void btnProxy_Click(object sender, EventArgs e)
        {

        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            // Opens cApp.URL_REGISTRACE through the shell with the system's default handler.
            System.Diagnostics.Process.Start(cApp.URL_REGISTRACE);
        }
    }
}
