/*
 * Shows the program's About dialog, whose labels start with default product, company, address and
 * contact text set in the designer code. On load it sets the title and version, and when the about
 * file exists it overwrites those labels from the settings node returned by Helpers and may swap
 * the embedded logo for a file; otherwise the default text stays.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;
using System.IO;


namespace Galritro.UI
{
    public class AboutForm : Form
    {
        private Label lblVersion;
        private Button btnClose;
        private PictureBox pcbLogo;
        private Label label1;
        private Label lblDiv;
        private Label lblProductName;
        private Label lblData1;
        private Label lblData3;
        private Label lblData2;
        private Label lblCopyright;
        private Label lblAddy5;
        private Label lblCompanyName;
        private Label lblAddy4;
        private Label lblAddy2;
        private Label lblAddy3;
        private Label lblAddy1;
        private System.ComponentModel.IContainer components = null;
        private Label label2;

        public AboutForm()
        {
            InitializeComponent();
        }

        private void AboutForm_Load(object sender, EventArgs e)
        {
            // Replaces the title set in InitializeComponent, which the constructor has already
            // run.
            this.Text = "About Galritro 11-85SE PSD";
            // static version number of the app
            string aboutFile = Helpers.GetAboutFilePath();

           // Application.ProductVersion gives the assembly's product version, shown here after a
           // "v".
           lblVersion.Text = "v"+Application.ProductVersion;

            if (File.Exists(aboutFile))
            {
                XmlNode productInfo = Helpers.GetAboutSettings();

                // Each indexer lookup returns the first child element with that name, so the
                // settings node needs all ten of them for these reads to succeed.
                lblProductName.Text = productInfo["ProductName"].InnerText;
                lblCompanyName.Text = productInfo["CompanyName"].InnerText;
                lblAddy1.Text = productInfo["Address1"].InnerText;
                lblAddy2.Text = productInfo["Address2"].InnerText;
                lblAddy3.Text = productInfo["Address3"].InnerText;
                lblAddy4.Text = productInfo["Address4"].InnerText;
                lblAddy5.Text = productInfo["Address5"].InnerText;
                lblData1.Text = productInfo["Data1"].InnerText;
                lblData2.Text = productInfo["Data2"].InnerText;
                lblData3.Text = productInfo["Data3"].InnerText;
                

                // The path is built from the current working directory, not from the program's
                // folder.
                string logoFile = Directory.GetCurrentDirectory() + "\\logo.sal";
  
                // Without the file, the image embedded by InitializeComponent stays in place.
                if(File.Exists(logoFile))
                    pcbLogo.ImageLocation = logoFile;

            }
           
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AboutForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Dispose();
        }

        #region Windows Form Designer generated code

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.pcbLogo = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDiv = new System.Windows.Forms.Label();
            this.lblProductName = new System.Windows.Forms.Label();
            this.lblData1 = new System.Windows.Forms.Label();
            this.lblData3 = new System.Windows.Forms.Label();
            this.lblData2 = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblAddy5 = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.lblAddy4 = new System.Windows.Forms.Label();
            this.lblAddy2 = new System.Windows.Forms.Label();
            this.lblAddy3 = new System.Windows.Forms.Label();
            this.lblAddy1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(12, 348);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(0, 13);
            this.lblVersion.TabIndex = 2;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(195, 343);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Ok";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pcbLogo
            // 
            this.pcbLogo.Image = ((System.Drawing.Image)(resources.GetObject("pcbLogo.Image")));
            this.pcbLogo.Location = new System.Drawing.Point(0, 0);
            this.pcbLogo.Name = "pcbLogo";
            this.pcbLogo.Size = new System.Drawing.Size(282, 142);
            this.pcbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pcbLogo.TabIndex = 5;
            this.pcbLogo.TabStop = false;
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(12, 257);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(258, 2);
            this.label1.TabIndex = 17;
            // 
            // lblDiv
            // 
            this.lblDiv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDiv.Location = new System.Drawing.Point(15, 174);
            this.lblDiv.Name = "lblDiv";
            this.lblDiv.Size = new System.Drawing.Size(255, 2);
            this.lblDiv.TabIndex = 18;
            // 
            // lblProductName
            // 
            this.lblProductName.AutoSize = true;
            this.lblProductName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProductName.Location = new System.Drawing.Point(12, 151);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(111, 13);
            this.lblProductName.TabIndex = 12;
            this.lblProductName.Text = "Galritro 11-85SE PSD";
            // 
            // lblData1
            // 
            this.lblData1.AutoSize = true;
            this.lblData1.Location = new System.Drawing.Point(12, 266);
            this.lblData1.Name = "lblData1";
            this.lblData1.Size = new System.Drawing.Size(110, 13);
            this.lblData1.TabIndex = 14;
            this.lblData1.Text = "Phone: +15550100";
            // 
            // lblData3
            // 
            this.lblData3.AutoSize = true;
            this.lblData3.Location = new System.Drawing.Point(12, 292);
            this.lblData3.Name = "lblData3";
            this.lblData3.Size = new System.Drawing.Size(146, 13);
            this.lblData3.TabIndex = 16;
            this.lblData3.Text = "Email: support@vendor.example";
            // 
            // lblData2
            // 
            this.lblData2.AutoSize = true;
            this.lblData2.Location = new System.Drawing.Point(12, 279);
            this.lblData2.Name = "lblData2";
            this.lblData2.Size = new System.Drawing.Size(102, 13);
            this.lblData2.TabIndex = 15;
            this.lblData2.Text = "Fax: +15550101";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(12, 316);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(43, 13);
            this.lblCopyright.TabIndex = 13;
            this.lblCopyright.Text = "© 2009";
            // 
            // lblAddy5
            // 
            this.lblAddy5.AutoSize = true;
            this.lblAddy5.Location = new System.Drawing.Point(12, 234);
            this.lblAddy5.Name = "lblAddy5";
            this.lblAddy5.Size = new System.Drawing.Size(0, 13);
            this.lblAddy5.TabIndex = 7;
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new System.Drawing.Point(54, 316);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(63, 13);
            this.lblCompanyName.TabIndex = 6;
            this.lblCompanyName.Text = "Galritro Ltd.";
            // 
            // lblAddy4
            // 
            this.lblAddy4.AutoSize = true;
            this.lblAddy4.Location = new System.Drawing.Point(12, 221);
            this.lblAddy4.Name = "lblAddy4";
            this.lblAddy4.Size = new System.Drawing.Size(74, 13);
            this.lblAddy4.TabIndex = 11;
            this.lblAddy4.Text = "Exampleland.";
            // 
            // lblAddy2
            // 
            this.lblAddy2.AutoSize = true;
            this.lblAddy2.Location = new System.Drawing.Point(12, 195);
            this.lblAddy2.Name = "lblAddy2";
            this.lblAddy2.Size = new System.Drawing.Size(105, 13);
            this.lblAddy2.TabIndex = 10;
            this.lblAddy2.Text = "1 Sample Road.";
            // 
            // lblAddy3
            // 
            this.lblAddy3.AutoSize = true;
            this.lblAddy3.Location = new System.Drawing.Point(12, 208);
            this.lblAddy3.Name = "lblAddy3";
            this.lblAddy3.Size = new System.Drawing.Size(69, 13);
            this.lblAddy3.TabIndex = 9;
            this.lblAddy3.Text = "Sampletown.";
            // 
            // lblAddy1
            // 
            this.lblAddy1.AutoSize = true;
            this.lblAddy1.Location = new System.Drawing.Point(12, 182);
            this.lblAddy1.Name = "lblAddy1";
            this.lblAddy1.Size = new System.Drawing.Size(169, 13);
            this.lblAddy1.TabIndex = 8;
            this.lblAddy1.Text = "Example Vendor Corp.";
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Location = new System.Drawing.Point(12, 338);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(258, 2);
            this.label2.TabIndex = 17;
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 377);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDiv);
            this.Controls.Add(this.lblProductName);
            this.Controls.Add(this.lblData1);
            this.Controls.Add(this.lblData3);
            this.Controls.Add(this.lblData2);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblAddy5);
            this.Controls.Add(this.lblCompanyName);
            this.Controls.Add(this.lblAddy4);
            this.Controls.Add(this.lblAddy2);
            this.Controls.Add(this.lblAddy3);
            this.Controls.Add(this.lblAddy1);
            this.Controls.Add(this.pcbLogo);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "AboutForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "About Galritro 11-85 PSD";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AboutForm_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.pcbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
