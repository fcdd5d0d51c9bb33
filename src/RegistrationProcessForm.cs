/*
 * A borderless 350×200 window shows a progress bar, an image and a waiting message, and draws its
 * own About and Close buttons. The top strip can be dragged to move the window: MouseDown records
 * the grab point and sets bMoveForm, MouseMove shifts the form while it is set, and MouseUp clears
 * it. Hovering a button swaps in the hidden "over" picture, and leaving it restores the saved
 * image.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace EvlaDor
{
	public class RegistrationProcessForm : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ProgressBar progressBar1;
		public System.Windows.Forms.PictureBox  pictureBox1;
		public System.Windows.Forms.Label		label1;
		private System.Windows.Forms.PictureBox	AboutOverPictureBox;
		private System.Windows.Forms.PictureBox	AboutNormalPictureBox;
		private System.Windows.Forms.PictureBox	CloseOverPictureBox;
		private System.Windows.Forms.PictureBox	CloseNormalPictureBox;

		public  bool							bMoveForm;
		public Point							pointFormStartLocation;
		public Image							Closeimage;
		public Image							AboutImage;

		private System.ComponentModel.Container components = null;

		public RegistrationProcessForm()
		{
			InitializeComponent();
			pictureBox1.Show(); 				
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
			System.Resources.ResourceManager resources = new 
				System.Resources.ResourceManager(typeof(RegistrationProcessForm));
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.AboutOverPictureBox = new System.Windows.Forms.PictureBox();
			this.AboutNormalPictureBox = new System.Windows.Forms.PictureBox();
			this.CloseOverPictureBox = new System.Windows.Forms.PictureBox();
			this.CloseNormalPictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(8, 144);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(336, 23);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 80);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(336, 24);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(8, 112);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(336, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Even geduld, a.u.b. Wachten op verbinding ...";
			// 
			// AboutOverPictureBox
			// 
			this.AboutOverPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AboutOverPictureBox.Image")));
			this.AboutOverPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AboutOverPictureBox.Location = new System.Drawing.Point(8, 24);
			this.AboutOverPictureBox.Name = "AboutOverPictureBox";
			this.AboutOverPictureBox.Size = new System.Drawing.Size(40, 18);
			this.AboutOverPictureBox.TabIndex = 54;
			this.AboutOverPictureBox.TabStop = false;
			this.AboutOverPictureBox.Visible = false;
			// 
			// AboutNormalPictureBox
			// 
			this.AboutNormalPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AboutNormalPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AboutNormalPictureBox.Image")));
			this.AboutNormalPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AboutNormalPictureBox.Location = new System.Drawing.Point(0, 0);
			this.AboutNormalPictureBox.Name = "AboutNormalPictureBox";
			this.AboutNormalPictureBox.Size = new System.Drawing.Size(40, 18);
			this.AboutNormalPictureBox.TabIndex = 53;
			this.AboutNormalPictureBox.TabStop = false;
			this.AboutNormalPictureBox.MouseEnter += new System.EventHandler(this.AboutNormalPictureBox_MouseEnter);
			this.AboutNormalPictureBox.MouseLeave += new System.EventHandler(this.AboutNormalPictureBox_MouseLeave);
			this.AboutNormalPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AboutNormalPictureBox_MouseDown);
			// 
			// CloseOverPictureBox
			// 
			this.CloseOverPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CloseOverPictureBox.Image")));
			this.CloseOverPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CloseOverPictureBox.Location = new System.Drawing.Point(320, 24);
			this.CloseOverPictureBox.Name = "CloseOverPictureBox";
			this.CloseOverPictureBox.Size = new System.Drawing.Size(20, 18);
			this.CloseOverPictureBox.TabIndex = 56;
			this.CloseOverPictureBox.TabStop = false;
			this.CloseOverPictureBox.Visible = false;
			// 
			// CloseNormalPictureBox
			// 
			this.CloseNormalPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CloseNormalPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CloseNormalPictureBox.Image")));
			this.CloseNormalPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.CloseNormalPictureBox.Location = new System.Drawing.Point(330, 0);
			this.CloseNormalPictureBox.Name = "CloseNormalPictureBox";
			this.CloseNormalPictureBox.Size = new System.Drawing.Size(20, 18);
			this.CloseNormalPictureBox.TabIndex = 55;
			this.CloseNormalPictureBox.TabStop = false;
			this.CloseNormalPictureBox.MouseEnter += new System.EventHandler(this.CloseNormalPictureBox_MouseEnter);
			this.CloseNormalPictureBox.MouseLeave += new System.EventHandler(this.CloseNormalPictureBox_MouseLeave);
			this.CloseNormalPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseNormalPictureBox_MouseDown);
			// 
			// RegistrationProcessForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(350, 200);
			this.Controls.Add(this.CloseOverPictureBox);
			this.Controls.Add(this.CloseNormalPictureBox);
			this.Controls.Add(this.AboutOverPictureBox);
			this.Controls.Add(this.AboutNormalPictureBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.progressBar1);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "RegistrationProcessForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Registration Process";
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RegistrationProcessForm_MouseDown);
			this.Load += new System.EventHandler(this.RegistrationProcessForm_Load);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RegistrationProcessForm_MouseUp);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RegistrationProcessForm_MouseMove);
			this.ResumeLayout(false);

		}
		#endregion

		private void RegistrationProcessForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left press in the top 18-pixel strip between x 40 and 329 starts a drag,
			// which leaves out the About button (x 0–39) and the Close button (from x 330).
			if ((e.Button == System.Windows.Forms.MouseButtons.Left)&&(e.Y <= 18)
				&&(e.X >= 40)&&(e.X <= 329))
			{
				pointFormStartLocation.X = e.X;
				pointFormStartLocation.Y = e.Y;
				bMoveForm = true;
			}	
		}

		private void RegistrationProcessForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (bMoveForm)
			{
				// Mouse coordinates are relative to the form, so the form moves by the cursor's
				// offset from the grab point. Grabbed at (100,10) with the cursor now at (130,12),
				// the form moves 30 right and 2 down, which puts the grab point back under the
				// cursor.
				Point NewLocation = new Point(this.Location.X+e.X-pointFormStartLocation.X,
					this.Location.Y+e.Y-pointFormStartLocation.Y);
				this.Location = NewLocation;
			}	
		}

		private void RegistrationProcessForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bMoveForm = false;
		}

		private void RegistrationProcessForm_Load(object sender, System.EventArgs e)
		{			
				this.Show();
		}

		private void CloseNormalPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Closes on the mouse press, not on release.
			this.Close();
		}

		private void CloseNormalPictureBox_MouseEnter(object sender, System.EventArgs e)
		{
			// Keeps the normal image so MouseLeave can restore it.
			Closeimage = CloseNormalPictureBox.Image;
			CloseNormalPictureBox.Image = CloseOverPictureBox.Image;
		}

		private void CloseNormalPictureBox_MouseLeave(object sender, System.EventArgs e)
		{
			CloseNormalPictureBox.Image = Closeimage;
		}

		private void AboutNormalPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			AboutForm aboutForm = new AboutForm(); 
			aboutForm.ShowDialog();
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here
			// after the call returns.
			aboutForm.Dispose();
		}

		private void AboutNormalPictureBox_MouseEnter(object sender, System.EventArgs e)
		{
			AboutImage = AboutNormalPictureBox.Image;
			AboutNormalPictureBox.Image = AboutOverPictureBox.Image;
		}

		private void AboutNormalPictureBox_MouseLeave(object sender, System.EventArgs e)
		{
			AboutNormalPictureBox.Image = AboutImage;
		}
	}
}
