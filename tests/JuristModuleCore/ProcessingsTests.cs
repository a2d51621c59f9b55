/*
 * Runs the real SuitService over the real DataAccessService, so these tests need the database
 * loaded with its sample jurist data. NewSuitService builds a fresh root work item on every call,
 * so no state carries between calls. The debtor-list test also feeds its own output back in, to
 * show the processing's result is stable under a second pass.
 */
using System.Data;
using System.Linq;
using Microsoft.Practices.CompositeUI;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Jurist;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Jurist;
using Xunit;

namespace Solvotia.Prometheus.Tests.JuristModuleCore
{
    /// <summary>
    /// The lawyers' two processings of the bailiffs' debtor lists, through Infrastructure.Library's SuitService on the sample suits of
    /// database/070_jurist_processings.sql, the accounts' other suits of 981_sample_jurist.sql counted in their debt.
    /// </summary>
    public class ProcessingsTests
    {
        private static ISuitService NewSuitService()
        {
            var root = new WorkItem();
            // DataAccessService is registered before SuitService is created in the same work item,
            // so that the suit service has a data access service to use.
            root.Services.AddNew<DataAccessService, IDataAccessService>();
            return root.Services.AddNew<SuitService, ISuitService>();
        }

        [Fact]
        public void TheDebtorsListGetsTheCurrentDebtsOfTheSuitsItsLinesFind()
        {
            // A header and four lines. The first is found by enforcement number, the second by
            // case number, the third by name and birth date, and the fourth matches nothing.
            string[] list =
            {
                "№;Номер ИП;Дата возбуждения;Тип ИД;Номер дела;Номер ИД;Дата ИД;Должник;Др. должника;Адрес;Сумма долга;Взыскатель;ОСП;Дата акта",
                "1;15230/23/66001-ИП;01.02.2024;ИЛ;;ФС 1;01.01.2024;Сидоров П.И.;;;100;ТС;ОСП 1;",
                "2;;;;2-2210/2023;;;;;;;;;",
                "3;;;;;;;Сидорова Анна Викторовна;02.11.1978;;;;;",
                "4;;;;;;;Никто;;;;;;"
            };
            bool ok;

            string[] result = NewSuitService().ShowCurrentDebtOfDebtorsList(list, out ok);

            Assert.True(ok);
            // The header line gains three column headings after a semicolon.
            Assert.Equal(list[0] + ";Долг по делу;Долг по лицевому;Лицевой счёт", result[0]);
            Assert.Equal(list[1] + ";43110.75;80059.31;010000100001", result[1]);
            Assert.Equal(list[2] + ";14224.00;38114.49;010000200001", result[2]);
            // The third line, found by name and birth date, gets the same debts and account as the
            // first line, found by enforcement number.
            Assert.Equal(list[3] + ";43110.75;80059.31;010000100001", result[3]);
            // A line that matches no suit still gets its three fields, left empty, so every line
            // keeps the same column count.
            Assert.Equal(list[4] + ";;;", result[4]);

            // Lines that already end in the three result columns come back identical on a second
            // pass, rather than gaining three more columns.
            string[] again = NewSuitService().ShowCurrentDebtOfDebtorsList(result, out ok);

            Assert.Equal(result, again);
        }

        [Fact]
        public void ThePropertyListGetsTheAddressOfEachDebtorInItsOrder()
        {
            // Each line is "key = value" pairs joined by "~"; the first line has an empty
            // enforcement number.
            string[] list =
            {
                "number_ex = ~ debtor_fio = Кузнецов Олег Сергеевич~ debtor_born = 30.07.1969",
                "number_ex = 15230/23/66001-ИП~ debtor_fio = Сидоров П.И.~ debtor_born = 01.01.1900",
                "number_ex = 1/23/66001-ИП~ debtor_fio = Сидоров Пётр Иванович~ debtor_born = 01.01.1980"
            };
            bool ok;

            DataTable addresses = NewSuitService().AddressesSearchOfDebtorsList(list, out ok);

            Assert.True(ok);
            // One row per input line in input order. A line with no match yields an empty string,
            // so rows stay aligned with the lines.
            Assert.Equal(new[] { "г. Энск, ул. Мира, д. 17, кв. 3", "г. Энск, ул. Ленина, д. 5, кв. 12", "" },
                addresses.Rows.Cast<DataRow>().Select(row => (string)row[0]));
        }
    }
}
