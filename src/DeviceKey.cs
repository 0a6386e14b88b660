using System;
using System.Globalization;
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack=4)]
internal struct DeviceKey : IEquatable<DeviceKey>
{
	private readonly Guid guid;

	private readonly int index;

	public DeviceKey(Guid guid, int index)
	{
		this.guid = guid;
		this.index = index;
	}

	public DeviceKey(string str, int index)
	{
		this.guid = new Guid(str);
		this.index = index;
	}

	public Guid GetGuid()
	{
		return this.guid;
	}

	public int GetIndex()
	{
		return this.index;
	}

	public bool Equals(DeviceKey other)
	{
		// Boxes this and defers to the object overload, so both equality paths compare the same
		// fields.
		return other.Equals((object)this);
	}

	public override int GetHashCode()
	{
		// XOR of the guid hash and index; keys differing only in index still hash differently.
		return this.guid.GetHashCode() ^ this.index;
	}

	public override bool Equals(object obj)
	{
		bool flag;
		if (obj == null)
		{
			flag = false;
		}
		else
		{
			if (!(obj is DeviceKey))
			{
				flag = false;
			}
			else
			{
				DeviceKey key = (DeviceKey)obj;
				flag = key.guid.Equals(this.guid) && key.index == this.index;
			}
		}
		return flag;
	}

	public static bool operator ==(DeviceKey left, DeviceKey right)
	{
		return left.Equals(right);
	}

	public static bool operator !=(DeviceKey left, DeviceKey right)
	{
		return !left.Equals(right);
	}

	public override string ToString()
	{
		// Formats with the invariant culture so the text does not vary with the user's locale.
		return string.Format(CultureInfo.InvariantCulture, StringTable.Get(-1129070561), this.guid.ToString(StringTable.Get(-1129070356)), this.index);
	}
}
