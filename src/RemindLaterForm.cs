/*
 * Asks, in a borderless modal dialog, when to remind again, and turns the choice into a date in
 * dateTimeRememberingLocal for the caller to read after ShowDialog returns. It has the same
 * top-edge drag, hover image swap and About and Close pictures as the result dialog. The date is
 * computed in the OK click handler, which runs before the OK result closes the dialog.
 */
namespace EvlaDor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Runtime.CompilerServices;
	using System.Security.Cryptography;
	using System.Windows.Forms;
	public partial class RemindLaterForm : Form
	{
		private RadioButton DagRadioButton;
		/// <summary>
		/// Checked by default, so OK without any change gives a one-week delay.
		/// </summary>
		private RadioButton WeekRadioButton;
		private RadioButton MaandRadioButton;
		private RadioButton JaarRadioButton;
		private RadioButton NooitRadioButton;
		/// <summary>
		/// The five radio buttons are added to the form, not to this box, so they form one
		/// exclusive group on the form and the box only frames them.
		/// </summary>
		private GroupBox groupBox1;
		private Button CancelButton1;
		private Button OKButton;
		private PictureBox CloseNormalPictureBox;
		private PictureBox CloseOverPictureBox;
		private PictureBox AboutOverPictureBox;
		private PictureBox AboutNormalPictureBox;
		private Container components = null;
		/// <summary>
		/// Starts at the construction time, and keeps that value on Cancel, Escape or Close, and on
		/// OK if no option is checked.
		/// </summary>
		public DateTime dateTimeRememberingLocal;
		public Image Closeimage;
		public Point pointFormStartLocation;
		public bool bMoveForm;
		public Image AboutImage;
		public RemindLaterForm()
		{
			this.InitializeComponent();
			this.dateTimeRememberingLocal = DateTime.Now;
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
			ResourceManager resources = new ResourceManager(typeof(RemindLaterForm));
			this.DagRadioButton = new RadioButton();
			this.WeekRadioButton = new RadioButton();
			this.MaandRadioButton = new RadioButton();
			this.JaarRadioButton = new RadioButton();
			this.NooitRadioButton = new RadioButton();
			this.groupBox1 = new GroupBox();
			this.CancelButton1 = new Button();
			this.OKButton = new Button();
			this.CloseNormalPictureBox = new PictureBox();
			this.CloseOverPictureBox = new PictureBox();
			this.AboutOverPictureBox = new PictureBox();
			this.AboutNormalPictureBox = new PictureBox();
			base.SuspendLayout();
			this.DagRadioButton.BackColor = Color.Transparent;
			this.DagRadioButton.ForeColor = Color.White;
			this.DagRadioButton.Location = new Point(29, 55);
			this.DagRadioButton.Name = "DagRadioButton";
			this.DagRadioButton.Size = new Size(125, 28);
			this.DagRadioButton.TabIndex = 0;
			this.DagRadioButton.Text = "1 dag";
			this.WeekRadioButton.BackColor = Color.Transparent;
			this.WeekRadioButton.Checked = true;
			this.WeekRadioButton.ForeColor = Color.White;
			this.WeekRadioButton.Location = new Point(29, 83);
			this.WeekRadioButton.Name = "WeekRadioButton";
			this.WeekRadioButton.Size = new Size(125, 28);
			this.WeekRadioButton.TabIndex = 1;
			this.WeekRadioButton.TabStop = true;
			this.WeekRadioButton.Text = "1 week";
			this.MaandRadioButton.BackColor = Color.Transparent;
			this.MaandRadioButton.ForeColor = Color.White;
			this.MaandRadioButton.Location = new Point(29, 111);
			this.MaandRadioButton.Name = "MaandRadioButton";
			this.MaandRadioButton.Size = new Size(125, 27);
			this.MaandRadioButton.TabIndex = 2;
			this.MaandRadioButton.Text = "1 maand";
			this.JaarRadioButton.BackColor = Color.Transparent;
			this.JaarRadioButton.ForeColor = Color.White;
			this.JaarRadioButton.Location = new Point(29, 138);
			this.JaarRadioButton.Name = "JaarRadioButton";
			this.JaarRadioButton.Size = new Size(125, 28);
			this.JaarRadioButton.TabIndex = 3;
			this.JaarRadioButton.Text = "1 jaar";
			this.NooitRadioButton.BackColor = Color.Transparent;
			this.NooitRadioButton.ForeColor = Color.White;
			this.NooitRadioButton.Location = new Point(29, 166);
			this.NooitRadioButton.Name = "NooitRadioButton";
			this.NooitRadioButton.Size = new Size(125, 28);
			this.NooitRadioButton.TabIndex = 4;
			this.NooitRadioButton.Text = "nooit";
			this.groupBox1.BackColor = Color.Transparent;
			this.groupBox1.ForeColor = Color.White;
			this.groupBox1.Location = new Point(10, 30);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new Size(153, 179);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Over:";
			this.CancelButton1.BackColor = Color.White;
			this.CancelButton1.Cursor = Cursors.Hand;
			this.CancelButton1.DialogResult = DialogResult.Cancel;
			this.CancelButton1.FlatStyle = FlatStyle.Flat;
			this.CancelButton1.ForeColor = Color.FromArgb(0, 91, 171);
			this.CancelButton1.Location = new Point(173, 185);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.Size = new Size(90, 26);
			this.CancelButton1.TabIndex = 6;
			this.CancelButton1.Text = "Cancel";
			this.OKButton.BackColor = Color.White;
			this.OKButton.Cursor = Cursors.Hand;
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.FlatStyle = FlatStyle.Flat;
			this.OKButton.ForeColor = Color.FromArgb(0, 91, 171);
			this.OKButton.Location = new Point(173, 148);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(90, 26);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new EventHandler(this.OKButton_Click);
			this.CloseNormalPictureBox.BackgroundImage = (Image)resources.GetObject("CloseNormalPictureBox.BackgroundImage");
			this.CloseNormalPictureBox.Image = (Image)resources.GetObject("CloseNormalPictureBox.Image");
			this.CloseNormalPictureBox.ImeMode = ImeMode.NoControl;
			this.CloseNormalPictureBox.Location = new Point(247, 0);
			this.CloseNormalPictureBox.Name = "CloseNormalPictureBox";
			this.CloseNormalPictureBox.Size = new Size(24, 23);
			this.CloseNormalPictureBox.TabIndex = 50;
			this.CloseNormalPictureBox.TabStop = false;
			this.CloseNormalPictureBox.MouseEnter += new EventHandler(this.CloseNormalPictureBox_MouseEnter);
			this.CloseNormalPictureBox.MouseLeave += new EventHandler(this.CloseNormalPictureBox_MouseLeave);
			this.CloseNormalPictureBox.MouseDown += new MouseEventHandler(this.CloseNormalPictureBox_MouseDown);
			this.CloseOverPictureBox.Image = (Image)resources.GetObject("CloseOverPictureBox.Image");
			this.CloseOverPictureBox.ImeMode = ImeMode.NoControl;
			this.CloseOverPictureBox.Location = new Point(240, 28);
			this.CloseOverPictureBox.Name = "CloseOverPictureBox";
			this.CloseOverPictureBox.Size = new Size(24, 23);
			this.CloseOverPictureBox.TabIndex = 51;
			this.CloseOverPictureBox.TabStop = false;
			this.CloseOverPictureBox.Visible = false;
			this.AboutOverPictureBox.Image = (Image)resources.GetObject("AboutOverPictureBox.Image");
			this.AboutOverPictureBox.ImeMode = ImeMode.NoControl;
			this.AboutOverPictureBox.Location = new Point(0, 28);
			this.AboutOverPictureBox.Name = "AboutOverPictureBox";
			this.AboutOverPictureBox.Size = new Size(48, 23);
			this.AboutOverPictureBox.TabIndex = 54;
			this.AboutOverPictureBox.TabStop = false;
			this.AboutOverPictureBox.Visible = false;
			this.AboutNormalPictureBox.Image = (Image)resources.GetObject("AboutNormalPictureBox.Image");
			this.AboutNormalPictureBox.ImeMode = ImeMode.NoControl;
			this.AboutNormalPictureBox.Location = new Point(0, 0);
			this.AboutNormalPictureBox.Name = "AboutNormalPictureBox";
			this.AboutNormalPictureBox.Size = new Size(48, 23);
			this.AboutNormalPictureBox.TabIndex = 53;
			this.AboutNormalPictureBox.TabStop = false;
			this.AboutNormalPictureBox.MouseEnter += new EventHandler(this.AboutNormalPictureBox_MouseEnter);
			this.AboutNormalPictureBox.MouseLeave += new EventHandler(this.AboutNormalPictureBox_MouseLeave);
			this.AboutNormalPictureBox.MouseDown += new MouseEventHandler(this.AboutNormalPictureBox_MouseDown);
			base.AutoScale = false;
			base.AutoScaleBaseSize = new Size(6, 15);
			this.BackColor = Color.FromArgb(0, 91, 171);
			this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
			base.CancelButton = this.CancelButton1;
			base.ClientSize = new Size(271, 216);
			base.Controls.Add(this.AboutOverPictureBox);
			base.Controls.Add(this.AboutNormalPictureBox);
			base.Controls.Add(this.CloseOverPictureBox);
			base.Controls.Add(this.CloseNormalPictureBox);
			base.Controls.Add(this.OKButton);
			base.Controls.Add(this.CancelButton1);
			base.Controls.Add(this.NooitRadioButton);
			base.Controls.Add(this.JaarRadioButton);
			base.Controls.Add(this.MaandRadioButton);
			base.Controls.Add(this.WeekRadioButton);
			base.Controls.Add(this.DagRadioButton);
			base.Controls.Add(this.groupBox1);
			base.FormBorderStyle = FormBorderStyle.None;
			base.Icon = (Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "RemindLaterForm";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Herinner me later";
			base.MouseDown += new MouseEventHandler(this.RemindLaterForm_MouseDown);
			base.Load += new EventHandler(this.RemindLaterForm_Load);
			base.MouseUp += new MouseEventHandler(this.RemindLaterForm_MouseUp);
			base.MouseMove += new MouseEventHandler(this.RemindLaterForm_MouseMove);
			base.ResumeLayout(false);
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
		private void CloseNormalPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
			base.Close();
		}
		private void RemindLaterForm_MouseDown(object sender, MouseEventArgs e)
		{
			// Left presses in the top 20 pixels to the right of the About picture (x 0 to 47)
			// start a drag; presses on the picture boxes go to those controls, not to the form.
			if (e.Button == MouseButtons.Left && e.Y <= 20 && e.X >= 50 && e.X <= 603)
			{
				this.pointFormStartLocation.X = e.X;
				this.pointFormStartLocation.Y = e.Y;
				this.bMoveForm = true;
			}
		}
		private void RemindLaterForm_MouseMove(object sender, MouseEventArgs e)
		{
			if (this.bMoveForm)
			{
				Point location = new Point(this.Location.X + e.X - this.pointFormStartLocation.X, this.Location.Y + e.Y - this.pointFormStartLocation.Y);
				this.Location = location;
			}
		}
		private void RemindLaterForm_MouseUp(object sender, MouseEventArgs e)
		{
			this.bMoveForm = false;
		}
		private void AboutNormalPictureBox_MouseDown(object sender, MouseEventArgs e)
		{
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
		private void RemindLaterForm_Load(object sender, EventArgs e)
		{
		}
		private void OKButton_Click(object sender, EventArgs e)
		{
			// "nooit" keeps the date out of reach, so the form never comes back.
			DateTime now = DateTime.Now;
			if (this.DagRadioButton.Checked)
			{
				this.dateTimeRememberingLocal = now.AddDays(1);
			}
			else if (this.WeekRadioButton.Checked)
			{
				this.dateTimeRememberingLocal = now.AddDays(7);
			}
			else if (this.MaandRadioButton.Checked)
			{
				// AddMonths clamps to the last day of the month: from 31 January it gives the last
				// day of February.
				this.dateTimeRememberingLocal = now.AddMonths(1);
			}
			else if (this.JaarRadioButton.Checked)
			{
				this.dateTimeRememberingLocal = now.AddYears(1);
			}
			else if (this.NooitRadioButton.Checked)
			{
				this.dateTimeRememberingLocal = DateTime.MaxValue;
			}
		}
	}
}
