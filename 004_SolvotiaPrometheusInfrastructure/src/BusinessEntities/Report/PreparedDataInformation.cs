using System;
using System.Data;

using AutoMapper;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Report
{
    /// <summary>
    /// Информация о таблице данных, сформированной перед началом процесса формирования отчёта
    /// </summary>
    public class PreparedDataInformation : MapperEntity<PreparedDataInformation>
    {
        /// <summary>
        /// Идентификатор базы данных
        /// </summary>
        public string BaseIdent { get; set; }

        /// <summary>
        /// Имя таблицы, от балансовой принадлежности получателей задолженностей данных, которые
        /// уже нанесены на таблицу перед началом формирования отчётности
        /// </summary>
        public string TableName { get; set; }

        /// <summary>
        /// Количество строк в подготовленных данных
        /// </summary>
        public long RowsCount { get; set; }

        /// <summary>
        /// Месяц начислений
        /// </summary>
        public DateTime ChargeMonth { get; set; }
    }

    /// <summary>
    /// Настройка правил преобразования для PreparedDataInformation
    /// </summary>
    public class PreparedDataInformationMap : Profile
    {
        /// <summary>
        /// Конструктор
        /// </summary>
        public PreparedDataInformationMap()
        {
            // Column names must match the result set. RowsCount is read from n_rows and
            // ChargeMonth from charge_month.
            CreateMap<IDataReader, PreparedDataInformation>()
                .ForMember(d => d.BaseIdent, o => o.MapFrom(s => s.GetString("this_base")))
                .ForMember(d => d.TableName, o => o.MapFrom(s => s.GetString("table_name")))
                .ForMember(d => d.RowsCount, o => o.MapFrom(s => s.GetLong("n_rows")))
                .ForMember(d => d.ChargeMonth, o => o.MapFrom(s => s.GetDateTime("charge_month")));
        }
    }
}
