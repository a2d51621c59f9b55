using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using Npgsql;
using NpgsqlTypes;
using Solvotia.Prometheus.Infrastructure.Interface;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Exchange;
using Solvotia.Prometheus.Infrastructure.Interface.Services;
using Solvotia.Prometheus.Infrastructure.Interface.Services.Common;
using Solvotia.Prometheus.Infrastructure.Library.Services.Constants;
using Address = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.Address;
using HeatRegion = Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common.HeatRegion;


namespace Solvotia.Prometheus.BillingCenterModule.Services
{
    /// <summary>
    /// Сервис социальных способов оплаты и обмена данными по субсидиям
    /// </summary>
    internal class SocialPaymentService : BasePrometheusService, ISocialPaymentService
    {
        /// <summary>
        /// Выборка социального способа оплаты по Id
        /// </summary>
        /// <param name="socialPaymentWayId">Id</param>
        /// <returns>Социальный способ оплаты</returns>
        public SocialPaymentWay GetSocialPaymentWay(long socialPaymentWayId)
        {
            var cmd = GetStoredProcCommand("GetSocialPaymentWay");
            cmd.Parameters.Add(new NpgsqlParameter {ParameterName = "_socialPaymentWayId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = socialPaymentWayId});
            try
            {
                ReadOnlyCollection<SocialPaymentWay> list = GetObjectsFromDataReader(cmd, GetSocialPaymentWayFromDataReader, true);
                // When nothing matches, a new default object is returned instead of null. Callers
                // must recognise "not found" by its contents, not by a null check.
                return (list.Count > 0) ? list[0] : new SocialPaymentWay();
            }
            catch (Exception ex)
            {
                // Errors are shown and swallowed; the caller receives the same default object as
                // for "not found".
                ShowError(ex, null);
                return new SocialPaymentWay();
            }
        }

        /// <summary>
        /// Выборка социального способа оплаты по имени
        /// </summary>
        /// <param name="name">Имя</param>
        /// <returns>Социальный способ оплаты</returns>
        public SocialPaymentWay GetSocialPaymentWay(string name)
        {
            var cmd = GetStoredProcCommand("GetSocialPaymentWay");
            cmd.Parameters.Add(SqlParameters.AddNameText(name));
            try
            {
                ReadOnlyCollection<SocialPaymentWay> list = GetObjectsFromDataReader(cmd, GetSocialPaymentWayFromDataReader, true);
                // Same lookup procedure as the id overload, keyed by name instead. An empty result
                // gives a default object, not null.
                return (list.Count > 0) ? list[0] : new SocialPaymentWay();
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new SocialPaymentWay();
            }
        }

        /// <summary>
        /// Выборка социальных способов оплаты (SELECT)
        /// </summary>
        /// <returns>Социальные способы оплаты</returns>
        public IEnumerable<SocialPaymentWay> GetSocialPaymentWays()
        {
            var cmd = GetStoredProcCommand("GetSocialPaymentWays");
            try
            {
                // The read-only collection from the reader is returned as is. On error an empty
                // mutable List is returned instead, so callers should rely only on IEnumerable.
                return GetObjectsFromDataReader(cmd, GetSocialPaymentWayFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new List<SocialPaymentWay>();
            }
        }

        /// <summary>
        /// Создание или обновление социального способа оплаты
        /// </summary>
        /// <param name="socialPaymentWay">Социальный способ оплаты</param>
        public void SaveSocialPaymentWay(SocialPaymentWay socialPaymentWay)
        {
            var cmd = GetStoredProcCommand("addSocialPaymentWay");
            // Id above zero means an existing row and switches to the update procedure with the id
            // as an extra parameter. Zero or the -1 that the readers put in for a NULL id both go
            // to add, so such an object is inserted as new.
            if (socialPaymentWay.Id > 0)
            {
                cmd = GetStoredProcCommand("updateSocialPaymentWay");
                cmd.Parameters.Add(new NpgsqlParameter {ParameterName = "_socialpaymentwayid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = socialPaymentWay.Id});
            }
            // socialPaymentWay must not be null. The property reads here run before the try, so a
            // null argument throws to the caller instead of being shown.
            cmd.Parameters.Add(SqlParameters.AddNameText(socialPaymentWay.Name));
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_socialpaymentwaytypeid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = socialPaymentWay.SocialPaymentWayTypeId });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_code", NpgsqlDbType = NpgsqlDbType.Integer, Value = socialPaymentWay.Code });

            try
            {
                // Any value the add or update procedure returns is discarded. Success or failure
                // is visible only through the error shown, since the method returns nothing.
                ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
        }

        /// <summary>
        /// Выборка типа социального способа оплаты по Id
        /// </summary>
        /// <param name="socialPaymentWayTypeId">Id</param>
        /// <returns>Тип социального способа оплаты</returns>
        public SocialPaymentWayType GetSocialPaymentWayType(long socialPaymentWayTypeId)
        {
            var cmd = GetStoredProcCommand("GetSocialPaymentWayType");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_socialPaymentWayTypeId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = socialPaymentWayTypeId });
            try
            {
                ReadOnlyCollection<SocialPaymentWayType> list = GetObjectsFromDataReader(cmd, GetSocialPaymentWayTypeFromDataReader, true);
                // No match yields a default SocialPaymentWayType, never null.
                return (list.Count > 0) ? list[0] : new SocialPaymentWayType();
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new SocialPaymentWayType();
            }
        }

        /// <summary>
        /// Выборка типа социального способа оплаты по имени
        /// </summary>
        /// <param name="name">Имя</param>
        /// <returns>Тип социального способа оплаты</returns>
        public SocialPaymentWayType GetSocialPaymentWayType(string name)
        {
            var cmd = GetStoredProcCommand("GetSocialPaymentWayType");
            cmd.Parameters.Add(SqlParameters.AddNameText(name));
            try
            {
                ReadOnlyCollection<SocialPaymentWayType> list = GetObjectsFromDataReader(cmd, GetSocialPaymentWayTypeFromDataReader, true);
                // Lookup by name through the same procedure as by id; no match yields a default
                // object.
                return (list.Count > 0) ? list[0] : new SocialPaymentWayType();
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new SocialPaymentWayType();
            }
        }

        /// <summary>
        /// Выборка типов социальных способов оплаты (SELECT)
        /// </summary>
        /// <returns>Типы социальных способов оплаты</returns>
        public IEnumerable<SocialPaymentWayType> GetSocialPaymentWayTypes()
        {
            var cmd = GetStoredProcCommand("GetSocialPaymentWayTypes");
            try
            {
                // As with payment ways, an error gives an empty List instead of the read-only
                // collection.
                return GetObjectsFromDataReader(cmd, GetSocialPaymentWayTypeFromDataReader, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new List<SocialPaymentWayType>();
            }
        }


        /// <summary>
        /// Вставка в таблицу расчетов по Получение субсидий
        /// </summary>
        /// <param name="nn1">nn1 - перед * (цифры)</param>
        /// <param name="nn2">nn2 - для банка только цифры Лицевого</param>
        /// <param name="nn3">nn3 - всегда 931</param>
        /// <param name="nn4">nn4 - фамилия</param>
        /// <param name="nn5">nn5 - имя</param>
        /// <param name="nn6">nn6 - очество</param>
        /// <param name="nn7">nn7 - город-улица-дом-квартира разделитель ", "</param>
        /// <param name="nn8">nn8 - начисления-льготы-субсидии (factotopl-lgota-factotoplskidka) формат ввода 19.31-2.85-8.01 сви вычислений по формуле</param>
        /// <param name="nn9">nn9 - начисления-льготы-субсидии (factidgvs-gvslgota-gvssskidka) формат ввода 19.31-2.85-8.01 сви вычислений по формуле</param>
        /// <param name="nn10">nn10 - люди (body)</param>
        /// <param name="nn11">nn11 - Cтоимость м3 ГВС (n11)</param>
        /// <param name="nn12">nn12 - Объем (состояние счетчика в tevlogach),т.е. не начисленный расход, а принятые показания (n12)</param>
        /// <param name="nn13">nn13 - Тариф, ГВС, руб/м3 (n13)</param>
        /// <param name="nn14">nn14 - Факт. начислено, руб  (нет формулу считает система nn16-nn17) (n14)</param>
        /// <param name="nn15">nn15 - Дельта по каждой строке (n15 - nn14)</param>
        /// <param name="nn16">nn16 - Итого факт. начисл. к оплате (n16)</param>
        /// <param name="nn17">nn17 - Итого  начисл. к оплате, согл. с ТШ (n17)</param>
        /// <param name="nn18">nn18 - размер суб. иждив.лицам (day_allow_iligitimate +N_alowance_working_iligitimate)*count_iligitimat и не больше 3.8%</param>
        /// <param name="nn19">nn19 - норматив площади</param>
        /// <param name="nn20">nn20 - % скидки иждив.лицам</param>
        /// <param name="nn21">nn21 - plt%</param>
        /// <param name="nn22">nn22 - plg%</param>
        /// <param name="nn23">nn23 - План-факт ТШ</param>
        /// <param name="nn24">nn24 - {nn24) - подлежит начислениям</param>
        /// <param name="nn25">nn25 - Норматив скидка</param>
        /// <param name="nn26">nn26 - Начислено без учета субсидии</param>
        /// <param name="nn27">nn27 - Дельта по плановым субсидиям</param>
        /// <param name="nn28">nn28 - plg</param>
        /// <param name="nn29">nn29 - итого субсидия</param>
        /// <param name="nn30">nn30 - Дельта по плановым субсидиям</param>
        /// <param name="nn31">nn31 - итого всего</param>
        /// <param name="nn32">nn32 - Дельта</param>
        /// <param name="nn33">nn33 - 29 или 30 заметка аккумулirвать infa</param>
        /// <param name="fileName">Имя файла источника импорта</param>
        /// <param name="fileDate">Дата последней модификации файла</param>
        /// <param name="accountId">Идентификатор лицевого счета, связанного с данными в расчете</param>
        /// <param name="rowindex">Номер строки в файле, из которой берутся данные импорта</param>
        /// <returns>Таблица, указывающая на результат обновления</returns>
        public DataTable InsertObtainSubsidyCharge(string nn1,string nn2, string nn3, string nn4, string nn5, string nn6, string nn7, string nn8, string nn9, double nn10, double nn11, double nn12, double nn13, double nn14, double nn15, double nn16, double nn17, double nn18, double nn19, double nn20, double nn21, double nn22, double nn23, double nn24, double nn25, double nn26, double nn27, double nn28, double nn29, double nn30, double nn31, double nn32, string nn33, string fileName, DateTime fileDate, long accountId, int rowindex)
        {
            // Parameters are bound by name, and the texts nn1..nn9 stay as read from the file. The
            // amounts nn10..nn32 are doubles sent as Numeric, so any binary rounding of the double
            // reaches the database.
            var cmd = GetStoredProcCommand("bank.insertobtainsubsidycharge");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn1", NpgsqlDbType = NpgsqlDbType.Text, Value = nn1 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn2", NpgsqlDbType = NpgsqlDbType.Text, Value = nn2 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn3", NpgsqlDbType = NpgsqlDbType.Text, Value = nn3 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn4", NpgsqlDbType = NpgsqlDbType.Text, Value = nn4 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn5", NpgsqlDbType = NpgsqlDbType.Text, Value = nn5 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn6", NpgsqlDbType = NpgsqlDbType.Text, Value = nn6 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn7", NpgsqlDbType = NpgsqlDbType.Text, Value = nn7 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn8", NpgsqlDbType = NpgsqlDbType.Text, Value = nn8 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn9", NpgsqlDbType = NpgsqlDbType.Text, Value = nn9 });
            // Each double is converted to Numeric on send; a value like 19.31 arrives as the
            // nearest representable double, not necessarily the exact decimal typed in the file.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn10", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn10 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn11", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn11 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn12", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn12 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn13", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn13 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn14", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn14 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn15", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn15 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn16", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn16 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn17", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn17 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn18", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn18 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn19", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn19 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn20", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn20 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn21", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn21 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn22", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn22 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn23", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn23 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn24", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn24 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn25", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn25 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn26", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn26 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn27", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn27 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn28", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn28 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn29", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn29 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn30", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn30 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn31", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn31 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn32", NpgsqlDbType = NpgsqlDbType.Numeric, Value = nn32 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn33", NpgsqlDbType = NpgsqlDbType.Text, Value = nn33 });
            cmd.Parameters.Add(SqlParameters.AddFileName(fileName));
            // NpgsqlDbType.Date sends only the calendar date of fileDate and drops the time of
            // day. Two imports of a file with the same name modified on the same day carry the
            // same key. A delete by file and date removes both.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_fileDate", NpgsqlDbType = NpgsqlDbType.Date, Value = fileDate });
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddRowIndex(rowindex));
            try
            {
                // The charge insert runs inside a transaction opened on the command's own
                // connection, and Commit is reached only after the whole result table has been
                // read. If the procedure or the read throws, Commit is skipped, the error is
                // shown, and an empty DataTable is returned. Callers cannot tell a failed insert
                // from one that returned no rows except by the error shown.
                var trn = cmd.Connection.BeginTransaction();
                var rows = ExecuteDataTable(cmd, null, true);
                trn.Commit();
                return rows;
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }


        /// <summary>
        /// Вставка в таблицу расчетов по Получение субсидий
        /// </summary>
        /// <param name="nn1">nn1 - перед * (цифры)</param>
        /// <param name="nn33">nn33 - 29 или 30 заметка аккумулirвать infa</param>
        /// <param name="fileName">Имя файла источника импорта</param>
        /// <param name="fileDate">Дата последней модификации файла</param>
        /// <param name="rowindex">Номер строки в файле, из которой берутся данные импорта</param>
        /// <returns>Таблица, указывающая на результат обновления</returns>
        public DataTable InsertObtainSubsidyChargeLight(string nn1, string nn33, string fileName, DateTime fileDate, int rowindex)
        {
            var cmd = GetStoredProcCommand("bank.insertobtainsubsidycharge_light");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn1", NpgsqlDbType = NpgsqlDbType.Text, Value = nn1 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn33", NpgsqlDbType = NpgsqlDbType.Text, Value = nn33 });
            cmd.Parameters.Add(SqlParameters.AddFileName(fileName));
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_fileDate", NpgsqlDbType = NpgsqlDbType.Date, Value = fileDate });
            cmd.Parameters.Add(SqlParameters.AddRowIndex(rowindex));
            try
            {
                // Same transaction pattern as the full charge insert: commit only after the result
                // table is read. On failure an empty DataTable comes back instead of an exception.
                var trn = cmd.Connection.BeginTransaction();
                var rows = ExecuteDataTable(cmd, null, true);
                trn.Commit();
                return rows;
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Добавление строки в таблицу 2-БЦ по ТЕПЛО
        /// </summary>
        /// <param name="NOMERLS">NOMERLS IN CHARACTER(20),</param>
        /// <param name="FAMILIYA">FAMILIYA IN CHARACTER(35),</param>
        /// <param name="IMYA">IMYA IN CHARACTER(35),</param>
        /// <param name="OTCHESTVO">OTCHESTVO IN CHARACTER(35),</param>
        /// <param name="NASPUNKT">NASPUNKT IN CHARACTER(35),</param>
        /// <param name="ULICA">ULICA IN CHARACTER(50),</param>
        /// <param name="DOM">DOM IN CHARACTER(4),</param>
        /// <param name="KORPUS">KORPUS IN CHARACTER(50),</param>
        /// <param name="KVARTIRA">KVARTIRA IN CHARACTER(4).</param>
        /// <param name="PLOSHAD">PLOSHAD IN CHARACTER(8),</param>
        /// <param name="PROPISANO">PROPISANO IN CHARACTER(2),</param>
        /// <param name="NORMOTOPL">NORMOTOPL IN CHARACTER(10),</param>
        /// <param name="NORMGVS">NORMGVS IN CHARACTER(10),</param>
        /// <param name="FACTOTOPL">FACTOTOPL IN numeric(10),</param>
        /// <param name="TARIFOTOPL">TARIFOTOPL in character(10),</param>
        /// <param name="FACTGVS">FACTGVS IN numeric(10),</param>
        /// <param name="TARIFGVS">TARIFGVS in character(10),</param>
        /// <param name="fileName">Имя файла источника импорта</param>
        /// <param name="fileDate">Дата последней модификации файла</param>
        /// <param name="rowindex">rowindex IN bigint,</param>
        /// <returns>Таблица, указывающая на результат обновления</returns>
        public DataTable InsertObtainSzs(string NOMERLS, string FAMILIYA, string IMYA, string OTCHESTVO, string NASPUNKT, string ULICA, string DOM, string KORPUS, string KVARTIRA, string PLOSHAD, string PROPISANO, string NORMOTOPL, string NORMGVS, decimal FACTOTOPL, string TARIFOTOPL, decimal FACTGVS, string TARIFGVS, string fileName, DateTime fileDate, int rowindex)
        {
            var cmd = GetStoredProcCommand("bank.insert_Obtain_szs");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_NOMERLS", NpgsqlDbType = NpgsqlDbType.Text, Value = NOMERLS });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_FAMILIYA", NpgsqlDbType = NpgsqlDbType.Text, Value = FAMILIYA });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_IMYA", NpgsqlDbType = NpgsqlDbType.Text, Value = IMYA });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_OTCHESTVO", NpgsqlDbType = NpgsqlDbType.Text, Value = OTCHESTVO });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_NASPUNKT", NpgsqlDbType = NpgsqlDbType.Text, Value = NASPUNKT });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_ULICA", NpgsqlDbType = NpgsqlDbType.Text, Value = ULICA });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_DOM", NpgsqlDbType = NpgsqlDbType.Text, Value = DOM });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_KORPUS", NpgsqlDbType = NpgsqlDbType.Text, Value = KORPUS });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_KVARTIRA", NpgsqlDbType = NpgsqlDbType.Text, Value = KVARTIRA });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_PLOSHAD", NpgsqlDbType = NpgsqlDbType.Text, Value = PLOSHAD });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_PROPISANO", NpgsqlDbType = NpgsqlDbType.Text, Value = PROPISANO });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_NORMOTOPL", NpgsqlDbType = NpgsqlDbType.Text, Value = NORMOTOPL });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_NORMGVS", NpgsqlDbType = NpgsqlDbType.Text, Value = NORMGVS });
            // These two amounts are decimals, unlike the double amounts of the charge insert, so
            // their decimal digits are sent exactly.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_FACTOTOPL", NpgsqlDbType = NpgsqlDbType.Numeric, Value = FACTOTOPL });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_TARIFOTOPL", NpgsqlDbType = NpgsqlDbType.Text, Value = TARIFOTOPL });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_FACTGVS", NpgsqlDbType = NpgsqlDbType.Numeric, Value = FACTGVS });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_TARIFGVS", NpgsqlDbType = NpgsqlDbType.Text, Value = TARIFGVS });
            cmd.Parameters.Add(SqlParameters.AddRowIndex(rowindex));
            cmd.Parameters.Add(SqlParameters.AddFileName(fileName));
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_fileDate", NpgsqlDbType = NpgsqlDbType.Date, Value = fileDate });
            try
            {
                // Same transaction pattern as the charge inserts. A row is committed only when the
                // procedure returned its result table without throwing.
                var trn = cmd.Connection.BeginTransaction();
                var rows = ExecuteDataTable(cmd, null, true);
                trn.Commit();
                return rows;
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Обновление анкеты лица по Получение субсидий
        /// </summary>
        /// <param name="obtainsubsidychargeid">Идентификатор строки в таблице расчетов</param>
        /// <param name="accountId">Идентификатор лицевого</param>
        /// <returns>Идентификатор строки по получению субсидии</returns>
        public long UpdateObtainSubsidyCharge(long obtainsubsidychargeid, long accountId)
        {
            var cmd = GetStoredProcCommand("bank.UpdateObtainSubsidyCharge");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_obtainsubsidychargeid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = obtainsubsidychargeid });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_accountId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountId });
            try
            {
                // The scalar is cast straight to long. A NULL or non-bigint result throws
                // InvalidCastException, which the catch turns into -1. So -1 means any failure,
                // and a real id is expected to be positive.
                return (long)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                // Update failures return -1, while the delete methods return 0 on failure. Callers
                // checking results must use the sentinel of the method they called.
                return -1;
            }
        }
    
        /// <summary>
        /// Удаление в таблице расчетов по Получение субсидий
        /// </summary>
        /// <param name="filename">Имя файла источника импорта</param>
        /// <param name="filedate">Дата последней модификации файла</param>
        /// <returns>Идентификатор строки по получению субсидии</returns>
        public long DeleteObtainSubsidyChargeByFile(string filename, DateTime filedate)
        {
            var cmd = GetStoredProcCommand("bank.DeleteObtainSubsidyChargeByFile");
            cmd.Parameters.Add(SqlParameters.AddFileName(filename));
            // The date is sent as Date, so any time part of filedate is ignored. All rows imported
            // from a file of this name on that day match, whatever time they were written.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_filedate", NpgsqlDbType = NpgsqlDbType.Date, Value = filedate });
            try
            {
                // A failure returns 0, so a file that matched no rows and a failed delete look the
                // same to the caller if the procedure also returns 0 for "nothing deleted".
                return (long)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return 0;
            }
        }

        /// <summary>
        /// Вставка в таблицу платежей по Получение субсидий
        /// </summary>
        /// <param name="nn1">people - всегда 1</param>
        /// <param name="nn2">ods - общая площадь</param>
        /// <param name="nn3">period - счетчик по ГВС или 924</param>
        /// <param name="nn4">sss - сумма субсидии</param>
        /// <param name="otopl">сумма начисления по субсидии, отопление</param>
        /// <param name="gvs">сумма начисления по субсидии, горячее водоснабжение</param>
        /// <param name="vsego">Общая сумма по субсидии</param>
        /// <param name="fileName">Имя файла источника импорта</param>
        /// <param name="fileDate">Дата последней модификации файла</param>
        /// <param name="accountId">Идентификатор лицевого счета, связанного с данными в платеже</param>
        /// <param name="rowindex">Номер строки в файле, из которой берутся данные импорта</param>
        /// <returns>Таблица, указывающая на результат обновления</returns>
        public DataTable InsertObtainSubsidyPayment(string nn1,string nn2, string nn3, string nn4, double otopl, double gvs, double vsego, string fileName, DateTime fileDate, long accountId, int rowindex)
        {
            var cmd = GetStoredProcCommand("bank.insertobtainsubsidyPayment");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn1", NpgsqlDbType = NpgsqlDbType.Text, Value = nn1 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn2", NpgsqlDbType = NpgsqlDbType.Text, Value = nn2 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn3", NpgsqlDbType = NpgsqlDbType.Text, Value = nn3 });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_nn4", NpgsqlDbType = NpgsqlDbType.Text, Value = nn4 });
            // The three sums are doubles sent as Numeric; nn1..nn4 remain raw text from the file.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_otopl", NpgsqlDbType = NpgsqlDbType.Numeric, Value = otopl });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_gvs", NpgsqlDbType = NpgsqlDbType.Numeric, Value = gvs });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_vsego", NpgsqlDbType = NpgsqlDbType.Numeric, Value = vsego });
            cmd.Parameters.Add(SqlParameters.AddFileName(fileName));
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_fileDate", NpgsqlDbType = NpgsqlDbType.Date, Value = fileDate });
            cmd.Parameters.Add(SqlParameters.AddAccountId(accountId));
            cmd.Parameters.Add(SqlParameters.AddRowIndex(rowindex));
            try
            {
                // Unlike the charge and 2-BC inserts, the payment insert opens no explicit
                // transaction here. It relies on whatever ExecuteDataTable does with the command.
                // An empty DataTable means the call failed and the error was already shown.
                return ExecuteDataTable(cmd, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Обновление анкеты лица по Получение субсидий
        /// </summary>
        /// <param name="obtainsubsidyPaymentid">Идентификатор строки в таблице платежей</param>
        /// <param name="accountId">Идентификатор лицевого</param>
        /// <returns>Идентификатор строки по получению субсидии</returns>
        public long UpdateObtainSubsidyPayment(long obtainsubsidyPaymentid, long accountId)
        {
            var cmd = GetStoredProcCommand("bank.UpdateObtainSubsidyPayment");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_obtainsubsidyPaymentid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = obtainsubsidyPaymentid });
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_accountId", NpgsqlDbType = NpgsqlDbType.Bigint, Value = accountId });
            try
            {
                // Same cast rule as for charges: a result that is not a bigint ends in the catch,
                // and -1 is returned.
                return (long)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return -1;
            }
        }

        /// <summary>
        /// Удаление в таблице платежей по Получение субсидий
        /// </summary>
        /// <param name="filename">Имя файла источника импорта</param>
        /// <param name="filedate">Дата последней модификации файла</param>
        /// <returns>Идентификатор строки по получению субсидии</returns>
        public long DeleteObtainSubsidyPaymentByFile(string filename, DateTime filedate)
        {
            var cmd = GetStoredProcCommand("bank.DeleteObtainSubsidyPaymentByFile");
            cmd.Parameters.Add(SqlParameters.AddFileName(filename));
            // As with charges, only the date part of filedate takes part in the match. Rows from
            // same-named files of the same day are removed together.
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_filedate", NpgsqlDbType = NpgsqlDbType.Date, Value = filedate });
            try
            {
                return (long)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return 0;
            }
        }

        /// <summary>
        /// Подбор счета лицового по таблице расчетов по Получение субсидий
        /// </summary>
        /// <param name="obtainsubsidyPaymentid">Идентификатор строки в таблице расчетов</param>
        /// <param name="heatRegion">Регион</param>
        /// <returns>Выборка из нескольких account</returns>
        public List<AccountFullNumber> SearchAccount4Obtainsubsidy(long obtainsubsidyPaymentid, HeatRegion heatRegion)
        {
            var cmd = GetStoredProcCommand("bank.search_account_4obtainsubsidy");
            cmd.Parameters.Add(new NpgsqlParameter { ParameterName = "_obtainsubsidyPaymentid", NpgsqlDbType = NpgsqlDbType.Bigint, Value = obtainsubsidyPaymentid });
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            try
            {
                // Several candidate accounts may come back; an empty list means either no match or
                // a failure that was already shown.
                return GetObjectsFromDataReaderList(cmd, AccountFullNumber.GetObjFromDataReader);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new List<AccountFullNumber>();
            }
        }

        /// <summary>
        /// Преобразование данных из потока в типы Типы социальных способов оплаты
        /// </summary>
        /// <param name="reader">Поток, откуда извлекаются данные</param>
        /// <returns>Типы социальных способов оплаты</returns>
        private static SocialPaymentWayType GetSocialPaymentWayTypeFromDataReader(IDataReader reader)
        {
            return new SocialPaymentWayType
                       {
                           Id = (System.DBNull.Value == reader["SocialPaymentWayTypeId"]) ? -1 : (long)reader["SocialPaymentWayTypeId"],
                           Name = (string)reader["name"],
                           State = State.Actual
                       };
        }

        /// <summary>
        /// Преобразование данных из потока в типы Социальные способы оплаты
        /// </summary>
        /// <param name="reader">Поток, откуда извлекаются данные</param>
        /// <returns>Социальные способы оплаты</returns>
        private static SocialPaymentWay GetSocialPaymentWayFromDataReader(IDataReader reader)
        {
            return new SocialPaymentWay
            {
                Id = (DBNull.Value == reader["SocialPaymentWayId"]) ? -1 : (long)reader["SocialPaymentWayId"],
                Name = (string)reader["name"],
                SocialPaymentWayTypeId = (DBNull.Value == reader["SocialPaymentWayTypeId"]) ? -1 : (long)reader["SocialPaymentWayTypeId"],
                Code = (DBNull.Value == reader["code"]) ? 0 : (int)reader["code"],
                State = State.Actual
            };
        }

        /// <summary>
        /// Получить список лицевых счетов с отсутствующей задолженностью
        /// </summary>
        /// <param name="heatRegion">Идентификатор района (филиала)</param>
        /// <param name="monthDate">Дата расчетного месяца</param>
        /// <param name="address">Адрес</param>
        /// <returns>Таблица ответа</returns>
        public DataTable GetDebtServicedAccounts(HeatRegion heatRegion, DateTime monthDate, Address address)
        {
            var cmd = GetStoredProcCommand("bank.get_accounts_without_debt");
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatRegion));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthDate));
            cmd.Parameters.Add(SqlParameters.AddAddress(address));
            try
            {
                // On failure an empty DataTable is returned, which looks the same as a region and
                // month with no debt-free accounts.
                return ExecuteDataTable(cmd, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Устанавливает связь по данным, считанным из файла Соц-З и хранящимся в таблице bank.Oszn_Teacher_Data (для указанного филиала и месяца) с таблицей BankAccount
        /// </summary>
        /// <param name="sourceid">Филиал</param>
        /// <param name="monthdate">Расчетный месяц</param>
        public void OsznTeacherTryToSetLinkForAll(long sourceid, DateTime monthdate)
        {
            /* Обработка таблицы BankAccount */
            var cmd = GetStoredProcCommand("bank.OsznTeacherTryToSetAccountIdForAll");
            // The branch id is passed here as a long, while GetDebtServicedAccounts passes a
            // HeatRegion object.
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
            try
            {
                // Nothing is returned; whether any rows were linked can only be seen by reading
                // the data again.
                ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
        }

        /// <summary>
        /// Подготавливает данные в таблице Oszn_Teacher_Export_Data к выгрузке
        /// Формирует записи по сочетанию accountid, idusl и monthdate, выгружается только последняя запись
        /// </summary>
        /// <param name="sourceid">Филиал</param>
        /// <param name="monthdate">Расчетный месяц</param>
        /// <returns>Таблица для выгрузки</returns>
        public DataTable OsznTeacherExportData(long sourceid, DateTime monthdate)
        {
            var cmd = GetStoredProcCommand("bank.Oszn_Teacher_Export_Data");
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
            try
            {
                // On failure an empty DataTable is returned, the same as a month with nothing to
                // export.
                return ExecuteDataTable(cmd, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }
    
        /// <summary>
        /// Подготавливает данные в таблице Oszn_Teacher_Export_Data к выгрузке
        /// Формирует записи по сочетанию accountid, idusl и monthdate
        /// </summary>
        /// <param name="heatregion">Филиал</param>
        /// <param name="monthdate">Расчетный месяц</param>
        /// <returns>Таблица для выгрузки</returns>
        public DataTable OsznTeacherExportData201403(HeatRegion heatregion, DateTime monthdate)
        {
            var cmd = GetStoredProcCommand("Bank.Oszn_Teacher_Export_Data_201403");
            // heatregion must not be null. Its Id is read before the try, so a null argument
            // throws to the caller instead of being shown.
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(heatregion.Id));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
            try
            {
                return ExecuteDataTable(cmd, null, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new DataTable();
            }
        }

        /// <summary>
        /// Экспорт данных для филиала по месяцу в таблице Oszn_Teacher_Export_Data
        /// </summary>
        /// <param name="sourceid">Филиал-источник</param>
        /// <param name="monthdate">Месяц расчетов</param>
        /// <returns>Список строк со значениями для CSV</returns>
        public List<string> OsznTeacherExportReport(long sourceid, DateTime monthdate)
        {
            var cmd = GetStoredProcCommand("bank.OsznTeacherExportReport");
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
            try
            {
                // GetCSV returns the lines for the CSV file; an empty list means no data or a
                // failure already shown.
                return GetCSV(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new List<string>();
            }
        }

        /// <summary>
        /// Очищает данные для филиала по месяцу в таблицах Oszn_Teacher_Data и Oszn_Teacher_Export_Data
        /// </summary>
        /// <param name="sourceid">Филиал-источник</param>
        /// <param name="monthdate">Месяц расчетов</param>
        public void OsznTeacherDeleteData(long sourceid, DateTime monthdate)
        {
            var cmd = GetStoredProcCommand("bank.osznTeacherDeleteData");
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
            try
            {
                // Clears both the import and export tables for this branch and month. Nothing is
                // returned, so a failure is visible only through the error shown.
                ExecuteNonQuery(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
            }
        }

        /// <summary>
        /// Получает данные преподавателей для филиала по месяцу
        /// </summary>
        /// <param name="sourceid">Филиал-источник</param>
        /// <param name="monthdate">Месяц расчетов</param>
        /// <returns>Список преподавателей</returns>
        public ReadOnlyCollection<OsznTeacherImportLine> OsznTeacherGetData(long sourceid, DateTime monthdate)
        {
            var cmd = GetStoredProcCommand("bank.OsznTeacherGetData");
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));

            try
            {
                // On error an empty read-only collection is returned, so callers can iterate it
                // without a null check.
                return GetObjectsFromDataReader(cmd, GetOsznTeacherImportLine, true);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return new ReadOnlyCollection<OsznTeacherImportLine>(new List<OsznTeacherImportLine>());
            }
        }

        /// <summary>
        /// Усанавливает связь таблицы Oszn_Teacher_Data
        /// </summary>
        /// <param name="sourceid">Филиал-источник</param>
        /// <param name="monthdate">Месяц расчетов</param>
        /// <param name="teacher">Строка данных преподавателя</param>
        /// <returns>Результат выполнения</returns>
        public string OsznTeacherSetLink(long sourceid, DateTime monthdate, OsznTeacherImportLine teacher)
        {
            // Обработка строки
            var cmd = GetStoredProcCommand("bank.OsznTeacherSetlink");
            cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
            cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
            // teacher must not be null; its fields are read before the try, so a null element
            // throws out of this method and out of OsznTeacherSetLinks.
            cmd.Parameters.Add(SqlParameters.AddAccountFullNumber(teacher.AccountNumber));
            cmd.Parameters.Add(SqlParameters.AddSurname(teacher.SurName));
            cmd.Parameters.Add(SqlParameters.AddNameText(teacher.Name));
            cmd.Parameters.Add(SqlParameters.AddMiddlename(teacher.MiddleName));

            // Account and service group are passed only when both are non-zero. Zero is the "not
            // linked" value that GetOsznTeacherImportLine gives for NULL and that
            // OsznTeacherTryToSetLink leaves when nothing is found. A teacher with just one of the
            // two set is sent without either.
            if (teacher.AccountId != 0 && teacher.ServiceGroupId != 0)
            {
                cmd.Parameters.Add(SqlParameters.AddAccountId(teacher.AccountId));
                cmd.Parameters.Add(SqlParameters.AddServiceGroupId(teacher.ServiceGroupId));
            }
    
            try
            {
                // The scalar is cast to string. A failure of the procedure or of the cast yields
                // string.Empty, so an empty result also means the link step failed.
                return (string)ExecuteScalar(cmd);
            }
            catch (Exception ex)
            {
                ShowError(ex, null);
                return string.Empty;
            }
        }

        /// <summary>
        /// Усанавливает связи списка учителей
        /// </summary>
        /// <param name="sourceid">Филиал-источник</param>
        /// <param name="monthdate">Месяц расчетов</param>
        /// <param name="teachers">Список строк</param>
        /// <returns>Переданный список учителей</returns>
        public List<OsznTeacherImportLine> OsznTeacherSetLinks(long sourceid, DateTime monthdate, List<OsznTeacherImportLine> teachers)
        {
            // Обработка строки
            foreach (var teacher in teachers)
            {
                // The result string of each link attempt is discarded. A failure for one teacher
                // is shown by OsznTeacherSetLink itself and the loop goes on with the next one.
                OsznTeacherSetLink(sourceid, monthdate, teacher);
            }

            // The same list instance is returned unchanged; this method does not modify the
            // teachers.
            return teachers;
        }

        /// <summary>
        /// Пытается установить связь со счетом по данным строки из таблицы Oszn_Teacher_Data
        /// </summary>
        /// <param name="sourceid">Филиал-источник</param>
        /// <param name="monthdate">Месяц расчетов</param>
        /// <param name="teachers">Список учителей</param>
        /// <returns>Список учителей с найденными счетами</returns>
        public List<OsznTeacherImportLine> OsznTeacherTryToSetLink(long sourceid, DateTime monthdate, List<OsznTeacherImportLine> teachers)
        {
            // Обработка строки
            foreach (var teacher in teachers)
            {
                // A fresh command is built for every teacher, so one failed lookup does not spoil
                // the parameters of the next. An error is shown per teacher and processing
                // continues.
                var cmd = GetStoredProcCommand("bank.osznTryToSetLink");
                cmd.Parameters.Add(SqlParameters.AddHeatRegionId(sourceid));
                cmd.Parameters.Add(SqlParameters.AddDateMonth(monthdate));
                cmd.Parameters.Add(SqlParameters.AddAccountFullNumber(teacher.AccountNumber));
                cmd.Parameters.Add(SqlParameters.AddSurname(teacher.SurName));
                cmd.Parameters.Add(SqlParameters.AddNameText(teacher.Name));
                cmd.Parameters.Add(SqlParameters.AddMiddlename(teacher.MiddleName));
                try
                {
                    var rows = ExecuteDataTable(cmd, null, true);
                    // When the lookup finds nothing, AccountId and ServiceGroupId keep their
                    // previous values. A teacher that came back from the database unlinked
                    // therefore stays at 0 and 0.
                    if (rows.Rows.Count > 0)
                    {
                        // Only the first returned row is used when several accounts match.
                        // Convert.ToInt64 accepts int or bigint columns; a NULL in either column
                        // throws. The catch then leaves the second field unset if the first was
                        // already assigned.
                        teacher.AccountId = Convert.ToInt64(rows.Rows[0]["accountid"]);
                        teacher.ServiceGroupId = Convert.ToInt64(rows.Rows[0]["servicegroupid"]);
                    }
                }
                catch (Exception ex)
                {
                    ShowError(ex, null);
                }
            }

            // The passed list is returned with its elements updated in place. The caller's own
            // references see the new AccountId and ServiceGroupId too.
            return teachers;
        }

        /// <summary>
        /// Maps one stored teacher row; the constructor argument order must match
        /// OsznTeacherImportLine.
        /// </summary>
        private static OsznTeacherImportLine GetOsznTeacherImportLine(IDataReader reader)
        {
            // Every text column is cast with (string), so a NULL in any of them throws and the
            // whole read fails with an empty collection. Only accountid and servicegroupid
            // tolerate NULL, which becomes 0 for "not linked".
            return new OsznTeacherImportLine((string)reader["lchet"], (string)reader["famil"], (string)reader["imja"], (string)reader["otch"], (string)reader["drog"], (string)reader["nasp"], (string)reader["ylic"], (string)reader["dom"], (string)reader["korp"], (string)reader["kw"],
                                             (reader["accountid"] != DBNull.Value) ? (long)reader["accountid"] : 0,
                                             (reader["servicegroupid"] != DBNull.Value) ? (long)reader["servicegroupid"] : 0)
            {
                FirstObtainServiceName = (string)reader["first_obtain_service_name"], FirstObtainServiceSocialPayment = (string)reader["first_obtain_service_social_payment"],
                SecondObtainServiceName = (string)reader["second_obtain_service_name"], SecondObtainServiceSocialPayment = (string)reader["second_obtain_service_social_payment"],
                ThirdObtainServiceName = (string)reader["third_obtain_service_name"], ThirdObtainServiceSocialPayment = (string)reader["third_obtain_service_social_payment"]
            };
        }
    }
}
