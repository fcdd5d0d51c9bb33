/*
 * Modal info dialog: after the designer code builds the controls, the constructor reads the
 * program's name and version through reflection and shows them on two lines. Its OK button is the
 * accept button and returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvlaDor
{
	/// <summary>
	/// Shows the program's name and version.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label NameLabel;
		private System.Windows.Forms.Button OKbutton;
		private System.ComponentModel.Container components = null;

		public AboutForm()
		{
			InitializeComponent();
			// GetName reads the assembly that holds AboutForm, so the label follows the built
			// version: the name on one line, then "Versie" and the version.
			System.Reflection.AssemblyName program = typeof(AboutForm).Assembly.GetName();
			NameLabel.Text = program.Name + "\nVersie " + program.Version;
		}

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
			this.NameLabel = new System.Windows.Forms.Label();
			this.OKbutton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// NameLabel
			// 
			this.NameLabel.Location = new System.Drawing.Point(8, 16);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(232, 40);
			this.NameLabel.TabIndex = 0;
			this.NameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// OKbutton
			// 
			this.OKbutton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKbutton.Location = new System.Drawing.Point(86, 72);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.TabIndex = 1;
			this.OKbutton.Text = "OK";
			// 
			// AboutForm
			// 
			this.AcceptButton = this.OKbutton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 112);
			this.Controls.Add(this.OKbutton);
			this.Controls.Add(this.NameLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Info";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
