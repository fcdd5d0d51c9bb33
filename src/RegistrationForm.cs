using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace EvlaDor
{
	/// <summary>
	/// Registratieformulier
	/// </summary>
	public partial class RegistrationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button RegisterButton;
		private System.Windows.Forms.Button RemindLaterButton;
		private System.Windows.Forms.RadioButton OnLineRadioButton;
		private System.Windows.Forms.RadioButton OffLineRadioButton;
		private System.Windows.Forms.CheckBox AgreeSendPCInfoCheckBox;

		private SysInfo sysInfo = new SysInfo();
		private System.Windows.Forms.Button CancelButton1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox eMailTextBox;
		private System.Windows.Forms.TextBox NaamTextBox;
		private System.Windows.Forms.CheckBox NieuwsbriefCheckBox;
		private System.Windows.Forms.TextBox VoornaamTextBox;
		private System.Windows.Forms.TextBox AdresTextBox;
		private System.Windows.Forms.TextBox PostCodeTextBox;
		private System.Windows.Forms.TextBox PlaatsTextBox;
		private System.Windows.Forms.ComboBox LandComboBox;
		private System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox PaswoordTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox Paswoord2TextBox;
		private System.Windows.Forms.CheckBox BewaarPaswoordCheckBox;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button PrintPreviewButton;
		private System.ComponentModel.IContainer components;

		private UserData userDataLocal;
		private MyUser myUserLocal;
		private ProductData productDataLocal;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.PictureBox CloseNormalPictureBox;
		private System.Windows.Forms.PictureBox CloseOverPictureBox;
		private System.Windows.Forms.PictureBox AboutNormalPictureBox;
		private System.Windows.Forms.PictureBox AboutOverPictureBox;
		private System.Windows.Forms.TextBox ReferentieTextBox;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.TextBox ProductNaamTextBox;
		private System.Windows.Forms.TextBox WinkelTextBox;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.TextBox SysInfoTextBox;
		private System.Windows.Forms.LinkLabel linkLabel2;
		private MyRegistry myRegistryLocal;

		public bool bMoveForm = false;
		NotifyIcon notIcon = new NotifyIcon();
		public System.Drawing.Point pointFormStartLocation;
		public System.Drawing.Image Closeimage;
		public System.Drawing.Image AboutImage;

		public RegistrationForm(MyRegistry myRegistry,MyUser myUser,UserData userData,ProductData productData)
		{
			// Initialize stuff for tray icon
			notIcon.Visible = true;
			// NotifyIcon.Text is limited to 63 characters on this framework; a longer tooltip
			// throws ArgumentException.
			notIcon.Text = "Contoso program manager";
			// The relative path is resolved against the process's current directory, not the
			// executable's folder, and the constructor throws if the file is not found there.
			notIcon.Icon = new System.Drawing.Icon("icon1.ico");
			notIcon.ContextMenu = new ContextMenu();
			// Menu items appear in the order they are added; each handler is a method of this
			// form.
			notIcon.ContextMenu.MenuItems.Add("Contoso web-site",new EventHandler(MenuItemECWebSite_Click));
			notIcon.ContextMenu.MenuItems.Add("Support",new EventHandler(MenuItemSupport_Click));
			notIcon.ContextMenu.MenuItems.Add("Your account", new EventHandler(MenuItemAccount_Click));
			notIcon.ContextMenu.MenuItems.Add("Close",new EventHandler(MenuItemClose_Click));

			myRegistryLocal = myRegistry;
			userDataLocal = userData;
			myUserLocal = myUser;
			productDataLocal = productData;

			// Required for Win Form Designer support
			InitializeComponent();

			//fill all textboxes
			eMailTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(6));
			// Like the e-mail line above, these assignments must stay after InitializeComponent,
			// because the controls are null until it creates them.
			NaamTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(0));
			VoornaamTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(1));
			AdresTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(2));
			PostCodeTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(3));
			PlaatsTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(4));
			LandComboBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(5));
			// Stored flags are integers; any positive value counts as checked, while zero or a
			// negative value leaves the box unchecked.
			NieuwsbriefCheckBox.Checked = myUserLocal.GetUserDataValueInt(userDataLocal.ValueName(12))>0;
			BewaarPaswoordCheckBox.Checked  = myUserLocal.GetUserDataValueInt(userDataLocal.ValueName(13))>0;
			AgreeSendPCInfoCheckBox.Checked = myUserLocal.GetUserDataValueInt(userDataLocal.ValueName(14))>0;
			// Both radio buttons read the same value, index 15: positive selects on-line and
			// exactly 0 selects off-line. A negative value selects neither.
			OnLineRadioButton.Checked	= myUserLocal.GetUserDataValueInt(userDataLocal.ValueName(15))>0;
			OffLineRadioButton.Checked	= myUserLocal.GetUserDataValueInt(userDataLocal.ValueName(15))==0;
			// The print preview is hidden only in on-line mode, so it also shows when neither
			// radio button is selected.
			if (OnLineRadioButton.Checked) {
				this.PrintPreviewButton.Hide();
			} else {
				this.PrintPreviewButton.Show();
			}

			// Both password boxes get the same stored value, so the confirmation field matches the
			// first.
			if (BewaarPaswoordCheckBox.Checked) {
				PaswoordTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(9));
				Paswoord2TextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName(9));
			} else {
				PaswoordTextBox.Text = "";
				Paswoord2TextBox.Text = "";
			}

			// Product details come from the registry wrapper rather than the user store; indexes
			// 5, 1 and 0 give the reference, product name and shop.
			ReferentieTextBox.Text = myRegistryLocal.GetValue(productDataLocal.ValueName(5));
			ProductNaamTextBox.Text = myRegistryLocal.GetValue(productDataLocal.ValueName(1));
			WinkelTextBox.Text = myRegistryLocal.GetValue(productDataLocal.ValueName(0));
			// CRLF separators put each item on its own line in the multi-line box, e.g. "-
			// <WinVer>", then "- <Processor>", then "- Memory: <Memory>".
			SysInfoTextBox.Text =
				"- "+sysInfo.GetInfo("WinVer")+
				"\r\n- "+sysInfo.GetInfo("Processor")+
				"\r\n- Memory: "+sysInfo.GetInfo("Memory")+
				"\r\n- Drives: "+sysInfo.GetInfo("Drives")+
				"\r\n- Graphics: "+sysInfo.GetInfo("Graphics");
		}

		private void MenuItemECWebSite_Click(object sender, System.EventArgs e)
		{
			Process proc = new Process();
			if (proc != null)
			{
				// iexplore.exe is named explicitly, so links never open in the default browser,
				// and Start throws Win32Exception if it cannot be found.
				proc.StartInfo.FileName = "iexplore.exe";
				proc.StartInfo.Arguments = "http://www.contoso.example";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				proc.Start();
			}
		}

		private void MenuItemSupport_Click(object sender, System.EventArgs e)
		{
			Process proc = new Process();
			if (proc != null)
			{
				proc.StartInfo.FileName = "iexplore.exe";
				proc.StartInfo.Arguments = "http://www.contoso.example/support/default.asp";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				proc.Start();
			}
		}

		private void MenuItemAccount_Click(object sender, System.EventArgs e)
		{
			Process proc = new Process();
			if (proc != null)
			{
				proc.StartInfo.FileName = "iexplore.exe";
				proc.StartInfo.Arguments = "http://www.contoso.example/account/default.asp";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				proc.Start();
			}
		}

		private void MenuItemClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not from the
			// finalizer.
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
	}
}
