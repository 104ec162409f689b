/*
 * Shows a dialog that points developers to an online manual. On Load, a link holding the manual's
 * address is added to the link label, and a click hands that address to the shell to open. The
 * same address is also shown as plain text so it can be copied.
 */
namespace CydeZo.Forms
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Resources;
    using System.Security.Cryptography;
    using System.Windows.Forms;
    using Util;

    public partial class DeveloperManualForm : System.Windows.Forms.Form
    {
        public DeveloperManualForm()
        {
            this.InitializeComponent();
        }


        private void DeveloperManualForm_Load(object sender, EventArgs e)
        {
            System.Windows.Forms.LinkLabel.Link targPage = new System.Windows.Forms.LinkLabel.Link();
            // The address is stored as LinkData so the click handler can read it back from the
            // clicked link.
            targPage.LinkData = @"http://vendor.example/support/Developers_Manual/Report_Builder_Developer_manual_English.html";
            linkLabeldeveloperManual.Links.Add(targPage);
        }


        private void linkLabeldeveloperManual_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The `as` cast yields null if LinkData is not a string; otherwise Process.Start opens
            // the address with its default handler.
            System.Diagnostics.Process.Start(e.Link.LinkData as string);
        }

        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.pnlEndUserManual = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDeveloperManual2 = new System.Windows.Forms.Label();
            this.linkLabeldeveloperManual = new System.Windows.Forms.LinkLabel();
            this.lblDeveloperManual1 = new System.Windows.Forms.Label();
            this.pnlEndUserManual.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlEndUserManual
            // 
            this.pnlEndUserManual.Controls.Add(this.label1);
            this.pnlEndUserManual.Controls.Add(this.lblDeveloperManual2);
            this.pnlEndUserManual.Controls.Add(this.linkLabeldeveloperManual);
            this.pnlEndUserManual.Controls.Add(this.lblDeveloperManual1);
            this.pnlEndUserManual.Location = new System.Drawing.Point(12, 37);
            this.pnlEndUserManual.Name = "pnlEndUserManual";
            this.pnlEndUserManual.Size = new System.Drawing.Size(619, 141);
            this.pnlEndUserManual.TabIndex = 6;
            // 
            // lblDeveloperManual2
            // 
            this.lblDeveloperManual2.AutoSize = true;
            this.lblDeveloperManual2.Location = new System.Drawing.Point(30, 75);
            this.lblDeveloperManual2.Name = "lblDeveloperManual2";
            this.lblDeveloperManual2.Size = new System.Drawing.Size(458, 13);
            this.lblDeveloperManual2.TabIndex = 6;
            this.lblDeveloperManual2.Text = "http://vendor.example/support/Developers_Manual/Report_Builder_Developer_manual_Engli" +
    "sh.html";
            // 
            // linkLabeldeveloperManual
            // 
            this.linkLabeldeveloperManual.AutoSize = true;
            this.linkLabeldeveloperManual.Location = new System.Drawing.Point(14, 13);
            this.linkLabeldeveloperManual.Name = "linkLabeldeveloperManual";
            this.linkLabeldeveloperManual.Size = new System.Drawing.Size(242, 13);
            this.linkLabeldeveloperManual.TabIndex = 5;
            this.linkLabeldeveloperManual.TabStop = true;
            this.linkLabeldeveloperManual.Text = "Please click here to visit online developer manual ";
            this.linkLabeldeveloperManual.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabeldeveloperManual_LinkClicked);
            // 
            // lblDeveloperManual1
            // 
            this.lblDeveloperManual1.AutoSize = true;
            this.lblDeveloperManual1.Location = new System.Drawing.Point(14, 47);
            this.lblDeveloperManual1.Name = "lblDeveloperManual1";
            this.lblDeveloperManual1.Size = new System.Drawing.Size(590, 13);
            this.lblDeveloperManual1.TabIndex = 4;
            this.lblDeveloperManual1.Text = "If clicking on the above link doesn\'t open the page in your browser, please copy" +
    " and paste the link below into your browser: ";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 113);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(459, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "This page will not be shown to your end users, you can also disable end users man" +
    "ual if required";
            // 
            // DeveloperManualForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(662, 219);
            this.Controls.Add(this.pnlEndUserManual);
            this.Name = "DeveloperManualForm";
            this.Text = "Developer Manual";
            this.Load += new System.EventHandler(this.DeveloperManualForm_Load);
            this.pnlEndUserManual.ResumeLayout(false);
            this.pnlEndUserManual.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
