/*
 * The Set Filter dialog: a pattern box with Filter and Cancel. Filter closes it with OK, and
 * MainForm then shows only the rows that contain the pattern; Cancel closes it and changes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Peer_TBL_Editor
{
	public class FilterForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label FilterLabel;
		public System.Windows.Forms.TextBox FilterText;
		private System.Windows.Forms.Button ctlFilter;
		private System.Windows.Forms.Button ctlCancel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public FilterForm(MainForm CallingForm)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = CallingForm.UILangPlugin.Filter;
			this.FilterLabel.Text = CallingForm.UILangPlugin.FilterPattern;
			this.ctlFilter.Text = CallingForm.UILangPlugin.Filter;
			this.ctlCancel.Text = CallingForm.UILangPlugin.Cancel;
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
			this.FilterLabel = new System.Windows.Forms.Label();
			this.FilterText = new System.Windows.Forms.TextBox();
			this.ctlFilter = new System.Windows.Forms.Button();
			this.ctlCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// FilterLabel
			// 
			this.FilterLabel.Location = new System.Drawing.Point(7, 12);
			this.FilterLabel.Name = "FilterLabel";
			this.FilterLabel.Size = new System.Drawing.Size(230, 14);
			this.FilterLabel.TabIndex = 0;
			this.FilterLabel.Text = "Filter Pattern";
			// 
			// FilterText
			// 
			this.FilterText.Location = new System.Drawing.Point(7, 30);
			this.FilterText.Name = "FilterText";
			this.FilterText.Size = new System.Drawing.Size(230, 21);
			this.FilterText.TabIndex = 1;
			this.FilterText.Text = "";
			// 
			// ctlFilter
			// 
			this.ctlFilter.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ctlFilter.Location = new System.Drawing.Point(248, 5);
			this.ctlFilter.Name = "ctlFilter";
			this.ctlFilter.Size = new System.Drawing.Size(90, 23);
			this.ctlFilter.TabIndex = 2;
			this.ctlFilter.Text = "Filter";
			// 
			// ctlCancel
			// 
			this.ctlCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ctlCancel.Location = new System.Drawing.Point(248, 31);
			this.ctlCancel.Name = "ctlCancel";
			this.ctlCancel.Size = new System.Drawing.Size(90, 23);
			this.ctlCancel.TabIndex = 3;
			this.ctlCancel.Text = "Cancel";
			// 
			// FilterForm
			// 
			this.AcceptButton = this.ctlFilter;
			this.CancelButton = this.ctlCancel;
			this.ClientSize = new System.Drawing.Size(342, 60);
			this.Controls.Add(this.ctlCancel);
			this.Controls.Add(this.ctlFilter);
			this.Controls.Add(this.FilterText);
			this.Controls.Add(this.FilterLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "FilterForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Filter";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
