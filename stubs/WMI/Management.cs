// Stand-in for WMI (System.Management), which Mono does not implement: only the members
// SysRegistry.GetHWMacAddress calls. Win32_Processor has one instance whose ProcessorId is this
// machine's stable id from /etc/machine-id.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementClass
	{
		private string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		public ManagementObjectCollection GetInstances()
		{
			ManagementObjectCollection moc = new ManagementObjectCollection();
			if (path == "Win32_Processor")
			{
				ManagementObject mo = new ManagementObject();
				mo.Properties["ProcessorId"] = new PropertyData(File.ReadAllText("/etc/machine-id").Trim().ToUpper());
				moc.Add(mo);
			}
			return moc;
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>
	{
	}

	public class ManagementObject
	{
		public readonly Dictionary<string, PropertyData> Properties = new Dictionary<string, PropertyData>();
	}

	public class PropertyData
	{
		public readonly object Value;

		public PropertyData(object value)
		{
			Value = value;
		}
	}
}
