using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;

public sealed partial class ProfileSpec
{
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly string name;

	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private readonly IReadOnlyList<string> items;

	public ProfileSpec(string name, params string[] items) : this(name, (IEnumerable<string>)items)
	{
	}

	/// <summary>
	/// Names that are null, empty or only whitespace are rejected. Items are trimmed and
	/// transformed in order, and items that end up rejected by the last filter are dropped, so the
	/// list can be empty.
	/// </summary>
	public ProfileSpec(string name, IEnumerable<string> items)
	{
		if (string.IsNullOrWhiteSpace(name))
		{
			throw new ArgumentNullException(StringTable.Get(-1129070537));
		}
		if (items == null)
		{
			throw new ArgumentNullException(StringTable.Get(-1129070536));
		}
		this.name = name.Trim();
		this.items = items
			.Select<string, string>(ProfileSpec.SelectorCache.trimSelector ?? (ProfileSpec.SelectorCache.trimSelector = new Func<string, string>(ProfileSpec.SelectorCache.Instance.Trim)))
			.Select<string, string>(ProfileSpec.SelectorCache.normalizeSelector ?? (ProfileSpec.SelectorCache.normalizeSelector = new Func<string, string>(ProfileSpec.SelectorCache.Instance.Normalize)))
			.Select<string, string>(ProfileSpec.SelectorCache.casingSelector ?? (ProfileSpec.SelectorCache.casingSelector = new Func<string, string>(ProfileSpec.SelectorCache.Instance.LowerCase)))
			.Where<string>(ProfileSpec.SelectorCache.nonEmptyFilter ?? (ProfileSpec.SelectorCache.nonEmptyFilter = new Func<string, bool>(ProfileSpec.SelectorCache.Instance.IsNonEmpty)))
			.ToList<string>();
	}

	public string GetName()
	{
		return this.name;
	}

	public IReadOnlyList<string> GetItems()
	{
		return this.items;
	}

	/// <summary>
	/// Expects alternating name and item-list fields split on '|', with items split on ';'.
	/// Example: "A|x;y|B|z" gives two profiles, A with two items and B with one. Returns null on
	/// blank input or an odd field count.
	/// </summary>
	public static ProfileSpec[] ParseProfiles(string c)
	{
		string[] strArrays;
		int num;
		int num1;
		ProfileSpec[] array;
		bool flag = string.IsNullOrWhiteSpace(c);
		if (flag)
		{
			array = null;
		}
		else
		{
			// Empty fields are removed before pairing, so "A||x" pairs A with x rather than with
			// an empty list.
			strArrays = c.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
			bool flag1 = strArrays.Length % 2 != 0;
			if (flag1)
			{
				array = null;
			}
			else
			{
				ProfileSpec[] profiles = new ProfileSpec[strArrays.Length / 2];
				num1 = 0;
				num = 0;
				while (num < strArrays.Length)
				{
					string str = strArrays[num];
					string str1 = strArrays[num + 1];
					string[] strArrays1 = str1.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
					// Throws ArgumentNullException when a name field is only whitespace, since
					// that passes the split but fails the constructor.
					profiles[num1] = new ProfileSpec(str, strArrays1);
					num1++;
					num += 2;
				}
				array = profiles;
			}
		}
		return array;
	}

	/// <summary>
	/// Joins items with ';', each carrying the same prefix; returns an empty string when there are
	/// no items.
	/// </summary>
	internal string BuildItemsText()
	{
		string end;
		StringBuilder stringBuilder = new StringBuilder(256);
		bool flag = true;
		foreach (string item in this.GetItems())
		{
			bool flag1 = !flag;
			if (flag1)
			{
				stringBuilder.Append(';');
			}
			flag = false;
			stringBuilder.Append(StringTable.Get(-1129070556));
			stringBuilder.Append(item);
		}
		end = stringBuilder.ToString();
		return end;
	}

	internal void AppendItems(StringBuilder value)
	{
		bool flag = true;
		foreach (string item in this.GetItems())
		{
			bool flag1 = !flag;
			if (flag1)
			{
				value.Append(StringTable.Get(-1129070579));
			}
			flag = false;
			value.Append(StringTable.Get(-1129070556));
			value.Append(item);
		}
	}

	public override string ToString()
	{
		string str;
		StringBuilder stringBuilder = new StringBuilder(256);
		stringBuilder.Append(this.GetName());
		stringBuilder.Append(StringTable.Get(-1129070572));
		this.AppendItems(stringBuilder);
		stringBuilder.Append(')');
		str = stringBuilder.ToString();
		return str;
	}

	internal FilterSpec ToDescriptor()
	{
		string str = this.BuildItemsText();
		FilterSpec item = new FilterSpec(this.GetName(), str);
		return item;
	}

	[Serializable]
	private sealed partial class SelectorCache
	{
		public static readonly ProfileSpec.SelectorCache Instance;

		public static Func<string, string> trimSelector;

		public static Func<string, string> normalizeSelector;

		public static Func<string, string> casingSelector;

		public static Func<string, bool> nonEmptyFilter;

		static SelectorCache()
		{
			ProfileSpec.SelectorCache.Instance = new ProfileSpec.SelectorCache();
		}

		public SelectorCache()
		{
		}

		internal string Trim(string item)
		{
			return item.Trim();
		}

		/// <summary>
		/// Drops the leading wildcard and dot, so "*.txt" and ".txt" both become "txt".
		/// </summary>
		internal string Normalize(string item)
		{
			return item.TrimStart('*', '.');
		}

		internal string LowerCase(string item)
		{
			return item.ToLowerInvariant();
		}

		internal bool IsNonEmpty(string item)
		{
			return item.Length != 0;
		}
	}
}
