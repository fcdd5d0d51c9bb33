using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using EvlaDor;

namespace EvlaDor.Tests
{
	/// <summary>
	/// Answers the modal dialogs a test opens: a Windows Forms timer finds each new one in
	/// Application.OpenForms and hands it to the test's answer. Those the answer leaves are
	/// read into Messages and closed.
	/// </summary>
	public class Dialogs : IDisposable
	{
		public readonly List<string> Messages = new List<string>();
		readonly Timer timer = new Timer();
		readonly List<Form> seen = new List<Form>();
		readonly Func<Form, bool> answer;

		public Dialogs(Func<Form, bool> answer)
		{
			this.answer = answer;
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form form in new ArrayList(Application.OpenForms))
				{
					if (form.Modal && form.Visible && !seen.Contains(form))
					{
						seen.Add(form);
						// Answered after the tick, so a dialog opened by the answer runs its
						// own loop outside the timer's handler.
						form.BeginInvoke(new MethodInvoker(delegate { Answer(form); }));
					}
				}
			};
			timer.Start();
		}

		public Dialogs() : this(delegate { return false; })
		{
		}

		void Answer(Form form)
		{
			if (!answer(form))
			{
				RegistrationResultForm result = form as RegistrationResultForm;
				Messages.Add(result != null ? result.MessageLabel.Text : TextOf(form));
				form.Close();
			}
		}

		/// <summary>The texts a dialog shows, also where it paints them itself.</summary>
		static string TextOf(Form form)
		{
			string text = form.Text;
			foreach (Control control in form.Controls)
			{
				text += "\n" + control.Text;
			}
			for (Type type = form.GetType(); type != typeof(Form); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (field.FieldType == typeof(string))
					{
						text += "\n" + field.GetValue(form);
					}
				}
			}
			return text;
		}

		/// <summary>Clicks the button, or checks the radio button, that shows this text.</summary>
		public static void Click(Control parent, string text)
		{
			Control control = Find(parent, delegate(Control c) { return c is ButtonBase && c.Text == text; });
			if (control is RadioButton)
			{
				((RadioButton)control).PerformClick();
			}
			else
			{
				((Button)control).PerformClick();
			}
		}

		public static T Control<T>(Control parent, string name) where T : Control
		{
			return (T)Find(parent, delegate(Control c) { return c.Name == name; });
		}

		static Control Find(Control parent, Predicate<Control> match)
		{
			foreach (Control child in parent.Controls)
			{
				if (match(child))
				{
					return child;
				}
				Control found = Find(child, match);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>Raises a protected On... event method, as a mouse or a keyboard would.</summary>
		public static void Raise(Control control, string method, EventArgs e)
		{
			control.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new Type[] { e.GetType() }, null).Invoke(control, new object[] { e });
		}

		public void Dispose()
		{
			timer.Dispose();
			foreach (Form form in new ArrayList(Application.OpenForms))
			{
				form.Close();
			}
		}
	}

	public static class Wait
	{
		/// <summary>Polls every tenth of a second, at most tenths times, until done answers true.</summary>
		public static void Until(int tenths, Func<bool> done)
		{
			for (int i = 0; i < tenths && !done(); i++)
			{
				System.Threading.Thread.Sleep(100);
			}
		}
	}

	/// <summary>A product and its user as the launcher and an earlier run leave them in the registry.</summary>
	public class Product
	{
		public readonly string Reference = "T" + Guid.NewGuid().ToString("N").Substring(0, 10);
		public UserData UserData = new UserData();
		public ProductData ProductData = new ProductData();
		public MyUser User;
		public MyRegistry Registry;

		/// <param name="online">The user's registration mode: on-line, else off-line.</param>
		public Product(bool online)
		{
			// Objects of an earlier run write their values back when finalized.
			GC.Collect();
			GC.WaitForPendingFinalizers();
			MyUser user = new MyUser();
			Set(user, UserData.ValueNamesIndex.Email, "jan@example.org");
			Set(user, UserData.ValueNamesIndex.FirstName, "Jan");
			Set(user, UserData.ValueNamesIndex.LastName, "Jansen");
			Set(user, UserData.ValueNamesIndex.Address, "Kerkstraat 1");
			Set(user, UserData.ValueNamesIndex.PostCode, "1000");
			Set(user, UserData.ValueNamesIndex.City, "Brussel");
			Set(user, UserData.ValueNamesIndex.State, "België");
			Set(user, UserData.ValueNamesIndex.Password, "geheim");
			Set(user, UserData.ValueNamesIndex.NewsletterLink, "");
			user.SetUserDataValue(UserData.ValueName((int)UserData.ValueNamesIndex.Newsletter), 1);
			user.SetUserDataValue(UserData.ValueName((int)UserData.ValueNamesIndex.SavePassword), 1);
			user.SetUserDataValue(UserData.ValueName((int)UserData.ValueNamesIndex.SendPCInfo), 1);
			user.SetUserDataValue(UserData.ValueName((int)UserData.ValueNamesIndex.Online), online ? 1 : 0);
			user.SaveData();
			GC.SuppressFinalize(user);
			MyRegistry registry = new MyRegistry(Reference, user, UserData, ProductData);
			registry.SetValue(ProductData.ValueName((int)ProductData.ValueNamesIndex.ProductName), "Rekenen met C#");
			registry.SetValue(ProductData.ValueName((int)ProductData.ValueNamesIndex.ShopName), "Boekhandel Noord");
			registry.SaveData();
			GC.SuppressFinalize(registry);
			Reload();
		}

		void Set(MyUser user, UserData.ValueNamesIndex name, string value)
		{
			user.SetUserDataValue(UserData.ValueName((int)name), value);
		}

		/// <summary>Reads user and product again from the registry, as a new start does.</summary>
		public void Reload()
		{
			User = new MyUser();
			Registry = new MyRegistry(Reference, User, UserData, ProductData);
			GC.SuppressFinalize(User);
			GC.SuppressFinalize(Registry);
		}

		public string UserValue(UserData.ValueNamesIndex name)
		{
			return User.GetUserDataValue(UserData.ValueName((int)name));
		}

		public RegistrationForm Form()
		{
			return new RegistrationForm(Registry, User, UserData, ProductData);
		}

		public static string StubsFolder
		{
			get { return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs")); }
		}

		/// <summary>Runs Form1.Main as the launcher starts the program.</summary>
		public static void RunMain(params string[] args)
		{
			// Main closes the splash when it is given a reference; a new start has a new one.
			typeof(Form1).GetField("localSplashForm", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, new SplashForm());
			typeof(Form1).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { args });
		}
	}
}
