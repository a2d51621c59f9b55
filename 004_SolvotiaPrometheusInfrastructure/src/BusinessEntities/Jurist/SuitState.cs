using System;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	/// <summary>
	/// Класс описывает статус дела в суде
	/// историю статусов и действия по завершению статуса
	/// </summary>
	public class SuitState
	{
		/// <summary>
		/// Идентификатор состояния суда
		/// </summary>
		public long suit_state_id { get; set; }

		/// <summary>
		/// Строковый идентификатор статуса дела в суде
		/// </summary>
		public string str_id { get; set; }

		/// <summary>
		/// Описание назначения статуса для искового заявления
		/// </summary>
		public string description { get; set; }

		/// <summary>
		/// Описание назначения статуса для заявления о выдаче судебного приказа
		/// </summary>
		public string description_writ { get; set; }

		/// <summary>
		/// Признак "создан из данных формы по выдаче судебного приказа"
		/// </summary>
		public bool from_ex_writ { get; set; }

		/// <summary>
		/// Наименование поля с датой перехода дола в статус
		/// </summary>
		public string state_date_title { get; set; }

		/// <summary>
		/// Наименование поля с ссылкой на таблицу содержащую данные,
		/// относящиеся к данному статусу
		/// </summary>
		public string state_link_title { get; set; }

		/// <summary>
		/// Возвращает истину, если элемент справочника новый, т.е. еще не сохранялся в базе
		/// </summary>
		public bool is_new
		{
			get
			{
				// -1 is the "not yet saved" marker that the constructor sets, so a stored row must
				// never use -1 as its id.
				return (suit_state_id == -1);
			}
		}

		/// <summary>
		/// Clone does not copy this flag, so a copy always starts with false here.
		/// </summary>
		private bool _for_return_prior;
		/// <summary>
		/// Признак, означающий, что данный статус используется для обработки перехода 
		/// в предыдущему статусу, т.е. при возврате дела по обжалованию
		/// </summary>
		public bool for_return_prior
		{
			set { _for_return_prior = value; }
			get { return _for_return_prior; }
		}
		

		public SuitState()
		{
			// Every string starts empty rather than null, so ToString and the ToString overloads
			// return an empty string for a fresh entry.
			suit_state_id = -1;
			str_id = String.Empty;
			description = String.Empty;
			description_writ = String.Empty;
			from_ex_writ = false;
			state_date_title = String.Empty;
			state_link_title = String.Empty;
		}

		/// <summary>
		/// Функция клонирования
		/// </summary>
		/// <param name="obj">Объект класса SuitState, из которого необходимо скопировать все поля</param>
		public SuitState Clone(object obj)
		{
			SuitState ss = new SuitState();

			// A null or an object of another type gives back a fresh entry with id -1, so the
			// result then reports is_new as true.
			if (obj is SuitState)
			{
				SuitState ss1 = (SuitState)obj;

				ss.suit_state_id = ss1.suit_state_id;
				ss.str_id = ss1.str_id;
				ss.description = ss1.description;
				ss.description_writ = ss1.description_writ;
				ss.from_ex_writ = ss1.from_ex_writ;
				ss.state_date_title = ss1.state_date_title;
				ss.state_link_title = ss1.state_link_title;
			}

			return ss;
		}

		public override string ToString()
		{
			return String.Format("{0}", description);
		}

		/// <summary>
		/// Перегруженная функция, возвращающая описание статусу с учетом типа дела
		/// </summary>
		/// <param name="suitType">Тип дела. Возможные значения "statement" и "writ statement" </param>
		public string ToString(string suitType)
		{
			// The match is exact and case-sensitive: only "writ statement" picks description_writ,
			// and any other value, null included, falls back to description.
			return String.Format("{0}", (suitType == "writ statement" ? description_writ : description));
		}

		/// <summary>
		/// Перегруженная функция, возвращающая описание статусу с учетом типа дела
		/// </summary>
		/// <param name="suitType">Тип дела из енума ESuitType</param>
		public string ToString(ESuitType suitType)
		{
			return String.Format("{0}", (suitType == ESuitType.estWritStatement ? description_writ : description));
		}

	}
}
