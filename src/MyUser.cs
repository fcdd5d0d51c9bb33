using System;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace EvlaDor
{
	/// <summary>
	/// This class stores the textual and integer values of the logon form
	/// and keeps them in Windows Registry. Values are read and changed by their
	/// registry value names.
	/// </summary>
	public class MyUser
	{
		/// <summary>
		/// String array that is used to store textual control values, retrieved from or to
		/// be stored in Windown Registry. The password is kept encrypted for this user.
		/// </summary>
		private string [] strValue = new string [] {"", "", "", "", "", "", "", "", "", "", "", ""};
		/// <summary>
		/// Integer array that is used to store integer control values, retrieved from or to
		/// be stored in Windown Registry.
		/// </summary>
		private int [] intValue = new int [] {1, 0, 1, 1};
		/// <summary>
		/// Stores paths in Windows Registry for given values.
		/// </summary>
		private UserData userData = new UserData();

		/// <summary>
		/// Constructor that instantiates class object by giving initial values to its fields.
		/// </summary>
		public MyUser ()
		{
			// Create a Cookie object that specifies the cookie language settings
			Cookie EvlaDorCookie1 = new System.Net.Cookie("language", "BE");
			// Create a Cookie object that specifies the cookie indicating whether
			// the site was already visited
			Cookie EvlaDorCookie2 = new System.Net.Cookie("visited", "true");

			// Create a CookieCollection object and add the Cookie objects to it
			CookieCollection EvlaDorCookies = new CookieCollection();
			EvlaDorCookies.Add(EvlaDorCookie1);
			EvlaDorCookies.Add(EvlaDorCookie2);

			// Create a CookieContainer and add the Cookie objects to it
			CookieContainer cookieJar = new CookieContainer();
			Uri uri = new Uri("http://www.portal.example/");
			// The container is local and no reference to it is kept, so these cookies are dropped
			// when the constructor returns.
			cookieJar.Add(uri, EvlaDorCookies);

			RegistryKey currentUserKey = null;
			RegistryKey myApplicationKey = null;

		
			currentUserKey = Registry.CurrentUser;

			if (currentUserKey!=null)
			{
				// CreateSubKey opens the key if it exists and creates it otherwise, so a first run
				// leaves a full set of defaults.
				myApplicationKey = currentUserKey.CreateSubKey (userData.RegistryPath);

				if (myApplicationKey!=null)
				{
					// Indexes 0-11 of ValueName name the text values; each missing one is written
					// back as an empty string so later reads find it.
					for (int i=0; i<strValue.Length; i++)
					{
						// Every slot is reset before reading, so the array initializer values
						// never survive construction.
						strValue [i]="";
						if (myApplicationKey.GetValue (userData.ValueName(i))==null)
							myApplicationKey.SetValue (userData.ValueName(i), strValue[i]);
						else
							strValue [i]=(string)myApplicationKey.GetValue(userData.ValueName(i));
					}
			
					// The four option states follow the text values in ValueName, so the registry
					// index is i + strValue.Length; a missing one is created with 1.
					for (int i=0; i<intValue.Length; i++)
					{
						intValue [i]=1;
						// A stored value of another registry type makes the (int) cast throw, and
						// the constructor fails.
						if (myApplicationKey.GetValue (userData.ValueName(i + strValue.Length))==null)
							myApplicationKey.SetValue (userData.ValueName(i + strValue.Length), intValue[i]);
						else
							intValue [i]=(int)myApplicationKey.GetValue(userData.ValueName(i + strValue.Length));
					}
			
					myApplicationKey.Close ();
				}
			
				currentUserKey.Close ();
			}
		}// constructor


		/// <summary>
		/// Gets one of the textual values of the logon form.
		/// </summary>
		/// <param name="strValueNameP">Registry value name of the value we want to get.</param>
		/// <returns>String that contains the entered value, or null if the name is unknown.</returns>
		public string GetUserDataValue (string strValueNameP)
		{
			for (int i=0; i<strValue.Length; i++)
				if (strValueNameP.CompareTo(userData.ValueName(i))==0)
					return i==(int)UserData.ValueNamesIndex.Password ? Unprotect(strValue [i]) : strValue [i];
			return null;
		}// method GetUserDataValue


		/// <summary>
		/// Gets one of the integer values of the logon form.
		/// </summary>
		/// <param name="strValueNameP">Registry value name of the value we want to get.</param>
		/// <returns>Integer value, or 0 if the name is unknown.</returns>
		public int GetUserDataValueInt (string strValueNameP)
		{
			for (int i=0; i<intValue.Length; i++)
				if (strValueNameP.CompareTo(userData.ValueName(i + strValue.Length))==0)
					return intValue [i];
			// 0 is returned for an unknown name, which a caller cannot tell apart from a stored 0.
			return 0;
		}// method GetUserDataValueInt


		/// <summary>
		/// Sets one of the textual values of the logon form.
		/// </summary>
		/// <param name="strValueNameP">Registry value name of the value to set.</param>
		/// <param name="strValueP">String value to set.</param>
		/// <returns>Whether the setting was successful.</returns>
		public bool SetUserDataValue(string strValueNameP, string strValueP)
		{
			for (int i=0; i<strValue.Length; i++)
				if (strValueNameP.CompareTo(userData.ValueName(i))==0)
				{
					// Only the in-memory copy changes; nothing reaches the registry until SaveData
					// runs.
					strValue [i]=i==(int)UserData.ValueNamesIndex.Password ? Protect(strValueP) : strValueP;
					return true;
				}
			return false;
		}// method SetUserDataValue


		/// <summary>
		/// Sets one of the integer values of the logon form.
		/// </summary>
		/// <param name="strValueNameP">Registry value name of the value to set.</param>
		/// <param name="intValueP">Integer value to set.</param>
		/// <returns>Whether the setting was successful.</returns>
		public bool SetUserDataValue(string strValueNameP, int intValueP)
		{
			for (int i=0; i<intValue.Length; i++)
				if (strValueNameP.CompareTo(userData.ValueName(i + strValue.Length))==0)
				{
					intValue [i]=intValueP;
					return true;
				}
			return false;
		}// method SetUserDataValue


		/// <summary>
		/// Saves the user data to Windows Registry. It is also called from the destructor.
		/// </summary>
		/// <returns>Whether the save procedures was successful.</returns>
		public bool SaveData()
		{
			RegistryKey currentUserKey = null;
			RegistryKey myApplicationKey = null;

			currentUserKey = Registry.CurrentUser;

			if (currentUserKey!=null)
			{
				myApplicationKey = currentUserKey.CreateSubKey (userData.RegistryPath);

				if (myApplicationKey!=null)
				{
					for (int i=0; i<strValue.Length; i++)
					{
						// All sixteen values are rewritten on every save, not only the changed
						// ones.
						myApplicationKey.SetValue (userData.ValueName(i), strValue[i]);
					}
			
					for (int i=0; i<intValue.Length; i++)
					{
						myApplicationKey.SetValue (userData.ValueName(i + strValue.Length), intValue[i]);
					}
			
					myApplicationKey.Close ();
				}
			
				currentUserKey.Close ();
			}
			// False is returned when the key could not be opened.
			return myApplicationKey!=null;
		}// method SaveData


		/// <summary>
		/// Encrypts a value for the current user with the system's data protection (DPAPI).
		/// </summary>
		private static string Protect(string strValueP)
		{
			return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(strValueP), null, DataProtectionScope.CurrentUser));
		}


		/// <summary>
		/// Decrypts a value written by Protect; one it can't decrypt, such as an empty one, gives "".
		/// </summary>
		private static string Unprotect(string strValueP)
		{
			try
			{
				return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(strValueP), null, DataProtectionScope.CurrentUser));
			}
			catch
			{
				return "";
			}
		}


		// destructor for class MyUser.
		~MyUser()
		{
			// The finalizer runs on the finalizer thread at an unpredictable time, and the
			// registry write may not happen at all if the process ends first; one that the
			// ending runtime refuses must not end the process with an error.
			try
			{
				SaveData ();
			}
			catch
			{
			}
		}

	}
}
