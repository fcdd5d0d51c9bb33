/*
 * Tests how Main starts: with no arguments, for a registered product with and without a program to
 * launch, for a missing program, and for the cookie Form1.SetCookie writes. Form1's private static
 * field and StartProgram are reached through reflection, so the missing-program message can be
 * checked without running Main.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;
using EvlaDor;

namespace EvlaDor.Tests
{
	[TestFixture]
	public class StartTests
	{
		[Test]
		public void WithoutArgumentMainSaysItLacksStartInformation()
		{
			using (Dialogs dialogs = new Dialogs())
			{
				Product.RunMain();
				CollectionAssert.AreEqual(new string[] { "Can't find start information: check command string parameters." }, dialogs.Messages);
			}
		}

		[Test]
		public void RegisteredProductIsReportedOnlyWithoutProgram()
		{
			Product product = new Product(true);
			product.Registry.SetValue(product.ProductData.ValueName((int)ProductData.ValueNamesIndex.Registered), 1);
			product.Registry.SaveData();
			string marker = Path.GetTempFileName();
			// Only the file name is kept, so the file's later existence proves the script ran.
			File.Delete(marker);
			string program = Path.Combine(Path.GetTempPath(), product.Reference + ".sh");
			// The script creates the marker and then stays alive for two seconds.
			File.WriteAllText(program, "#!/bin/sh\ntouch " + marker + "\nsleep 2\n");
			// ACCESSPERMS grants read, write and execute to everyone, so the script can be run
			// directly.
			Mono.Unix.Native.Syscall.chmod(program, Mono.Unix.Native.FilePermissions.ACCESSPERMS);
			using (Dialogs dialogs = new Dialogs())
			{
				Product.RunMain(product.Reference);
				CollectionAssert.AreEqual(new string[] { "Het product is reeds geregistreerd." }, dialogs.Messages);
				dialogs.Messages.Clear();

				// Given a program path, a registered product starts the program and shows no
				// message.
				Product.RunMain(product.Reference, program);
				Wait.Until(100, delegate { return File.Exists(marker); });
				Application.DoEvents();
				Assert.IsTrue(File.Exists(marker), "the program was not started");
				Assert.IsEmpty(dialogs.Messages);
			}
			// Started as the launcher starts it, the program also ends without an error.
			Process run = Process.Start(new ProcessStartInfo("mono", "EvlaDor.exe " + product.Reference + " " + program)
				{ UseShellExecute = false, WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory });
			Assert.IsTrue(run.WaitForExit(30000));
			Assert.AreEqual(0, run.ExitCode);
		}

		[Test]
		public void MissingProgramIsNamed()
		{
			string program = "/nonexistent/" + Guid.NewGuid().ToString("N");
			// A random name under /nonexistent cannot exist, so StartProgram must report it.
			typeof(Form1).GetField("strProgramFullPathName", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, program);
			using (Dialogs dialogs = new Dialogs())
			{
				typeof(Form1).GetMethod("StartProgram", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
				Assert.AreEqual(1, dialogs.Messages.Count);
				StringAssert.Contains("Can't find the program:\n" + program, dialogs.Messages[0]);
			}
		}

		[Test]
		public void CookieCarriesTheInputLanguage()
		{
			Form1.SetCookie();
			string cookie = File.ReadAllText(Environment.GetFolderPath(Environment.SpecialFolder.InternetCache) + "\\" + Environment.UserName + "@www.appvendor[1].txt");
			// The cookie holds the first two letters of the input language's ISO code, followed by
			// visited=true.
			Assert.AreEqual("easycomputing\nlanguage=" + Application.CurrentInputLanguage.Culture.TwoLetterISOLanguageName.Substring(0, 2) + "&visited=true\nwww.appvendor.example/\n*\n", cookie);
		}
	}
}
