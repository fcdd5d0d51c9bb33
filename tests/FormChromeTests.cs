/*
 * Tests the borderless forms' own chrome by raising protected mouse events through the Dialogs
 * helper. Pressing the About image must show the info dialog, and pressing the Close image must
 * dispose the form. A left-button drag inside the top strip must move the form by the pointer's
 * offset and stop on release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NUnit.Framework;
using EvlaDor;

namespace EvlaDor.Tests
{
	/// <summary>The About and Close images and the top strip of the borderless forms.</summary>
	[TestFixture]
	public class FormChromeTests
	{
		/// <summary>
		/// Builds a single left-button press at client point (x, y) with no wheel movement.
		/// </summary>
		static MouseEventArgs Left(int x, int y)
		{
			return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
		}

		[Test]
		public void AboutImageOpensAboutForm()
		{
			RegistrationResultForm form = new RegistrationResultForm();
			form.Show();
			using (Dialogs dialogs = new Dialogs())
			{
				// The About dialog's entry in Messages starts with its caption and contains the
				// label text that AboutForm builds from the assembly name.
				Dialogs.Raise(Dialogs.Control<PictureBox>(form, "AboutNormalPictureBox"), "OnMouseDown", Left(5, 5));
				Assert.AreEqual(1, dialogs.Messages.Count);
				StringAssert.StartsWith("Info", dialogs.Messages[0]);
				StringAssert.Contains("\nEvlaDor\nVersie " + typeof(AboutForm).Assembly.GetName().Version, dialogs.Messages[0]);
			}
		}

		[Test]
		public void CloseImageClosesTheForm()
		{
			RemindLaterForm form = new RemindLaterForm();
			form.Show();
			Dialogs.Raise(Dialogs.Control<PictureBox>(form, "CloseNormalPictureBox"), "OnMouseDown", Left(5, 5));
			Assert.IsTrue(form.IsDisposed);
		}

		[Test]
		public void TopStripDragsTheForm()
		{
			RegistrationProcessForm form = new RegistrationProcessForm();
			form.Show();
			Point start = form.Location;
			Dialogs.Raise(form, "OnMouseDown", Left(100, 10));
			Dialogs.Raise(form, "OnMouseMove", Left(110, 15));
			Dialogs.Raise(form, "OnMouseUp", Left(110, 15));
			Dialogs.Raise(form, "OnMouseMove", Left(150, 15));
			// The press at (100,10) lies in the strip, and the move to (110,15) shifts the form by
			// (+10,+5). The move to (150,15) after the release changes nothing.
			Assert.AreEqual(new Point(start.X + 10, start.Y + 5), form.Location);
			// Below the strip nothing moves.
			Dialogs.Raise(form, "OnMouseDown", Left(100, 40));
			Dialogs.Raise(form, "OnMouseMove", Left(110, 50));
			Assert.AreEqual(new Point(start.X + 10, start.Y + 5), form.Location);
			form.Close();
		}
	}
}
