using System.Runtime.InteropServices;

	/// <summary>
	/// Sequential layout keeps field order for marshalling; reordering fields changes the native
	/// layout.
	/// </summary>
	[StructLayout (LayoutKind.Sequential)]
	public struct PlistValue {
		public PlistValueType type;
		public bool bValue;
		public string sValue;
		public PlistValue[] array;
		public object dict;
	}

	public enum PlistValueType {
		dict_value,
		array_vaule,
		number_value,
		boolean_vaule,
		string_vaule,
		date_value,
		data_value
	}
