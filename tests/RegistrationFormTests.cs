/*
 * Tests the registration form that Product builds from stored user and product values, using the
 * Dialogs helper to find controls by name, raise protected events and collect shown dialogs. SetUp
 * creates a new Product and form for each test and TearDown disposes the form, so text typed in
 * one test never reaches the next. The tests cover prefilling, system information, the mode
 * switches, the summary check, per-field validation, the remind-later flow and the newsletter
 * link.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using EvlaDor;

namespace EvlaDor.Tests
{
	[TestFixture]
	public class RegistrationFormTests
	{
		Product product;
		RegistrationForm form;

		[SetUp]
		public void OpenForm()
		{
			// Product(true) stores the values the tests below expect, with on-line mode selected.
			product = new Product(true);
			form = product.Form();
		}

		[TearDown]
		public void CloseForm()
		{
			form.Dispose();
		}

		string Text(string name)
		{
			return Dialogs.Control<Control>(form, name).Text;
		}

		/// <summary>
		/// Setting Text directly raises no Validating event, so the value is checked only by
		/// IsAllFieldsFilled or an explicit Raise.
		/// </summary>
		void Type(string name, string text)
		{
			Dialogs.Control<Control>(form, name).Text = text;
		}

		[Test]
		public void FormOpensFilledFromTheRegistry()
		{
			Assert.AreEqual("jan@example.org", Text("eMailTextBox"));
			Assert.AreEqual("Jansen", Text("NaamTextBox"));
			Assert.AreEqual("Jan", Text("VoornaamTextBox"));
			Assert.AreEqual("Kerkstraat 1", Text("AdresTextBox"));
			Assert.AreEqual("1000", Text("PostCodeTextBox"));
			Assert.AreEqual("Brussel", Text("PlaatsTextBox"));
			Assert.AreEqual("België", Text("LandComboBox"));
			Assert.AreEqual("geheim", Text("PaswoordTextBox"));
			Assert.AreEqual("geheim", Text("Paswoord2TextBox"));
			// The kept password is not in the registry as plain text.
			string stored = (string)Microsoft.Win32.Registry.CurrentUser.OpenSubKey(product.UserData.RegistryPath)
				.GetValue(product.UserData.ValueName((int)UserData.ValueNamesIndex.Password));
			StringAssert.DoesNotContain("geheim", stored);
			Assert.AreEqual(product.Reference, Text("ReferentieTextBox"));
			Assert.AreEqual("Rekenen met C#", Text("ProductNaamTextBox"));
			Assert.AreEqual("Boekhandel Noord", Text("WinkelTextBox"));
			Assert.IsTrue(Dialogs.Control<RadioButton>(form, "OnLineRadioButton").Checked);
			Assert.IsTrue(Dialogs.Control<CheckBox>(form, "NieuwsbriefCheckBox").Checked);
		}

		[Test]
		public void SystemInformationDescribesThisMachine()
		{
			string info = Text("SysInfoTextBox");
			// The system information text starts with a "- " line for the OS version and contains
			// a Drives line; GetInfo returns an empty string for "Bios".
			StringAssert.StartsWith("- " + Environment.OSVersion.ToString() + "\r\n", info);
			StringAssert.Contains("\r\n- Drives: / ", info);
			Assert.AreEqual("", new SysInfo().GetInfo("Bios"));
		}

		[Test]
		public void ModeAndPCInfoChoicesChangeTheForm()
		{
			form.Show();
			Button preview = Dialogs.Control<Button>(form, "PrintPreviewButton");
			// On-line mode is stored, so the preview button starts hidden; clicking the off-line
			// radio button by its caption shows it.
			Assert.IsFalse(preview.Visible);
			Dialogs.Click(form, "Off-line registratie (afdrukken)");
			Assert.IsTrue(preview.Visible);
			Dialogs.Control<CheckBox>(form, "AgreeSendPCInfoCheckBox").Checked = false;
			Assert.IsFalse(Dialogs.Control<TextBox>(form, "SysInfoTextBox").Enabled);
		}

		[Test]
		public void AllFieldsMustBeFilledAndTheAddressHoldAnAt()
		{
			using (Dialogs dialogs = new Dialogs())
			{
				// The stored values pass every check, so no dialog is shown.
				Assert.IsTrue(form.IsAllFieldsFilled());
				Assert.IsEmpty(dialogs.Messages);

				// The repeated password must be the same, letter case included.
				Type("Paswoord2TextBox", "Geheim");
				Assert.IsFalse(form.IsAllFieldsFilled());
				// Only the password line follows the header, and TrimEnd has removed its trailing
				// newline.
				Assert.AreEqual(new string[] { "Volgende velden zijn niet correct of niet ingevuld:\n"
					+ "\tPaswoord (er wordt onderscheid gemaakt tussen kleine letters en hoofdletters)" }, dialogs.Messages);
				dialogs.Messages.Clear();

				Type("PlaatsTextBox", "");
				Type("eMailTextBox", "jan.example.org");
				Type("Paswoord2TextBox", "");
				Assert.IsFalse(form.IsAllFieldsFilled());
				// The lines follow the order of the checks, not the order in which the fields were
				// changed.
				Assert.AreEqual(new string[] { "Volgende velden zijn niet correct of niet ingevuld:\n\te-mail adres\n"
					+ "\tPaswoord (er wordt onderscheid gemaakt tussen kleine letters en hoofdletters)\n\tPlaats" }, dialogs.Messages);
				Assert.AreEqual(Color.Red, Dialogs.Control<Control>(form, "PlaatsTextBox").BackColor);
				Assert.AreEqual(Color.Red, Dialogs.Control<Control>(form, "PaswoordTextBox").BackColor);
			}
		}

		[Test]
		public void LeavingAFieldChecksIt()
		{
			TextBox mail = Dialogs.Control<TextBox>(form, "eMailTextBox");
			mail.Text = "jan";
			// Raise calls the protected OnValidating directly, so the handler runs without moving
			// focus.
			Dialogs.Raise(mail, "OnValidating", new System.ComponentModel.CancelEventArgs());
			Assert.AreEqual(Color.Red, mail.BackColor);
			mail.Text = "jan@example.org";
			Dialogs.Raise(mail, "OnValidating", new System.ComponentModel.CancelEventArgs());
			Assert.AreEqual(Color.White, mail.BackColor);
		}

		[Test]
		public void RemindLaterAsksWhenAndSavesTheDate()
		{
			int remindings = 0;
			bool openAfterCancel = false;
			// The callback answers each modal form. On the registration form it presses "Herinner
			// me later"; on the first RemindLaterForm it cancels, and on the second it picks one
			// month and OK.
			using (Dialogs dialogs = new Dialogs(delegate(Form dialog)
			{
				if (dialog is RemindLaterForm && remindings++ == 0)
				{
					// Cancel leaves the registration form open, to ask again.
					Dialogs.Click(dialog, "Cancel");
					// The second press is queued with BeginInvoke so it runs after the cancelled
					// dialog's ShowDialog has returned, and it first records that the form was
					// still shown.
					form.BeginInvoke(new MethodInvoker(delegate
					{
						openAfterCancel = form.Visible;
						Dialogs.Click(form, "Herinner me later");
					}));
				}
				else if (dialog is RemindLaterForm)
				{
					Dialogs.Click(dialog, "1 maand");
					Dialogs.Click(dialog, "OK");
				}
				else if (dialog == form)
				{
					Dialogs.Click(form, "Herinner me later");
				}
				return true;
			}))
			{
				DateTime before = DateTime.Now;
				// RemindLaterButton_Click closes the form without setting a result, and closing a
				// modal form that way yields DialogResult.Cancel.
				Assert.AreEqual(DialogResult.Cancel, form.ShowDialog());
				Assert.IsTrue(openAfterCancel);
				Assert.AreEqual(2, remindings);
				product.Reload();
				DateTime remind = DateTime.Parse(product.Registry.GetValue("Herinnering datum"));
				// The "s" format drops fractions of a second, so the stored moment may lie up to
				// one second before before.AddMonths(1).
				Assert.That(remind, Is.InRange(before.AddMonths(1).AddSeconds(-1), DateTime.Now.AddMonths(1)));
				// With the reminder a month ahead, it is not yet time to remind.
				Assert.IsFalse(product.Registry.IsItTimeToRemember());
			}
		}

		[Test]
		public void NewsletterLinkOpensTheStoredAddressElseTheDefault()
		{
			string log = Path.GetTempFileName();
			Environment.SetEnvironmentVariable("EVLADOR_BROWSER_LOG", log);
			// Putting Product.StubsFolder first on the ":"-separated PATH makes the iexplore.exe
			// found there the one started. That program appends each address to the file named by
			// EVLADOR_BROWSER_LOG.
			Environment.SetEnvironmentVariable("PATH", Product.StubsFolder + ":" + Environment.GetEnvironmentVariable("PATH"));
			LinkLabel link = Dialogs.Control<LinkLabel>(form, "linkLabel1");
			Dialogs.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			// Each address is written by its own browser process: the first before the next click.
			Wait.Until(50, delegate { return File.ReadAllLines(log).Length >= 1; });
			// Once a link is stored, the next click opens it instead of the default.
			product.User.SetUserDataValue(product.UserData.ValueName((int)UserData.ValueNamesIndex.NewsletterLink), "http://www.ellelix.example/nl/mei.htm");
			Dialogs.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
			Wait.Until(50, delegate { return File.ReadAllLines(log).Length >= 2; });
			CollectionAssert.AreEqual(new string[] { "http://www.ellelix.example/nl/nieuwsbrief/22_nieuwsbriefjuli2003-1.htm", "http://www.ellelix.example/nl/mei.htm" }, File.ReadAllLines(log));
		}
	}
}
