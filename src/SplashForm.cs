/*
 * Shows a 640×480 splash picture in a borderless, topmost, 70% opaque window outside the taskbar,
 * where black pixels are see-through because of the transparency key.
 */
namespace EvlaDor
{
	using System.ComponentModel;
	using System.Drawing;
	using System.Resources;
	using System.Windows.Forms;
	public class SplashForm : Form
	{
		private PictureBox pictureBox1;
		private Container components = null;
		public SplashForm()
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
			ResourceManager resources = new ResourceManager(typeof(SplashForm));
			this.pictureBox1 = new PictureBox();
			base.SuspendLayout();
			this.pictureBox1.BackColor = Color.Transparent;
			this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(640, 480);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			base.AutoScale = false;
			base.AutoScaleBaseSize = new Size(5, 13);
			this.BackColor = Color.White;
			base.ClientSize = new Size(640, 480);
			base.ControlBox = false;
			base.Controls.Add(this.pictureBox1);
			this.ForeColor = Color.Transparent;
			base.FormBorderStyle = FormBorderStyle.None;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SplashForm";
			base.Opacity = 0.7;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SplashForm";
			base.TopMost = true;
			base.TransparencyKey = Color.Black;
			base.ResumeLayout(false);
		}
	}
}
