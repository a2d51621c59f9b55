/*
 * Models a defendant in a court suit or writ on top of a replica physical-person record, adding
 * ownership and registration periods, a property share and guardian ids. Every constructor except
 * the copy constructor starts the ids and share parts at -1, the dates at
 * Constants.Base.DatePeriodMin and the strings empty. InheritWithPhysicalperson later overwrites
 * the person fields from a PhysicalPerson. full_data_for_statement builds the debtor text for
 * statements from these fields. When the caller passes an IPhysicalPersonService and an
 * ISuitService, it also looks up each guardian's name and passport through them.
 */
using System;
using Solvotia.Prometheus.Infrastructure.Interface.Constants;

namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities.Jurist
{
	public class SuitDefendant : Common.ReplicaPhysicalperson
	{
		/// <summary>
		/// Ид ответчика
		/// </summary>
		public long defendant_id { get; set; }
		/// <summary>
		/// ИД Судебного дела, по которому проходит ответчик
		/// </summary>
		public long suit_id { get; set; }
		/// <summary>
		/// ИД исполнительного производства, по которому проходит ответчик
		/// </summary>
		public long writ_id { get; set; }
		/// <summary>
		/// Ссылка на запись в справочнике людей
		/// </summary>
		public long physicalperson_id;
		public string fio { get; set; }
		public string birth_place { get; set; }
		/// <summary>
		/// Является ли ответчик владельцем квартиры?
		/// </summary>
		public bool is_owner { get; set; }
		/// <summary>
		/// Владеет квартирой с ...
		/// </summary>
		public DateTime owner_begin { get; set; }
		/// <summary>
		/// Больше не владеет квартирой, период владения ...
		/// </summary>
		public DateTime owner_end { get; set; }
		/// <summary>
		/// Проживает с ...
		/// </summary>
		public DateTime registration_begin { get; set; }
		/// <summary>
		/// Больше не проживает, период регистрации ...
		/// </summary>
		public DateTime registration_end { get; set; }
		public string registration_address { get; set; }
		public string passport { get; set; }
		public DateTime defendant_modification_time { get; set; }
		public string defendant_modifier { get; set; }
		public long numerator_property { get; set; }
		public long denominator_property { get; set; }
		public long[] guardianships { get; set; }
		private bool _is_manual;

		/// <summary>
		/// список законных представителей в виде строки, через знак разделитель
		/// </summary>
		public string guardianships_array_as_str
		{
			get
			{
				// Joins the guardian ids with "~" and adds no separator before the first item; for
				// guardianships {5, 12, 40} the loop gives "5", then "5~12", then "5~12~40". A
				// null or empty array yields an empty string.
				string result = string.Empty;

				if (guardianships != null)
				{
					for (int idx = 0; idx < guardianships.Length; idx++)
					{
						result = string.Format("{0}{1}{2}", result, string.IsNullOrEmpty(result) ? string.Empty : "~", guardianships[idx]);
					}
				}

				return result;
			}
		}

		/// <summary>
		/// Строка ФИО ответчика, используется для передачи в заявления для вывода информации о должнике
		/// добавляет информацию о дате рождения, месте рождения и занятости
		/// </summary>
		public string full_data_for_statement(bool usePart, Services.Common.IPhysicalPersonService ppService, Services.Jurist.ISuitService ssService)
		{
			// Starts with fio, then a " (date г.р., birth_place)" part only when Birthday is after
			// 1900-01-01 and is not 3001-01-01. A new line and the passport text follow. The birth
			// place comes from this class's birth_place, not the inherited Birthplace.
			string result = string.Format("{0}{1}{2}{3}", fio,
				Birthday > DateTime.Parse("1900.01.01") && Birthday != DateTime.Parse("3001.01.01") ? string.Format(" ({0} г.р., {1})", Birthday.ToShortDateString(), birth_place) : string.Empty, Environment.NewLine, passport);
			// Owners get either the share as numerator/denominator (usePart with 1 and 3 gives ",
			// собственник, 1/3") or a fixed owner-or-tenant note. Non-owners get the cohabitant
			// phrase only when usePart is set, otherwise nothing is added.
			if (is_owner)
			{
				result = string.Format("{0}{1}", result, usePart ? string.Format(", собственник, {0}/{1}", numerator_property, denominator_property) : ", (собственник/наниматель)");
				// Guardians are listed only for owners and only when a physical-person service is
				// given. Each guardian id costs one GetPhysicalPerson call, and ids that return
				// null are skipped silently.
				if (guardianships != null && ppService != null)
				{
					for (int idx = 0; idx < guardianships.Length; idx++)
					{
						BusinessEntities.Common.PhysicalPerson phPersonGuardian = ppService.GetPhysicalPerson(guardianships[idx]);
						if (phPersonGuardian != null)
						{
							// Each guardian goes on its own line with the same birth-date rule as
							// the defendant. The guardian's passport is fetched by person Id from
							// the suit service and is left empty when that service is null.
							result = string.Format("{0}{1}законный представитель должника: {2}",
								result, Environment.NewLine, string.Format("{0}{1}{2}{3}", phPersonGuardian.GetFIO(),
								phPersonGuardian.Birthday > DateTime.Parse("1900.01.01") && phPersonGuardian.Birthday != DateTime.Parse("3001.01.01")
									? string.Format(" ({0} г.р., {1})", phPersonGuardian.Birthday.ToShortDateString(), phPersonGuardian.Birthplace) : string.Empty, Environment.NewLine,
								ssService == null ? string.Empty : ssService.GetPhysicalpersonPassport(phPersonGuardian.Id)));
						}
					}
				}
			}
			else
				result = string.Format("{0}{1}", result, usePart ? ", совместно проживающий с собственником" : string.Empty);
			return result;
		}

		/// <summary>
		/// Определяет загружен ли ответчик из веб-мапа, или добавлен вручную
		/// </summary>
		public bool is_manual
		{
			get { return _is_manual; }
			set { _is_manual = value; }
		}
		/// <summary>
		/// адрес работы
		/// </summary>
		public string working_place { get; set; }

		/// <summary>
		/// Builds from a replica person; fio, guardianships and physicalperson_id are left unset
		/// here.
		/// </summary>
		public SuitDefendant(Common.ReplicaPhysicalperson obj)
			: base(obj)
		{
			defendant_id = -1;
			suit_id = -1;
			writ_id = -1;
			is_owner = false;
			is_manual = false;
			owner_begin = Constants.Base.DatePeriodMin;
			owner_end = Constants.Base.DatePeriodMin;
			registration_begin = Constants.Base.DatePeriodMin;
			registration_end = Constants.Base.DatePeriodMin;
			registration_address = string.Empty;
			defendant_modification_time = Constants.Base.DatePeriodMin;
			defendant_modifier = string.Empty;
			birth_place = string.Empty;
			working_place = string.Empty;
			passport = string.Empty;
			numerator_property = -1;
			denominator_property = -1;
		}
		/// <summary>
		/// Same defaults as the replica constructor, but built from a full PhysicalPerson.
		/// </summary>
		public SuitDefendant(Common.PhysicalPerson obj)
			: base(obj)
		{
			defendant_id = -1;
			suit_id = -1;
			writ_id = -1;
			is_owner = false;
			is_manual = false;
			owner_begin = Constants.Base.DatePeriodMin;
			owner_end = Constants.Base.DatePeriodMin;
			registration_begin = Constants.Base.DatePeriodMin;
			registration_end = Constants.Base.DatePeriodMin;
			registration_address = string.Empty;
			defendant_modification_time = Constants.Base.DatePeriodMin;
			defendant_modifier = string.Empty;
			birth_place = string.Empty;
			working_place = string.Empty;
			passport = string.Empty;
			numerator_property = -1;
			denominator_property = -1;
		}

		/// <summary>
		/// A zero or negative id is passed to the base as -1, so every non-positive id ends up as
		/// the same value.
		/// </summary>
		public SuitDefendant(long id) : base(id > 0 ? id : -1)
		{
			defendant_id = -1;
			suit_id = -1;
			writ_id = -1;
			is_owner = false;
			is_manual = false;
			owner_begin = Constants.Base.DatePeriodMin;
			owner_end = Constants.Base.DatePeriodMin;
			registration_begin = Constants.Base.DatePeriodMin;
			registration_end = Constants.Base.DatePeriodMin;
			registration_address = string.Empty;
			defendant_modification_time = Constants.Base.DatePeriodMin;
			defendant_modifier = string.Empty;
			birth_place = string.Empty;
			working_place = string.Empty;
			passport = string.Empty;
			numerator_property = -1;
			denominator_property = -1;
		}

		/// <summary>
		/// Copies every defendant field and hands the source to the base constructor. guardianships
		/// is assigned by reference, so the copy and the source share one array.
		/// </summary>
		public SuitDefendant(SuitDefendant obj)
			: base(obj)
		{
			defendant_id = obj.defendant_id;
			suit_id = obj.suit_id;
			writ_id = obj.writ_id;
			fio = obj.fio;
			is_owner = obj.is_owner;
			owner_begin = obj.owner_begin;
			owner_end = obj.owner_end;
			registration_begin = obj.registration_begin;
			registration_end = obj.registration_end;
			registration_address = obj.registration_address;
			defendant_modification_time = obj.defendant_modification_time;
			defendant_modifier = obj.defendant_modifier;
			birth_place = obj.birth_place;
			is_manual = obj.is_manual;
			working_place = obj.working_place;
			passport = obj.passport;
			numerator_property = obj.numerator_property;
			denominator_property = obj.denominator_property;
			guardianships = obj.guardianships;
		}
		/// <summary>
		/// Wraps a fresh PhysicalPerson so the base always has a person object to start from.
		/// </summary>
		public SuitDefendant()
			: base(new Common.PhysicalPerson())
		{
			defendant_id = -1;
			suit_id = -1;
			writ_id = -1;
			is_owner = false;
			is_manual = false;
			owner_begin = Constants.Base.DatePeriodMin;
			owner_end = Constants.Base.DatePeriodMin;
			registration_begin = Constants.Base.DatePeriodMin;
			registration_end = Constants.Base.DatePeriodMin;
			registration_address = string.Empty;
			defendant_modification_time = Constants.Base.DatePeriodMin;
			defendant_modifier = string.Empty;
			birth_place = string.Empty;
			working_place = string.Empty;
			passport = string.Empty;
			numerator_property = -1;
			denominator_property = -1;
		}

		/// <summary>
		/// Refreshes the inherited person fields from a directory record while leaving the
		/// suit-specific fields untouched, including ids, ownership, registration, share and
		/// guardians; a null person changes nothing.
		/// </summary>
		public void InheritWithPhysicalperson(Common.PhysicalPerson person)
		{
			if (person == null)
				return;
			Id = person.Id;
			Surname = person.Surname;
			Name = person.Name;
			MiddleName = person.MiddleName;
			Birthday = person.Birthday;
			Birthplace = person.Birthplace;
			DeathDate = person.DeathDate;
			CellPhoneNumber = person.CellPhoneNumber;
			HomePhoneNumber = person.HomePhoneNumber;
			PostAddress = person.PostAddress;
			WorkingPlace = person.WorkingPlace;
			Inn = person.Inn;
			PassportGaveCode = person.PassportGaveCode;
			PassportGaveDate = person.PassportGaveDate;
			PassportNumber = person.PassportNumber;
			PassportSeries = person.PassportSeries;
			PassportWhoGave = person.PassportWhoGave;
			PensionerNumber = person.PensionerNumber;
			StorageAgreementNote = person.StorageAgreementNote;
			StorageAgreementDocument = person.StorageAgreementDocument;
			DocumentPeriodId = person.DocumentPeriodId;
			Note = person.Note;
			// Keeps the defendant's own working_place in step with the person's WorkingPlace.
			working_place = person.WorkingPlace;
			// An fio already set is kept; only an empty or null one is filled from GetFIO after
			// the name fields above are copied.
			fio = string.IsNullOrEmpty(fio) ? GetFIO() : fio;
		}
	}
}
