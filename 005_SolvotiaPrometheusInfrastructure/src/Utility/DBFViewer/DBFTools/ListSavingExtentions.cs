/*
 * Extension helpers that move lists between text, binary files and DataTables. Binary save and
 * load use BinaryFormatter, and loading goes through the nested binder, which admits only types
 * built from T. Table conversion either asks ITableSavable items for column types and row arrays,
 * or reads public properties by reflection. LoadBin and FromTable clear and refill the list passed
 * in, and return that same list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFViewer.DBFTools
{
	using System.Text;

	public static class ListSavingExtentions
	{
		public static void SaveToFile(this string text, string filename)
		{
			using (var f = new StreamWriter(filename, false, Encoding.GetEncoding(1251)))
			{
				f.Write(text);
			}
		}

		/// <summary>
		/// A List copy is serialized, so the cast to List&lt;T&gt; in LoadBin matches what was
		/// written.
		/// </summary>
		public static void SaveBin<T>(this IEnumerable<T> set, string fileName)
		{
			using (var fs = File.Create(fileName))
			{
				var bf = new BinaryFormatter();

				bf.Serialize(fs, new List<T>(set));
			}
		}

		public static List<T> LoadBin<T>(this List<T> list, string fileName)
		{
			List<T> loaded;

			using (var fs = File.OpenRead(fileName))
			{
				var formatter = new BinaryFormatter { Binder = new ListBinder<T>() };

				loaded = (List<T>)formatter.Deserialize(fs);
			}

			// The target list is changed only after deserialization succeeds, so a failure leaves
			// it as it was.
			list.Clear();
			list.AddRange(loaded);

			return list;
		}

		public static DataTable SavableToTable<T>(this IEnumerable<T> list)
			where T : ITableSavable<T>, new()
		{
			var table = new DataTable();
			var columnIdexer = 0;

			var item = new T();

// ReSharper disable AccessToModifiedClosure
			table.Columns.AddRange(item.GetColumnTypes().Select(type => new DataColumn("N" + columnIdexer++, type)).ToArray());
// ReSharper restore AccessToModifiedClosure
			
			table.AddRows(list.Select(item1 => item1.GetRowArray()));
			return table;
		}

		/// <summary>
		/// Convert a List {T} to a table
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="list">List of T data</param>
		/// <returns>DataTable of T data</returns>
		public static DataTable ToTable<T>(this IEnumerable<T> list)
		{
			System.Reflection.PropertyInfo[] infos = typeof(T).GetProperties();
			// Getters are built once per property and reused for every record, and row values
			// follow the same property order as the columns.
			var getters = Array.ConvertAll(infos,prop => new Func<object, object>(obj => prop.GetValue(obj, null)));

			var table = new DataTable().AddColumns(infos.Select(prop => new DataColumn(prop.Name, prop.PropertyType)));
			table.AddRows(list.Select(record => Array.ConvertAll(getters, getter => getter(record))));

			return table;
		}

		public static List<T> FromTable<T>(this List<T> list, DataTable table)
			where T : ITableSavable<T>, new()
		{
			list.Clear();
			list.AddRange(table.RowsList().Select(CreateFromRow<T>));

			return list;
		}

		private static T CreateFromRow<T>(DataRow row) where T : ITableSavable<T>, new()
		{
			var item = new T();
			// The fresh item serves only as a parser; the object returned by ParseRow is what goes
			// into the list.
			return item.ParseRow(row.ItemArray);
		}

		/// <summary>
		/// Admits arrays by element type; closed List, Nullable or own-assembly generics whose
		/// arguments all pass; and T, primitives, enums, string, decimal, DateTime, DateTimeOffset,
		/// TimeSpan, Guid and T's own-assembly types.
		/// </summary>
		private sealed class ListBinder<T> : SerializationBinder
		{
			public override Type BindToType(string assemblyName, string typeName)
			{
				// With throwOnError set to false, an unknown name ends in the same
				// SerializationException as a disallowed type.
				var type = Type.GetType(typeName + ", " + assemblyName, false);

				if (type == null || !IsAllowed(type))
				{
					throw new SerializationException("Type is not allowed: " + typeName);
				}

				return type;
			}

			private static bool IsAllowed(Type type)
			{
				if (type.IsArray)
				{
					return IsAllowed(type.GetElementType());
				}

				if (type.IsGenericType && !type.IsGenericTypeDefinition)
				{
					var definition = type.GetGenericTypeDefinition();
					if (definition == typeof(List<>) || definition == typeof(Nullable<>) || IsOwnType(definition))
					{
						return type.GetGenericArguments().All(IsAllowed);
					}

					return false;
				}

				return type == typeof(T)
					|| type.IsPrimitive
					|| type.IsEnum
					|| type == typeof(string)
					|| type == typeof(decimal)
					|| type == typeof(DateTime)
					|| type == typeof(DateTimeOffset)
					|| type == typeof(TimeSpan)
					|| type == typeof(Guid)
					|| IsOwnType(type);
			}

			private static bool IsOwnType(Type type)
			{
				var ownAssembly = typeof(T).Assembly;
				// When T lives in the core library, no type counts as its own; for T = int, this
				// keeps List<int> from admitting every core-library type.
				return ownAssembly != typeof(object).Assembly && type.Assembly == ownAssembly;
			}
		}
	}
}
