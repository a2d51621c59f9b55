using System;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Practices.CompositeUI;
using Npgsql;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Database;
using Solvotia.Prometheus.Infrastructure.Library.Services.Database;

namespace Solvotia.Prometheus.Tests.JuristSuits
{
    /// <summary>
    /// A debtor of the tests' own beside the sample (whose months other areas' suits claim): account 3201 at ул. Ленина,
    /// д. 5, кв. 7 of person 3211, charged 1000 for heating and 500 for hot water each month of 06.2023–05.2024 and paid
    /// 3000 on 15.12.2023, so it owes 08.2023–05.2024 (15000); the heat region's last charged month is 05.2024. The
    /// account, its charges, payments and suits go when the test ends.
    /// </summary>
    internal sealed class DebtorWorld : IDisposable
    {
        public const long Account = 3201;
        public const string Flat = "Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5,кв. 7";

        private readonly IDataAccessService _data = new WorkItem().Services.AddNew<DataAccessService, IDataAccessService>();

        public DebtorWorld()
        {
            Dispose();
            Sql(@"INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday, passportseries, passportnumber)
                    VALUES (3211, 'Лебедев', 'Андрей', 'Викторович', '1980-05-05', '0504', '123456');
                INSERT INTO public.accounts (accountid, addressobjectid, opened) VALUES (3201, @flat, '2020-01-01');
                INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES ('010320100001', 3201, 1, 1);
                INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start) VALUES (3201, 3211, '2020-01-01');
                INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, date, sourceid) VALUES
                  (3201, 5, '2024-05-31', 1), (3202, 1, '2023-12-15', 1);
                INSERT INTO calculations.charges (transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid, date,
                    target_month, period_start_date, period_end_date, amount)
                  SELECT 1, 3201, 3201, s.id, 1, m, m, m, (m + interval '1 month - 1 day')::date, s.amount
                  FROM generate_series('2023-06-01'::date, '2024-05-01', '1 month') m, (VALUES (1, 1000), (9, 500)) s(id, amount);
                INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, scopeid, date, amount)
                  VALUES (3, 3201, 1, 1, 3202, 1, '2023-12-15', 3000);");
        }

        public void Dispose()
        {
            Sql(@"DELETE FROM jurist.suits WHERE account_id = 3201;
                DELETE FROM jurist.debt_list WHERE accountid = 3201;
                DELETE FROM registers.transaction_registers WHERE transactionregisterid IN (3201, 3202);
                DELETE FROM public.flat_lodgers WHERE accountid = 3201;
                DELETE FROM public.account_full_numbers WHERE accountid = 3201;
                DELETE FROM public.accounts WHERE accountid IN (3201, 3202);
                DELETE FROM public.physical_persons WHERE physicalpersonid = 3211;");
        }

        public object Scalar(string sql, params object[] values)
        {
            NpgsqlCommand command = _data.GetSqlStringCommand(sql);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i]);
            return _data.ExecuteScalar(command);
        }

        private void Sql(string sql)
        {
            NpgsqlCommand command = _data.GetSqlStringCommand(sql);
            command.Parameters.AddWithValue("flat", Flat);
            _data.ExecuteNonQuery(command);
        }

        /// <summary>
        /// Lets the screen's timers and events run until the condition holds (two seconds at most).
        /// </summary>
        public static void Wait(Func<bool> done)
        {
            for (int i = 0; i < 40 && !done(); i++)
            {
                Thread.Sleep(50);
                Application.DoEvents();
            }
        }
    }
}
