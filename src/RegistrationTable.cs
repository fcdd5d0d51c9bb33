/*
 * Holds the table name and the column names of the registration table, with ColNameIndex giving
 * each column's position in the name array.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using EvlaDor;

namespace EvlaDor {
	/// <summary>
	/// Table and column names of the registration table.
	/// </summary>
	public class RegistrationTable
	{
		#region Public properties
		
		/// <summary>
		/// Static, so a rename made through ColName(int, string) changes the name for every
		/// instance.
		/// </summary>
		private static string[] colName = new string[]{
			"RegID","UserID","Referentie","Winkel","Nieuwsbrief",
			"RegDate","email"
		};

		private string tableName = "TestRegistration";

		public string TableName
		{
			get{return tableName;}
			set{tableName = value;}
		}

		#endregion

		#region Column names

		/// <summary>
		/// Any index at or past the array's length returns an empty string.
		/// </summary>
		public string ColName(int Index)
		{
			if(Index < colName.Length)
			{
				return colName[Index];
			}
			return "";
		}

		/// <summary>
		/// An index at or past the array's length leaves the names unchanged and reports nothing.
		/// </summary>
		public void ColName(int Index, string strColName)
		{
			if(Index < colName.Length)
			{
				colName[Index] = strColName;
			}
		}


		/// <summary>
		/// Order matches the array, e.g. ShopName is 3 and selects "Winkel", and Newsletter is 4
		/// and selects "Nieuwsbrief".
		/// </summary>
		public enum ColNameIndex
		{
			RegID,UserID,Reference,ShopName,Newsletter,RegistrationDate,Email
		}

		#endregion
	}
	}
