/*
 * Holds reference values and editable temporary values, each read from one database row by column
 * name. TempValuesRefValues carries an Id, a Name returned by ToString, and an Abbr. TempValues
 * carries an address, a period, a current and a new value, and flags. Objects built by the
 * TempValues reader are marked as not new, while ones built by the default constructor are new.
 * Clone goes through the copy constructor.
 */
using System;
using System.Data;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common
{
    public class TempValuesRefValues
    {
        public TempValuesRefValues Clone()
        {
            return new TempValuesRefValues
            {
                Id = (int)this.Id,
                Abbr = this.Abbr,
                Name = this.Name,
            };
        }

        /// <summary>
        /// Compares by Id only. This overload is protected and does not override object.Equals, so
        /// outside callers still get the inherited equality.
        /// </summary>
        protected bool Equals(TempValuesRefValues other)
        {
            return Id.Equals(other.Id);
        }

        public override int GetHashCode()
        {
            // The hash is taken from Abbr, or 0 when Abbr is null.
            return Abbr == null ? 0 : Abbr.GetHashCode();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Abbr { get; set; }

        public static TempValuesRefValues GetObjFromDataReader(IDataReader dr)
        {
            var res = new TempValuesRefValues();

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "sq_type_id":
                        // Unboxing requires a non-NULL 32-bit integer column. The two string
                        // columns likewise throw InvalidCastException on NULL.
                        res.Id = (int)dr[i];
                        break;
                    case "sq_value":
                        res.Name = (string)dr[i];
                        break;
                    case "sq_replacer":
                        res.Abbr = (string)dr[i];
                        break;
                }
            }

            return res;
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class TempValues : BusinessObject
    {

        /// <summary>
        /// Copies only the properties listed. Command and Result are not assigned here, so they
        /// stay null in the copy.
        /// </summary>
        public TempValues(TempValues tv)
        {
            Address = tv.Address;
            PeriodStartDate = tv.PeriodStartDate;
            PeriodEndDate = tv.PeriodEndDate;
            Value = tv.Value;
            NewValue = tv.NewValue;
            Name = tv.Name;
            Abbr = tv.Abbr;
            IsToday = tv.IsToday;
            IsNew = tv.IsNew;
        }

        public TempValues()
        {
            // Objects built here default to IsNew, and the reader turns the flag off for rows
            // loaded from the database.
            IsNew = true;
        }

        public DateTime PeriodStartDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public string Command { get; private set; }
        public string Result { get; private set; }
        public string Address { get; set; }
        public string Name { get; set; }
        public string Abbr { get; set; }
        public decimal Value { get; set; }
        public decimal NewValue { get; set; }
        public bool IsToday { get; private set; }
        public bool IsNew { get; set; }

        public static TempValues GetObjFromDataReader(IDataReader dr)
        {
            var res = new TempValues {IsNew = false};

            for (int i = 0; i < dr.FieldCount; i++)
            {
                switch (dr.GetName(i))
                {
                    case "command":
                        // A DBNull value is not a string, so it falls back to the empty string.
                        res.Command = dr[i] as string ?? "";
                        break;
                    case "result":
                        res.Result = dr[i] as string ?? "";
                        break;
                    case "o_address":
                        // Address, name, abbreviation, value and the today flag are cast without a
                        // NULL check, so those columns must be non-NULL in the row.
                        res.Address = (string)dr[i];
                        break;
                    case "o_periodstartdate":
                        // The period dates arrive as text and are parsed with the current culture.
                        // NULL throws InvalidCastException, and text the parser cannot read throws
                        // FormatException.
                        res.PeriodStartDate = DateTime.Parse((string)dr[i]);
                        break;
                    case "o_periodenddate":
                        res.PeriodEndDate = DateTime.Parse((string)dr[i]);
                        break;
                    case "o_value":
                        res.Value = (decimal)dr[i];
                        break;
                    case "o_name":
                        res.Name = (string)dr[i];
                        break;
                    case "o_abbr":
                        res.Abbr = (string)dr[i];
                        break;
                    case "o_is_today":
                        res.IsToday = (bool)dr[i];
                        break;
                }
            }
            return res;
        }

        public override object Clone()
        {
            // The copy is returned typed as object, so callers cast it back to TempValues.
            TempValues clone = new TempValues(this);

            return clone;
        }
    }
}
