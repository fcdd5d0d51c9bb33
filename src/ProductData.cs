/*
 * Keeps the registry key path and the value names of the product registration, where each value
 * name is found by its ValueNamesIndex position.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using EvlaDor;

namespace EvlaDor
{
	/// <summary>
	/// Registry path and value names of the product registration data.
	/// </summary>
	public class ProductData
	{
		#region Public properties

		/// <summary>
		/// The path ends with a backslash.
		/// </summary>
		private string registryPath = "SOFTWARE\\ElleLix\\Registration\\";

		public string RegistryPath
		{
			get{return registryPath;}
			set{registryPath = value;}
		}

		/// <summary>
		/// Public and static, so a change to any entry is seen through every instance and by direct
		/// access to the array.
		/// </summary>
		public static string[] ValueNames = new string[]{"Winkel","Naam","Registratie datum","Herinnering datum","e-mail","Referentie","Geregistreerd"};

		#endregion

		#region Value names

		/// <summary>
		/// Any index at or past the array's length gives an empty string.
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
		/// Positions line up with ValueNames, e.g. Registered is 6 and gives "Geregistreerd".
		/// </summary>
		public enum ValueNamesIndex
		{
			ShopName,ProductName,RegistrationDate,RemindDate,Email,Reference,Registered
		}

		#endregion
	}
}
