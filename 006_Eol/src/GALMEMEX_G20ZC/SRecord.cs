/*
 * Plain data holders for a programming setup. SRecord keeps the parsed fields of one record line
 * next to its raw text. AddressRange, WriteInfo and DidConfig describe address spans, write blocks
 * and identifier entries. PrgData groups lists of these with a fill byte, and PrgWriteBlockData
 * carries one block's bytes. None of the setters check their values.
 */
using System;

namespace Eol.GALMEMEX_G20ZC;

/// <summary>
/// Address is ulong, wider than the uint addresses in the other classes here, so moving a record
/// address into them needs a narrowing conversion.
/// </summary>
public class SRecord
{
	private string type;

	private byte byteCount;

	private ulong address;

	private byte[] data;

	private byte checksum;

	private string rawLine;

	public string Type
	{
		get
		{
			return type;
		}
		set
		{
			type = value;
		}
	}

	public byte ByteCount
	{
		get
		{
			return byteCount;
		}
		set
		{
			byteCount = value;
		}
	}

	public ulong Address
	{
		get
		{
			return address;
		}
		set
		{
			address = value;
		}
	}

	public byte[] Data
	{
		get
		{
			return data;
		}
		set
		{
			data = value;
		}
	}

	public byte Checksum
	{
		get
		{
			return checksum;
		}
		set
		{
			checksum = value;
		}
	}

	public string RawLine
	{
		get
		{
			return rawLine;
		}
		set
		{
			rawLine = value;
		}
	}
}

/// <summary>
/// Start and end are stored as given; nothing checks that start is not above end.
/// </summary>
public class AddressRange
{
	private uint startAddress;

	private uint endAddress;

	public uint StartAddress
	{
		get
		{
			return startAddress;
		}
		set
		{
			startAddress = value;
		}
	}

	public uint EndAddress
	{
		get
		{
			return endAddress;
		}
		set
		{
			endAddress = value;
		}
	}
}

/// <summary>
/// Describes a span by start and length, unlike AddressRange, which uses two addresses.
/// </summary>
public class WriteInfo
{
	private uint startAddress;

	private uint length;

	public uint StartAddress
	{
		get
		{
			return startAddress;
		}
		set
		{
			startAddress = value;
		}
	}

	public uint Length
	{
		get
		{
			return length;
		}
		set
		{
			length = value;
		}
	}
}

public class DidConfig
{
	private string didCode;

	private uint address;

	private uint dataLength;

	private string format;

	public string DidCode
	{
		get
		{
			return didCode;
		}
		set
		{
			didCode = value;
		}
	}

	public uint Address
	{
		get
		{
			return address;
		}
		set
		{
			address = value;
		}
	}

	public uint DataLength
	{
		get
		{
			return dataLength;
		}
		set
		{
			dataLength = value;
		}
	}

	public string Format
	{
		get
		{
			return format;
		}
		set
		{
			format = value;
		}
	}
}

/// <summary>
/// The four lists stay null until assigned, because no constructor creates them, and FillByte
/// defaults to zero.
/// </summary>
public class PrgData
{
	private string configVersion;

	private System.Collections.Generic.List<AddressRange> eraseList;

	private System.Collections.Generic.List<WriteInfo> writeList;

	private System.Collections.Generic.List<AddressRange> checksumList;

	private System.Collections.Generic.List<DidConfig> didList;

	private byte fillByte;

	public string ConfigVersion
	{
		get
		{
			return configVersion;
		}
		set
		{
			configVersion = value;
		}
	}

	public System.Collections.Generic.List<AddressRange> EraseList
	{
		get
		{
			return eraseList;
		}
		set
		{
			eraseList = value;
		}
	}

	public System.Collections.Generic.List<WriteInfo> WriteList
	{
		get
		{
			return writeList;
		}
		set
		{
			writeList = value;
		}
	}

	public System.Collections.Generic.List<AddressRange> ChecksumList
	{
		get
		{
			return checksumList;
		}
		set
		{
			checksumList = value;
		}
	}

	public System.Collections.Generic.List<DidConfig> DidList
	{
		get
		{
			return didList;
		}
		set
		{
			didList = value;
		}
	}

	public byte FillByte
	{
		get
		{
			return fillByte;
		}
		set
		{
			fillByte = value;
		}
	}
}

/// <summary>
/// IsValid starts true. Length is stored separately from Data, and nothing keeps it equal to
/// Data.Length.
/// </summary>
public class PrgWriteBlockData
{
	private uint startAddress;

	private uint length;

	private byte[] data;

	private bool isValid = true;

	public uint StartAddress
	{
		get
		{
			return startAddress;
		}
		set
		{
			startAddress = value;
		}
	}

	public uint Length
	{
		get
		{
			return length;
		}
		set
		{
			length = value;
		}
	}

	public byte[] Data
	{
		get
		{
			return data;
		}
		set
		{
			data = value;
		}
	}

	public bool IsValid
	{
		get
		{
			return isValid;
		}
		set
		{
			isValid = value;
		}
	}
}
