using System;
using Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Common;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
    /// <summary>
    /// Оборот видов накладных расходов
    /// </summary>
    public class OverheadTurns
    {
        /// <summary>
        /// ОНР-ссылка
        /// </summary>
        public long account_id
        {
            get;
            set;
        }

        /// <summary>
        /// Дело
        /// </summary>
        public long suit_id
        {
            get;
            set;
        }

        /// <summary>
        /// Вид ОНР
        /// </summary>
        public long ovt_id
        {
            get;
            set;
        }

        /// <summary>
        /// Истец
        /// </summary>
        public decimal claimed_amount
        {
            get;
            set;
        }

        /// <summary>
        /// Мы
        /// </summary>
        public decimal our_amount
        {
            get;
            set;
        }

        /// <summary>
        /// Оплачено
        /// </summary>
        public decimal paid_amount
        {
            get;
            set;
        }

        /// <summary>
        /// Потеряли
        /// </summary>
        public decimal lost_amount
        {
            get;
            set;
        }

        /// <summary>
        /// Баланс   
        /// </summary>
        public decimal balance
        {
            get;
            set;
        }

        /// <summary>
        /// Агрегат ID-костов
        /// </summary>
        public long[] sovc_id_agg
        {
            get;
            set;
        }

        /// <summary>
        /// Агрегат REF_ID-костов
        /// </summary>
        public long[] sovc_transaction_group_id_agg
        {
            get;
            set;
        }

        /// <summary>
        /// Агрегат REF2_ID-костов
        /// </summary>
        public long[] sovc_transaction_register_id_agg
        {
            get;
            set;
        }

        /// <summary>
        /// Агрегат ФЛ-ссылок
        /// </summary>
        public long[] sovc_physicalperson_id_agg
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Стоимость процедуры судебного взыскания
    /// </summary>
    public class OverheadCosts
    {
        /// <summary>
        /// Идентификатор строки
        /// </summary>
        public long ovc_id
        {
            get;
            set;
        }

        /// <summary>
        /// РС-2010 Идентификатор типа
        /// </summary>
        public long ovc_ovt_id
        {
            get;
            set;
        }

        /// <summary>
        /// Идентификатор тепловой зоны
        /// </summary>
        public long ovc_heatregion_id
        {
            get { return _ovc_heatregion_id; }
            set { _ovc_heatregion_id = value; }
        }
        /// <summary>
        /// Тип заявления: "all" - все заявления; "writ statement" - заявление о выдаче судебного приказа; "suit statement" - исковое заявление
        /// </summary>        
        public string ovc_suit_type
        {
            get;
            set;
        }

        /// <summary>
        /// Процент взыскания для иска
        /// </summary>
        public decimal ovc_suit_percent
        {
            get;
            set;
        }

        /// <summary>
        /// Процент взыскания для судебного приказа
        /// </summary>
        public decimal ovc_writ_percent
        {
            get;
            set;
        }

        /// <summary>
        /// Дата начала действия ставки
        /// </summary>
        public DateTime ovc_date_begin
        {
            get;
            set;
        }

        /// <summary>
        /// Ставка
        /// </summary>
        public decimal ovc_value
        {
            get;
            set;
        }

        #region Вспомогательные процедуры

        /// <summary>
        /// -1 means no specific heat region, that is, all regions.
        /// </summary>
        private long _ovc_heatregion_id = -1;
        private HeatRegion _heat_region;

        /// <summary>
        /// Тепловая зона
        /// </summary>
        public HeatRegion heat_region
        {
            get { return _heat_region; }
            set
            {
                // Setting the region also syncs the id. Null maps back to -1.
                if (_heat_region != value)
                {
                    _heat_region = value;
                    _ovc_heatregion_id = value == null ? -1 : value.Id;
                }
            }
        }

        /// <summary>
        /// Строковая интерпретация типа взыскиваемого дела
        /// </summary>
        public string ovc_suit_type_str
        {
            get
            {
                switch (ovc_suit_type)
                {
                    case "all":
                        return "Все виды заявлений";
                    case "writ statement":
                        return "Судебный приказ";
                    case "suit statement":
                        return "Исковое заявление";
                    default:
                        return "<Не указано>";
                }
            }
        }

        /// <summary>
        /// Строковая ссылка на тепловую зону
        /// </summary>
        public string heat_region_str
        {
            // A null region displays as covering all regions.
            get { return _heat_region == null ? "Все тепловые районы" : _heat_region.Name; }
        }
        #endregion

        #region Procedures ".ctor
        public OverheadCosts()
        {
            ovc_id = -1;
            ovc_ovt_id = -1;
            ovc_heatregion_id = -1;
            ovc_suit_type = "all";
            ovc_suit_percent = 0;
            ovc_writ_percent = 0;
            ovc_date_begin = DateTime.Now;
            ovc_value = 0;
        }

        /// <summary>
        /// A rate created for an owner type defaults to 100% for both statement kinds and to a
        /// region placeholder with id -1, which is treated as "all".
        /// </summary>
        public OverheadCosts(OverheadType owner)
        {
            ovc_id = -1;
            ovc_ovt_id = owner.ovt_id;
            ovc_suit_type = "all";
            ovc_suit_percent = 100;
            ovc_writ_percent = 100;
            // DateTime.Parse uses the current culture, so this literal depends on a day-first date
            // format.
            ovc_date_begin = DateTime.Parse("01.01.2001");
            ovc_value = 0;
            heat_region = new HeatRegion { Id = -1, Name = "Все" };
        }
        #endregion

        /// <summary>
        /// Определяет является ли объект новой записью - выделена память, но нет подключения к базе
        /// </summary>
        public bool is_new
        {
            // Any non-positive id counts as new, unlike the -1-only check in the other entities.
            get { return ovc_id <= 0; }
        }
    
        #region Implementations "of Object"

        public override int GetHashCode()
        {
            // A null ovc_suit_type throws.
            var result = 0;
            result = (result * 397) ^ ovc_id.GetHashCode();
            result = (result * 397) ^ ovc_ovt_id.GetHashCode();
            result = (result * 397) ^ ovc_heatregion_id.GetHashCode();
            result = (result * 397) ^ ovc_value.GetHashCode();
            result = (result * 397) ^ ovc_date_begin.GetHashCode();
            result = (result * 397) ^ ovc_writ_percent.GetHashCode();
            result = (result * 397) ^ ovc_suit_percent.GetHashCode();
            result = (result * 397) ^ ovc_suit_type.GetHashCode();
            return result;
        }

        public override bool Equals(object obj)
        {
            return obj is OverheadCosts &&
                   ovc_id == (obj as OverheadCosts).ovc_id &&
                   ovc_ovt_id == (obj as OverheadCosts).ovc_ovt_id &&
                   ovc_heatregion_id == (obj as OverheadCosts).ovc_heatregion_id &&
                   ovc_value == (obj as OverheadCosts).ovc_value &&
                   ovc_date_begin == (obj as OverheadCosts).ovc_date_begin &&
                   ovc_writ_percent == (obj as OverheadCosts).ovc_writ_percent &&
                   ovc_suit_percent == (obj as OverheadCosts).ovc_suit_percent &&
                   ovc_suit_type == (obj as OverheadCosts).ovc_suit_type;
        }

        public override string ToString()
        {
            return string.Format("{0} \\ {1}", heat_region_str, ovc_suit_type_str);
        }

        #endregion
    }
}
