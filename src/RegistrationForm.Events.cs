/*
 * Event handlers of the registration form cover field checks, saving, the mode switch, links and a
 * hand-made title strip. Each Validating handler colours one field red and sets an errorProvider1
 * message when the field is empty, or for e-mail when it lacks an "@". IsAllFieldsFilled repeats
 * every check at once, adds the password-match rule and shows one summary dialog. Registering and
 * print preview both run IsAllFieldsFilled before SaveData, which saves myUserLocal and then sets
 * product values on myRegistryLocal. The mouse handlers share bMoveForm and pointFormStartLocation
 * to drag the form, and the picture-box handlers swap hover images through Closeimage and
 * AboutImage.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web.Services.Protocols;

namespace EvlaDor
{
	public partial class RegistrationForm : Form
	{
		/// <summary>
		/// Acts only when every check passes: SaveData writes the fields, the modal caller sees
		/// DialogResult.OK, and the form is disposed. On failure IsAllFieldsFilled has already
		/// shown its summary, and the form stays open.
		/// </summary>
		private void RegisterButton_Click(object sender, System.EventArgs e)
		{
			if (IsAllFieldsFilled())
			{
				myRegistryLocal.strPasswordLocal = PaswoordTextBox.Text;
				SaveData();
				this.DialogResult = DialogResult.OK;
				this.Dispose();
			}
		}

		/// <summary>
		/// Ties the system information box to the consent check box, so the box is editable only
		/// while consent is given.
		/// </summary>
		private void AgreeSendPCInfoCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			if (AgreeSendPCInfoCheckBox.Checked == true)
			{
				SysInfoTextBox.Enabled = true;
			}
			else
			{
				SysInfoTextBox.Enabled = false;
			}
		}

		private void NieuwsbriefCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Switching between the two radio buttons raises CheckedChanged on both, and both handlers
		/// reach the same state: the print preview button is visible only in off-line mode.
		/// </summary>
		private void OffLineRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (OffLineRadioButton.Checked)
			{
				PrintPreviewButton.Show();
			}
			else
			{
				PrintPreviewButton.Hide();
			}
		}

		/// <summary>
		/// Mirrors OffLineRadioButton_CheckedChanged from the on-line button's side.
		/// </summary>
		private void OnLineRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			if (OnLineRadioButton.Checked)
			{
				PrintPreviewButton.Hide();
			}
			else
			{
				PrintPreviewButton.Show();
			}
		}

		/// <summary>
		/// Opens the newsletter in iexplore.exe. It uses the stored NewsletterLink user value when
		/// that value is non-empty, and otherwise the fixed default newsletter address.
		/// </summary>
		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process pr = new Process();
			if (pr != null)
			{
				pr.StartInfo.FileName = "iexplore.exe";
				pr.StartInfo.Arguments = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.NewsletterLink));
				if (pr.StartInfo.Arguments.Length == 0)
				{
					pr.StartInfo.Arguments = "http://www.ellelix.example/nl/nieuwsbrief/22_nieuwsbriefjuli2003-1.htm";
				}
				if (myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.NewsletterLink)).Length > 0)
				{
					pr.StartInfo.Arguments = myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.NewsletterLink));
				}
				pr.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				// Dispose after Start only releases this Process object; the browser keeps
				// running, and the handler never waits for it.
				pr.Start();
				pr.Dispose();
			}
		}

		/// <summary>
		/// Asks when to remind. On OK the chosen moment is stored under the RemindDate product
		/// value in the sortable "s" pattern (yyyy-MM-ddTHH:mm:ss, with no fraction or zone), saved
		/// at once, and the form closes. Cancel leaves the registration form open.
		/// </summary>
		private void RemindLaterButton_Click(object sender, System.EventArgs e)
		{
			RemindLaterForm rl = new RemindLaterForm();
			if (rl.ShowDialog() == DialogResult.OK)
			{
				myRegistryLocal.SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.RemindDate),rl.dateTimeRememberingLocal.ToString("s"));
				myRegistryLocal.SaveData();
				this.Close();
			}
		}

		/// <summary>
		/// Runs when focus leaves the e-mail box. The box turns white first, then red with a
		/// message when the text is empty or has no "@"; only a text containing "@" clears the
		/// message. e.Cancel is never set, so focus always moves on.
		/// </summary>
		private void eMailTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			eMailTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (eMailTextBox.Text.Length > 0)
				{
					if (eMailTextBox.Text.IndexOf("@") != -1)
					{
						errorProvider1.SetError(eMailTextBox, "");
					}
					else
					{
						bError = true;
					}
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					eMailTextBox.BackColor = Color.Red;
					errorProvider1.SetError(eMailTextBox, "Not an e-mail adres.");
				}
			}
			catch
			{
				eMailTextBox.BackColor = Color.Red;
				errorProvider1.SetError(eMailTextBox, "Not an e-mail adres.");
			}	
		}

		/// <summary>
		/// Follows the e-mail pattern but tests only for emptiness. Whether the two passwords match
		/// is checked only in IsAllFieldsFilled.
		/// </summary>
		private void PaswoordTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			PaswoordTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (PaswoordTextBox.Text.Length > 0)
				{
					errorProvider1.SetError(PaswoordTextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					PaswoordTextBox.BackColor = Color.Red;
					errorProvider1.SetError(PaswoordTextBox, "Het paswoord is leeg.");
				}
			}
			catch
			{
				PaswoordTextBox.BackColor = Color.Red;
				errorProvider1.SetError(PaswoordTextBox, "Het paswoord is leeg.");
			}	
		}

		private void Paswoord2TextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			Paswoord2TextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (Paswoord2TextBox.Text.Length > 0)
				{
					errorProvider1.SetError(Paswoord2TextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					Paswoord2TextBox.BackColor = Color.Red;
					errorProvider1.SetError(Paswoord2TextBox, "Het paswoord is leeg.");
				}
			}
			catch
			{
				Paswoord2TextBox.BackColor = Color.Red;
				errorProvider1.SetError(Paswoord2TextBox, "Het paswoord is leeg.");
			}	
		}

		/// <summary>
		/// This handler and the ones below for VoornaamTextBox through LandComboBox share one
		/// pattern, each with its own message: white first, red plus message when empty, message
		/// cleared otherwise.
		/// </summary>
		private void NaamTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			NaamTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (NaamTextBox.Text.Length > 0)
				{
					errorProvider1.SetError(NaamTextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					NaamTextBox.BackColor = Color.Red;
					errorProvider1.SetError(NaamTextBox, "Er is geen naam vermeld.");
				}
			}
			catch
			{
				NaamTextBox.BackColor = Color.Red;
				errorProvider1.SetError(NaamTextBox, "Er is geen naam vermeld.");
			}	
		}

		private void VoornaamTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			VoornaamTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (VoornaamTextBox.Text.Length > 0)
				{
					errorProvider1.SetError(VoornaamTextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					VoornaamTextBox.BackColor = Color.Red;
					errorProvider1.SetError(VoornaamTextBox, "Er is geen voornaam vermeld.");
				}
			}
			catch
			{
				VoornaamTextBox.BackColor = Color.Red;
				errorProvider1.SetError(VoornaamTextBox, "Er is geen voornaam vermeld.");
			}	
		}

		private void AdresTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			AdresTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (AdresTextBox.Text.Length > 0)
				{
					errorProvider1.SetError(AdresTextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					AdresTextBox.BackColor = Color.Red;
					errorProvider1.SetError(AdresTextBox, "Er is geen adres vermeld.");
				}
			}
			catch
			{
				AdresTextBox.BackColor = Color.Red;
				errorProvider1.SetError(AdresTextBox, "Er is geen adres vermeld.");
			}	
		}

		private void PostCodeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			PostCodeTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (PostCodeTextBox.Text.Length > 0)
				{
					errorProvider1.SetError(PostCodeTextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					PostCodeTextBox.BackColor = Color.Red;
					errorProvider1.SetError(PostCodeTextBox, "Er is geen postcode vermeld.");
				}
			}
			catch
			{
				PostCodeTextBox.BackColor = Color.Red;
				errorProvider1.SetError(PostCodeTextBox, "Er is geen postcode vermeld.");
			}	
		}

		private void PlaatsTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			PlaatsTextBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (PlaatsTextBox.Text.Length > 0)
				{
					errorProvider1.SetError(PlaatsTextBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					PlaatsTextBox.BackColor = Color.Red;
					errorProvider1.SetError(PlaatsTextBox, "Er is geen plaats vermeld.");
				}
			}
			catch
			{
				PlaatsTextBox.BackColor = Color.Red;
				errorProvider1.SetError(PlaatsTextBox, "Er is geen plaats vermeld.");
			}	
		}

		private void LandComboBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			LandComboBox.BackColor = Color.White;
			try
			{
				bool bError = false;

				if (LandComboBox.Text.Length > 0)
				{
					errorProvider1.SetError(LandComboBox, "");
				}
				else
				{
					bError = true;
				}

				if (bError)
				{
					LandComboBox.BackColor = Color.Red;
					errorProvider1.SetError(LandComboBox, "Er is geen land vermeld.");
				}
			}
			catch
			{
				LandComboBox.BackColor = Color.Red;
				errorProvider1.SetError(LandComboBox, "Er is geen land vermeld.");
			}	
		}

		/// <summary>
		/// The shop field has no check, so it may stay empty; IsAllFieldsFilled does not test it
		/// either.
		/// </summary>
		private void WinkelTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}


		private void button1_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Checks all required fields at once and returns true only if all pass. Each failing field
		/// turns red and adds one tab-indented line to the message, in a fixed order: e-mail,
		/// password, last name, first name, address, postcode, city, country. Fields that pass keep
		/// their current colour. On failure the message appears in a modal RegistrationResultForm
		/// that shows its negative image.
		/// </summary>
		public bool IsAllFieldsFilled()
		{
			bool bFound = true;
			string strMessage = "Volgende velden zijn niet correct of niet ingevuld:\n";

			if (eMailTextBox.Text.Length == 0)
			{
				eMailTextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\te-mail adres\n";
			}
			else
			{
				if (eMailTextBox.Text.IndexOf("@") == -1)
				{
					eMailTextBox.BackColor = Color.Red;
					bFound = false;
					strMessage += "\te-mail adres\n";
				}
			}

			// Fails when either box is empty or the two texts differ. != compares ordinally, so
			// "geheim" and "Geheim" differ. Both boxes turn red.
			if ((PaswoordTextBox.Text.Length == 0) || (Paswoord2TextBox.Text.Length == 0) || (PaswoordTextBox.Text != Paswoord2TextBox.Text))
			{
				PaswoordTextBox.BackColor = Color.Red;
				Paswoord2TextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tPaswoord (er wordt onderscheid gemaakt tussen kleine letters en hoofdletters)\n";
			}

			if (NaamTextBox.Text.Length == 0)
			{
				NaamTextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tNaam\n";
			}
			if (VoornaamTextBox.Text.Length == 0)
			{
				VoornaamTextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tVoornaam\n";
			}
			if (AdresTextBox.Text.Length == 0)
			{
				AdresTextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tAdres\n";
			}
			if (PostCodeTextBox.Text.Length == 0)
			{
				PostCodeTextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tPostcode\n";
			}
			if (PlaatsTextBox.Text.Length == 0)
			{
				PlaatsTextBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tPlaats\n";
			}
			if (LandComboBox.Text.Length == 0)
			{
				LandComboBox.BackColor = Color.Red;
				bFound = false;
				strMessage += "\tLand\n";
			}


			// Every added line ends in "\n", and trimming drops the last one: with only the city
			// missing, the message ends in "\tPlaats" rather than "\tPlaats\n". When nothing is
			// missing, the header's own newline is trimmed, but no dialog is shown then.
			char[] trimCharArray = { '\a', '\r', '\n', ' ' };
			
			strMessage = strMessage.TrimEnd(trimCharArray);
				
			if (bFound == false)
			{
				RegistrationResultForm rrf = new RegistrationResultForm();
				rrf.MessageLabel.Image = rrf.ResultNegativePictureBox.Image;
				rrf.MessageLabel.Text = strMessage;
				rrf.ShowDialog();
			}
			return bFound;
		}

		/// <summary>
		/// The preview works from saved values, so the fields are checked and saved first; nothing
		/// is previewed when a check fails.
		/// </summary>
		private void PrintPreviewButton_Click(object sender, System.EventArgs e)
		{
			if (IsAllFieldsFilled())
			{
				SaveData();
				myRegistryLocal.PrintPreview();
			}
		}

		/// <summary>
		/// Copies the form into storage. User values go to myUserLocal, which is saved here, with
		/// check boxes and the on-line radio stored as 1 or 0. The password is kept only when
		/// BewaarPaswoordCheckBox is checked; otherwise an empty string overwrites any earlier one.
		/// Product values are then set on myRegistryLocal, but this method does not call its
		/// SaveData.
		/// </summary>
		private void SaveData()
		{
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Email),eMailTextBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.LastName),NaamTextBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.FirstName),VoornaamTextBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Address),AdresTextBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.PostCode),PostCodeTextBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.City),PlaatsTextBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.State),LandComboBox.Text);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Newsletter), NieuwsbriefCheckBox.Checked ? 1:0);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.SavePassword), BewaarPaswoordCheckBox.Checked ? 1:0);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.SendPCInfo), AgreeSendPCInfoCheckBox.Checked ? 1:0);
			myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Online), OnLineRadioButton.Checked ? 1:0);
			if (BewaarPaswoordCheckBox.Checked)
			{
				myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Password), PaswoordTextBox.Text);
			}
			else
			{
				myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Password),"");
			}
			myUserLocal.SaveData();
			myRegistryLocal.SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Reference),ReferentieTextBox.Text);
			myRegistryLocal.SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ProductName),ProductNaamTextBox.Text);
			myRegistryLocal.SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ShopName),WinkelTextBox.Text);
			myRegistryLocal.SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Email),eMailTextBox.Text);
			// strPasswordLocal always receives the typed password, whether or not the password is
			// kept in user data.
			myRegistryLocal.strPasswordLocal = PaswoordTextBox.Text;			
		}

		/// <summary>
		/// Disposing the tray icon removes it from the notification area when the form closes.
		/// </summary>
		private void RegistrationForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{

			notifyIcon.Dispose();
			
		}

		/// <summary>
		/// Starts a drag only for a left press inside the top strip, meaning y at most 18 and x
		/// from 40 to 619 inclusive. The press point is kept in client coordinates.
		/// </summary>
		private void RegistrationForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Left)
			{
				if (e.Y <= 18)
				{
					if ((e.X >= 40) && (e.X <= 619))
					{
						pointFormStartLocation.X = e.X;
						pointFormStartLocation.Y = e.Y;
						bMoveForm = true;
					}
				}
			}
	
		}

		/// <summary>
		/// Moves the form by the pointer's offset from the press point. Pressed at (100,10) with
		/// the pointer now at (110,15), the form moves by (+10,+5). The pointer is then back at
		/// (100,10) in client terms, so later moves still measure from the same point.
		/// </summary>
		private void RegistrationForm_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (bMoveForm == true)
			{
				this.Location = new Point(this.Location.X + e.X - pointFormStartLocation.X , this.Location.Y + e.Y - pointFormStartLocation.Y);
			}
		}

		/// <summary>
		/// Any button release ends the drag.
		/// </summary>
		private void RegistrationForm_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bMoveForm = false;
		}


		/// <summary>
		/// Keeps the normal image in Closeimage before showing the hover image, so MouseLeave can
		/// put it back; this relies on enter coming before leave.
		/// </summary>
		private void CloseNormalPictureBox_MouseEnter(object sender, System.EventArgs e)
		{
			Closeimage = CloseNormalPictureBox.Image;
			CloseNormalPictureBox.Image = CloseOverPictureBox.Image;			
		}

		private void CloseNormalPictureBox_MouseLeave(object sender, System.EventArgs e)
		{
			CloseNormalPictureBox.Image = Closeimage;
		}

		private void CloseNormalPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.Close();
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

		/// <summary>
		/// Shows the About dialog modally. A form shown with ShowDialog is not disposed when it
		/// closes, so it is disposed explicitly.
		/// </summary>
		private void AboutNormalPictureBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			AboutForm aboutf = new AboutForm();
			aboutf.ShowDialog();
			aboutf.Dispose();
		}

		/// <summary>
		/// Sets the form's tool tip, then scales every font by 96 divided by the vertical DPI: at
		/// 120 DPI a 10-point font becomes 8 points.
		/// </summary>
		private void RegistrationForm_Load(object sender, System.EventArgs e)
		{


			this.toolTip1.SetToolTip(this, "Om te kunnen genieten van Technical Support dient u uw gegevens in te vullen,\r\nen ons te bezorgen. Zodra wij uw gegevens ontvangen, kunnen wij u op de hoogte\r\nhouden van nieuwe boeken en software. Het is dus van groot belang dat u zich\r\nzo snel mogelijk bij ElleLix laat registreren.");

			// Check resolution ( screen resolution will change the font size )

			float xScreenResolution = 1;

			// The Graphics from the form's handle is needed only for DpiY and is disposed right
			// after.
			Graphics graphics = Graphics.FromHwnd(this.Handle);
		
			xScreenResolution = 96F / graphics.DpiY;
			graphics.Dispose();
			
			// The loop visits only the form's direct controls; a nested control changes only if it
			// takes its font from its container.
			for (int i = 0; i < Controls.Count; i++)
			{
				Controls[i].Font = new Font(Controls[i].Font.Name, Controls[i].Font.Size * xScreenResolution, Controls[i].Font.Style);
			}

		}

		/// <summary>
		/// Opens the fixed account page in iexplore.exe, with no stored alternative.
		/// </summary>
		private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Process pr = new Process();
			if (pr != null)
			{
				pr.StartInfo.FileName = "iexplore.exe";
				pr.StartInfo.Arguments = "http://www.ellelix.example/account/account.aspx";
				pr.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
				pr.Start();
				pr.Dispose();
			}
		}

	}
}
