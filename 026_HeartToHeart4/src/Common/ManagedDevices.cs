/*
 * Maps serial device display names to COM port names. It walks the local machine registry from
 * RegStartKey and keeps device keys whose Device Parameters PortName is a port that
 * SerialPort.GetPortNames reports. GetComportDeviceNames clears devicesList, sets portCount, fills
 * the list through the recursive search, then reorders it by port value when DoSort is set.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.IO.Ports;
using Microsoft.Win32;

namespace HeartToHeart4.Common
{
	public class ManagedDevices
	{
		private int portCount;

		private string regStartKey = @"SYSTEM\CurrentControlSet\Enum";

		private Dictionary<string, string> devicesList = new Dictionary<string, string>();

		private bool doSort = true;

		public ManagedDevices() { }

		public string RegStartKey
		{
			get { return regStartKey; }
			set { regStartKey = value; }
		}

		public Dictionary<string, string> DevicesList
		{
			get { return devicesList; }
			set { devicesList = value; }
		}

		public bool DoSort
		{
			get { return doSort; }
			set { doSort = value; }
		}

		public Dictionary<string, string> GetComportDeviceNames()
		{
			devicesList.Clear();
			Dictionary<string, string> sortDevicesList = new Dictionary<string, string>();


			List<string> portNamesToMatch = new List<string>( SerialPort.GetPortNames() );
			portCount = portNamesToMatch.Count;

			RecursiveFindComportDeviceNames( RegStartKey, devicesList, portNamesToMatch );

			//  string[] でソートをかけ、そのソート順で
			//  Dictionary のほうを再構築してリターン

			if( devicesList.Count > 1 && doSort == true )
			{
				List<string> items = new List<string>();
				foreach(string key in devicesList.Keys)
				{
					items.Add( devicesList[key].ToString() );
				}
				string[] s = items.ToArray();
				Extensions.Collections.StringComparer comparer = new Extensions.Collections.StringComparer();

				Array.Sort( s, comparer );

				foreach( string item in s )
				{
					foreach( string key in devicesList.Keys )
					{
						if( item == devicesList[key].ToString() )
						{
							sortDevicesList.Add( key, item );
							// Removing the matched key stops a second, equal value from reusing
							// it; the break is required because the Keys collection has just
							// changed.
							devicesList.Remove( key );
							break;
						}
					}
				}

				devicesList = sortDevicesList;
			}

			return devicesList;
		}

		private void RecursiveFindComportDeviceNames(string startKey, Dictionary<string, string> hashTable, List<string> portNamesToMatch)
		{
			// Ends a branch once the entries found reach portCount; with no ports at all, nothing
			// is searched.
			if (hashTable.Count >= portCount) { return; }

			RegistryKey parentKey = Registry.LocalMachine;

			try
			{
				parentKey = parentKey.OpenSubKey(startKey);
			}
			catch
			{
				return;
			}

			List<string> subkeyNames = new List<string>( parentKey.GetSubKeyNames() );
			
			// A key with a Device Parameters child is treated as a device: it is recorded or
			// skipped, and its own subkeys are never visited.
			if (subkeyNames.Contains("Device Parameters"))
			{
				object portValue = Registry.GetValue(Registry.LocalMachine.ToString() + "\\" + startKey + "\\Device Parameters", "PortName", null);
				if (portValue == null || portNamesToMatch.Contains(portValue.ToString()) == false) { return; }

				string port = portValue.ToString();
					
				// A trailing non-digit is dropped from the stored value, so COM5x would be kept as
				// COM5.
				if (char.IsDigit(port[port.Length - 1]) == false)
				{
					portValue = port.Substring (0, port.Length - 1);
				}

				object deviceValue = Registry.GetValue(Registry.LocalMachine.ToString() + "\\" + startKey, "FriendlyName", null);
				string result = "N/A";

				if (deviceValue != null)
				{
					result = deviceValue.ToString();
					// Appends the port when the name lacks it, so Serial Link on COM4 gives Serial
					// Link (COM4); without a FriendlyName the key stays N/A.
					if (result.Contains(portValue.ToString()) == false)
					{
						result = string.Format("{0} ({1})", result, portValue);
					}
				}

				// A repeated port value raises portCount by one, so the duplicate does not end the
				// search before every port is found.
				if (hashTable.ContainsValue(portValue.ToString()))
				{
					portCount++;
				}

				hashTable[result] = portValue.ToString();

				return;
			}

			foreach (string subkeyName in subkeyNames)
			{
				RecursiveFindComportDeviceNames(startKey + "\\" + subkeyName, hashTable, portNamesToMatch);
			}
		}
	}
}
