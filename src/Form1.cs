/*
 * Starts a product-registration launcher. Main shows a splash form that a four-second timer hides,
 * records the default browser command and writes a cookie file into the internet cache. It then
 * uses its command-line arguments to check the product's registration state through MyRegistry,
 * and may show a result dialog or a registration dialog. A second argument names a program that is
 * then started on its own thread. The static fields carry state between Main, the timer handler
 * and StartProgram, so Main sets strProgramFullPathName before that thread starts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.IO;
using Microsoft.Win32;

namespace EvlaDor
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public class Form1 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button buttonOK;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set in Main from FindDefaultInternetBrowser; empty when the registry key is absent.
		/// </summary>
		public static string strDefaultInternetBrowser;
		/// <summary>
		/// Holds args[1] or an empty string; StartProgram reads it on the worker thread.
		/// </summary>
		private static string strProgramFullPathName;
		/// <summary>
		/// Shared by Main and TimerEventProcessor; created once per process together with the
		/// splash form.
		/// </summary>
		private static System.Windows.Forms.Timer myTimer = new System.Windows.Forms.Timer();
		private static SplashForm localSplashForm = new SplashForm();

		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Stopping the timer on its first tick makes the splash hide happen once instead of every
		/// 4000 ms.
		/// </summary>
		private static void TimerEventProcessor(Object myObject, EventArgs myEventArgs)
		{
			myTimer.Stop();
			localSplashForm.Hide();
		}
		/// <summary>
		/// Reads the default value of HKEY_CLASSES_ROOT\htmlfile\shell\open\command, removes
		/// "-nohome" and trims spaces and quotes from both ends. For example, "C:\B\b.exe" -nohome
		/// becomes C:\B\b.exe. Returns an empty string when the key is missing.
		/// </summary>
		public static string FindDefaultInternetBrowser()
		{
			string retvalue = "";
			RegistryKey rk = Registry.ClassesRoot;
			if (rk != null)
			{
				RegistryKey rkApp = rk.OpenSubKey(@"htmlfile\shell\open\command");
				if (rkApp != null)
				{
					string sDefaultInternetBrowser = (string)rkApp.GetValue("");
					sDefaultInternetBrowser = sDefaultInternetBrowser.Replace("-nohome", "");
					// Strip off quotes
					char[] cCharsToTrim = {' ', '"'};
					retvalue = sDefaultInternetBrowser.Trim(cCharsToTrim);
					rkApp.Close();
				}
				rk.Close();
			}

			return retvalue;
		}
		/// <summary>
		/// Builds the path from the internet cache folder and the current user name;
		/// FileMode.Create replaces any earlier file of that name.
		/// </summary>
		static public void SetCookie()
		{
			string strDocumentPath = System.Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
			string strUserName = System.Environment.UserName;
			// Create and open the file to write
			string CookieName = ("\\" + strUserName + "@www.appvendor[1].txt");
			String strCookiePathName = strDocumentPath + CookieName;
			FileStream file = new FileStream(strCookiePathName, FileMode.Create);

			if (file != null)
			{
				char[] cookieTemplate =  {'e','a','s','y','c','o','m','p','u','t','i','n','g','\n',
										 'l','a','n','g','u','a','g','e','=','B','E','&',
										 'v','i','s','i','t','e','d','=','t','r','u','e',
										 '\n','w','w','w','.','a','p','p','v','e','n','d','o','r','.','e',
										 'x','a','m','p','l','e','/','\n','*','\n'};
				// Indices 13, 38, 61 and 63 are the line-feed separators between the cookie's
				// fields.
				cookieTemplate[13] = Convert.ToChar(10); // End of Value
				cookieTemplate[38] = Convert.ToChar(10); // End of Value
				cookieTemplate[61] = Convert.ToChar(10); // End of Value
				cookieTemplate[63] = Convert.ToChar(10); // End of Value

				// Indices 23 and 24 are the two letters after "language=". They are replaced by
				// the current input language's two-letter ISO code, for example "nl".
				cookieTemplate[23] = Application.CurrentInputLanguage.Culture.TwoLetterISOLanguageName[0];
				cookieTemplate[24] = Application.CurrentInputLanguage.Culture.TwoLetterISOLanguageName[1];

				// Each char becomes one byte; Convert.ToByte throws OverflowException for any char
				// above 255.
				byte[] bytes = new byte[cookieTemplate.Length];
				for (int i=0;i<cookieTemplate.Length;i++)
				{
					bytes[i] = Convert.ToByte(cookieTemplate[i]);
				}
            
				// Write the bytes to the file
				file.Write(bytes, 0, bytes.Length);
				file.Close();
			}
		}
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main( string[] args )
		{
			// The splash appears at once and is hidden on the first tick after 4000 ms.
			myTimer.Tick += new EventHandler(TimerEventProcessor);
			myTimer.Interval = 4000;
			myTimer.Start();
			localSplashForm.Show();

			strDefaultInternetBrowser = FindDefaultInternetBrowser();

			SetCookie();
			// args[0] identifies the product for MyRegistry; an optional args[1] is the program to
			// launch afterwards.
			if (args.Length >= 1) 
			{
				if (args.Length > 1)
				{
					strProgramFullPathName = args[1];
				}
				else
				{
					strProgramFullPathName = "";
				}

				localSplashForm.Close();
				UserData ud = new UserData();
				ProductData p = new ProductData();
				MyUser u = new MyUser();
				MyRegistry ur = new MyRegistry(args[0], u, ud, p);

				if ((ur != null) && ur.IsExist())
				{
					if (ur.IsRegistered())
					{
						// The "already registered" message appears only when no program path was
						// given.
						if (args.Length == 1)
						{
							RegistrationResultForm rResult = new RegistrationResultForm();
							rResult.MessageLabel.Image = rResult.ResultSuccessfullPictureBox.Image;
							rResult.MessageLabel.Text = "Het product is reeds geregistreerd.";
							rResult.ShowDialog();
						}
					}			
					else
					{
						// An unregistered product shows the registration form only when
						// IsItTimeToRemember allows it.
						if (ur.IsItTimeToRemember())
						{
							RegistrationForm rform = new RegistrationForm(ur, u, ud, p);
							// Any result other than Cancel starts the registration and then saves
							// the data, in that order.
							if (rform.ShowDialog() != DialogResult.Cancel)
							{
								ur.StartRegistration();
								ur.SaveData();
							}
						}
					}
				}
				// Reached whether or not the product exists or registration took place, so the
				// program is launched in every case where a path was given.
				if (strProgramFullPathName.Length > 0)
				{
					Thread oThread = new Thread(new ThreadStart(StartProgram));
					oThread.Start();
				}
			}
			else 
			{
				RegistrationResultForm rResult = new RegistrationResultForm();
				rResult.MessageLabel.Image = rResult.ResultNegativePictureBox.Image;
				rResult.MessageLabel.Text = "Can't find start information: check command string parameters.";
				rResult.ShowDialog();
			}
		}

		
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Runs on the thread started in Main. The working directory is set to the program's own
		/// folder, so relative paths the program uses resolve there.
		/// </summary>
		private static void StartProgram()
		{
			Process myProgramProcess;
			// The program's folder, for example "C:\App\run.exe" gives "C:\App"; a plain
			// program name gives an empty folder.
			string ExecutionDirectory = Path.GetDirectoryName(strProgramFullPathName);

			myProgramProcess = new Process();
			if (myProgramProcess != null)
			{
				myProgramProcess.StartInfo.WorkingDirectory = ExecutionDirectory;
				myProgramProcess.StartInfo.FileName = strProgramFullPathName;
				myProgramProcess.StartInfo.WindowStyle = ProcessWindowStyle.Normal;

				bool bStarted = false;
				try
				{
					bStarted = myProgramProcess.Start(); 
					// WaitForInputIdle also throws for a started program without a window; only
					// a failed Start shows the not-found message.
					myProgramProcess.WaitForInputIdle();
				}
				catch
				{
					if (!bStarted)
						MessageBox.Show("Can't find the program:\n" + strProgramFullPathName);
				}
			}
		}

		private void Form1_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
				SystemEvents.SessionEnding += new SessionEndingEventHandler(OnSessionEnding);
		}
		/// <summary>
		/// Lets the session end by leaving Cancel false and reports whether it is a shutdown or a
		/// logoff; Form1_Load subscribes it.
		/// </summary>
		public void OnSessionEnding(object sender, SessionEndingEventArgs e)
		{
			e.Cancel = false;
			if(e.Reason == SessionEndReasons.SystemShutdown)
				MessageBox.Show("Windows shutdown");
			else
				MessageBox.Show("Logoff");
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Location = new System.Drawing.Point(8, 12);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 24);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(88, 48);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.buttonOK});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "App Vendor";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
