/*
 * Runs the whole registration through Main in both modes and checks its outward effects: the calls
 * RegistrationServer.exe logs, the messages shown, leftover progress forms, the registered flag
 * and the printed PDF. Register supplies the answers to the dialogs. StartServer waits until the
 * server accepts connections before a test runs Main.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;
using EvlaDor;

namespace EvlaDor.Tests
{
	/// <summary>
	/// Registreer as the program runs it from Main: on-line against the registration server
	/// stand-in on 127.0.0.1:8766 (App.config), off-line on the PDF printer.
	/// </summary>
	[TestFixture]
	public class RegistrationTests
	{
		const int Port = 8766;

		/// <summary>Runs Main for the product, presses Registreer and answers the print dialog.</summary>
		static Dialogs Register(Product product, string printAnswer)
		{
			// Presses Registreer on the registration form and gives the Print dialog printAnswer.
			// Returning false leaves any other form to Dialogs, and the tests read its text from
			// Messages.
			Dialogs dialogs = new Dialogs(delegate(Form dialog)
			{
				if (dialog is RegistrationForm)
				{
					Dialogs.Click(dialog, "Registreer");
					return true;
				}
				if (dialog.Text == "Print")
				{
					Dialogs.Click(dialog, printAnswer);
					return true;
				}
				return false;
			});
			Product.RunMain(product.Reference);
			// Reload rereads the values Main stored.
			product.Reload();
			return dialogs;
		}

		static Process StartServer(string calls)
		{
			// The server receives the port, a values file and the path of the log it writes each
			// call to.
			Process server = Process.Start("mono", string.Join(" ", new string[] {
				Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "RegistrationServer.exe"), Port.ToString(),
				Path.Combine(Product.StubsFolder, "values.xml"), calls }));
			// Polls with a throw-away TCP connection; a SocketException means the server is not
			// listening yet.
			Wait.Until(100, delegate
			{
				try
				{
					new TcpClient("127.0.0.1", Port).Close();
					return true;
				}
				catch (SocketException)
				{
					return false;
				}
			});
			return server;
		}

		[Test]
		public void OnLineRegistrationReachesTheService()
		{
			Product product = new Product(true);
			string calls = Path.GetTempFileName();
			Process server = StartServer(calls);
			try
			{
				using (Dialogs dialogs = Register(product, null))
				{
					CollectionAssert.AreEqual(new string[] { "Het product is geregistreerd." }, dialogs.Messages);
					Assert.IsEmpty(Application.OpenForms.OfType<RegistrationProcessForm>().ToArray(), "progress forms left open");
				}
			}
			finally
			{
				// The server is killed in finally, so the port is free for the next test even when
				// an assertion fails.
				server.Kill();
			}
			string[] lines = File.ReadAllLines(calls);
			// The log has one tab-separated line per service call: the product registration first,
			// then the PC information. Empty optional fields still appear, with nothing after "=".
			Assert.AreEqual(2, lines.Length);
			Assert.AreEqual("RegisterProduct\tReference=" + product.Reference + "\tShop=Boekhandel Noord\tPassword=geheim"
				+ "\tEMailAddress=jan@example.org\tFirstName=Jan\tLastName=Jansen\tAddress=Kerkstraat 1\tZipCode=1000"
				+ "\tCity=Brussel\tCountry=België\tPhoneNumber=\tCompanyName=\tVatNumber=\tNewsletter=true\tRegistrationType=reg_program", lines[0]);
			SysInfo info = new SysInfo();
			StringAssert.StartsWith("RegisterPCInfo\tPassword=geheim\tEMailAddress=jan@example.org", lines[1]);
			StringAssert.EndsWith("\tProcessor=" + info.GetInfo("Processor") + "\tMemory=" + info.GetInfo("Memory")
				+ "\tGraphics=" + info.GetInfo("Graphics") + "\tDrives=" + info.GetInfo("Drives")
				+ "\tOperationSystem=" + info.GetInfo("WinVer") + "\tInternetBrowser=", lines[1]);
			Assert.IsTrue(product.Registry.IsRegistered());
			// After success, the newsletter link holds the address the service returned.
			Assert.AreEqual("http://www.ellelix.example/nl/nieuwsbrief/laatste.htm", product.UserValue(UserData.ValueNamesIndex.NewsletterLink));
		}

		[Test]
		public void WithoutTheServerOnLineRegistrationFailsAndLeavesTheProductUnregistered()
		{
			Product product = new Product(true);
			using (Dialogs dialogs = Register(product, null))
			{
				// With nothing listening, the on-line path reports that there is no internet
				// connection and leaves no progress form open.
				CollectionAssert.AreEqual(new string[] { "Er is geen internet verbinding." }, dialogs.Messages);
				Assert.IsEmpty(Application.OpenForms.OfType<RegistrationProcessForm>().ToArray(), "progress form left open");
			}
			Assert.IsFalse(product.Registry.IsRegistered());
		}

		[Test]
		public void OffLineRegistrationPrintsTheSheet()
		{
			Product product = new Product(false);
			string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
			Directory.CreateDirectory(folder);
			// The window starts a second early, so a file written within the same second as start
			// still counts.
			DateTime start = DateTime.Now.AddSeconds(-1);
			using (Dialogs dialogs = Register(product, "OK"))
			{
				Assert.AreEqual(1, dialogs.Messages.Count);
				StringAssert.StartsWith("Om te kunnen genieten van Technical Support dient u het afgedrukte formulier ons te bezorgen.", dialogs.Messages[0]);
			}
			Assert.IsTrue(product.Registry.IsRegistered());
			string sheet = null;
			Wait.Until(300, delegate
			{
				sheet = Directory.GetFiles(folder).FirstOrDefault(delegate(string file) { return File.GetLastWriteTime(file) > start; });
				return sheet != null;
			});
			Assert.IsNotNull(sheet, "no PDF printed");
			Thread.Sleep(1000);
			// Given "-", pdftotext writes the text to standard output. The output is read to the
			// end before WaitForExit, so a full pipe cannot block the child.
			Process text = Process.Start(new ProcessStartInfo("pdftotext", "\"" + sheet + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
			string printed = text.StandardOutput.ReadToEnd();
			text.WaitForExit();
			foreach (string value in new string[] { "Registratie - Rekenen met C#", "(Ref. " + product.Reference + ")", "Boekhandel Noord",
				"Jansen", "Kerkstraat 1", "Brussel", "jan@example.org", "Windows versie: " + Environment.OSVersion })
			{
				StringAssert.Contains(value, printed);
			}
		}

		[Test]
		public void CancelledPrintExplainsAndLeavesTheProductUnregistered()
		{
			Product product = new Product(false);
			// Cancelling the print shows a different explanation and leaves the product
			// unregistered.
			using (Dialogs dialogs = Register(product, "Cancel"))
			{
				Assert.AreEqual(1, dialogs.Messages.Count);
				StringAssert.StartsWith("Om te kunnen genieten van Technical Support dient u in onderstaand formulier", dialogs.Messages[0]);
			}
			Assert.IsFalse(product.Registry.IsRegistered());
		}
	}
}
