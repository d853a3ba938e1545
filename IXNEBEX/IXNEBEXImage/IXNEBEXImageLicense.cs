using System;
using Microsoft.Win32;

namespace IXNEBEX.IXNEBEXImage
{
	/// <summary>
	/// License of the IXNEBEXImage control. The serial number is kept per user in the
	/// registry (HKEY_CURRENT_USER\Software\IXNEBEX\IXNEBEXImage, value "SerialNumber").
	/// Serial numbers are issued and checked by the vendor; this library has no means to
	/// verify one, so it accepts none: without a verified serial number the control is the
	/// demo version.
	/// </summary>
	public class IXNEBEXImageLicense
	{
		private const string RegistryKeyName = @"Software\IXNEBEX\IXNEBEXImage";
		private const string RegistryValueName = "SerialNumber";

		private string key;
		private string userName = "";
		private string errorMsg = "";
		private bool registeredImg;
		private bool registeredRegionAddOn;

		/// <param name="owner">the licensed object (may be null)</param>
		/// <param name="key">serial number, null or "" for none</param>
		public IXNEBEXImageLicense(object owner, string key)
		{
			// Null becomes "" and surrounding blanks are dropped, so Key never returns null.
			this.key = (key == null) ? "" : key.Trim();
			// An empty key is no refusal: ErrorMsg stays "" and the control is the demo version.
			if(this.key.Length > 0 && !Verify(this.key))
			{
				errorMsg = "the serial number can't be verified";
			}
		}

		// no verification data is available: no serial number is accepted
		private bool Verify(string key)
		{
			return false;
		}

		public bool IsDemoVersion()
		{
			// Demo and registered image license are always exact opposites.
			return !registeredImg;
		}

		public bool IsRegisteredImg()
		{
			return registeredImg;
		}

		public bool IsRegisteredRegionAddOn()
		{
			return registeredRegionAddOn;
		}

		/// <summary>
		/// why the serial number was refused ("" if there is none)
		/// </summary>
		public string ErrorMsg
		{
			get { return errorMsg; }
		}

		/// <summary>
		/// the licensee ("" for the demo version)
		/// </summary>
		public string UserName
		{
			get { return userName; }
		}

		public string Key
		{
			get { return key; }
		}

		/// <summary>
		/// the serial number stored for the current user, "" if there is none
		/// </summary>
		public static string ReadKeyFromRegistry()
		{
			try
			{
				// OpenSubKey gives null when the key is missing. A value that isn't a string is
				// treated like a missing one.
				using(RegistryKey regKey = Registry.CurrentUser.OpenSubKey(RegistryKeyName))
				{
					if(regKey != null)
					{
						string key = regKey.GetValue(RegistryValueName) as string;
						if(key != null)
						{
							return key;
						}
					}
				}
			}
			catch(Exception)
			{
				// no access: no serial number
			}
			return "";
		}

		/// <summary>
		/// stores the serial number for the current user; false if the registry can't be written
		/// </summary>
		public static bool WriteKeyToRegistry(string key)
		{
			try
			{
				// CreateSubKey opens the key or creates it. Any failure, such as missing rights,
				// returns false instead of throwing.
				using(RegistryKey regKey = Registry.CurrentUser.CreateSubKey(RegistryKeyName))
				{
					regKey.SetValue(RegistryValueName, key);
				}
				return true;
			}
			catch(Exception)
			{
				return false;
			}
		}
	}
}
