/*
 * Keeps the registry key path and the value names of the user data, with each name read by its
 * position in ValueNamesIndex.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using EvlaDor;

namespace EvlaDor {
	/// <summary>
	/// Registry path and value names of the user data.
	/// </summary>
	public class UserData
	{
		#region Public properties

		/// <summary>
		/// Unlike the product registration path, this one has no trailing backslash.
		/// </summary>
		private string registryPath = "SOFTWARE\\ElleLix\\User";

		public string RegistryPath
		{
			get{return registryPath;}
			set{registryPath = value;}
		}

		/// <summary>
		/// Sixteen names, public and static, so they are shared by all instances and can be changed
		/// directly.
		/// </summary>
		public static string[] ValueNames = new string[]{
														  "Naam","Voornaam","Adres","Postcode","Plaats","Land",
													      "e-mail","Registratie datum","Laatste aanmelding",
													      "Password","Nieuwsbrief weblink","UserID","Nieuwsbrief",
														  "Bewaar paswoord","Send system info","Online"
														};

		#endregion

		#region Value names

		/// <summary>
		/// Any index at or past the sixteen entries gives an empty string.
		/// </summary>
		public string ValueName(int Index)
		{
			if(Index < ValueNames.Length)
			{
				return ValueNames[Index];
			}
			return "";
		}

		/// <summary>
		/// Each member's position picks the same position in ValueNames, e.g. State is 5 and gives
		/// "Land", and SendPCInfo is 14 and gives "Send system info".
		/// </summary>
		public enum ValueNamesIndex
		{
			LastName,FirstName,Address,PostCode,City,State,Email,
			RegistrationDate,LastLogonDate,Password,NewsletterLink,
			UserID,Newsletter,SavePassword,SendPCInfo,Online
		}

		#endregion
	}
	}
