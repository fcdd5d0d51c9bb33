/*
 * Shows a borderless result dialog whose message label and two result pictures are public; nothing
 * in this class sets them. The form is dragged by a strip along its top edge. The About and Close
 * pictures swap to hidden hover images while the cursor is over them, and the OK button ends a
 * modal showing with an OK result.
 */
namespace EvlaDor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Windows.Forms;
	public class RegistrationResultForm : Form
	{
		private Button OKbutton;
		public Label MessageLabel;
		private PictureBox AboutOverPictureBox;
		private PictureBox AboutNormalPictureBox;
		private PictureBox CloseOverPictureBox;
		private PictureBox CloseNormalPictureBox;
		public PictureBox ResultSuccessfullPictureBox;
		public PictureBox ResultNegativePictureBox;
		private Container components = null;
		/// <summary>
		/// Set only between a qualifying left press and the release; MouseMove moves the form while
		/// it is true.
		/// </summary>
		public bool bMoveForm;
		public Point pointFormStartLocation;
		public Image AboutImage;
		public Image Closeimage;
		public RegistrationResultForm()
		{
			this.InitializeComponent();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(RegistrationResultForm));
			this.OKbutton = new Button();
			this.MessageLabel = new Label();
			this.AboutOverPictureBox = new PictureBox();
			this.AboutNormalPictureBox = new PictureBox();
			this.CloseOverPictureBox = new PictureBox();
			this.CloseNormalPictureBox = new PictureBox();
			this.ResultSuccessfullPictureBox = new PictureBox();
			this.ResultNegativePictureBox = new PictureBox();
			base.SuspendLayout();
			this.OKbutton.BackColor = Color.White;
			this.OKbutton.Cursor = Cursors.Hand;
			this.OKbutton.DialogResult = DialogResult.OK;
			this.OKbutton.FlatStyle = FlatStyle.Flat;
			this.OKbutton.Location = new Point(136, 168);
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.TabIndex = 0;
			this.OKbutton.Text = "OK";
			this.MessageLabel.BackColor = Color.Transparent;
			this.MessageLabel.ForeColor = Color.White;
			this.MessageLabel.ImageAlign = ContentAlignment.BottomCenter;
			this.MessageLabel.Location = new Point(8, 48);
			this.MessageLabel.Name = "MessageLabel";
			this.MessageLabel.Size = new Size(336, 104);
			this.MessageLabel.TabIndex = 1;
			this.MessageLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.AboutOverPictureBox.Image = (Image)resources.GetObject("AboutOverPictureBox.Image");
			this.AboutOverPictureBox.ImeMode = ImeMode.NoControl;
			this.AboutOverPictureBox.Location = new Point(8, 24);
			this.AboutOverPictureBox.Name = "AboutOverPictureBox";
			this.AboutOverPictureBox.Size = new Size(40, 18);
			this.AboutOverPictureBox.TabIndex = 54;
			this.AboutOverPictureBox.TabStop = false;
			this.AboutOverPictureBox.Visible = false;
			this.AboutNormalPictureBox.Cursor = Cursors.Hand;
			this.AboutNormalPictureBox.Image = (Image)resources.GetObject("AboutNormalPictureBox.Image");
			this.AboutNormalPictureBox.ImeMode = ImeMode.NoControl;
			this.AboutNormalPictureBox.Location = new Point(0, 0);
			this.AboutNormalPictureBox.Name = "AboutNormalPictureBox";
			this.AboutNormalPictureBox.Size = new Size(40, 18);
			this.AboutNormalPictureBox.TabIndex = 53;
			this.AboutNormalPictureBox.TabStop = false;
			this.AboutNormalPictureBox.MouseEnter += new EventHandler(this.AboutNormalPictureBox_MouseEnter);
			this.AboutNormalPictureBox.MouseLeave += new EventHandler(this.AboutNormalPictureBox_MouseLeave);
			this.AboutNormalPictureBox.MouseDown += new MouseEventHandler(this.AboutNormalPictureBox_MouseDown);
			this.CloseOverPictureBox.Image = (Image)resources.GetObject("CloseOverPictureBox.Image");
			this.CloseOverPictureBox.ImeMode = ImeMode.NoControl;
			this.CloseOverPictureBox.Location = new Point(320, 24);
			this.CloseOverPictureBox.Name = "CloseOverPictureBox";
			this.CloseOverPictureBox.Size = new Size(20, 18);
			this.CloseOverPictureBox.TabIndex = 56;
			this.CloseOverPictureBox.TabStop = false;
			this.CloseOverPictureBox.Visible = false;
			this.CloseNormalPictureBox.Cursor = Cursors.Hand;
			this.CloseNormalPictureBox.Image = (Image)resources.GetObject("CloseNormalPictureBox.Image");
			this.CloseNormalPictureBox.ImeMode = ImeMode.NoControl;
			this.CloseNormalPictureBox.Location = new Point(330, 0);
			this.CloseNormalPictureBox.Name = "CloseNormalPictureBox";
			this.CloseNormalPictureBox.Size = new Size(20, 18);
			this.CloseNormalPictureBox.TabIndex = 55;
			this.CloseNormalPictureBox.TabStop = false;
			this.CloseNormalPictureBox.MouseEnter += new EventHandler(this.CloseNormalPictureBox_MouseEnter);
			this.CloseNormalPictureBox.MouseLeave += new EventHandler(this.CloseNormalPictureBox_MouseLeave);
			this.CloseNormalPictureBox.MouseDown += new MouseEventHandler(this.CloseNormalPictureBox_MouseDown);
			this.ResultSuccessfullPictureBox.BackColor = Color.Transparent;
			this.ResultSuccessfullPictureBox.Image = (Image)resources.GetObject("ResultSuccessfullPictureBox.Image");
			this.ResultSuccessfullPictureBox.Location = new Point(208, 64);
			this.ResultSuccessfullPictureBox.Name = "ResultSuccessfullPictureBox";
			this.ResultSuccessfullPictureBox.Size = new Size(96, 104);
			this.ResultSuccessfullPictureBox.TabIndex = 57;
			this.ResultSuccessfullPictureBox.TabStop = false;
			this.ResultSuccessfullPictureBox.Visible = false;
			this.ResultNegativePictureBox.BackColor = Color.Transparent;
			this.ResultNegativePictureBox.Image = (Image)resources.GetObject("ResultNegativePictureBox.Image");
			this.ResultNegativePictureBox.Location = new Point(32, 64);
			this.ResultNegativePictureBox.Name = "ResultNegativePictureBox";
			this.ResultNegativePictureBox.Size = new Size(104, 96);
			this.ResultNegativePictureBox.TabIndex = 58;
			this.ResultNegativePictureBox.TabStop = false;
			this.ResultNegativePictureBox.Visible = false;
			base.AutoScale = false;
			base.AutoScaleBaseSize = new Size(5, 13);
			this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			base.ClientSize = new Size(349, 199);
			base.Controls.Add(this.ResultNegativePictureBox);
			base.Controls.Add(this.ResultSuccessfullPictureBox);
			base.Controls.Add(this.CloseOverPictureBox);
			base.Controls.Add(this.CloseNormalPictureBox);
			base.Controls.Add(this.AboutOverPictureBox);
			base.Controls.Add(this.AboutNormalPictureBox);
			base.Controls.Add(this.MessageLabel);
			base.Controls.Add(this.OKbutton);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.Name = "RegistrationResultForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Orbit Desk";
			base.MouseDown += new MouseEventHandler(this.RegistrationResultForm_MouseDown);
			base.Load += new EventHandler(this.RegistrationResultForm_Load);
			base.MouseUp += new MouseEventHandler(this.RegistrationResultForm_MouseUp);
			base.MouseMove += new MouseEventHandler(this.RegistrationResultForm_MouseMove);
			base.ResumeLayout(false);
		}
		private void RegistrationResultForm_MouseDown(object sender, MouseEventArgs e)
		{
			// Only the top 18 pixels between the About picture (x 0 to 39) and the Close picture
			// (from x 330) start a drag.
			if (e.Button == MouseButtons.Left && e.Y <= 18 && e.X >= 40 && e.X <= 329)
			{
				this.pointFormStartLocation.X = e.X;
				this.pointFormStartLocation.Y = e.Y;
				this.bMoveForm = true;
			}
		}
		private void RegistrationResultForm_MouseUp(object sender, MouseEventArgs e)
		{
			this.bMoveForm = false;
		}
		private void RegistrationResultForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.bMoveForm)
			{
				// Mouse coordinates are relative to the form, so shifting the form by the offset
				// from the grab point keeps that point under the cursor: grab at (100,10), move to
				// (110,15), and the form shifts by (10,5).
				Point location = new Point(this.Location.X + e.X - this.pointFormStartLocation.X, this.Location.Y + e.Y - this.pointFormStartLocation.Y);
				this.Location = location;
			}
		}
		private void AboutNormalPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			// ShowDialog does not dispose the form, so it is disposed here once the About dialog
			// closes.
			AboutForm aboutForm = new AboutForm();
			aboutForm.ShowDialog();
			aboutForm.Dispose();
		}
		private void AboutNormalPictureBox_MouseEnter(object sender, EventArgs e)
		{
			this.AboutImage = this.AboutNormalPictureBox.Image;
			this.AboutNormalPictureBox.Image = this.AboutOverPictureBox.Image;
		}
		private void AboutNormalPictureBox_MouseLeave(object sender, EventArgs e)
		{
			this.AboutNormalPictureBox.Image = this.AboutImage;
		}
		private void CloseNormalPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			base.Close();
		}
		private void CloseNormalPictureBox_MouseEnter(object sender, EventArgs e)
		{
			this.Closeimage = this.CloseNormalPictureBox.Image;
			this.CloseNormalPictureBox.Image = this.CloseOverPictureBox.Image;
		}
		private void CloseNormalPictureBox_MouseLeave(object sender, EventArgs e)
		{
			this.CloseNormalPictureBox.Image = this.Closeimage;
		}
		private void RegistrationResultForm_Load(object sender, EventArgs e)
		{
		}
	}
}
