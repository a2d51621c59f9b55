/*
 * Turns an object into dBASE fields by reflection. The constructor runs once per type and collects
 * each public instance property or field that has an export attribute, together with the writer
 * that attribute supplies. The length, header and value members then walk that one list in the
 * same order, so the header descriptors and the record bytes line up.
 */
namespace Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.Writers
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    using Solvotia.Prometheus.Infrastructure.Library.Utility.DBFExporter.ExportAsAttributes;

    /// <summary>
    /// Writes the public properties and fields of a type that carry an export attribute, in the
    /// order they are declared, each through the writer its attribute gives.
    /// </summary>
    public class ContentWriter : IWriter
    {
        private readonly List<KeyValuePair<MemberInfo, IWriter>> _writers = new List<KeyValuePair<MemberInfo, IWriter>>();

        public ContentWriter(Type contentType)
        {
            var members = contentType.GetMembers(BindingFlags.Public | BindingFlags.Instance)
                .Where(member => member is PropertyInfo || member is FieldInfo)
                .OrderBy(member => member.MetadataToken);
            foreach (var member in members)
            {
                // A member with several export attributes gets one writer per attribute, so it is
                // written that many times.
                foreach (ExportToDBFAttributeBase attribute in member.GetCustomAttributes(typeof(ExportToDBFAttributeBase), true))
                {
                    _writers.Add(new KeyValuePair<MemberInfo, IWriter>(member, attribute.GetWriter()));
                }
            }
        }

        public short FieldTotalLength
        {
            get { return (short)_writers.Sum(writer => writer.Value.FieldTotalLength); }
        }

        public byte FieldCount
        {
            get { return (byte)_writers.Sum(writer => writer.Value.FieldCount); }
        }

        public void WriteHeader(Stream toStream, Int32 offsetInRecord, NamingParameters namingParameters)
        {
            foreach (var writer in _writers)
            {
                writer.Value.WriteHeader(toStream, offsetInRecord, namingParameters);
                // Each child starts where the previous one ends: from offset 1, a first writer 10
                // bytes long puts the second at 11.
                offsetInRecord += writer.Value.FieldTotalLength;
            }
        }

        public void WriteValue(object value, StreamWriter streamWriter)
        {
            foreach (var writer in _writers)
            {
                // A null object still runs every child writer, each getting null, so the record
                // keeps its full length.
                writer.Value.WriteValue(value == null ? null : GetMemberValue(writer.Key, value), streamWriter);
            }
        }

        private static object GetMemberValue(MemberInfo member, object content)
        {
            var property = member as PropertyInfo;
            // Properties are read with no index arguments.
            return property != null ? property.GetValue(content, null) : ((FieldInfo)member).GetValue(content);
        }
    }
}
