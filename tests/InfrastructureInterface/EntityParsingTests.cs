/*
 * Tests how entities are read from database rows and compared. Most tests build a one-row reader
 * with Row and pass it to an entity's GetObjFromDataReader, then check which fields are filled and
 * how out-of-range or null dates turn into the marker dates. The address object type test reads a
 * joined row through a column prefix. The last test checks that value equality and hash codes
 * follow the fields.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Registers;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;
using Xunit;

namespace Solvotia.Prometheus.Tests.InfrastructureInterface
{
    public class EntityParsingTests
    {
        /// <summary>
        /// Takes name/value pairs, for example ("number", 3, "isact", true), and gives a reader
        /// already moved to its single row. An odd count of arguments fails on the missing value.
        /// </summary>
        private static IDataReader Row(params object[] columnsAndValues)
        {
            var table = new DataTable();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                object value = columnsAndValues[i + 1];
                // A DBNull value has no column type of its own, so its column is typed DateTime.
                // Every other column takes the type of its value, so 3 gives an Int32 column and
                // 42L an Int64 one.
                table.Columns.Add((string)columnsAndValues[i], value == DBNull.Value ? typeof(DateTime) : value.GetType());
            }
            var row = table.NewRow();
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                // Pair i/2 fills column i/2; for example, i = 4 fills column 2.
                row[i / 2] = columnsAndValues[i + 1];
            }
            table.Rows.Add(row);
            var reader = table.CreateDataReader();
            // Without this Read, the parser would have no current row to read.
            reader.Read();
            return reader;
        }

        [Fact]
        public void PhysicalPersonRowFillsDatesWithTheMarkersForUnsetValues()
        {
            var person = PhysicalPerson.GetObjFromDataReader(Row(
                "physicalpersonid", 42L,
                "surname", "Иванов",
                "birthday", new DateTime(1850, 5, 1),
                "deathdate", DBNull.Value,
                "passportgavedate", new DateTime(1700, 1, 1)));

            Assert.Equal(42L, person.Id);
            Assert.Equal("Иванов", person.Surname);
            // A birthday of 1850-05-01 is read back as 1900-01-01.
            Assert.Equal(new DateTime(1900, 1, 1), person.Birthday);
            // A DBNull death date becomes the upper marker date, which displays as an empty
            // string.
            Assert.Equal(Base.DatePeriodMax, person.DeathDate);
            // A passport date of 1700-01-01 is read back as the lower marker date.
            Assert.Equal(Base.DatePeriodMin, person.PassportGaveDate);
            Assert.Equal(string.Empty, Base.GetShortDateByDispayLimit(person.DeathDate));
        }

        [Fact]
        public void RecalculationRegisterRowCarriesTheRegisterAndTheTypeFlags()
        {
            var details = RecalculationRegisterDetails.GetObjFromDataReader(Row(
                "transactionregisterid", 7L,
                "number", 3,
                "recalculationtypeid", (long)RecalculationTypeValue.RecalcToAccrualPenalty19,
                "recalculationreasonid", RecalculationReason.ReasonByOldYears,
                "periodstartdate", new DateTime(2024, 1, 1),
                "isact", true));

            Assert.Equal(7L, details.TransactionRegister.Id);
            // A register read from a row is not new.
            Assert.False(details.IsNew);
            Assert.True(details.RecalculationType.IsRecalcToAccrualPenalty);
            Assert.False(details.RecalculationType.IsRecalcToPaymentPenalty);
            Assert.Equal(RecalculationReason.ReasonByOldYears, details.RecalculationReason.Id);
            Assert.Equal(new DateTime(2024, 1, 1), details.PeriodStartDate);
            Assert.True(details.IsAct);
        }

        [Fact]
        public void AnAddressObjectTypeFromAJoinedRowReadsEveryColumnWithItsPrefix()
        {
            var table = new DataTable();
            table.Columns.Add("t_addressobjecttypeid", typeof(long));
            table.Columns.Add("t_addressobjectlevelid", typeof(long));
            table.Columns.Add("t_name", typeof(string));
            table.Rows.Add(5L, 3L, "улица");

            // Reads row 0, taking each column name with the "t_" prefix.
            var type = new AddressObjectType(table, 0, "t_");

            Assert.Equal(5L, type.AddressObjectTypeid);
            Assert.Equal(3L, type.AddressObjectLevelId);
            Assert.Equal("улица", type.Name);
        }

        [Fact]
        public void EntitiesHoldingTheSameValuesAreEqualAndHashAlike()
        {
            // A copy of a group of filters holds the same values, so it is equal until one of them changes.
            var group = new FiltersGroup { ReportTitleName = "Должники", DebtMin = 5000 };
            // MemberwiseClone is protected, so it is called through reflection. It gives a shallow
            // copy with the same field values.
            var copy = (FiltersGroup)typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(group, null);
            Assert.True(group.Equals(copy));
            Assert.Equal(group.GetHashCode(), copy.GetHashCode());
            copy.DebtMin = 6000;
            // Changing one field of the copy makes it unequal to the original.
            Assert.False(group.Equals(copy));

            // A subcategory without a second description is found in a set that holds an equal one.
            var subCategories = new HashSet<JuristSettingValueSubCategory> { new JuristSettingValueSubCategory { mssc_id = "writ_max", mssc_description = "Наибольшая цена" } };
            Assert.Contains(new JuristSettingValueSubCategory { mssc_id = "writ_max", mssc_description = "Наибольшая цена" }, subCategories);
        }
    }
}
