/*
 * Holds the user table's name and its eighteen column names. It keeps two parallel sets of name
 * and address columns, and LAddressShift moves an index from one set to the other.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using Microsoft.Win32;
using EvlaDor;

namespace EvlaDor {
	/// <summary>
	/// Table and column names of the user table.
	/// </summary>
	public class UserTable
	{
		#region Public properties

		private string tableName = "TestUser";
		public string TableName
		{
			get{return tableName;}
			set{tableName = value;}
		}

		/// <summary>
		/// An instance field here, so a rename through ColName(int, string) affects only this
		/// object.
		/// </summary>
		private string[] colName = new string[]{
			"UserID","F_LName","F_FName","F_Street","F_Zip","F_City","F_State",
			"Email","RegDate","LastUpdate","Password","reg_type","L_LName",
			"L_FName","L_Street","L_Zip","L_City","L_State"
		};

		#endregion

		#region Column names

		/// <summary>
		/// Any index at or past the eighteen entries returns an empty string.
		/// </summary>
		public string ColName(int Index)
		{
			if(Index < colName.Length)
			{
				return colName[Index];
			}
			return "";
		}

		public void ColName(int Index, string strColName)
		{
			if(Index < colName.Length)
			{
				colName[Index] = strColName;
			}
		}


		/// <summary>
		/// The F columns sit at positions 1 to 6, and the L columns sit at positions 12 to 17 in
		/// the same order.
		/// </summary>
		public enum ColNameIndex
		{
			UserID,LastNameF,FirstNameF,StreetF,ZipF,CityF,StateF,Email,RegistrationDate,LastLoginDate,Password,RegType,LastNameL,FirstNameL,StreetL,ZipL,CityL,StateL
		}

		#endregion

		#region Public fields

		/// <summary>
		/// Adding this to an F index gives its L counterpart, e.g. StreetF 3 + 11 = 14 = StreetL,
		/// and StateF 6 + 11 = 17 = StateL.
		/// </summary>
		public int LAddressShift = 11;



		#endregion
	}
	}
