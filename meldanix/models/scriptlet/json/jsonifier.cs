using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text;

using meldanix.helpers.externalinterfaces;

namespace meldanix.models.scriptlet.json
{
	/// <summary>
	///  A JSON convertor class.
	/// </summary>
	static class Jsonifier
	{
		/// <summary>
		/// Main method used to convert a .NET object into a JSON string
		/// </summary>
		/// <param name="o">The object to convert to JSON.</param>
		/// <returns>A JSON formatted string.</returns>
		public static string ToJson(this object o)
		{
			// Null also becomes null for null fields, list items and dictionary values.
			if (o == null)
			{
				return "null";
			}

			Type t = o.GetType();

			// Primitive types

			if (t == typeof(Boolean))
			{
				return BooleanToString((Boolean)o);
			}

			// The invariant culture keeps "." as the decimal separator whatever the user's locale,
			// so 1.5 never becomes "1,5".
			if (t == typeof(double))
			{
				return DoubleToString((double)o);
			}

			// Signed types widen to Int64 and unsigned ones to UInt64, so one formatter serves
			// each sign.
			if (t == typeof(Int16))
			{
				return IntToString((Int16)o);
			}

			if (t == typeof(Int32))
			{
				return IntToString((Int32)o);
			}

			if (t == typeof(Int64))
			{
				return IntToString((Int64)o);
			}

			if (t == typeof(UInt16))
			{
				return UIntToString((UInt16)o);
			}

			if (t == typeof(UInt32))
			{
				return UIntToString((UInt32)o);
			}

			if (t == typeof(UInt64))
			{
				return UIntToString((UInt64)o);
			}

			if (t == typeof(String))
			{
				return StringToString((String)o);
			}

			if (t == typeof(Char))
			{
				return CharToString((Char)o);
			}

			if (t == typeof(DateTime))
			{
				return DateTimeToString((DateTime)o);
			}

			if (t == typeof(asapi.DateTime))
			{
				return DateTimeToString((asapi.DateTime)o);
			}

			if (t == typeof(Single) || t == typeof(Byte) || t == typeof(SByte) || t == typeof(Decimal))
			{
				return Convert.ToString(o, CultureInfo.InvariantCulture);
			}

			// Enums are written by name as a quoted string, e.g. a member Red gives "Red" in
			// quotes.
			if (t.IsEnum)
			{
				return StringToString(o.ToString());
			}

			// Now, go for the buffet of objects: IList, IDictionary, or plain old Objects.

			IList l = o as IList;
			// Arrays implement IList and so become JSON arrays.
			if (l != null)
			{
				return ListToString(l);
			}

			IDictionary d = o as IDictionary;
			if (d != null)
			{
				return DictionaryToString(d);
			}

			return ObjectToString(t, o);
		}

		private static string BooleanToString(Boolean b)
		{
			return b == false ? "false" : "true";
		}

		private static string DoubleToString(double d)
		{
			return Convert.ToString(d, CultureInfo.InvariantCulture);
		}

		private static string IntToString(Int64 i)
		{
			return Convert.ToString(i, CultureInfo.InvariantCulture);
		}

		private static string UIntToString(UInt64 u)
		{
			return Convert.ToString(u, CultureInfo.InvariantCulture);
		}

		private static string StringToString(String s)
		{
            // Backslashes are escaped first, so the backslashes added for quotes and newlines are
            // not doubled again. Carriage returns are removed rather than escaped.
            return "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n").Replace("\r", "") + "\"";
		}

		private static string CharToString(Char c)
		{
			return "\"" + c.ToString() + "\"";
		}

		private static string DateTimeToString(DateTime dt)
		{
			return UtilityFunctions.IsoDateString(dt);
		}

		private static string DateTimeToString(asapi.DateTime dt)
		{
			DateTime systemDateTime = DateTimeUtilities.ToSystemDateTime(dt);
			return DateTimeToString(systemDateTime);
		}
		

		/// <summary>
		/// Serializes any arbitrary object into JSON, as best it can.
		/// Attempts to serialize public fields only.
		/// </summary>
		/// <param name="type">The Type of the object.</param>
		/// <param name="o">The object to serialize.</param>
		/// <returns>A JSON serialization of the input object.</returns>
		private static string ObjectToString(Type type, object o)
		{
			StringBuilder sb = new StringBuilder();

			sb.Append("{");

			// GetMembers returns only public members. Properties and non-public fields are left
			// out, so an object with no public fields gives "{}".
			foreach (MemberInfo m in type.GetMembers())
			{
				if (m.MemberType == MemberTypes.Field)
				{
					object val = type.InvokeMember(m.Name,
						BindingFlags.GetField,
						null, o, new object[] { });

					string json = ToJson(val);

					if (json != null)
					{
						// A length above 1 means an entry already follows "{", so commas go only
						// between entries.
						if (sb.Length > 1)
						{
							sb.Append(",");
						}
						// Field names are written without quotes, e.g. {count:3}, so the consumer
						// must accept unquoted keys.
						sb.Append(m.Name);
						sb.Append(":");
						sb.Append(json);
					}
				}
			}

			sb.Append("}");

			return sb.ToString();
		}

		/// <summary>
		/// Serializes an array of .NET objects into a JSON array
		/// </summary>
		/// <param name="list">The IList to be converted. An example implementation could be a System.Collections.ArrayList</param>
		/// <returns>Json formatted array of in input IList.</returns>
		private static string ListToString(IList list)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("[");
			foreach (object o in list)
			{
				if (sb.Length > 1)
				{
					sb.Append(",");
				}
				sb.Append(ToJson(o));
			}
			sb.Append("]");

			return sb.ToString();
		}

		/// <summary>
		/// Converts an IDictionary into Json notation
		/// </summary>
		/// <param name="dict">IDictionary collection, example is SortedList</param>
		/// <returns>Json formatted string from an IDictionary.  Keys are flattened by using the ToString() member.</returns>
		private static string DictionaryToString(IDictionary dict)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("{");
			foreach (Object key in dict.Keys)
			{
				if (sb.Length > 1)
				{
					sb.Append(",");
				}

				// Keys are flattened with ToString and also left unquoted, e.g. key 5 with value
				// true gives {5:true}.
				sb.Append(key.ToString());
				sb.Append(":");
				sb.Append(ToJson(dict[key]));
			}
			sb.Append("}");
			return sb.ToString();
		}
	}
}
