using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Peer_TBL_Editor
{
	public class Splash : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label RightsReservedLabel;
		private Peer_TBL_Editor.MainForm MForm;
		private System.Windows.Forms.Label TranslatedLabel;
		private System.Windows.Forms.Label CopyrightLabel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Splash(MainForm CallingForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			MForm = CallingForm;
			this.CopyrightLabel.Text = MForm.UILangPlugin.Copyright + " © 2002, 2003";
			this.RightsReservedLabel.Text = MForm.UILangPlugin.AllRightsReserved;
			this.TranslatedLabel.Text = MForm.UILangPlugin.UITranslator;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Splash));
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.TranslatedLabel = new System.Windows.Forms.Label();
			this.RightsReservedLabel = new System.Windows.Forms.Label();
			this.CopyrightLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Location = new System.Drawing.Point(1, 1);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(281, 116);
			this.panel1.TabIndex = 0;
			this.panel1.Click += new System.EventHandler(this.Splash_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(20, 19);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(60, 60);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler(this.Splash_Click);
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel2.Controls.Add(this.TranslatedLabel);
			this.panel2.Controls.Add(this.RightsReservedLabel);
			this.panel2.Controls.Add(this.CopyrightLabel);
			this.panel2.Controls.Add(this.label1);
			this.panel2.Location = new System.Drawing.Point(9, 9);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(263, 99);
			this.panel2.TabIndex = 1;
			this.panel2.Click += new System.EventHandler(this.Splash_Click);
			// 
			// TranslatedLabel
			// 
			this.TranslatedLabel.Location = new System.Drawing.Point(11, 77);
			this.TranslatedLabel.Name = "TranslatedLabel";
			this.TranslatedLabel.Size = new System.Drawing.Size(240, 17);
			this.TranslatedLabel.TabIndex = 6;
			this.TranslatedLabel.Text = "Translated By: Alex Sample";
			this.TranslatedLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.TranslatedLabel.Click += new System.EventHandler(this.Splash_Click);
			// 
			// RightsReservedLabel
			// 
			this.RightsReservedLabel.Location = new System.Drawing.Point(101, 51);
			this.RightsReservedLabel.Name = "RightsReservedLabel";
			this.RightsReservedLabel.Size = new System.Drawing.Size(154, 17);
			this.RightsReservedLabel.TabIndex = 5;
			this.RightsReservedLabel.Text = "All rights reserved";
			this.RightsReservedLabel.Click += new System.EventHandler(this.Splash_Click);
			// 
			// CopyrightLabel
			// 
			this.CopyrightLabel.Location = new System.Drawing.Point(101, 32);
			this.CopyrightLabel.Name = "CopyrightLabel";
			this.CopyrightLabel.Size = new System.Drawing.Size(155, 13);
			this.CopyrightLabel.TabIndex = 1;
			this.CopyrightLabel.Text = "Copyright © 2002, 2003";
			this.CopyrightLabel.Click += new System.EventHandler(this.Splash_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(101, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(123, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Peer TBL Editor v3.38";
			this.label1.Click += new System.EventHandler(this.Splash_Click);
			// 
			// Splash
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(283, 118);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Splash";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Splash";
			this.Click += new System.EventHandler(this.Splash_Click);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Every panel, picture and label sends its click here, so a click anywhere on the splash
		/// disposes and closes it.
		/// </summary>
		private void Splash_Click(object sender, System.EventArgs e)
		{
			this.Dispose();
		}
	}
}
