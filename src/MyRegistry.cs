/*
 * Keeps a product's registration state in a per-reference key under HKEY_LOCAL_MACHINE and runs
 * the registration either online or on paper. The constructor loads six string values and one
 * DWORD value into arrays indexed the same way as ProductData.ValueName. The Get and Set methods
 * read and change only those in-memory copies, and SaveData, which the finalizer also runs, writes
 * them back. StartRegistration picks the path from the user's Online setting. Online, it checks
 * connectivity, loads the decrypted settings XML with LoadInfoXML, then calls the web service in
 * DoSendDataWithWebService. Offline, it prints a form drawn by pd_PrintPage, which PrintPreview
 * also uses.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.Web.Services.Protocols;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Xml;
using Microsoft.Win32;

namespace EvlaDor
{
	// Registry info class
	public class MyRegistry
	{
		//------------------------------------------------------
		// Members 
		//------------------------------------------------------
		private bool bOpened;		
		/// <summary>
		/// Reference number appended to ProductData.RegistryPath to form the subkey name; GetValue
		/// returns it directly, and the string SetValue refuses to change it.
		/// </summary>
		private string strReference;
		// Registry values
		private string[] strValues = {"", "", "", "", "", ""};
		/// <summary>
		/// Slot iK here maps to the value name ValueName(strValues.Length + iK), so with six
		/// strings the single DWORD is stored under ValueName(6); strValues slots map to
		/// ValueName(0) to ValueName(5).
		/// </summary>
		private int[] intValuesDWORD = {0};

		// Login info
		public string strPasswordLocal;

		// Data info
		private ProductData productDataLocal;
		/// <summary>
		/// User data and user objects are kept only to look up user values by name and to store the
		/// newsletter link read from the settings XML.
		/// </summary>
		private UserData userDataLocal;
		private MyUser myUserLocal;

		/// <summary>
		/// Table column layouts filled by LoadInfoXML from the "tables" section of the downloaded
		/// XML.
		/// </summary>
		private UserTable userTable = new UserTable();
		private RegistrationTable regTable = new RegistrationTable();
		private PCInfoTable pcInfoTable = new PCInfoTable();
		/// <summary>
		/// SQL connection details read from the "sql" section of the downloaded XML; no shown
		/// method reads them.
		/// </summary>
		private string strSqlServerAddress;
		private string strSqlLoginName;
		private string strSqlUserPassword;
		/// <summary>
		/// Text of the "newsletter" element, also copied into the user data by LoadInfoXML.
		/// </summary>
		private string strNewsletterExample;

		// Info update handling
		[DllImport("wininet.dll")]
		public static extern int InternetAttemptConnect(int intReserved);
		
		//----------------------------------------------------- 
		// Constructor & destructor 
		//-----------------------------------------------------
		public MyRegistry(string strReferenceNr, MyUser myUser, UserData userData, ProductData productData)
		{
			// References are kept, not copied, so later changes the caller makes to these objects
			// are seen here.
			myUserLocal = myUser;
			userDataLocal = userData;
			productDataLocal = productData;
			strReference = strReferenceNr;
			// Open the registry values if they exist
			bOpened = false;
			// The subkey path is the product's RegistryPath followed directly by the reference,
			// with no separator added here.
			RegistryKey Hklm = null;
			RegistryKey SubKey = null;
			Hklm = Registry.LocalMachine;
			// If the Hklm exist, set up values
			if(Hklm != null)
			{
				// CreateSubKey opens the key for writing and creates it if missing; if that
				// throws, for example without write access to HKLM, the key is opened read-only
				// instead, and SaveData's writes will then fail silently.
				try
				{
					SubKey = Hklm.CreateSubKey(productDataLocal.RegistryPath + strReference);
				}
				catch
				{
					// OpenSubKey returns null when the key does not exist, which leaves bOpened
					// false and every value at its default.
					SubKey = Hklm.OpenSubKey(productDataLocal.RegistryPath + strReference);
				}
				if(SubKey !=null)
				{
					// String values
					for (int iK = 0;iK<strValues.Length;iK++)
					{
						// A missing value comes back as null and the cast keeps it as null, so a
						// slot can hold null rather than ""; only a value of another type throws
						// here and becomes "".
						try
						{
							// Read value
							strValues[iK] = (string) SubKey.GetValue(productDataLocal.ValueName(iK));
						}
						catch
						{
							strValues[iK] = "";
						}
					}
					// DWORD values
					for (int iK = 0;iK<intValuesDWORD.Length;iK++)
					{
						// Unboxing a missing value (null) to int throws, so any absent or
						// non-DWORD value falls back to 0.
						try
						{
							// Read value
							intValuesDWORD[iK] = (int) SubKey.GetValue(productDataLocal.ValueName(strValues.Length+iK));
						}
						catch
						{
							intValuesDWORD[iK] = 0;
						}
					}
					// Set only once a key was opened, even if every individual read failed, so
					// IsExist reports that the key exists, not that its values are valid.
					bOpened = true;
					SubKey.Close();
				}
				Hklm.Close();
			}
		}

		/// <summary>
		/// The finalizer writes the current in-memory values back to the registry, so any Set call
		/// is persisted eventually even if SaveData is never called explicitly.
		/// </summary>
		~MyRegistry()
		{
			// Save values
			SaveData();
		}

		//-----------------------------------------------------
		// Member functions
		//-----------------------------------------------------
		public bool SaveData()
		{
			// Open the registry values if they exist
			RegistryKey Hklm = null;
			// Opens the key the same way as the constructor, so both always use the same path
			// built from RegistryPath and the reference.
			RegistryKey SubKey = null;
			Hklm = Registry.LocalMachine;
			// If the Hklm exist, set up values
			if(Hklm != null)
			{
				try
				{
					SubKey = Hklm.CreateSubKey(productDataLocal.RegistryPath + strReference);
				}
				catch
				{
					SubKey = Hklm.OpenSubKey(productDataLocal.RegistryPath + strReference);
				}
				// If neither create nor open succeeds, nothing is written and the method still
				// returns true.
				if(SubKey !=null)
				{
					// String values
					for (int iK = 0;iK<strValues.Length;iK++)
					{
						// A failed write of one value, for example a null slot or a key opened
						// read-only, is skipped, and the remaining values are still attempted.
						try
						{
							// Write value
							SubKey.SetValue(productDataLocal.ValueName(iK), strValues[iK]);
						}
						catch
						{}
					}
					// DWORD values
					for (int iK = 0;iK<intValuesDWORD.Length;iK++)
					{
						// The DWORD is written under the name after the six string names, which
						// mirrors how the constructor reads it.
						try
						{
							// Write value
							SubKey.SetValue(productDataLocal.ValueName(strValues.Length+iK), intValuesDWORD[iK]);
						}
						catch
						{
						}
					}
					SubKey.Close();
				}
				Hklm.Close();
				
			}
			// Always true; the result does not tell whether anything was written.
			return true;
		}

		public bool IsExist()
		{
			// True once the constructor opened or created the registry key.
			return bOpened;
		}

		public bool IsRegistered()
		{
			// Registered is looked up through GetValueInt, so it is true only if that name maps to
			// a DWORD slot holding a positive value; an unknown name gives 0 and therefore false.
			if(GetValueInt(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Registered)) > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		public bool IsItTimeToRemember()
		{
			// Returns true when the stored RemindDate has passed, or when there is no usable date
			// at all.
			bool bReturn = false;
			string strDate = GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.RemindDate));
			// Default of DateTime.MinValue: if the stored text is null or unparsable, Parse
			// throws, this default stays in place, and the comparison below is always true.
			DateTime dtDate = new DateTime(1,1,1,0,0,0);
			DateTime dtNow = DateTime.Now;
			try
			{
				dtDate = DateTime.Parse(strDate);
			}
			catch
			{}
			// Example: a RemindDate still in the future leaves bReturn false; once the current
			// local time passes it, the method returns true.
			if(dtNow>dtDate)
			{
				bReturn = true;
			}
			return bReturn;
		}
		
		/// <summary>
		/// Looks up a string value by name from the in-memory copies; the comparison is
		/// culture-sensitive and case-sensitive, and a null name throws.
		/// </summary>
		public string GetValue(String strValueName)
		{
			// The Reference name is answered from strReference, never from the stored arrays.
			if(strValueName.CompareTo(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Reference))==0)
			{
				return strReference;
			}
			for (int iK = 0;iK<strValues.Length;iK++)
			{
				if(strValueName.CompareTo(productDataLocal.ValueName(iK))==0)
				{
					return strValues[iK];
				}
			}
			// Names that match no string slot, including DWORD names, give null, which callers
			// that concatenate or print the result receive as is.
			return null;
		}

		/// <summary>
		/// Looks up the DWORD slot whose name matches; DWORD names start after the last string
		/// slot.
		/// </summary>
		public int GetValueInt(String strValueName)
		{
			// Unknown names return 0, which IsRegistered and the Online and Newsletter checks read
			// as "off".
			int intValue = 0;
			for (int iK = 0 ; iK<intValuesDWORD.Length ; iK++)
			{
				if(strValueName.CompareTo(productDataLocal.ValueName(strValues.Length+iK))==0)
				{
					intValue = intValuesDWORD[iK];
					break;
				}
			}
			return intValue;
		}
		
		/// <summary>
		/// Changes only the in-memory copy; nothing reaches the registry until SaveData or the
		/// finalizer runs.
		/// </summary>
		public bool SetValue(String strValueName, String strValue)
		{
			// Writes to the Reference name are ignored, so the reference can only be set through
			// the constructor.
			if(strValueName.CompareTo(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Reference))==0)
			{
			}
			else
			{
				// There is no break, so every slot whose name matches receives the value.
				for (int iK = 0;iK<strValues.Length;iK++)
				{
					if(strValueName.CompareTo(productDataLocal.ValueName(iK))==0)
					{
						strValues[iK] = strValue;
					}
				}
			}
			
			// Returns true even when no name matched.
			return true;
		}
		/// <summary>
		/// DWORD counterpart of the string SetValue, also changing only memory and returning true
		/// whether or not a name matched.
		/// </summary>
		public bool SetValue(String strValueName, int intValue)
		{
			for (int iK = 0 ; iK<intValuesDWORD.Length ; iK++)
			{
				if(strValueName.CompareTo(productDataLocal.ValueName(strValues.Length+iK))==0)
				{
					intValuesDWORD[iK] = intValue;
				}
			}
			return true;
		}

		/// <summary>
		/// Downloads the encrypted settings file and fills the SQL fields, the table column maps
		/// and the newsletter link from it. Returns false after showing an error dialog if any step
		/// throws.
		/// </summary>
		public bool LoadInfoXML()
		{
			// Wait cursor is shown during the download; every exit path below resets it to the
			// default cursor.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			string strMemXML = "";

			try
			{
				// Create a request
				WebRequest wrGETURL;
				// The URL comes from the "EvlaDor.MyRegistry.InfoXML" app setting, with a built-in
				// default when that setting is absent.
				string strInfoUrl = System.Configuration.ConfigurationManager.AppSettings["EvlaDor.MyRegistry.InfoXML"];
				wrGETURL = WebRequest.Create(strInfoUrl != null ? strInfoUrl : "https://www.registration.example/values.cod");

				// Get the response.
				WebResponse wrdGETURL = wrGETURL.GetResponse();
				// The response stream is read in 1024-byte blocks and written through a decrypting
				// CryptoStream into memory.
				Stream objStreamGET = wrdGETURL.GetResponseStream();

				// Decryption routine
				MemoryStream decryptedData = new MemoryStream();
				// Key placeholder
				byte[] Key = new byte[16];
				// IV placeholder
				byte[] IV = new byte[16];
				// Initializations
				SymmetricAlgorithm encryptionAlgorithm = SymmetricAlgorithm.Create();		
				// The algorithm is the platform default returned by SymmetricAlgorithm.Create();
				// Key and IV must match the sizes it accepts, here 16 bytes each.
				encryptionAlgorithm.Key = Key;
				encryptionAlgorithm.IV = IV;
				// In write mode the decryptor pushes plaintext into decryptedData as ciphertext
				// arrives; a wrong key or bad padding throws a CryptographicException, which
				// reaches the generic catch.
				CryptoStream cs = new CryptoStream(decryptedData, encryptionAlgorithm.CreateDecryptor(), CryptoStreamMode.Write);
				byte[] buffer = new byte[1024];
				// Started at 1 so the loop runs at least once; the final Read returning 0 causes
				// one empty Write before the loop ends.
				int bytesRead = 1;
				while(bytesRead > 0)
				{
					bytesRead = objStreamGET.Read(buffer, 0, buffer.Length);
					cs.Write(buffer, 0, bytesRead);
					cs.Flush();
				}
				// FlushFinalBlock processes the last block and removes its padding, so ToArray
				// must come after it to get the complete plaintext.
				cs.FlushFinalBlock();
				byte[] buf = decryptedData.ToArray();
				cs.Close();
				decryptedData.Close();
				objStreamGET.Close();
				// Make a char buffer from the file's UTF-8
				char[] charBuffer = System.Text.Encoding.UTF8.GetChars(buf);
				// Process
				for(int iK = 0; iK < charBuffer.Length ; iK++)
				{
					// Characters are appended one at a time to build the XML text that LoadXml
					// parses below.
					strMemXML += charBuffer[iK];
				}
				// Create an XmlDocument from the XML file. 
				if(strMemXML[0] != '<')
				{
					// The byte order mark
					strMemXML = strMemXML.Remove(0,1);
				}
				// If the decrypted text is empty, strMemXML[0] throws and the generic catch
				// reports a connection error instead of an XML error.
				XmlDocument doc=new XmlDocument();
				// With a null resolver, LoadXml does not fetch external DTDs or entities
				// referenced by the document.
				doc.XmlResolver = null;
				doc.LoadXml(strMemXML);
				XmlElement root = doc.DocumentElement;
				// Only direct children of the root are examined: "sql", "newsletter" and "ads".
				// Other element names are skipped.
				XmlNodeList nodes=root.ChildNodes;
				foreach(XmlNode node in nodes)
				{
					if(node.Name.CompareTo("sql") == 0)
					{
						XmlNodeList snodes=node.ChildNodes;
						foreach(XmlNode snode in snodes)
						{
							if(snode.Name.CompareTo("serveraddress") == 0)
							{
								strSqlServerAddress = snode.InnerText;
							}
							if(snode.Name.CompareTo("loginname") == 0)
							{
								strSqlLoginName = snode.InnerText;
							}
							if(snode.Name.CompareTo("password") == 0)
							{
								strSqlUserPassword = snode.InnerText;
							}
							if(snode.Name.CompareTo("tables") == 0)
							{
								XmlNodeList ssnodes=snode.ChildNodes;
								foreach(XmlNode ssnode in ssnodes)
								{
									XmlAttributeCollection collectionss = ssnode.Attributes;
									XmlNode tableNameAttribute = collectionss.GetNamedItem("name");
									// Every child of "tables" must carry a "name" attribute; a
									// missing one makes GetNamedItem return null and the access
									// throws.
									string strTableName = tableNameAttribute.InnerText;
									if(ssnode.Name.CompareTo("user") == 0)
									{
										this.userTable.TableName = strTableName;
										XmlNodeList ssnodesname=ssnode.ChildNodes;
										foreach(XmlNode ssnodename in ssnodesname)
										{
											XmlAttributeCollection collectionssname = ssnodename.Attributes;
											XmlNode cid = collectionssname.GetNamedItem("cid");
											XmlNode type = collectionssname.GetNamedItem("type");
											// Column entries need both "cid" and "type"
											// attributes, and cid must parse as a 16-bit integer.
											// "original" columns keep their cid as the index.
											if(type.InnerText.CompareTo("original") == 0)
											{
												userTable.ColName(Convert.ToInt16(cid.InnerText), ssnodename.InnerText);
											}
											else
											{
												if(type.InnerText.CompareTo("second") == 0)
												{
													// "second" columns are stored at cid plus
													// LAddressShift. For example, with a shift of 10,
													// cid 2 goes to index 12. Other type values are
													// ignored.
													userTable.ColName(Convert.ToInt16(cid.InnerText)+userTable.LAddressShift, ssnodename.InnerText);
												}
											}
										}
									}
									if(ssnode.Name.CompareTo("productregistration") == 0)
									{
										this.regTable.TableName = strTableName;
										XmlNodeList ssnodesname=ssnode.ChildNodes;
										foreach(XmlNode ssnodename in ssnodesname)
										{
											XmlAttributeCollection collectionssname = ssnodename.Attributes;
											XmlNode cid = collectionssname.GetNamedItem("cid");
											XmlNode type = collectionssname.GetNamedItem("type");
											// The registration and PC-info tables only accept
											// "original" columns; their "second" entries are
											// dropped.
											if(type.InnerText.CompareTo("original") == 0)
											{
												regTable.ColName(Convert.ToInt16(cid.InnerText), ssnodename.InnerText);
											}
										}
									}
									if(ssnode.Name.CompareTo("pcinfo") == 0)
									{
										this.pcInfoTable.TableName = strTableName;
										XmlNodeList ssnodesname=ssnode.ChildNodes;
										foreach(XmlNode ssnodename in ssnodesname)
										{
											XmlAttributeCollection collectionssname = ssnodename.Attributes;
											XmlNode cid = collectionssname.GetNamedItem("cid");
											XmlNode type = collectionssname.GetNamedItem("type");
											if(type.InnerText.CompareTo("original") == 0)
											{
												pcInfoTable.ColName(Convert.ToInt16(cid.InnerText), ssnodename.InnerText);
											}
										}
									}
								}
							}
						}
					}	
					// Newsletter example
					if(node.Name.CompareTo("newsletter") == 0)
					{
						// The newsletter text is written into the user data and saved at once
						// through MyUser.SaveData, independently of this class's own SaveData.
						this.strNewsletterExample = node.InnerText;						
						myUserLocal.SetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.NewsletterLink), strNewsletterExample);
						myUserLocal.SaveData();
					}
					if(node.Name.CompareTo("ads") == 0)
					{
						XmlNodeList ssnodes=node.ChildNodes;
						foreach(XmlNode ssnode in ssnodes)
						{
							if(ssnode.Name.CompareTo("prod") == 0)
							{
								XmlAttributeCollection collectionss = ssnode.Attributes;
								XmlNode prodRef = collectionss.GetNamedItem("ref");
								XmlNode startdate = collectionss.GetNamedItem("startdate");
								XmlNode enddate = collectionss.GetNamedItem("enddate");
								string streferenceNumber = prodRef.InnerText;
								// A "prod" entry applies when its ref equals this product's
								// reference or is empty; its dates must parse, or the whole load
								// fails.
								if(streferenceNumber.CompareTo(this.strReference) == 0 || streferenceNumber.Length == 0)
								{
									DateTime dtStartdate = DateTime.Parse(startdate.InnerText);
									DateTime dtEnddate = DateTime.Parse(enddate.InnerText);
								}
							}
						}
					}
				}
			}
			catch (XmlException exc)
			{
				// XML parse errors show the message, line, position and the full decrypted text in
				// the dialog.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				RegistrationResultForm ressForm = new RegistrationResultForm();
				ressForm.Text = "XML exception error";
				ressForm.MessageLabel.Image = ressForm.ResultNegativePictureBox.Image;
				ressForm.MessageLabel.Text = exc.Message
					+ "\nLine number: " + exc.LineNumber.ToString()
					+ "\nPosition: " + exc.LinePosition.ToString()
					+ "\n" + strMemXML;
				ressForm.ShowDialog();
				return false;
			}
			catch
			{
				// Every other failure (network, decryption, missing attributes, bad numbers or
				// dates) shows the same strMessage1 text.
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				RegistrationResultForm ressForm = new RegistrationResultForm();
				ressForm.Text = "Connecting error";
				ressForm.MessageLabel.Image = ressForm.ResultNegativePictureBox.Image;
				ressForm.MessageLabel.Text = strMessage1;
				ressForm.ShowDialog();
				return false;
			}
			
			// Reached only when the whole document was processed without an exception.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			return true;
		}

		/// <summary>
		/// Sends the product registration and then the PC info through the web service proxy.
		/// Registered is set to 1 only if both calls succeed.
		/// </summary>
		public void DoSendDataWithWebService()
		{
			#region To create dispose.
			// The progress form is shown and repainted by hand because the calls below block the
			// UI thread; every exit disposes it before showing a result dialog.
			RegistrationProcessForm registrationProcessForm = new RegistrationProcessForm();
			registrationProcessForm.Show();
			registrationProcessForm.Activate();
			registrationProcessForm.Update();
			registrationProcessForm.pictureBox1.Show();
			registrationProcessForm.pictureBox1.Update();
			registrationProcessForm.label1.Show();
			registrationProcessForm.label1.Update();
			#endregion
			EvlaDor.LorvoVex.ProductRegistrations productRegistration = null;
			try
			{
				// If the proxy cannot be built, the user sees strMessage3 and nothing is sent.
				productRegistration = new EvlaDor.LorvoVex.ProductRegistrations();
			}
			catch
			{
				registrationProcessForm.Dispose();
				RegistrationResultForm ressForm = new RegistrationResultForm();
				ressForm.MessageLabel.Image = ressForm.ResultNegativePictureBox.Image;
				ressForm.MessageLabel.Text = strMessage3;
				ressForm.ShowDialog();
				return;
			}
			if(productRegistration != null)
			{
				RegistrationResultForm ressForm;
				try 
				{
					// Address and city have single quotes doubled before sending. The three empty
					// strings and "reg_program" are passed as fixed arguments, and the newsletter
					// flag is true only for a stored value of exactly 1.
					productRegistration.RegisterProduct(
						strReference
						, GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ShopName))
						, this.strPasswordLocal
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Email))
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.FirstName))
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.LastName))
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Address)).Replace("'", "''")
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.PostCode))
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.City)).Replace("'", "''")
						, myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.State))
						, ""
						, ""
						, ""
						, myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Newsletter)) == 1
						, "reg_program"
						);
				}
				catch
				{
					// Any failure of the product call aborts before the PC info is sent.
					registrationProcessForm.Dispose();
					ressForm = new RegistrationResultForm();
					ressForm.MessageLabel.Image = ressForm.ResultNegativePictureBox.Image;
					ressForm.MessageLabel.Text = strMessage3;
					ressForm.ShowDialog();
					return;
				}

				// send PC info
				SysInfo sysinfo = new SysInfo();
				RegistrationResultForm ressForm1;
				try	{
					// The PC info arguments reuse the same user fields and quote doubling, plus
					// five SysInfo entries queried by name.
					productRegistration.RegisterPCInfo(
						strPasswordLocal,
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Email)),
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.FirstName)),
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.LastName)),
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Address)).Replace("'", "''"),
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.PostCode)),
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.City)).Replace("'", "''"),
						myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.State)),
						"",
						"",
						"",
						"reg_program",
						sysinfo.GetInfo("Processor"),
						sysinfo.GetInfo("Memory"),
						sysinfo.GetInfo("Graphics"),
						sysinfo.GetInfo("Drives"),
						sysinfo.GetInfo("WinVer"),
						"");
				}
				catch
				{
					registrationProcessForm.Dispose();
					ressForm1 = new RegistrationResultForm();
					ressForm1.MessageLabel.Image = ressForm1.ResultNegativePictureBox.Image;
					ressForm1.MessageLabel.Text = strMessage3;
					ressForm1.ShowDialog();
					return;
				}
				// Result
				registrationProcessForm.Dispose();
				// Only the in-memory DWORD changes here; the registry is updated when SaveData or
				// the finalizer runs.
				SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Registered), 1);
				RegistrationResultForm resForm = new RegistrationResultForm();
				resForm.MessageLabel.Image = resForm.ResultSuccessfullPictureBox.Image;
				resForm.MessageLabel.Text = strMessage5;
				resForm.ShowDialog();
			}
		}

		//-----------------------------------------------------
		// Registration
		//-----------------------------------------------------
		private static string strMessage0 = "Om te kunnen genieten van Technical Support dient u ";
		private static string strMessage00 = "Zodra wij uw gegevens ontvangen, kunnen wij u op de hoogte houden van nieuwe boeken en software. Het is dus van groot belang dat u zich zo snel mogelijk bij ElleLix laat registreren.";
		/// <summary>
		/// Texts shown in the result dialogs and drawn on the printed form.
		/// </summary>
		private string strMessage1 = "Er is geen internet verbinding.";
		private string strMessage2 = "De connectie met de server kan niet op&&.\nProbeert u later nog eens.";
		private string strMessage3 = "Kan niet verbinding met ElleLix website maken.\nControleert u de internet connectie, a.u.b.\nProbeert u later nog eens.";
		private string strMessage4 = "Het paswoord is onjuist.";
		private string strMessage5 = "Het product is geregistreerd.";
		private string strMessage6 = "Het product is reeds geregistreerd.";
		private string strMessage7 = "Deze computer is niet verbonden met internet.\nProbeer later nog eens.";
		/// <summary>
		/// Instance field initializers may use the static strMessage0 and strMessage00 but not
		/// other instance fields, which is why those two are static.
		/// </summary>
		private string strMessage8 = strMessage0+"het afgedrukte formulier ons te bezorgen. "+strMessage00;
		private string strMessage9 = strMessage0+"in onderstaand formulier, uw gegevens in te vullen, af te drukken en ons te bezorgen. "+strMessage00;
		private string strMessage10 = "There is no printers installed.";
		private string strPrint01 = "Dé uitgeverij voor informaticaboeken, software en papier";
		private string strPrint02 = "Registratie - ";
		private string strPrint03 = strMessage0+"in onderstaand formulier, uw gegevens in te vullen, af te drukken en ons te \nbezorgen. Zodra wij uw gegevens ontvangen, kunnen wij u op de hoogte houden van nieuwe boeken en software. Het is dus van \ngroot belang dat u zich zo snel mogelijk bij ElleLix laat registreren.";
		private string strPrint04 = "De velden aangeduid met een sterretje * zijn verplicht in te vullen.";
		private string strPrint05 = "* Productnaam:";
		private string strPrint06 = "Aangekocht bij:";
		private string strPrint07 = "* Voornaam:";
		private string strPrint08 = "* Naam:";
		private string strPrint09 = "* Adres:";
		private string strPrint10 = "* Postcode:";
		private string strPrint11 = "* Woonplaats:";
		private string strPrint12 = "* Land:";
		private string strPrint13 = "* e-mail:";
		private string strPrint14 = "Ik wens de maandelijkse nieuwsbrief van ElleLix te ontvangen.";
		private string strPrint15 = "Technische informatie:";
		private string strPrint16 = "Windows versie: ";
		private string strPrint17 = "Terugsturen naar:";
		private string strPrint18 = "ElleLix - Technical Support";
		private string strPrint19 = "Voorbeeldstraat 1";
		private string strPrint20 = "1000 Voorbeeldstad";
		private string strPrint21 = "Fax: 01 / 234 56 78";
		// Strings
		private static string strSQL_select = "SELECT ";
		/// <summary>
		/// SQL keyword fragments kept as static strings.
		/// </summary>
		private static string strSQL_from = " FROM ";
		private static string strSQL_where = " WHERE ";
		private static string strSQL_begintran = "BEGIN TRAN ";
		private static string strSQL_insertinto = "INSERT INTO ";
		//
		public bool StartRegistration()
		{
			// The process lookup result is not read by the code that follows.
			Process[] myProcesses;
			myProcesses = Process.GetProcessesByName("ElleLix Setup");
			// Users with a positive Online value take the internet path; otherwise, including when
			// the value is missing (0), a paper form is printed.
			if (myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Online)) > 0)
			{
				// Progress form stays visible across the connectivity check, XML download and web
				// service calls, and is disposed at the end whatever the outcome.
				RegistrationProcessForm updateform = new RegistrationProcessForm();
				updateform.Text = "Settings updating ...";
				updateform.Show();
				updateform.Activate();
				updateform.Update();
				updateform.pictureBox1.Show();
				updateform.pictureBox1.Update();
				updateform.label1.Show();
				updateform.label1.Update();

				// Check if internet
				if(InternetAttemptConnect(0)==0)
				{
					updateform.label1.Show();
					updateform.label1.Update();
					// The web service is called only after the settings XML loaded and parsed
					// without error; LoadInfoXML shows its own error dialog on failure.
					if(LoadInfoXML())
					{
						updateform.label1.Show();
						updateform.label1.Update();
						DoSendDataWithWebService();
					}
				}
				else
				{
					// Answer
					RegistrationResultForm resForm = new RegistrationResultForm();
					resForm.MessageLabel.Image = resForm.ResultNegativePictureBox.Image;
					resForm.MessageLabel.Text = strMessage7;
					resForm.ShowDialog();
				}
				updateform.Dispose();
			}
			else
			{
				// Print data
				// Create new printdocument
				PrintDocument printDocument = new PrintDocument();
				// The constructor never returns null, so this block always runs.
				if(printDocument != null)
				{
					printDocument.DefaultPageSettings.Landscape = false;
					//Add an event handler, which will do the printing.
					// The event handler must return something of type PrintPageEventHandler.
					printDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
					PrintDialog printDialog = new PrintDialog();
					printDialog.PrinterSettings = printDocument.PrinterSettings;
					// Confirming the dialog prints and marks the product as registered in memory;
					// cancelling only shows the instructions text strMessage9.
					if(printDialog.ShowDialog() == DialogResult.OK)
					{
						printDocument.PrinterSettings = printDialog.PrinterSettings;
						// Print
						printDocument.Print();	
						// Inform
						SetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.Registered), 1);
						RegistrationResultForm resForm = new RegistrationResultForm();
						resForm.Text = "Product registratie";
						resForm.MessageLabel.Text = strMessage8;
						resForm.ShowDialog();
					}
					else
					{
						RegistrationResultForm resForm = new RegistrationResultForm();
						resForm.Text = "Product registratie";
						resForm.MessageLabel.Text = strMessage9;
						resForm.ShowDialog();
					}
				}
			}
			// Always true, whichever path ran and whether it succeeded.
			return true;
		}

		//-----------------------------------------------------
		// Printing
		//-----------------------------------------------------
		public void pd_PrintPage(object sender, PrintPageEventArgs ev)
		{
			// Draws the single-page registration form. Coordinates are in the Graphics object's
			// page units, which for printing defaults to hundredths of an inch.
			string strFont = "Arial";
			// Border
			ev.Graphics.DrawRectangle(Pens.Black,79,59,688,1051);
			// Image
			Image img = null;
			try
			{
				// The logo file is loaded relative to the current directory; if it is missing or
				// unreadable, the form prints without it.
				img = Image.FromFile("DORVERIO21.bmp");
			}
			catch
			{}
			if(img != null)
			{
				ev.Graphics.DrawImage(img, 82, 62, 200, 75);
				img.Dispose();
			}
			FontStyle fs = FontStyle.Bold;

			// Header text
			Font fnt1 = new Font(strFont, 12, fs);
			ev.Graphics.DrawString(strPrint01, fnt1, Brushes.Black, 290, 90);
			fs = FontStyle.Bold;
			fnt1 = new Font(strFont, 15, fs);
			SizeF strSize = ev.Graphics.MeasureString(strPrint02 + GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ProductName)), fnt1);
			// The title is centred on x = 423, the middle of the border: 79 + 688 / 2 = 423. For
			// example, a title 300 units wide starts at 273.
			ev.Graphics.DrawString(strPrint02 + GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ProductName)), fnt1, Brushes.Black, 423-(strSize.Width/2), 160);
			fs = FontStyle.Regular;
			fnt1 = new Font(strFont, 8, fs);
			ev.Graphics.DrawString(strPrint03, fnt1, Brushes.Black, 100, 200);
			ev.Graphics.DrawString(strPrint04, fnt1, Brushes.Black, 100, 250);

			fs = FontStyle.Bold;
			fnt1 = new Font(strFont, 10, fs);
			ev.Graphics.DrawString(strPrint05, fnt1, Brushes.Black, 100, 300);
			strSize = ev.Graphics.MeasureString(strPrint05, fnt1);
			// fShift is the width of the product-name label, the first label. Each later label is
			// right-aligned to end at 100 + fShift. For example, with fShift 120 and a 70-wide
			// label, the label starts at 150.
			float fShift = strSize.Width;
			strSize = ev.Graphics.MeasureString(strPrint06, fnt1);
			ev.Graphics.DrawString(strPrint06, fnt1, Brushes.Black, 100+fShift-strSize.Width, 340);
			strSize = ev.Graphics.MeasureString(strPrint07, fnt1);
			ev.Graphics.DrawString(strPrint07, fnt1, Brushes.Black, 100+fShift-strSize.Width, 380);
			strSize = ev.Graphics.MeasureString(strPrint08, fnt1);
			ev.Graphics.DrawString(strPrint08, fnt1, Brushes.Black, 100+fShift-strSize.Width, 420);
			strSize = ev.Graphics.MeasureString(strPrint09, fnt1);
			ev.Graphics.DrawString(strPrint09, fnt1, Brushes.Black, 100+fShift-strSize.Width, 460);
			strSize = ev.Graphics.MeasureString(strPrint10, fnt1);
			ev.Graphics.DrawString(strPrint10, fnt1, Brushes.Black, 100+fShift-strSize.Width, 500);
			strSize = ev.Graphics.MeasureString(strPrint11, fnt1);
			ev.Graphics.DrawString(strPrint11, fnt1, Brushes.Black, 100+fShift-strSize.Width, 540);
			strSize = ev.Graphics.MeasureString(strPrint12, fnt1);
			ev.Graphics.DrawString(strPrint12, fnt1, Brushes.Black, 100+fShift-strSize.Width, 580);
			strSize = ev.Graphics.MeasureString(strPrint13, fnt1);
			ev.Graphics.DrawString(strPrint13, fnt1, Brushes.Black, 100+fShift-strSize.Width, 620);
			// Grid
			for(int iK = 0; iK<9 ; iK++)
			{
				// Nine underlines at y = 320, 360 … 640, each 20 units below the label row at y =
				// 300 + 40·iK, from just right of the labels to x = 750.
				ev.Graphics.DrawLine(Pens.Black, 100+fShift+10,320+iK*40,750,320+iK*40);
			}

			fs = FontStyle.Italic;
			fnt1 = new Font(strFont, 10, fs);
			
			// Values start 15 units right of the label column. Product name and shop come from
			// this class; the other values come from the user data.
			ev.Graphics.DrawString(GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ProductName)) + "  (Ref. " + strReference + ")", fnt1, Brushes.Black, 100+fShift+15, 300);
			ev.Graphics.DrawString(GetValue(productDataLocal.ValueName((int)ProductData.ValueNamesIndex.ShopName)), fnt1, Brushes.Black, 100+fShift+15, 340);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.FirstName)), fnt1, Brushes.Black, 100+fShift+15, 380);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.LastName)), fnt1, Brushes.Black, 100+fShift+15, 420);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Address)), fnt1, Brushes.Black, 100+fShift+15, 460);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.PostCode)), fnt1, Brushes.Black, 100+fShift+15, 500);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.City)), fnt1, Brushes.Black, 100+fShift+15, 540);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.State)), fnt1, Brushes.Black, 100+fShift+15, 580);
			ev.Graphics.DrawString(myUserLocal.GetUserDataValue(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Email)), fnt1, Brushes.Black, 100+fShift+15, 620);
			// Flag box
			fs = FontStyle.Regular;
			fnt1 = new Font(strFont, 10, fs);
			ev.Graphics.DrawString(strPrint14, fnt1, Brushes.Black, 100+fShift+20, 660);
			// The 15×15 checkbox sits left of the newsletter text, and the cross is drawn only
			// when the Newsletter value is positive.
			ev.Graphics.DrawRectangle(Pens.Black,100+fShift-20,660,15,15);
			if(myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.Newsletter))>0)
			{
				Pen merkPen = new Pen(Color.Black, 3);
				// The two diagonals run 17 units each way from one unit outside the box's corners,
				// so the cross slightly overlaps the frame.
				ev.Graphics.DrawLine(merkPen, 100+fShift-21,659, 100+fShift-21+17, 676);
				ev.Graphics.DrawLine(merkPen, 100+fShift-21,676, 100+fShift-21+17, 659);
			}

			// Bottom left
			fs = FontStyle.Bold;
			fnt1 = new Font(strFont, 8, fs);
			ev.Graphics.DrawString(strPrint15, fnt1, Brushes.Black, 100,700);

			// The technical block is printed only when SendPCInfo is positive; otherwise just its
			// heading appears.
			if(myUserLocal.GetUserDataValueInt(userDataLocal.ValueName((int)UserData.ValueNamesIndex.SendPCInfo))>0)
			{
				// print extra info
				SysInfo sysinfo = new SysInfo();
				fs = FontStyle.Italic;
				fnt1 = new Font(strFont, 8, fs);
				ev.Graphics.DrawString(strPrint16 + sysinfo.GetInfo("WinVer"), fnt1, Brushes.Black, 95, 720);
				char[] charsToTrim = {';',' '};
				string strTemp =
					sysinfo.GetInfo("Processor").TrimEnd(charsToTrim);
				ev.Graphics.DrawString(strTemp.Replace(";","\n"), fnt1, Brushes.Black, 95, 740);
				strSize = ev.Graphics.MeasureString(strTemp.Replace(";","\n"), fnt1);
				// Each following entry is placed below the measured height of the text above it,
				// so longer processor or drive lists push the later lines down.
				ev.Graphics.DrawString("Memory: " + sysinfo.GetInfo("Memory").Trim(), fnt1, Brushes.Black, 95, 740+5+strSize.Height);
				float fDrivesTop = 740+25+strSize.Height;
				ev.Graphics.DrawString("Drives:\t"+sysinfo.GetInfo("Drives").Replace(";","\n\t"), fnt1, Brushes.Black, 95, fDrivesTop);
				strSize = ev.Graphics.MeasureString("Drives:\t"+sysinfo.GetInfo("Drives").Replace(";","\n\t"), fnt1);
				ev.Graphics.DrawString("Graphics:"+sysinfo.GetInfo("Graphics").Replace(";","\n\t"), fnt1, Brushes.Black, 95, fDrivesTop+10+strSize.Height);
			}

			// Bottom right
			fs = FontStyle.Bold;
			fnt1 = new Font(strFont, 11, fs);
			// Return-address lines share the value column's left edge, 20 units right of the
			// labels.
			ev.Graphics.DrawString(strPrint17, fnt1, Brushes.Black, 100+fShift+20,930);
			ev.Graphics.DrawString(strPrint18, fnt1, Brushes.Black, 100+fShift+20,970);
			ev.Graphics.DrawString(strPrint19, fnt1, Brushes.Black, 100+fShift+20,990);
			ev.Graphics.DrawString(strPrint20, fnt1, Brushes.Black, 100+fShift+20,1010);
			ev.Graphics.DrawString(strPrint21, fnt1, Brushes.Black, 100+fShift+20,1050);
		}

		//
		public void PrintPreview()
		{
			// Create new printdocument
			PrintDocument printDocument = new PrintDocument();
			// Builds the same document as the print path, but only shows it in a preview dialog;
			// nothing is marked as registered.
			if(printDocument != null)
			{
				printDocument.DefaultPageSettings.Landscape = false;
				//Add an event handler, which will do the printing.
				// The event handler must return something of type PrintPageEventHandler.
				printDocument.PrintPage += new PrintPageEventHandler(this.pd_PrintPage);
				PrintPreviewDialog registrationPreview = new PrintPreviewDialog();
				if(registrationPreview!=null)
				{
					registrationPreview.Document = printDocument;
					try
					{
						// Errors while showing the preview, for example with no printer available,
						// are caught and reported with strMessage10.
						registrationPreview.ShowDialog();
					}
					catch
					{
						RegistrationResultForm resForm = new RegistrationResultForm();
						resForm.MessageLabel.Image = resForm.ResultNegativePictureBox.Image;
						resForm.Text = "Error";
						resForm.MessageLabel.Text = strMessage10;
						resForm.ShowDialog();
					}
				}
			}
		}
	}
}
