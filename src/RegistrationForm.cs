/*
 * A borderless Windows Forms registration dialog that shows product, user and system details and
 * adds a tray icon whose menu opens web pages in a browser or closes the form. The constructor
 * stores the four objects it is given and builds the controls. It then fills them: user fields
 * come from MyUser, keyed by names taken from UserData, and product fields come from MyRegistry,
 * keyed by names taken from ProductData. A text summary of the machine comes from SysInfo. Dispose
 * releases the designer components and the tray icon together.
 */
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

		/// <summary>
		/// Created with the form, so it exists before the constructor builds the system summary
		/// from it.
		/// </summary>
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
		/// <summary>
		/// Unlike the other text boxes this one is public, so code outside the form can read or set
		/// the password field.
		/// </summary>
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

		/// <summary>
		/// This and the next two fields, plus myRegistryLocal, hold the objects handed to the
		/// constructor; the form does not create them.
		/// </summary>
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
		/// <summary>
		/// Shown as soon as the form is constructed and released only in Dispose, so the tray icon
		/// lives as long as the form object.
		/// </summary>
		NotifyIcon notifyIcon = new NotifyIcon();
		public System.Drawing.Point pointFormStartLocation;
		public System.Drawing.Image Closeimage;
		public System.Drawing.Image AboutImage;

		/// <summary>
		/// Order matters: the arguments are stored before the fill code uses them, and
		/// InitializeComponent must run before any control is touched, because the control fields
		/// are null until it creates them.
		/// </summary>
		public RegistrationForm(MyRegistry myRegistry,MyUser myUser,UserData userData,ProductData productData)
		{
			// Initialize stuff for tray icon
			notifyIcon.Visible = true;
			notifyIcon.Text = "Contoso program manager";
			// The icon ships beside the program, so it is read from the program's folder
			// whatever the current directory is.
			notifyIcon.Icon = new System.Drawing.Icon(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "icon1.ico"));
			// Menu items appear in the order they are added; each one is bound to a handler
			// further down.
			notifyIcon.ContextMenu = new ContextMenu();
			notifyIcon.ContextMenu.MenuItems.Add("Contoso web-site",new EventHandler(MenuItemECWebSite_Click));
			notifyIcon.ContextMenu.MenuItems.Add("Support",new EventHandler(MenuItemSupport_Click));
			notifyIcon.ContextMenu.MenuItems.Add("Your account", new EventHandler(MenuItemAccount_Click));
			notifyIcon.ContextMenu.MenuItems.Add("Close",new EventHandler(MenuItemClose_Click));

			myRegistryLocal = myRegistry;
			userDataLocal = userData;
			myUserLocal = myUser;
			productDataLocal = productData;

			// Required for Win Form Designer support
			InitializeComponent();

			//fill all textboxes
			eMailTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Email));
			// Each field asks userDataLocal for the key name at an enum index, then asks
			// myUserLocal for the text stored under that key.
			NaamTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.LastName));
			VoornaamTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.FirstName));
			AdresTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Address));
			PostCodeTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.PostCode));
			PlaatsTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.City));
			LandComboBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.State));
			// A stored number above zero checks the box, and zero or a negative number leaves it
			// clear; for example 1 checks it and 0 does not.
			NieuwsbriefCheckBox.Checked = myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Newsletter))>0;
			BewaarPaswoordCheckBox.Checked  = myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.SavePassword))>0;
			AgreeSendPCInfoCheckBox.Checked = myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.SendPCInfo))>0;
			// Both radio buttons read the same value, Online: positive selects on-line and
			// exactly 0 selects off-line. A negative value selects neither.
			OnLineRadioButton.Checked	= myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Online))>0;
			OffLineRadioButton.Checked	= myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Online))==0;
			// The preview button is shown for off-line and also when neither radio button is
			// checked, which happens when a negative Online value is stored.
			if (OnLineRadioButton.Checked) {
				this.PrintPreviewButton.Hide();
			} else {
				this.PrintPreviewButton.Show();
			}

			// The stored password is restored only when saving is enabled. Both boxes get the same
			// value so that they match; otherwise both are emptied.
			if (BewaarPaswoordCheckBox.Checked) {
				PaswoordTextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Password));
				Paswoord2TextBox.Text = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Password));
			} else {
				PaswoordTextBox.Text = "";
				Paswoord2TextBox.Text = "";
			}

			// Product details come from the registry wrapper rather than the user store.
			ReferentieTextBox.Text = myRegistryLocal.GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Reference));
			ProductNaamTextBox.Text = myRegistryLocal.GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ProductName));
			WinkelTextBox.Text = myRegistryLocal.GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ShopName));
			// Five entries are joined with CRLF, which the multi-line text box needs to break
			// lines, giving for example "- <WinVer>" on the first line and "- Memory: <Memory>" on
			// the third.
			SysInfoTextBox.Text =
				"- "+sysInfo.GetInfo("WinVer")+
				"\r\n- "+sysInfo.GetInfo("Processor")+
				"\r\n- Memory: "+sysInfo.GetInfo("Memory")+
				"\r\n- Drives: "+sysInfo.GetInfo("Drives")+
				"\r\n- Graphics: "+sysInfo.GetInfo("Graphics");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RegistrationForm));
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.ReferentieTextBox = new System.Windows.Forms.TextBox();
			this.ProductNaamTextBox = new System.Windows.Forms.TextBox();
			this.WinkelTextBox = new System.Windows.Forms.TextBox();
			this.eMailTextBox = new System.Windows.Forms.TextBox();
			this.VoornaamTextBox = new System.Windows.Forms.TextBox();
			this.NaamTextBox = new System.Windows.Forms.TextBox();
			this.AdresTextBox = new System.Windows.Forms.TextBox();
			this.PostCodeTextBox = new System.Windows.Forms.TextBox();
			this.PlaatsTextBox = new System.Windows.Forms.TextBox();
			this.PaswoordTextBox = new System.Windows.Forms.TextBox();
			this.Paswoord2TextBox = new System.Windows.Forms.TextBox();
			this.SysInfoTextBox = new System.Windows.Forms.TextBox();
			this.LandComboBox = new System.Windows.Forms.ComboBox();
			this.OnLineRadioButton = new System.Windows.Forms.RadioButton();
			this.OffLineRadioButton = new System.Windows.Forms.RadioButton();
			this.NieuwsbriefCheckBox = new System.Windows.Forms.CheckBox();
			this.BewaarPaswoordCheckBox = new System.Windows.Forms.CheckBox();
			this.AgreeSendPCInfoCheckBox = new System.Windows.Forms.CheckBox();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.linkLabel2 = new System.Windows.Forms.LinkLabel();
			this.RegisterButton = new System.Windows.Forms.Button();
			this.PrintPreviewButton = new System.Windows.Forms.Button();
			this.RemindLaterButton = new System.Windows.Forms.Button();
			this.CancelButton1 = new System.Windows.Forms.Button();
			this.AboutNormalPictureBox = new System.Windows.Forms.PictureBox();
			this.AboutOverPictureBox = new System.Windows.Forms.PictureBox();
			this.CloseNormalPictureBox = new System.Windows.Forms.PictureBox();
			this.CloseOverPictureBox = new System.Windows.Forms.PictureBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(624, 24);
			this.label1.TabIndex = 0;
			this.label1.Text = "Product registratie";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(8, 428);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(624, 30);
			this.label2.TabIndex = 1;
			this.label2.Text = "Om te kunnen genieten van Technical Support dient u uw gegevens in te vullen en ons te bezorgen. Zodra wij uw gegevens ontvangen, kunnen wij u op de hoogte houden van nieuwe boeken en software.";
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(8, 184);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(120, 20);
			this.label3.TabIndex = 2;
			this.label3.Text = "* e-mail:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(8, 232);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(120, 20);
			this.label4.TabIndex = 3;
			this.label4.Text = "* Naam:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(8, 208);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(120, 20);
			this.label5.TabIndex = 4;
			this.label5.Text = "* Voornaam:";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(8, 256);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(120, 20);
			this.label6.TabIndex = 5;
			this.label6.Text = "* Adres:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.ForeColor = System.Drawing.Color.White;
			this.label7.Location = new System.Drawing.Point(8, 280);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(120, 20);
			this.label7.TabIndex = 6;
			this.label7.Text = "* Postcode:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.ForeColor = System.Drawing.Color.White;
			this.label8.Location = new System.Drawing.Point(8, 352);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(120, 20);
			this.label8.TabIndex = 7;
			this.label8.Text = "* Paswoord:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.ForeColor = System.Drawing.Color.White;
			this.label9.Location = new System.Drawing.Point(8, 376);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 20);
			this.label9.TabIndex = 8;
			this.label9.Text = "* Herhaal paswoord:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.ForeColor = System.Drawing.Color.White;
			this.label10.Location = new System.Drawing.Point(8, 304);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(120, 20);
			this.label10.TabIndex = 9;
			this.label10.Text = "* Woonplaats:";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.ForeColor = System.Drawing.Color.White;
			this.label11.Location = new System.Drawing.Point(8, 328);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(120, 20);
			this.label11.TabIndex = 10;
			this.label11.Text = "* Land:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label12
			// 
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.ForeColor = System.Drawing.Color.White;
			this.label12.Location = new System.Drawing.Point(8, 80);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(120, 20);
			this.label12.TabIndex = 11;
			this.label12.Text = "Referentie:";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.Transparent;
			this.label13.ForeColor = System.Drawing.Color.White;
			this.label13.Location = new System.Drawing.Point(8, 104);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(120, 20);
			this.label13.TabIndex = 12;
			this.label13.Text = "* Productnaam:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.ForeColor = System.Drawing.Color.White;
			this.label14.Location = new System.Drawing.Point(8, 128);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(120, 20);
			this.label14.TabIndex = 13;
			this.label14.Text = "Aangekocht bij:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label15
			// 
			this.label15.BackColor = System.Drawing.Color.Transparent;
			this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label15.ForeColor = System.Drawing.Color.White;
			this.label15.Location = new System.Drawing.Point(8, 56);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(304, 20);
			this.label15.TabIndex = 14;
			this.label15.Text = "Product";
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label16.ForeColor = System.Drawing.Color.White;
			this.label16.Location = new System.Drawing.Point(8, 160);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(304, 20);
			this.label16.TabIndex = 15;
			this.label16.Text = "Gebruiker";
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label17.ForeColor = System.Drawing.Color.White;
			this.label17.Location = new System.Drawing.Point(328, 56);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(304, 20);
			this.label17.TabIndex = 16;
			this.label17.Text = "Registratie";
			// 
			// label18
			// 
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label18.ForeColor = System.Drawing.Color.White;
			this.label18.Location = new System.Drawing.Point(328, 152);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(304, 20);
			this.label18.TabIndex = 17;
			this.label18.Text = "Nieuwsbrief";
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
			this.label19.ForeColor = System.Drawing.Color.White;
			this.label19.Location = new System.Drawing.Point(328, 256);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(304, 20);
			this.label19.TabIndex = 18;
			this.label19.Text = "Technische informatie";
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.ForeColor = System.Drawing.Color.White;
			this.label20.Location = new System.Drawing.Point(8, 462);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(624, 16);
			this.label20.TabIndex = 19;
			this.label20.Text = "De velden aangeduid met een sterretje * zijn verplicht in te vullen.";
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.ForeColor = System.Drawing.Color.White;
			this.label21.Location = new System.Drawing.Point(336, 124);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(296, 20);
			this.label21.TabIndex = 20;
			this.label21.Text = "On-line via internet, of afgedrukt per post of fax.";
			// 
			// label22
			// 
			this.label22.BackColor = System.Drawing.Color.Transparent;
			this.label22.ForeColor = System.Drawing.Color.White;
			this.label22.Location = new System.Drawing.Point(336, 200);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(136, 20);
			this.label22.TabIndex = 21;
			this.label22.Text = "Voorbeeld:";
			// 
			// label23
			// 
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.ForeColor = System.Drawing.Color.White;
			this.label23.Location = new System.Drawing.Point(336, 224);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(136, 20);
			this.label23.TabIndex = 22;
			this.label23.Text = "Uw gegevens:";
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.Transparent;
			this.label24.ForeColor = System.Drawing.Color.White;
			this.label24.Location = new System.Drawing.Point(336, 400);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(296, 20);
			this.label24.TabIndex = 23;
			this.label24.Text = "Dit helpt ons bij technische vragen.";
			// 
			// label25
			// 
			this.label25.BackColor = System.Drawing.Color.Transparent;
			this.label25.ForeColor = System.Drawing.Color.White;
			this.label25.Location = new System.Drawing.Point(136, 400);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(176, 20);
			this.label25.TabIndex = 24;
			this.label25.Text = "(hoofdlettergevoelig)";
			// 
			// ReferentieTextBox
			// 
			this.ReferentieTextBox.ReadOnly = true;
			this.ReferentieTextBox.Location = new System.Drawing.Point(136, 80);
			this.ReferentieTextBox.Name = "ReferentieTextBox";
			this.ReferentieTextBox.Size = new System.Drawing.Size(176, 20);
			this.ReferentieTextBox.TabIndex = 25;
			this.ReferentieTextBox.Text = "";
			// 
			// ProductNaamTextBox
			// 
			this.ProductNaamTextBox.Location = new System.Drawing.Point(136, 104);
			this.ProductNaamTextBox.Name = "ProductNaamTextBox";
			this.ProductNaamTextBox.Size = new System.Drawing.Size(176, 20);
			this.ProductNaamTextBox.TabIndex = 26;
			this.ProductNaamTextBox.Text = "";
			// 
			// WinkelTextBox
			// 
			this.WinkelTextBox.Location = new System.Drawing.Point(136, 128);
			this.WinkelTextBox.Name = "WinkelTextBox";
			this.WinkelTextBox.Size = new System.Drawing.Size(176, 20);
			this.WinkelTextBox.TabIndex = 27;
			this.WinkelTextBox.Text = "";
			this.WinkelTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.WinkelTextBox_Validating);
			// 
			// eMailTextBox
			// 
			this.eMailTextBox.Location = new System.Drawing.Point(136, 184);
			this.eMailTextBox.Name = "eMailTextBox";
			this.eMailTextBox.Size = new System.Drawing.Size(176, 20);
			this.eMailTextBox.TabIndex = 28;
			this.eMailTextBox.Text = "";
			this.eMailTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.eMailTextBox_Validating);
			// 
			// VoornaamTextBox
			// 
			this.VoornaamTextBox.Location = new System.Drawing.Point(136, 208);
			this.VoornaamTextBox.Name = "VoornaamTextBox";
			this.VoornaamTextBox.Size = new System.Drawing.Size(176, 20);
			this.VoornaamTextBox.TabIndex = 29;
			this.VoornaamTextBox.Text = "";
			this.VoornaamTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.VoornaamTextBox_Validating);
			// 
			// NaamTextBox
			// 
			this.NaamTextBox.Location = new System.Drawing.Point(136, 232);
			this.NaamTextBox.Name = "NaamTextBox";
			this.NaamTextBox.Size = new System.Drawing.Size(176, 20);
			this.NaamTextBox.TabIndex = 30;
			this.NaamTextBox.Text = "";
			this.NaamTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.NaamTextBox_Validating);
			// 
			// AdresTextBox
			// 
			this.AdresTextBox.Location = new System.Drawing.Point(136, 256);
			this.AdresTextBox.Name = "AdresTextBox";
			this.AdresTextBox.Size = new System.Drawing.Size(176, 20);
			this.AdresTextBox.TabIndex = 31;
			this.AdresTextBox.Text = "";
			this.AdresTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.AdresTextBox_Validating);
			// 
			// PostCodeTextBox
			// 
			this.PostCodeTextBox.Location = new System.Drawing.Point(136, 280);
			this.PostCodeTextBox.Name = "PostCodeTextBox";
			this.PostCodeTextBox.Size = new System.Drawing.Size(176, 20);
			this.PostCodeTextBox.TabIndex = 32;
			this.PostCodeTextBox.Text = "";
			this.PostCodeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PostCodeTextBox_Validating);
			// 
			// PlaatsTextBox
			// 
			this.PlaatsTextBox.Location = new System.Drawing.Point(136, 304);
			this.PlaatsTextBox.Name = "PlaatsTextBox";
			this.PlaatsTextBox.Size = new System.Drawing.Size(176, 20);
			this.PlaatsTextBox.TabIndex = 33;
			this.PlaatsTextBox.Text = "";
			this.PlaatsTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PlaatsTextBox_Validating);
			// 
			// LandComboBox
			// 
			this.LandComboBox.Items.AddRange(new object[] {"België", "Nederland", "Luxemburg", "Frankrijk", "Duitsland"});
			this.LandComboBox.Location = new System.Drawing.Point(136, 328);
			this.LandComboBox.Name = "LandComboBox";
			this.LandComboBox.Size = new System.Drawing.Size(176, 21);
			this.LandComboBox.TabIndex = 34;
			this.LandComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.LandComboBox_Validating);
			// 
			// PaswoordTextBox
			// 
			this.PaswoordTextBox.PasswordChar = '*';
			this.PaswoordTextBox.Location = new System.Drawing.Point(136, 352);
			this.PaswoordTextBox.Name = "PaswoordTextBox";
			this.PaswoordTextBox.Size = new System.Drawing.Size(176, 20);
			this.PaswoordTextBox.TabIndex = 35;
			this.PaswoordTextBox.Text = "";
			this.PaswoordTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.PaswoordTextBox_Validating);
			// 
			// Paswoord2TextBox
			// 
			this.Paswoord2TextBox.PasswordChar = '*';
			this.Paswoord2TextBox.Location = new System.Drawing.Point(136, 376);
			this.Paswoord2TextBox.Name = "Paswoord2TextBox";
			this.Paswoord2TextBox.Size = new System.Drawing.Size(176, 20);
			this.Paswoord2TextBox.TabIndex = 36;
			this.Paswoord2TextBox.Text = "";
			this.Paswoord2TextBox.Validating += new System.ComponentModel.CancelEventHandler(this.Paswoord2TextBox_Validating);
			// 
			// BewaarPaswoordCheckBox
			// 
			this.BewaarPaswoordCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.BewaarPaswoordCheckBox.ForeColor = System.Drawing.Color.White;
			this.BewaarPaswoordCheckBox.Location = new System.Drawing.Point(136, 400);
			this.BewaarPaswoordCheckBox.Name = "BewaarPaswoordCheckBox";
			this.BewaarPaswoordCheckBox.Size = new System.Drawing.Size(176, 20);
			this.BewaarPaswoordCheckBox.TabIndex = 37;
			this.BewaarPaswoordCheckBox.Text = "Bewaar paswoord";
			// 
			// OnLineRadioButton
			// 
			this.OnLineRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.OnLineRadioButton.ForeColor = System.Drawing.Color.White;
			this.OnLineRadioButton.Location = new System.Drawing.Point(336, 80);
			this.OnLineRadioButton.Name = "OnLineRadioButton";
			this.OnLineRadioButton.Size = new System.Drawing.Size(296, 20);
			this.OnLineRadioButton.TabIndex = 38;
			this.OnLineRadioButton.Text = "On-line registratie";
			this.OnLineRadioButton.CheckedChanged += new System.EventHandler(this.OnLineRadioButton_CheckedChanged);
			// 
			// OffLineRadioButton
			// 
			this.OffLineRadioButton.BackColor = System.Drawing.Color.Transparent;
			this.OffLineRadioButton.ForeColor = System.Drawing.Color.White;
			this.OffLineRadioButton.Location = new System.Drawing.Point(336, 100);
			this.OffLineRadioButton.Name = "OffLineRadioButton";
			this.OffLineRadioButton.Size = new System.Drawing.Size(296, 20);
			this.OffLineRadioButton.TabIndex = 39;
			this.OffLineRadioButton.Text = "Off-line registratie (afdrukken)";
			this.OffLineRadioButton.CheckedChanged += new System.EventHandler(this.OffLineRadioButton_CheckedChanged);
			// 
			// NieuwsbriefCheckBox
			// 
			this.NieuwsbriefCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.NieuwsbriefCheckBox.ForeColor = System.Drawing.Color.White;
			this.NieuwsbriefCheckBox.Location = new System.Drawing.Point(336, 176);
			this.NieuwsbriefCheckBox.Name = "NieuwsbriefCheckBox";
			this.NieuwsbriefCheckBox.Size = new System.Drawing.Size(296, 20);
			this.NieuwsbriefCheckBox.TabIndex = 40;
			this.NieuwsbriefCheckBox.Text = "Ik wens de nieuwsbrief te ontvangen.";
			this.NieuwsbriefCheckBox.CheckedChanged += new System.EventHandler(this.NieuwsbriefCheckBox_CheckedChanged);
			// 
			// AgreeSendPCInfoCheckBox
			// 
			this.AgreeSendPCInfoCheckBox.BackColor = System.Drawing.Color.Transparent;
			this.AgreeSendPCInfoCheckBox.ForeColor = System.Drawing.Color.White;
			this.AgreeSendPCInfoCheckBox.Location = new System.Drawing.Point(336, 280);
			this.AgreeSendPCInfoCheckBox.Name = "AgreeSendPCInfoCheckBox";
			this.AgreeSendPCInfoCheckBox.Size = new System.Drawing.Size(296, 20);
			this.AgreeSendPCInfoCheckBox.TabIndex = 41;
			this.AgreeSendPCInfoCheckBox.Text = "Stuur deze systeeminformatie mee.";
			this.AgreeSendPCInfoCheckBox.CheckedChanged += new System.EventHandler(this.AgreeSendPCInfoCheckBox_CheckedChanged);
			// 
			// SysInfoTextBox
			// 
			this.SysInfoTextBox.Multiline = true;
			this.SysInfoTextBox.ReadOnly = true;
			this.SysInfoTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.SysInfoTextBox.Location = new System.Drawing.Point(336, 304);
			this.SysInfoTextBox.Name = "SysInfoTextBox";
			this.SysInfoTextBox.Size = new System.Drawing.Size(296, 92);
			this.SysInfoTextBox.TabIndex = 42;
			this.SysInfoTextBox.Text = "";
			// 
			// linkLabel1
			// 
			this.linkLabel1.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel1.LinkColor = System.Drawing.Color.White;
			this.linkLabel1.Location = new System.Drawing.Point(472, 200);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(160, 20);
			this.linkLabel1.TabIndex = 43;
			this.linkLabel1.Text = "Nieuwsbrief";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// linkLabel2
			// 
			this.linkLabel2.BackColor = System.Drawing.Color.Transparent;
			this.linkLabel2.LinkColor = System.Drawing.Color.White;
			this.linkLabel2.Location = new System.Drawing.Point(472, 224);
			this.linkLabel2.Name = "linkLabel2";
			this.linkLabel2.Size = new System.Drawing.Size(160, 20);
			this.linkLabel2.TabIndex = 44;
			this.linkLabel2.Text = "Uw account";
			this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
			// 
			// RegisterButton
			// 
			this.RegisterButton.BackColor = System.Drawing.Color.White;
			this.RegisterButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RegisterButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RegisterButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(91)), ((System.Byte)(171)));
			this.RegisterButton.Location = new System.Drawing.Point(172, 486);
			this.RegisterButton.Name = "RegisterButton";
			this.RegisterButton.Size = new System.Drawing.Size(110, 26);
			this.RegisterButton.TabIndex = 45;
			this.RegisterButton.Text = "Registreer";
			this.RegisterButton.Click += new System.EventHandler(this.RegisterButton_Click);
			// 
			// PrintPreviewButton
			// 
			this.PrintPreviewButton.BackColor = System.Drawing.Color.White;
			this.PrintPreviewButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PrintPreviewButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.PrintPreviewButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(91)), ((System.Byte)(171)));
			this.PrintPreviewButton.Location = new System.Drawing.Point(288, 486);
			this.PrintPreviewButton.Name = "PrintPreviewButton";
			this.PrintPreviewButton.Size = new System.Drawing.Size(110, 26);
			this.PrintPreviewButton.TabIndex = 46;
			this.PrintPreviewButton.Text = "Afdrukvoorbeeld";
			this.PrintPreviewButton.Click += new System.EventHandler(this.PrintPreviewButton_Click);
			// 
			// RemindLaterButton
			// 
			this.RemindLaterButton.BackColor = System.Drawing.Color.White;
			this.RemindLaterButton.Cursor = System.Windows.Forms.Cursors.Hand;
			this.RemindLaterButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.RemindLaterButton.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(91)), ((System.Byte)(171)));
			this.RemindLaterButton.Location = new System.Drawing.Point(404, 486);
			this.RemindLaterButton.Name = "RemindLaterButton";
			this.RemindLaterButton.Size = new System.Drawing.Size(110, 26);
			this.RemindLaterButton.TabIndex = 47;
			this.RemindLaterButton.Text = "Herinner me later";
			this.RemindLaterButton.Click += new System.EventHandler(this.RemindLaterButton_Click);
			// 
			// CancelButton1
			// 
			this.CancelButton1.BackColor = System.Drawing.Color.White;
			this.CancelButton1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CancelButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CancelButton1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(91)), ((System.Byte)(171)));
			this.CancelButton1.Location = new System.Drawing.Point(520, 486);
			this.CancelButton1.Name = "CancelButton1";
			this.CancelButton1.Size = new System.Drawing.Size(110, 26);
			this.CancelButton1.TabIndex = 48;
			this.CancelButton1.Text = "Annuleer";
			this.CancelButton1.Click += new System.EventHandler(this.button1_Click);
			// 
			// AboutNormalPictureBox
			// 
			this.AboutNormalPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.AboutNormalPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AboutNormalPictureBox.Image")));
			this.AboutNormalPictureBox.Location = new System.Drawing.Point(0, 0);
			this.AboutNormalPictureBox.Name = "AboutNormalPictureBox";
			this.AboutNormalPictureBox.Size = new System.Drawing.Size(40, 18);
			this.AboutNormalPictureBox.TabIndex = 49;
			this.AboutNormalPictureBox.TabStop = false;
			this.AboutNormalPictureBox.MouseEnter += new System.EventHandler(this.AboutNormalPictureBox_MouseEnter);
			this.AboutNormalPictureBox.MouseLeave += new System.EventHandler(this.AboutNormalPictureBox_MouseLeave);
			this.AboutNormalPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AboutNormalPictureBox_MouseDown);
			// 
			// AboutOverPictureBox
			// 
			this.AboutOverPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("AboutOverPictureBox.Image")));
			this.AboutOverPictureBox.Location = new System.Drawing.Point(0, 24);
			this.AboutOverPictureBox.Name = "AboutOverPictureBox";
			this.AboutOverPictureBox.Size = new System.Drawing.Size(40, 18);
			this.AboutOverPictureBox.TabIndex = 50;
			this.AboutOverPictureBox.TabStop = false;
			this.AboutOverPictureBox.Visible = false;
			// 
			// CloseNormalPictureBox
			// 
			this.CloseNormalPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.CloseNormalPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CloseNormalPictureBox.Image")));
			this.CloseNormalPictureBox.Location = new System.Drawing.Point(620, 0);
			this.CloseNormalPictureBox.Name = "CloseNormalPictureBox";
			this.CloseNormalPictureBox.Size = new System.Drawing.Size(20, 18);
			this.CloseNormalPictureBox.TabIndex = 51;
			this.CloseNormalPictureBox.TabStop = false;
			this.CloseNormalPictureBox.MouseEnter += new System.EventHandler(this.CloseNormalPictureBox_MouseEnter);
			this.CloseNormalPictureBox.MouseLeave += new System.EventHandler(this.CloseNormalPictureBox_MouseLeave);
			this.CloseNormalPictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.CloseNormalPictureBox_MouseDown);
			// 
			// CloseOverPictureBox
			// 
			this.CloseOverPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("CloseOverPictureBox.Image")));
			this.CloseOverPictureBox.Location = new System.Drawing.Point(620, 24);
			this.CloseOverPictureBox.Name = "CloseOverPictureBox";
			this.CloseOverPictureBox.Size = new System.Drawing.Size(20, 18);
			this.CloseOverPictureBox.TabIndex = 52;
			this.CloseOverPictureBox.TabStop = false;
			this.CloseOverPictureBox.Visible = false;
			// 
			// errorProvider1
			// 
			this.errorProvider1.ContainerControl = this;
			// 
			// RegistrationForm
			// 
			this.AutoScale = false;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(91)), ((System.Byte)(171)));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.CancelButton = this.CancelButton1;
			this.ClientSize = new System.Drawing.Size(640, 520);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.CloseOverPictureBox,
																				  this.CloseNormalPictureBox,
																				  this.AboutOverPictureBox,
																				  this.AboutNormalPictureBox,
																				  this.CancelButton1,
																				  this.RemindLaterButton,
																				  this.PrintPreviewButton,
																				  this.RegisterButton,
																				  this.linkLabel2,
																				  this.linkLabel1,
																				  this.AgreeSendPCInfoCheckBox,
																				  this.BewaarPaswoordCheckBox,
																				  this.NieuwsbriefCheckBox,
																				  this.OffLineRadioButton,
																				  this.OnLineRadioButton,
																				  this.LandComboBox,
																				  this.SysInfoTextBox,
																				  this.Paswoord2TextBox,
																				  this.PaswoordTextBox,
																				  this.PlaatsTextBox,
																				  this.PostCodeTextBox,
																				  this.AdresTextBox,
																				  this.NaamTextBox,
																				  this.VoornaamTextBox,
																				  this.eMailTextBox,
																				  this.WinkelTextBox,
																				  this.ProductNaamTextBox,
																				  this.ReferentieTextBox,
																				  this.label25,
																				  this.label24,
																				  this.label23,
																				  this.label22,
																				  this.label21,
																				  this.label20,
																				  this.label19,
																				  this.label18,
																				  this.label17,
																				  this.label16,
																				  this.label15,
																				  this.label14,
																				  this.label13,
																				  this.label12,
																				  this.label11,
																				  this.label10,
																				  this.label9,
																				  this.label8,
																				  this.label7,
																				  this.label6,
																				  this.label5,
																				  this.label4,
																				  this.label3,
																				  this.label2,
																				  this.label1});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "RegistrationForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Product registratie";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.RegistrationForm_Closing);
			this.Load += new System.EventHandler(this.RegistrationForm_Load);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RegistrationForm_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RegistrationForm_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RegistrationForm_MouseUp);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Starts a browser with the site's home page in a normal window; the menu item added first
		/// in the constructor triggers it.
		/// </summary>
		private void MenuItemECWebSite_Click(object sender, System.EventArgs e)
		{
			Process proc = new Process();
			if (proc != null)
			{
				proc.StartInfo.FileName = "iexplore.exe";
				proc.StartInfo.Arguments = "http://www.contoso.example";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				proc.Start();
				// Disposing the Process object frees only this program's handle to it; the browser
				// that was started keeps running.
				proc.Dispose();
			}
		}

		/// <summary>
		/// Same pattern as the web-site item but opens the support page.
		/// </summary>
		private void MenuItemSupport_Click(object sender, System.EventArgs e)
		{
			Process proc = new Process();
			if (proc != null)
			{
				proc.StartInfo.FileName = "iexplore.exe";
				proc.StartInfo.Arguments = "http://www.contoso.example/support/default.asp";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				proc.Start();
				proc.Dispose();
			}
		}

		/// <summary>
		/// Same pattern again, opening the account page.
		/// </summary>
		private void MenuItemAccount_Click(object sender, System.EventArgs e)
		{
			Process proc = new Process();
			if (proc != null)
			{
				proc.StartInfo.FileName = "iexplore.exe";
				proc.StartInfo.Arguments = "http://www.contoso.example/account/default.asp";
				proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				proc.Start();
				proc.Dispose();
			}
		}

		private void MenuItemClose_Click(object sender, System.EventArgs e)
		{
			// Closing runs the RegistrationForm_Closing handler wired in InitializeComponent
			// before the form goes away.
			this.Close();
		}

		/// <summary>
		/// Managed parts are released only when disposing is true. Disposing notifyIcon removes the
		/// tray icon, which would otherwise stay in the tray after the form is gone. The base call
		/// comes last so the form's own cleanup still runs.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				notifyIcon.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
