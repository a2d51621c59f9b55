/*
 * Contract for a DBF export column writer: it reports its field count and total width, writes its
 * header descriptors at an offset within the record, then writes values.
 */
using System.IO;

namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers
{
	using System;

	public interface IWriter
	{
		short FieldTotalLength { get;  }
		byte FieldCount { get; }

		void WriteHeader(Stream toStream, Int32 offsetInRecord, NamingParameters namingParameters);
		void WriteValue(object value, StreamWriter streamWriter);
	}
}
