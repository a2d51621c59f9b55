-- Persons, registrations, debit types, contracts and documents (BillingCenterModule's PhysicalPersonService, the registration and
-- guardianship calls of AccountService, DebitTypeService, DebitContractService and DocumentService, read through
-- Infrastructure.Interface's PhysicalPerson, Registration, DebitType, AccountDebitTypePeriod, DebitContract, CollectorAgencyContractPeriod,
-- DocumentPeriod and DocumentType). Arguments arrive by position. The program's open end of a period is
-- 9998-12-01 (Base.DatePeriodMax); a text answer is empty when all went well, else the reason shown to the user.
-- Read from other areas: public.account_last_charge_date and public.culture_date (100), the charges and change
-- registers (400), the payments (500), the address groups' houses (200).
CREATE SCHEMA contract;
CREATE SCHEMA reference_books;

------------------------------------------------------------------------------------------------------------------------
-- Documents: the kinds, the events they justify, and the documents themselves with their files. A document's file
-- lies in the documents folder (setting PathFolder4Documents) as <file_path>/<id, 9 digits>.pdf; file_path is
-- empty while it has none.

CREATE TABLE contract.document_types (
  document_type_id bigint PRIMARY KEY,
  document_type_name text NOT NULL,
  is_only_account boolean NOT NULL DEFAULT false,
  is_change_account_fio boolean NOT NULL DEFAULT false,
  is_writeoff boolean NOT NULL DEFAULT false,
  is_ownership boolean NOT NULL DEFAULT false,
  version timestamp NOT NULL DEFAULT now()
);
-- The kinds the code names by their ids (Infrastructure.Interface's DocumentType, CollectorAgencyContractPeriod, RateView).
INSERT INTO contract.document_types (document_type_id, document_type_name, is_only_account, is_change_account_fio, is_writeoff, is_ownership) VALUES
  (0, 'Тип документа по умолчанию', false, false, false, false),
  (1, 'Приказ об утверждении тарифов', false, false, false, false),
  (2, 'Договор с коллекторским агентством', false, false, false, false),
  (3, 'Реестр на списание на основании постановлений ОСП', false, false, true, false),
  (4, 'Реестр на списание безнадежной задолженности', false, false, true, false),
  (5, 'Приказ о списании задолженности', false, false, true, false),
  (6, 'Свидетельство о смерти', true, true, false, false),
  (7, 'Заявление о смене ответственного квартиросъемщика', true, true, false, false),
  (8, 'Заявление о перепланировке', true, false, false, false),
  (18, 'Акт ввода в эксплуатацию ИПУ и снятия показаний', true, false, false, false),
  (22, 'Согласие на обработку персональных данных', false, false, false, false),
  (27, 'Заявление об изменении периода оплаты', true, false, false, false),
  (28, 'Акт отключения (подключения) услуг', false, false, false, false),
  (34, 'Выписка из ЕГРП', true, false, false, true),
  (37, 'Акт обследования систем водоснабжения', true, false, false, false),
  (38, 'Инвентаризация расчетов по дебиторской задолженности', false, false, false, false),
  (39, 'Переход жилого фонда в ТСЖ', false, false, false, false),
  (40, 'Действия владельца по переходу на альтернативный способ отопления', true, false, false, false),
  (41, 'Операции с жилым фондом', false, false, false, false),
  (42, 'Акт оказания услуг юридическому лицу', true, false, false, false),
  (46, 'Протокол общего собрания собственников МКД', false, false, false, false),
  (47, 'Приказ департамента по тарифам', false, false, false, false);

-- The events a document justifies (Infrastructure.Interface's DocumentPeriod.DocumentEventType…) and the kinds that justify each.
CREATE TABLE contract.document_events (
  document_event_id bigint PRIMARY KEY,
  document_event_name text NOT NULL,
  version timestamp NOT NULL DEFAULT now()
);
INSERT INTO contract.document_events (document_event_id, document_event_name) VALUES
  (1, 'Смена ответственного квартиросъемщика'), (2, 'Изменение площади'), (27, 'Включение и выключение услуг');
CREATE TABLE contract.document_type2event (
  document_event_id bigint NOT NULL REFERENCES contract.document_events,
  document_type_id bigint NOT NULL REFERENCES contract.document_types,
  PRIMARY KEY (document_event_id, document_type_id)
);
INSERT INTO contract.document_type2event VALUES (1, 6), (1, 7), (2, 8), (2, 34), (27, 28), (27, 39), (27, 40), (27, 41);

-- A document: its kind, number and date, the period it acts over, the account it concerns (by number, or none),
-- the heat region, its file, and the month it was added in (the first one not yet charged).
CREATE TABLE contract.document_periods (
  document_period_id bigserial PRIMARY KEY,
  document_type_id bigint NOT NULL REFERENCES contract.document_types,
  document_name text NOT NULL DEFAULT '',
  partner_name text NOT NULL DEFAULT '',
  document_number text NOT NULL DEFAULT '',
  document_date date NOT NULL,
  document_date_closed date NOT NULL DEFAULT '9998-12-01',
  document_amount numeric NOT NULL DEFAULT 0,
  period_start_date date NOT NULL,
  period_end_date date NOT NULL,
  editable boolean NOT NULL DEFAULT true,
  account_fullnumber text NOT NULL DEFAULT '',
  sourceid bigint REFERENCES settings.heat_regions,
  file_path text NOT NULL DEFAULT '',
  is_approved boolean NOT NULL DEFAULT false,
  is_did_writeoff boolean NOT NULL DEFAULT false,
  create_month date NOT NULL,
  version timestamp NOT NULL DEFAULT now()
);

------------------------------------------------------------------------------------------------------------------------
-- Persons (public.physical_persons of 040): the documents a person's details name.
ALTER TABLE public.physical_persons
  ADD FOREIGN KEY (storage_agreement_documentid) REFERENCES contract.document_periods ON DELETE SET NULL,
  ADD FOREIGN KEY (document_period_id) REFERENCES contract.document_periods ON DELETE SET NULL;

-- Registrations: who lives at an account over which periods (type 1 permanent, 2 temporary, 3 temporarily absent,
-- which the people of the account count minus one); the open end is 9998-12-01. transactionregisterid names the
-- recalculation that added it (NULL when a user did).
CREATE TABLE public.registrations (
  registrationid bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  physicalpersonid bigint NOT NULL REFERENCES public.physical_persons,
  registrationtypeid bigint NOT NULL REFERENCES public.registration_types,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  transactionregisterid bigint,
  note text NOT NULL DEFAULT '',
  document_period_id bigint REFERENCES contract.document_periods ON DELETE SET NULL,
  document_period_id_4close bigint REFERENCES contract.document_periods ON DELETE SET NULL,
  version timestamp NOT NULL DEFAULT now(),
  CHECK (periodenddate >= periodstartdate)
);
CREATE INDEX ON public.registrations (accountid);
CREATE INDEX ON public.registrations (physicalpersonid);

-- Guardians and wards: the guardian acts for the ward from the event month to the end date.
CREATE TABLE public.physicalperson_guardianship (
  guard_id bigserial PRIMARY KEY,
  guard_physicalperson_id bigint NOT NULL REFERENCES public.physical_persons,
  guard_to_physicalperson_id bigint NOT NULL REFERENCES public.physical_persons,
  guard_event_month date NOT NULL,
  guard_end_date date NOT NULL DEFAULT '3001-01-01',
  guard_comment text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT now()
);

-- The changes of a person's name: the name before the change, and for the account whose tenant it is, the date
-- the old name stays valid till, who changed it, why, and on which document.
CREATE TABLE public.physicalperson_history (
  physicalpersonhistory_id bigserial PRIMARY KEY,
  physicalpersonid bigint NOT NULL REFERENCES public.physical_persons ON DELETE CASCADE,
  accountid bigint REFERENCES public.accounts,
  surname text NOT NULL,
  name text NOT NULL,
  middlename text NOT NULL,
  validtilldate date,
  changedate timestamp NOT NULL DEFAULT now(),
  changebyuser text NOT NULL DEFAULT current_user,
  changecomment text NOT NULL DEFAULT '',
  document_period_id bigint REFERENCES contract.document_periods ON DELETE SET NULL
);

-- The company's employees (loaded from the staff file) and the persons linked to them, with the declaration by
-- which a debt is paid off the wages.
CREATE TABLE reference_books.department_jobs (
  department_job_id bigserial PRIMARY KEY,
  fio text NOT NULL,
  clock_number text NOT NULL,
  organization text NOT NULL DEFAULT '',
  department text NOT NULL DEFAULT '',
  job text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT now(),
  UNIQUE (organization, clock_number)
);
CREATE TABLE reference_books.physicalperson_job_links (
  physicalperson_job_id bigserial PRIMARY KEY,
  physicalpersonid bigint NOT NULL UNIQUE REFERENCES public.physical_persons ON DELETE CASCADE,
  department_job_id bigint NOT NULL REFERENCES reference_books.department_jobs,
  declaration_written date,
  declaration_start date,
  declaration_end date,
  declaration_amount numeric,
  declaration_percent integer,
  declaration_from_wages boolean NOT NULL DEFAULT false,
  declaration_writ_of_execution boolean NOT NULL DEFAULT false,
  version timestamp NOT NULL DEFAULT now()
);

------------------------------------------------------------------------------------------------------------------------
-- Debit types (the kinds of an account's debt) and the type of each account over time; the open end is 9998-12-01.
CREATE TABLE public.debit_types (
  debittypeid bigserial PRIMARY KEY,
  code bigint NOT NULL DEFAULT 0,
  name text NOT NULL,
  note text NOT NULL DEFAULT '',
  is_base boolean NOT NULL DEFAULT false,
  group_id bigint NOT NULL DEFAULT 0,
  version timestamp NOT NULL DEFAULT now()
);
CREATE TABLE public.account_debittype_periods (
  account_debittype_period_id bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  debittypeid bigint NOT NULL REFERENCES public.debit_types,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  note text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT now(),
  CHECK (periodenddate >= periodstartdate)
);
CREATE INDEX ON public.account_debittype_periods (accountid);

------------------------------------------------------------------------------------------------------------------------
-- Contracts: the agreements to pay a debt by instalments (with their monthly plan), the accounts passed to a
-- collector agency under its contract (a document of type 2), and the accounts of a debt inventory (type 38).
CREATE TABLE contract.debit_contracts (
  debitcontractid bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  number text NOT NULL,
  createdate date NOT NULL,
  openingbalance numeric NOT NULL DEFAULT 0,
  contractamount numeric NOT NULL,
  pre_payment numeric NOT NULL DEFAULT 0,
  planstartdate date NOT NULL,
  planenddate date NOT NULL,
  first_payment_month date NOT NULL,
  factenddate date NOT NULL DEFAULT '9998-12-01',
  createcomment text NOT NULL DEFAULT '',
  factendcomment text NOT NULL DEFAULT '',
  is_manually_closed boolean NOT NULL DEFAULT false,
  version timestamp NOT NULL DEFAULT now()
);
CREATE TABLE contract.debit_contract_plans (
  debitcontractplanid bigserial PRIMARY KEY,
  debitcontractid bigint NOT NULL REFERENCES contract.debit_contracts ON DELETE CASCADE,
  plandate date NOT NULL,
  planamount numeric NOT NULL,
  version timestamp NOT NULL DEFAULT now()
);
CREATE TABLE contract.collector_agency_contract_periods (
  collector_agency_contract_period_id bigserial PRIMARY KEY,
  document_period_id bigint NOT NULL REFERENCES contract.document_periods,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  amount numeric NOT NULL,
  amount_debt numeric NOT NULL,
  note text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT now()
);
CREATE TABLE contract.account_debtor_inventory (
  account_debtor_inventory_id bigserial PRIMARY KEY,
  document_period_id bigint NOT NULL REFERENCES contract.document_periods,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL,
  version timestamp NOT NULL DEFAULT now()
);

-- Deletes the row of the id given from a table: answers '' when it was there, else the text given (%s the id).
CREATE FUNCTION public.delete_by_id(p_table regclass, p_key text, p_id bigint, p_missing text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  n integer;
BEGIN
  EXECUTE format('DELETE FROM %s WHERE %I = $1', p_table, p_key) USING p_id;
  GET DIAGNOSTICS n = ROW_COUNT;
  RETURN CASE WHEN n > 0 THEN '' ELSE format(p_missing, p_id) END;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Persons (PhysicalPersonService)

CREATE FUNCTION public.getphysicalperson(_physicalpersonid bigint)
RETURNS SETOF public.physical_persons LANGUAGE sql STABLE AS $$
  SELECT * FROM public.physical_persons WHERE physicalpersonid = $1
$$;

-- Whether a person's full name holds every word of the search text (any case).
CREATE FUNCTION public.physical_person_matches(p public.physical_persons, p_search text)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT coalesce(bool_and(concat_ws(' ', p.surname, p.name, p.middlename) ILIKE '%' || w || '%'), false)
  FROM regexp_split_to_table(trim($2), '\s+') w WHERE w <> ''
$$;

-- A page of the persons found by name (or the one person of the id given), for the person search panel.
CREATE FUNCTION public.getphysicalpersons_limit(_searchedperson text, _searchid integer, _limit integer, _page integer)
RETURNS SETOF public.physical_persons LANGUAGE sql STABLE AS $$
  SELECT p.* FROM public.physical_persons p
  WHERE CASE WHEN $2 > 0 THEN p.physicalpersonid = $2 ELSE public.physical_person_matches(p, $1) END
  ORDER BY p.surname, p.name, p.middlename, p.birthday, p.physicalpersonid
  LIMIT CASE WHEN $3 > 0 THEN $3 END OFFSET CASE WHEN $3 > 0 THEN ($4 - 1) * $3 ELSE 0 END
$$;

CREATE FUNCTION public.getphysicalpersons_countrows(_searchedperson text)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT count(*) FROM public.physical_persons p WHERE public.physical_person_matches(p, $1)
$$;

-- The persons of an account (its tenants, the persons registered at it and its owners of 100), then the persons not
-- yet linked to any account (just entered in the reference book), whom the account's screens may register or make
-- its tenant.
CREATE FUNCTION public.get_physicalperson_4account(_physicalpersonid bigint)
RETURNS SETOF public.physical_persons LANGUAGE sql STABLE AS $$
  SELECT p.* FROM public.physical_persons p
    CROSS JOIN LATERAL (SELECT array(SELECT l.accountid FROM public.flat_lodgers l WHERE l.physicalpersonid = p.physicalpersonid
      UNION SELECT r.accountid FROM public.registrations r WHERE r.physicalpersonid = p.physicalpersonid
      UNION SELECT o.own_account_id FROM public.apartment_owners o WHERE o.own_physicalperson_id = p.physicalpersonid) AS accounts) a
  WHERE $1 = ANY (a.accounts) OR a.accounts = '{}'
  ORDER BY $1 = ANY (a.accounts) DESC, p.surname, p.name, p.middlename, p.physicalpersonid
$$;

-- Adds or updates a person from the text the program builds (PhysicalPerson.ParserString: "name = value~ …",
-- dates in the culture's short form); answers "OK;<id>" or the reason it was not saved. Dates at the program's
-- bounds (before 1900-01-02, from 9998-12-01 on) and ids below 1 are stored as none.
CREATE FUNCTION public.save_physicalperson(p_parser text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v jsonb;
  v_id bigint;
  d date;
BEGIN
  SELECT jsonb_object_agg(lower(trim(split_part(part, '=', 1))), trim(substr(part, strpos(part, '=') + 1)))
  INTO v FROM regexp_split_to_table($1, '~') part WHERE strpos(part, '=') > 0;
  IF coalesce(v->>'surname', '') = '' THEN
    RETURN 'Не указана фамилия';
  END IF;
  v_id := nullif(v->>'physicalpersonid', '')::bigint;
  IF v_id > 0 AND NOT EXISTS (SELECT 1 FROM public.physical_persons WHERE physicalpersonid = v_id) THEN
    RETURN format('Физическое лицо %s не найдено', v_id);
  END IF;
  IF v_id IS NULL OR v_id < 1 THEN
    INSERT INTO public.physical_persons (surname) VALUES (v->>'surname') RETURNING physicalpersonid INTO v_id;
  END IF;
  UPDATE public.physical_persons SET
    surname = v->>'surname', name = coalesce(v->>'name', ''), middlename = coalesce(v->>'middlename', ''),
    birthday = nullif(greatest(public.culture_date(v->>'birthday'), '1900-01-01'), '1900-01-01'),
    birthplace = coalesce(v->>'birthplace', ''),
    deathdate = CASE WHEN public.culture_date(v->>'deathdate') < '9998-12-01' THEN public.culture_date(v->>'deathdate') END,
    passportseries = coalesce(v->>'passportseries', ''), passportnumber = coalesce(v->>'passportnumber', ''),
    passportwhogave = coalesce(v->>'passportwhogave', ''),
    passportgavedate = nullif(greatest(public.culture_date(v->>'passportgavedate'), '1900-01-01'), '1900-01-01'),
    passportgavecode = coalesce(v->>'passportgavecode', ''),
    drivinglicense_series = coalesce(v->>'drivinglicense_series', ''), drivinglicense_number = coalesce(v->>'drivinglicense_number', ''),
    drivinglicense_enddate = CASE WHEN public.culture_date(v->>'drivinglicense_enddate') < '9998-12-01' THEN public.culture_date(v->>'drivinglicense_enddate') END,
    postaddress = coalesce(v->>'postaddress', ''), inn = coalesce(v->>'inn', ''), pensionernumber = coalesce(v->>'pensionernumber', ''),
    note = coalesce(v->>'note', ''),
    storage_agreement_documentid = nullif(greatest(nullif(v->>'storage_agreement_documentid', '')::bigint, 0), 0),
    storage_agreement_note = coalesce(v->>'storage_agreement_note', ''),
    cell_phone_number = coalesce(v->>'cellphonenumber', ''), home_phone_number = coalesce(v->>'homephonenumber', ''),
    working_place = coalesce(v->>'workingplace', ''),
    document_period_id = nullif(greatest(nullif(v->>'document_period_id', '')::bigint, 0), 0),
    is_government = coalesce(lower(v->>'is_government') = 'true', false), email = coalesce(v->>'email', ''),
    version = now()
  WHERE physicalpersonid = v_id;
  RETURN 'OK;' || v_id;
END
$$;

-- Deletes a person who is no account's tenant and registered nowhere; answers the reason otherwise.
CREATE FUNCTION public.deletephysicalperson(_physicalpersonid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v_accounts text;
BEGIN
  SELECT string_agg(DISTINCT a::text, ', ') INTO v_accounts FROM (
    SELECT accountid AS a FROM public.flat_lodgers WHERE physicalpersonid = $1
    UNION SELECT accountid FROM public.registrations WHERE physicalpersonid = $1) x;
  IF v_accounts IS NOT NULL THEN
    RETURN 'Физическое лицо является квартиросъемщиком или зарегистрировано по лицевым счетам: ' || v_accounts;
  END IF;
  DELETE FROM public.physicalperson_guardianship WHERE $1 IN (guard_physicalperson_id, guard_to_physicalperson_id);
  DELETE FROM public.physical_persons WHERE physicalpersonid = $1;
  IF NOT FOUND THEN
    RETURN format('Физическое лицо %s не найдено', $1);
  END IF;
  RETURN '';
EXCEPTION WHEN foreign_key_violation THEN
  GET STACKED DIAGNOSTICS v_accounts = TABLE_NAME;
  RETURN 'Физическое лицо используется в записях таблицы ' || v_accounts;
END
$$;

-- Changes a person's name in place, keeping the old one in the history (for the account that add_physicalperson_
-- history then names); answers the person's id, 0 when there is no such person.
CREATE FUNCTION public.updatephysicalperson_fullname(_physicalpersonid bigint, _surname text, _name text, _middlename text)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  p public.physical_persons;
BEGIN
  SELECT * INTO p FROM public.physical_persons WHERE physicalpersonid = $1 FOR UPDATE;
  IF NOT FOUND THEN
    RETURN 0;
  END IF;
  IF (p.surname, p.name, p.middlename) IS DISTINCT FROM (trim($2), coalesce(trim($3), ''), coalesce(trim($4), '')) THEN
    INSERT INTO public.physicalperson_history (physicalpersonid, surname, name, middlename)
    VALUES (p.physicalpersonid, p.surname, p.name, p.middlename);
    UPDATE public.physical_persons SET surname = trim($2), name = coalesce(trim($3), ''), middlename = coalesce(trim($4), ''),
      version = now()
    WHERE physicalpersonid = $1;
  END IF;
  RETURN p.physicalpersonid;
END
$$;

-- Records a change of the name of an account's tenant: the last name change of the person not yet given to an
-- account (or the name as it is, when none) is kept for the account, valid till the date given.
CREATE FUNCTION public.add_physicalperson_history(_physicalpersonid bigint, _accountid bigint, _date date,
  _currentusername text, _comment text, _document_period_id bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint;
BEGIN
  SELECT physicalpersonhistory_id INTO v_id FROM public.physicalperson_history
  WHERE physicalpersonid = $1 AND accountid IS NULL ORDER BY changedate DESC, physicalpersonhistory_id DESC LIMIT 1;
  IF v_id IS NULL THEN
    INSERT INTO public.physicalperson_history (physicalpersonid, surname, name, middlename)
    SELECT physicalpersonid, surname, name, middlename FROM public.physical_persons WHERE physicalpersonid = $1
    RETURNING physicalpersonhistory_id INTO v_id;
  END IF;
  UPDATE public.physicalperson_history SET accountid = $2, validtilldate = $3,
    changebyuser = coalesce(nullif($4, ''), current_user), changecomment = coalesce($5, ''),
    document_period_id = nullif(greatest($6, 0), 0)
  WHERE physicalpersonhistory_id = v_id;
  RETURN v_id;
END
$$;

CREATE FUNCTION public.get_physicalperson_history(_accountid bigint)
RETURNS SETOF public.physicalperson_history LANGUAGE sql STABLE AS $$
  SELECT * FROM public.physicalperson_history WHERE accountid = $1 ORDER BY changedate DESC, physicalpersonhistory_id DESC
$$;

-- Takes back the last change of the name of the account's tenant: the person gets the old name again.
CREATE FUNCTION public.rollback_physicalperson_history(_accountid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  h public.physicalperson_history;
BEGIN
  SELECT * INTO h FROM public.physicalperson_history WHERE accountid = $1
  ORDER BY changedate DESC, physicalpersonhistory_id DESC LIMIT 1;
  IF NOT FOUND THEN
    RETURN 'По лицевому счету нет смены ФИО';
  END IF;
  UPDATE public.physical_persons SET surname = h.surname, name = h.name, middlename = h.middlename, version = now()
  WHERE physicalpersonid = h.physicalpersonid;
  DELETE FROM public.physicalperson_history WHERE physicalpersonhistory_id = h.physicalpersonhistory_id;
  RETURN '';
END
$$;

-- The employees of the company (a line of the staff file each, by organization and clock number).
CREATE FUNCTION reference_books.save_department_job(_fio text, _clock_number text, _organization text, _department text, _job text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF coalesce(trim($1), '') = '' OR coalesce(trim($2), '') = '' THEN
    RETURN format('Не указаны ФИО или табельный номер: %s %s', $1, $2);
  END IF;
  INSERT INTO reference_books.department_jobs (fio, clock_number, organization, department, job)
  VALUES (trim($1), trim($2), coalesce(trim($3), ''), coalesce(trim($4), ''), coalesce(trim($5), ''))
  ON CONFLICT (organization, clock_number) DO UPDATE SET fio = excluded.fio, department = excluded.department,
    job = excluded.job, version = now();
  RETURN '';
END
$$;

-- The employees of the id given, else those matching each field given (the clock number exactly, the others in part).
CREATE FUNCTION reference_books.get_department_job(_id bigint, _fio text, _clock_number text, _organization text, _department text, _job text)
RETURNS SETOF reference_books.department_jobs LANGUAGE sql STABLE AS $$
  SELECT * FROM reference_books.department_jobs d
  WHERE CASE WHEN $1 > 0 THEN d.department_job_id = $1
    ELSE coalesce($2, '') || coalesce($3, '') || coalesce($4, '') || coalesce($5, '') || coalesce($6, '') <> ''
      AND (coalesce($2, '') = '' OR d.fio ILIKE '%' || $2 || '%') AND (coalesce($3, '') = '' OR d.clock_number = trim($3))
      AND (coalesce($4, '') = '' OR d.organization ILIKE '%' || $4 || '%') AND (coalesce($5, '') = '' OR d.department ILIKE '%' || $5 || '%')
      AND (coalesce($6, '') = '' OR d.job ILIKE '%' || $6 || '%') END
  ORDER BY d.organization, d.department, d.fio
$$;

CREATE FUNCTION reference_books.get_department_job_by_physicalperson(_physicalpersonid bigint)
RETURNS SETOF reference_books.department_jobs LANGUAGE sql STABLE AS $$
  SELECT d.* FROM reference_books.department_jobs d JOIN reference_books.physicalperson_job_links l ON l.department_job_id = d.department_job_id
  WHERE l.physicalpersonid = $1
$$;

CREATE FUNCTION reference_books.get_physicalperson_job_link(_physicalpersonid bigint)
RETURNS SETOF reference_books.physicalperson_job_links LANGUAGE sql STABLE AS $$
  SELECT * FROM reference_books.physicalperson_job_links WHERE physicalpersonid = $1
$$;

-- Links a person to an employee (one employee a person) with the declaration of payment from the wages.
CREATE FUNCTION reference_books.save_department_job_link_physicalperson(_id bigint, _physicalpersonid bigint,
  _declaration_written date, _declaration_start date, _declaration_end date, _declaration_amount numeric,
  _declaration_percent integer, _declaration_from_wages boolean, _declaration_writ_of_execution boolean)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM reference_books.department_jobs WHERE department_job_id = $1) THEN
    RETURN 'Не выбран сотрудник';
  END IF;
  INSERT INTO reference_books.physicalperson_job_links (physicalpersonid, department_job_id, declaration_written,
    declaration_start, declaration_end, declaration_amount, declaration_percent, declaration_from_wages, declaration_writ_of_execution)
  VALUES ($2, $1, $3, $4, $5, $6, $7, coalesce($8, false), coalesce($9, false))
  ON CONFLICT (physicalpersonid) DO UPDATE SET department_job_id = excluded.department_job_id,
    declaration_written = excluded.declaration_written, declaration_start = excluded.declaration_start,
    declaration_end = excluded.declaration_end, declaration_amount = excluded.declaration_amount,
    declaration_percent = excluded.declaration_percent, declaration_from_wages = excluded.declaration_from_wages,
    declaration_writ_of_execution = excluded.declaration_writ_of_execution, version = now();
  RETURN '';
END
$$;

CREATE FUNCTION reference_books.delete_department_job_link_physicalperson(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT public.delete_by_id('reference_books.physicalperson_job_links', 'physicalperson_job_id', $1, 'Связь с сотрудником не найдена')
$$;

------------------------------------------------------------------------------------------------------------------------
-- Registrations (AccountService)

-- A registration as the program reads it (Registration, with the person's name and the type's id).
CREATE VIEW public.registrations_read AS
  SELECT r.registrationid, r.accountid, r.physicalpersonid, p.surname, p.name, p.middlename, p.birthday,
    r.registrationtypeid, r.periodstartdate, r.periodenddate, r.transactionregisterid, r.note, r.document_period_id,
    r.document_period_id_4close, r.version
  FROM public.registrations r JOIN public.physical_persons p ON p.physicalpersonid = r.physicalpersonid;

CREATE FUNCTION public.getregisteredphysiscalpersons(_accountid bigint)
RETURNS SETOF public.registrations_read LANGUAGE sql STABLE AS $$
  SELECT * FROM public.registrations_read WHERE accountid = $1 ORDER BY periodstartdate, registrationid
$$;

CREATE FUNCTION public.getregistrationsbyphysicalperson(_physicalpersonid bigint)
RETURNS SETOF public.registrations_read LANGUAGE sql STABLE AS $$
  SELECT * FROM public.registrations_read WHERE physicalpersonid = $1 ORDER BY periodstartdate, registrationid
$$;

CREATE FUNCTION public.getregistrationtypebyid(_registrationtypeid bigint)
RETURNS SETOF public.registration_types LANGUAGE sql STABLE AS $$
  SELECT * FROM public.registration_types WHERE registrationtypeid = $1
$$;

-- Why a person's registration at an account over the period given may not be: another of the person's
-- registrations at that account lies over it. A "temporarily absent" one (type 3) lies over a registration of
-- another type by design, so only registrations of the same side are compared.
CREATE FUNCTION public.registration_overlap(p_registrationid bigint, p_accountid bigint, p_physicalpersonid bigint,
  p_registrationtypeid bigint, p_start date, p_end date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT format('Периоды регистрации пересекаются: %s уже зарегистрирован(а) по лицевому счету с %s по %s',
    concat_ws(' ', p.surname, p.name, p.middlename), to_char(r.periodstartdate, 'DD.MM.YYYY'),
    CASE WHEN r.periodenddate >= '9998-12-01' THEN 'бессрочно' ELSE to_char(r.periodenddate, 'DD.MM.YYYY') END)
  FROM public.registrations r JOIN public.physical_persons p ON p.physicalpersonid = r.physicalpersonid
  WHERE r.accountid = $2 AND r.physicalpersonid = $3 AND r.registrationid <> coalesce($1, -1)
    AND (r.registrationtypeid = 3) = ($4 = 3) AND r.periodstartdate <= $6 AND r.periodenddate >= $5
  ORDER BY r.periodstartdate LIMIT 1
$$;

-- A change of an account's registrations over days of months already charged asks for their recalculation: a
-- change register of the kind "registrations" (400's registers.add_change_register, kind 2).
CREATE FUNCTION public.registration_changed(p_accountid bigint, p_start date, p_end date, p_note text, p_document_period_id bigint)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  IF p_start <= p_end AND p_start <= public.account_last_charge_date(p_accountid) THEN
    PERFORM registers.add_change_register(2, p_accountid, NULL, NULL, p_start, p_end, p_note, p_document_period_id);
  END IF;
END
$$;

-- Registers a person at an account; answers the new registration's id and the reason it was not added (or '').
CREATE FUNCTION public.addregistration(_registrationid bigint, _accountid bigint, _physicalpersonid bigint,
  _registrationtypeid bigint, _periodstart date, _periodend date, _note text, _document_period_id bigint)
RETURNS TABLE (registrationid bigint, text_error text) LANGUAGE plpgsql AS $$
DECLARE
  v_error text;
BEGIN
  v_error := CASE
    WHEN NOT EXISTS (SELECT 1 FROM public.accounts a WHERE a.accountid = $2) THEN format('Лицевой счет %s не найден', $2)
    WHEN NOT EXISTS (SELECT 1 FROM public.physical_persons p WHERE p.physicalpersonid = $3) THEN 'Не указано физическое лицо'
    WHEN NOT EXISTS (SELECT 1 FROM public.registration_types t WHERE t.registrationtypeid = $4) THEN 'Не указан тип регистрации'
    WHEN $5 IS NULL OR coalesce($6, '9998-12-01') < $5 THEN 'Окончание регистрации раньше её начала'
    ELSE public.registration_overlap(NULL, $2, $3, $4, $5, coalesce($6, '9998-12-01')) END;
  IF v_error IS NOT NULL THEN
    RETURN QUERY SELECT -1::bigint, v_error;
    RETURN;
  END IF;
  PERFORM public.registration_changed($2, $5, coalesce($6, '9998-12-01'), $7, $8);
  RETURN QUERY INSERT INTO public.registrations AS r (accountid, physicalpersonid, registrationtypeid, periodstartdate,
    periodenddate, note, document_period_id)
  VALUES ($2, $3, $4, $5, coalesce($6, '9998-12-01'), coalesce($7, ''), nullif(greatest($8, 0), 0))
  RETURNING r.registrationid, ''::text;
END
$$;

-- Changes a registration's end (a discharge), note and documents; answers its id and the reason it was not
-- changed (or '').
CREATE FUNCTION public.updateregistration(_registrationid bigint, _periodend date, _note text, _document_period_id bigint,
  _document_period_id_4close bigint)
RETURNS TABLE (registrationid bigint, text_error text) LANGUAGE plpgsql AS $$
DECLARE
  r public.registrations;
  v_error text;
BEGIN
  SELECT * INTO r FROM public.registrations x WHERE x.registrationid = $1;
  v_error := CASE
    WHEN r.registrationid IS NULL THEN format('Регистрация %s не найдена', $1)
    WHEN coalesce($2, '9998-12-01') < r.periodstartdate THEN 'Окончание регистрации раньше её начала'
    ELSE public.registration_overlap(r.registrationid, r.accountid, r.physicalpersonid, r.registrationtypeid,
      r.periodstartdate, coalesce($2, '9998-12-01')) END;
  IF v_error IS NOT NULL THEN
    RETURN QUERY SELECT $1, v_error;
    RETURN;
  END IF;
  PERFORM public.registration_changed(r.accountid, least(r.periodenddate, coalesce($2, '9998-12-01')) + 1,
    greatest(r.periodenddate, coalesce($2, '9998-12-01')), $3, $5);
  UPDATE public.registrations x SET periodenddate = coalesce($2, '9998-12-01'), note = coalesce($3, ''),
    document_period_id = nullif(greatest($4, 0), 0), document_period_id_4close = nullif(greatest($5, 0), 0), version = now()
  WHERE x.registrationid = $1;
  RETURN QUERY SELECT $1, ''::text;
END
$$;

CREATE FUNCTION public.deleteregistration(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  r public.registrations;
BEGIN
  DELETE FROM public.registrations x WHERE x.registrationid = $1 RETURNING * INTO r;
  IF NOT FOUND THEN
    RETURN format('Регистрация %s не найдена', $1);
  END IF;
  PERFORM public.registration_changed(r.accountid, r.periodstartdate, r.periodenddate, 'Удалена регистрация', NULL);
  RETURN '';
END
$$;

-- Ends on the death date the registrations of a person who died, with the death document; answers a row for each
-- account: the reason its registration was not ended, or ''. The reasons come first.
CREATE FUNCTION public.close_registration_4death(_physicalpersonid bigint, _date date, _document_period_id_4close bigint)
RETURNS TABLE (accountid bigint, text_error text) LANGUAGE plpgsql AS $$
BEGIN
  PERFORM public.registration_changed(r.accountid, $2 + 1, r.periodenddate, 'Смерть', $3)
  FROM public.registrations r WHERE r.physicalpersonid = $1 AND r.periodenddate > $2 AND r.periodstartdate <= $2;
  RETURN QUERY
  WITH closed AS (
    UPDATE public.registrations r SET periodenddate = $2, document_period_id_4close = nullif(greatest($3, 0), 0), version = now()
    WHERE r.physicalpersonid = $1 AND r.periodenddate > $2 AND r.periodstartdate <= $2
    RETURNING r.accountid)
  SELECT x.accountid, x.text_error FROM (
    SELECT r.accountid, format('Регистрация по лицевому счету %s начинается %s, позже даты смерти', r.accountid,
      to_char(r.periodstartdate, 'DD.MM.YYYY')) AS text_error
    FROM public.registrations r WHERE r.physicalpersonid = $1 AND r.periodstartdate > $2
    UNION ALL SELECT DISTINCT c.accountid, '' FROM closed c) x
  ORDER BY x.text_error = '', x.accountid;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Guardianship (AccountService): the guardianships of a person acting on the date given (those where the person is
-- the ward only, when asked), a new or changed one, and one dropped.
CREATE FUNCTION public.physicalperson_guardianship_get(_physicalpersonid bigint, "boolean" boolean, _date date)
RETURNS SETOF public.physicalperson_guardianship LANGUAGE sql STABLE AS $$
  SELECT * FROM public.physicalperson_guardianship g
  WHERE (g.guard_to_physicalperson_id = $1 OR (NOT $2 AND g.guard_physicalperson_id = $1)) AND g.guard_end_date >= $3
  ORDER BY g.guard_event_month, g.guard_id
$$;

CREATE FUNCTION public.physicalperson_guardianship_apply(_id bigint, _date date, _guardian bigint, _ward bigint,
  _end_date date, "text" text)
RETURNS SETOF public.physicalperson_guardianship LANGUAGE plpgsql AS $$
BEGIN
  IF $1 > 0 THEN
    RETURN QUERY UPDATE public.physicalperson_guardianship g SET guard_end_date = $5, guard_comment = coalesce($6, ''), version = now()
    WHERE g.guard_id = $1 RETURNING g.*;
  ELSE
    RETURN QUERY INSERT INTO public.physicalperson_guardianship AS g (guard_physicalperson_id, guard_to_physicalperson_id,
      guard_event_month, guard_end_date, guard_comment)
    VALUES ($3, $4, date_trunc('month', $2)::date, coalesce($5, '3001-01-01'), coalesce($6, '')) RETURNING g.*;
  END IF;
END
$$;

CREATE FUNCTION public.physicalperson_guardianship_drop(_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.physicalperson_guardianship WHERE guard_id = $1;
  RETURN FOUND;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Debit types (DebitTypeService)

-- The debit types with the number of accounts that have had each.
CREATE FUNCTION public.get_debittypes()
RETURNS TABLE (debittypeid bigint, code bigint, name text, note text, is_base boolean, group_id bigint,
  ishasrelationship boolean, debittype_relationships_quantity bigint, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT t.debittypeid, t.code, t.name, t.note, t.is_base, t.group_id, q.n > 0, q.n, t.version
  FROM public.debit_types t
    CROSS JOIN LATERAL (SELECT count(DISTINCT p.accountid) AS n FROM public.account_debittype_periods p WHERE p.debittypeid = t.debittypeid) q
  ORDER BY t.code, t.name
$$;

-- Adds (an id below 1) or changes a debit type; answers its id.
CREATE FUNCTION public.save_debittype(_id bigint, _code bigint, _name text, _note text)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint;
BEGIN
  IF coalesce(trim($3), '') = '' THEN
    RAISE EXCEPTION 'Не заполнено наименование типа задолженности';
  END IF;
  UPDATE public.debit_types SET code = $2, name = trim($3), note = coalesce($4, ''), version = now()
  WHERE debittypeid = $1 RETURNING debittypeid INTO v_id;
  IF v_id IS NULL THEN
    INSERT INTO public.debit_types (code, name, note) VALUES ($2, trim($3), coalesce($4, '')) RETURNING debittypeid INTO v_id;
  END IF;
  RETURN v_id;
END
$$;

-- Deletes a debit type that no account has had.
CREATE FUNCTION public.delete_debittype(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  n bigint;
BEGIN
  SELECT count(DISTINCT accountid) INTO n FROM public.account_debittype_periods WHERE debittypeid = $1;
  IF n > 0 THEN
    RETURN format('С данным типом задолженности связано лицевых счетов: %s.', n);
  END IF;
  DELETE FROM public.debit_types WHERE debittypeid = $1;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Тип задолженности не найден' END;
END
$$;

CREATE FUNCTION public.get_account_debittypes(_accountid bigint)
RETURNS SETOF public.account_debittype_periods LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_debittype_periods WHERE accountid = $1 ORDER BY periodstartdate
$$;

-- Gives an account a debit type from the month of the date given on: the type it had till then ends the day
-- before. A month already charged, or one at or before the start of the account's last type, is refused.
CREATE FUNCTION public.save_account_debittype_period(_accountid bigint, _debittypeid bigint, _periodstart date, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v_start date := date_trunc('month', $3)::date;
  v_last date;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.debit_types WHERE debittypeid = $2) THEN
    RETURN 'Не выбран тип задолженности';
  END IF;
  IF v_start <= public.account_last_charge_date($1) THEN
    RETURN format('Месяц %s уже начислен', to_char(v_start, 'MM.YYYY'));
  END IF;
  SELECT max(periodstartdate) INTO v_last FROM public.account_debittype_periods WHERE accountid = $1;
  IF v_last >= v_start THEN
    RETURN format('Тип задолженности лицевого счета уже задан с %s', to_char(v_last, 'DD.MM.YYYY'));
  END IF;
  UPDATE public.account_debittype_periods SET periodenddate = v_start - 1, version = now()
  WHERE accountid = $1 AND periodenddate >= v_start;
  INSERT INTO public.account_debittype_periods (accountid, debittypeid, periodstartdate, note)
  VALUES ($1, $2, v_start, coalesce($4, ''));
  RETURN '';
END
$$;

-- Takes the debit type off an account from the first month not yet charged: the periods that start in it or later
-- are deleted, the one acting then ends with the last charged month.
CREATE FUNCTION public.reset_account_debittype_period(_accountid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v_last date := coalesce(public.account_last_charge_date($1), current_date);
  n integer;
BEGIN
  DELETE FROM public.account_debittype_periods WHERE accountid = $1 AND periodstartdate > v_last;
  GET DIAGNOSTICS n = ROW_COUNT;
  UPDATE public.account_debittype_periods SET periodenddate = v_last, version = now()
  WHERE accountid = $1 AND periodenddate > v_last;
  IF n = 0 AND NOT FOUND THEN
    RETURN 'У лицевого счета нет типа задолженности после последнего начисления';
  END IF;
  RETURN '';
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Documents (DocumentService)

CREATE FUNCTION contract.get_document_types()
RETURNS SETOF contract.document_types LANGUAGE sql STABLE AS $$
  SELECT * FROM contract.document_types ORDER BY document_type_id
$$;

-- The kinds of document that justify an event (all of them, or the one given).
CREATE FUNCTION contract.get_document_type2event(_documenteventid bigint, _documenttypeid bigint)
RETURNS SETOF contract.document_types LANGUAGE sql STABLE AS $$
  SELECT t.* FROM contract.document_types t JOIN contract.document_type2event e ON e.document_type_id = t.document_type_id
  WHERE e.document_event_id = $1 AND ($2 < 0 OR t.document_type_id = $2)
  ORDER BY t.document_type_id
$$;

-- A document as the program reads it (DocumentPeriod), with the address of its account.
CREATE VIEW contract.documents_read AS
  SELECT d.document_period_id, d.document_type_id, d.document_name, d.partner_name, d.document_number, d.document_date,
    d.document_date_closed, d.document_amount, d.period_start_date, d.period_end_date, d.create_month, d.editable,
    d.file_path, d.account_fullnumber, coalesce(a.addressobjectid, '') AS address, d.is_approved, d.is_did_writeoff,
    d.sourceid, a.accountid, n.servicegroupid, d.version
  FROM contract.document_periods d
    LEFT JOIN public.account_full_numbers n ON n.fullnumber = d.account_fullnumber
    LEFT JOIN public.accounts a ON a.accountid = n.accountid;

-- The documents of a kind (all kinds for -1; with the default kind when asked) acting in the period given (dated in it
-- in the calls without the ownership flag: the write-off orders' dates …), with the number, action dates, amounts
-- and write-off mark given; of the account given (and those of no account),
-- of the service group given, of ownership when asked (the filter's call). A document id above 0 finds that document
-- alone; a lookup by id (without the ownership flag, both dates at the open end) of no id finds none.
CREATE FUNCTION contract.get_documents_by_filters(_documenttypeid bigint, _isincludedefaultdoctype boolean,
  _periodstart date, _periodend date, _documentnumber text, _documentstart date, _documentend date,
  _amount_min numeric, _amount_max numeric, _is_did_writeoff_filter text, _id bigint, _accountfullnumber text,
  _servicegroupid bigint, _is_ownership boolean DEFAULT NULL)
RETURNS SETOF contract.documents_read LANGUAGE sql STABLE AS $$
  SELECT d.* FROM contract.documents_read d JOIN contract.document_types t ON t.document_type_id = d.document_type_id
  WHERE CASE WHEN $11 > 0 THEN d.document_period_id = $11 WHEN $14 IS NULL AND $3 >= '9998-12-01' THEN false ELSE
    ($1 < 0 OR d.document_type_id = $1 OR ($2 AND d.document_type_id = 0))
    AND CASE WHEN $14 IS NULL THEN d.document_date BETWEEN $3 AND $4 ELSE d.period_start_date <= $4 AND d.period_end_date >= $3 END
    AND (coalesce($5, '') = '' OR d.document_number ILIKE '%' || trim($5) || '%')
    AND ($6 IS NULL OR d.period_start_date >= $6) AND ($7 IS NULL OR d.period_end_date <= $7)
    AND ($8 IS NULL OR d.document_amount >= $8) AND ($9 IS NULL OR d.document_amount <= $9)
    AND (coalesce($10, 'all') = 'all' OR d.is_did_writeoff = ($10 = 'yes'))
    AND (coalesce($12, '') = '' OR d.account_fullnumber IN ('', $12))
    AND (coalesce($13, -1) < 1 OR d.servicegroupid IS NULL OR d.servicegroupid = $13)
    AND (NOT coalesce($14, false) OR t.is_ownership) END
  ORDER BY d.document_date DESC, d.document_period_id DESC
$$;

-- The documents of the kinds that justify an event, of the account given when asked (and those of no account),
-- acting after the last charge date when asked.
CREATE FUNCTION contract.get_documents_by_event(_id bigint, "boolean" boolean, _fullnumber text, _isincludelastcharge boolean)
RETURNS SETOF contract.documents_read LANGUAGE sql STABLE AS $$
  SELECT d.* FROM contract.documents_read d JOIN contract.document_type2event e ON e.document_type_id = d.document_type_id
  WHERE e.document_event_id = $1 AND (NOT $2 OR d.account_fullnumber IN ('', coalesce($3, '')))
    AND (NOT $4 OR d.period_end_date > coalesce((SELECT h.last_charge_date FROM settings.heat_regions h
      WHERE h.sourceid = coalesce(d.sourceid, (SELECT min(sourceid) FROM settings.heat_regions))), '1900-01-01'))
  ORDER BY d.document_date DESC, d.document_period_id DESC
$$;

-- Adds (an id below 1) or changes a document; answers its id (-1 when refused) and the reason. While a file is
-- given (or kept), the document keeps a folder for it, named after its kind.
CREATE FUNCTION contract.save_document(_id bigint, _documenttypeid bigint, _documentname text, _partner_name text,
  _documentnumber text, _document_date date, _document_date_closed date, _amount numeric, _periodstart date,
  _periodend date, _editable boolean, _accountfullnumber text, _sourceid bigint, _is_file_exist boolean,
  _is_approved boolean, _is_did_writeoff boolean)
RETURNS TABLE (id bigint, text_error text) LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint;
  v_source bigint;
  v_error text;
BEGIN
  SELECT h.sourceid INTO v_source FROM settings.heat_regions h WHERE h.sourceid = $13;
  IF v_source IS NULL AND coalesce($12, '') <> '' THEN
    SELECT n.sourceid INTO v_source FROM public.account_full_numbers n WHERE n.fullnumber = $12;
  END IF;
  v_error := CASE
    WHEN NOT EXISTS (SELECT 1 FROM contract.document_types t WHERE t.document_type_id = $2) THEN 'Не указан тип документа'
    WHEN coalesce(trim($5), '') = '' THEN 'Не указан номер документа'
    WHEN $10 < $9 THEN 'Окончание периода действия документа раньше его начала'
    WHEN coalesce($12, '') <> '' AND NOT EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.fullnumber = $12)
      THEN format('Лицевой счет %s не найден', $12)
    WHEN $1 > 0 AND NOT EXISTS (SELECT 1 FROM contract.document_periods d WHERE d.document_period_id = $1)
      THEN format('Документ %s не найден', $1) END;
  IF v_error IS NOT NULL THEN
    RETURN QUERY SELECT -1::bigint, v_error;
    RETURN;
  END IF;
  IF $1 > 0 THEN
    UPDATE contract.document_periods d SET document_type_id = $2, document_name = coalesce($3, ''),
      partner_name = coalesce($4, ''), document_number = trim($5), document_date = $6,
      document_date_closed = coalesce($7, '9998-12-01'), document_amount = coalesce($8, 0), period_start_date = $9,
      period_end_date = $10, editable = coalesce($11, true), account_fullnumber = coalesce($12, ''), sourceid = v_source,
      file_path = CASE WHEN $14 THEN coalesce(nullif(d.file_path, ''), $2::text) ELSE '' END,
      is_approved = coalesce($15, false), is_did_writeoff = coalesce($16, false), version = now()
    WHERE d.document_period_id = $1 RETURNING d.document_period_id INTO v_id;
  ELSE
    INSERT INTO contract.document_periods AS d (document_type_id, document_name, partner_name, document_number,
      document_date, document_date_closed, document_amount, period_start_date, period_end_date, editable,
      account_fullnumber, sourceid, file_path, is_approved, is_did_writeoff, create_month)
    VALUES ($2, coalesce($3, ''), coalesce($4, ''), trim($5), $6, coalesce($7, '9998-12-01'), coalesce($8, 0), $9, $10,
      coalesce($11, true), coalesce($12, ''), v_source, CASE WHEN $14 THEN $2::text ELSE '' END, coalesce($15, false),
      coalesce($16, false), date_trunc('month', coalesce((SELECT h.last_charge_date + 1 FROM settings.heat_regions h
        WHERE h.sourceid = coalesce(v_source, (SELECT min(sourceid) FROM settings.heat_regions))), current_date))::date)
    RETURNING d.document_period_id INTO v_id;
  END IF;
  RETURN QUERY SELECT v_id, ''::text;
END
$$;

-- Deletes a document. One that may not be edited and was added in a month already charged goes only when the
-- caller grants it; one that other records rest on stays.
CREATE FUNCTION contract.delete_document(_id bigint, _status boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  d contract.document_periods;
  v_table text;
BEGIN
  SELECT * INTO d FROM contract.document_periods WHERE document_period_id = $1;
  IF NOT FOUND THEN
    RETURN format('Документ %s не найден', $1);
  END IF;
  IF NOT d.editable AND NOT coalesce($2, false) AND d.create_month <= coalesce((SELECT h.last_charge_date
      FROM settings.heat_regions h WHERE h.sourceid = d.sourceid), d.create_month) THEN
    RETURN 'Документ не редактируется и добавлен в начисленном месяце: удалить его нельзя';
  END IF;
  DELETE FROM contract.document_periods WHERE document_period_id = $1;
  RETURN '';
EXCEPTION WHEN foreign_key_violation THEN
  GET STACKED DIAGNOSTICS v_table = TABLE_NAME;
  RETURN 'Документ используется в записях таблицы ' || v_table;
END
$$;

-- Takes a document's file off it (the program leaves the file where it lies).
CREATE FUNCTION contract.delete_document_file(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  UPDATE contract.document_periods SET file_path = '', version = now() WHERE document_period_id = $1;
  RETURN CASE WHEN FOUND THEN '' ELSE format('Документ %s не найден', $1) END;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Contracts (DebitContractService). Charges and payments are those of 400 and 500: an account's balance of a service
-- group over a period is its debt at the period's start, plus what was charged (calculations.charges, and bank's
-- recalculations), less what was paid (bank.transactions of type 3, scope 1) by the period's end.
CREATE FUNCTION contract.get_ds_balance_account(_accountid bigint, _servicegroupid bigint, _periodstart date, _periodend date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT sum(c.amount) FROM calculations.charges c WHERE c.accountid = $1 AND c.servicegroupid = $2
      AND c.scopeid = 1 AND c.date <= $4), 0)
    + coalesce((SELECT sum(CASE t.transactiontypeid WHEN 2 THEN t.amount ELSE -t.amount END) FROM bank.transactions t
      WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.scopeid = 1 AND t.transactiontypeid IN (2, 3) AND t.date <= $4), 0)
$$;

-- What an account paid for a service group in the days given.
CREATE FUNCTION contract.account_paid(p_accountid bigint, p_servicegroupid bigint, p_start date, p_end date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(t.amount), 0) FROM bank.transactions t
  WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.scopeid = 1 AND t.transactiontypeid = 3 AND t.date BETWEEN $3 AND $4
$$;

CREATE FUNCTION contract.getdebitcontractsforaccount(_accountid bigint, _servicegroupid bigint)
RETURNS SETOF contract.debit_contracts LANGUAGE sql STABLE AS $$
  SELECT * FROM contract.debit_contracts WHERE accountid = $1 AND ($2 < 1 OR servicegroupid = $2)
  ORDER BY createdate DESC, debitcontractid DESC
$$;

-- An agreement's monthly plan, with what the account paid in each planned month.
CREATE FUNCTION contract.getdebitcontractplans(_debitcontractid bigint)
RETURNS TABLE (debitcontractplanid bigint, debitcontractid bigint, plandate date, planamount numeric, factamount numeric, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT p.debitcontractplanid, p.debitcontractid, p.plandate, p.planamount,
    contract.account_paid(c.accountid, c.servicegroupid, p.plandate, (p.plandate + interval '1 month - 1 day')::date), p.version
  FROM contract.debit_contract_plans p JOIN contract.debit_contracts c ON c.debitcontractid = p.debitcontractid
  WHERE p.debitcontractid = $1 ORDER BY p.plandate
$$;

-- Adds (an id below 1) or changes an agreement to pay a debt by instalments; its plan is the amount less the
-- pre-payment in equal monthly parts (the last one takes the rest), from the first payment month to the month the
-- instalments end.
CREATE FUNCTION contract.save_debit_contract(_id bigint, _accountid bigint, _amount numeric, _amount_payment numeric,
  _number text, _createdate date, _periodstart date, _periodend date, _factenddate date, _comment text,
  _comment_end text, _servicegroupid bigint, _firstpaymentmonth date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint;
  v_first date := date_trunc('month', $13)::date;
  v_months integer;
  v_part numeric;
BEGIN
  IF coalesce(trim($5), '') = '' THEN
    RETURN 'Не указан номер соглашения';
  END IF;
  IF $8 < $7 THEN
    RETURN 'Окончание рассрочки раньше её начала';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = $2 AND n.servicegroupid = $12) THEN
    RETURN format('У лицевого счета %s нет номера в группе услуг %s', $2, $12);
  END IF;
  IF $1 > 0 THEN
    UPDATE contract.debit_contracts SET contractamount = $3, pre_payment = coalesce($4, 0), number = trim($5),
      createdate = $6, planstartdate = $7, planenddate = $8, factenddate = coalesce($9, '9998-12-01'),
      createcomment = coalesce($10, ''), factendcomment = coalesce($11, ''), first_payment_month = v_first, version = now()
    WHERE debitcontractid = $1 RETURNING debitcontractid INTO v_id;
    IF v_id IS NULL THEN
      RETURN format('Соглашение %s не найдено', $1);
    END IF;
    DELETE FROM contract.debit_contract_plans WHERE debitcontractid = v_id;
  ELSE
    INSERT INTO contract.debit_contracts (accountid, servicegroupid, number, createdate, openingbalance, contractamount,
      pre_payment, planstartdate, planenddate, first_payment_month, factenddate, createcomment, factendcomment)
    VALUES ($2, $12, trim($5), $6, $3, $3, coalesce($4, 0), $7, $8, v_first, coalesce($9, '9998-12-01'), coalesce($10, ''),
      coalesce($11, ''))
    RETURNING debitcontractid INTO v_id;
  END IF;
  v_months := greatest(1, (extract(year FROM age(date_trunc('month', $8), v_first)) * 12
    + extract(month FROM age(date_trunc('month', $8), v_first)))::integer + 1);
  v_part := round(($3 - coalesce($4, 0)) / v_months, 2);
  INSERT INTO contract.debit_contract_plans (debitcontractid, plandate, planamount)
  SELECT v_id, (v_first + make_interval(months => m))::date,
    CASE WHEN m < v_months - 1 THEN v_part ELSE $3 - coalesce($4, 0) - v_part * (v_months - 1) END
  FROM generate_series(0, v_months - 1) m;
  RETURN '';
END
$$;

CREATE FUNCTION contract.delete_debit_contract(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT public.delete_by_id('contract.debit_contracts', 'debitcontractid', $1, 'Соглашение %s не найдено')
$$;

-- Ends, at the close of the month given, the agreements (of the accounts at the address, or in the address group,
-- of the heat region) whose plan up to that month exceeds what was paid from their start by more than the amount.
CREATE FUNCTION contract.save_debit_contract_manual_close(_address text, _addressgroup text, _month date, _sourceid bigint, _amount numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v_end date := (date_trunc('month', $3) + interval '1 month - 1 day')::date;
  v_accounts bigint[];
BEGIN
  IF coalesce($2, '') <> '' THEN
    SELECT array_agg(a.accountid) INTO v_accounts FROM public.accounts a JOIN public.company_object_address_links l
      ON a.addressobjectid = l.addressobjectid OR a.addressobjectid LIKE l.addressobjectid || ',%'
    WHERE l.companyobjectid = $2 AND l.periodstartdate <= v_end AND l.periodenddate >= v_end;
  ELSE
    SELECT array_agg(a.accountid) INTO v_accounts FROM public.accounts a
    WHERE coalesce($1, '') = '' OR a.addressobjectid = $1 OR a.addressobjectid LIKE $1 || ',%';
  END IF;
  UPDATE contract.debit_contracts c SET is_manually_closed = true, factenddate = v_end,
    factendcomment = 'Расторгнуто: просрочка платежей', version = now()
  WHERE c.accountid = ANY (v_accounts) AND c.factenddate > v_end AND c.createdate <= v_end
    AND EXISTS (SELECT 1 FROM settings.service_groups g WHERE g.servicegroupid = c.servicegroupid AND ($4 < 1 OR g.sourceid = $4))
    AND (SELECT coalesce(sum(p.planamount), 0) FROM contract.debit_contract_plans p WHERE p.debitcontractid = c.debitcontractid AND p.plandate <= v_end)
      + c.pre_payment - contract.account_paid(c.accountid, c.servicegroupid, c.createdate, v_end) > coalesce($5, 0);
  RETURN '';
END
$$;

-- The accounts passed to a collector agency: the contract (a document of type 2) and the period it acts over, the
-- amount passed and the debt it was passed from.
CREATE FUNCTION contract.get_collector_agency_contract_period(_accountid bigint, _servicegroupid bigint)
RETURNS TABLE (collector_agency_contract_period_id bigint, accountid bigint, servicegroupid bigint, amount numeric,
  amount_debt numeric, document_period_id bigint, document_type_id bigint, document_name text, document_number text,
  document_date date, period_start_date date, period_end_date date, note text, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT c.collector_agency_contract_period_id, c.accountid, c.servicegroupid, c.amount, c.amount_debt, d.document_period_id,
    d.document_type_id, d.document_name, d.document_number, d.document_date, d.period_start_date, d.period_end_date, c.note, c.version
  FROM contract.collector_agency_contract_periods c JOIN contract.document_periods d ON d.document_period_id = c.document_period_id
  WHERE c.accountid = $1 AND ($2 < 1 OR c.servicegroupid = $2)
  ORDER BY d.period_start_date DESC, c.collector_agency_contract_period_id DESC
$$;

-- Passes an account (an id below 1) to a collector agency under its contract, or changes the note of one passed.
-- An account is under one agency's contract at a time: the contract's period may not lie over that of another
-- contract the account was passed under.
CREATE FUNCTION contract.save_collector_agency_contract_period(_id bigint, _document_period_id bigint, _accountid bigint,
  _servicegroupid bigint, _amount numeric, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  d contract.document_periods;
  v_other text;
BEGIN
  IF $1 > 0 THEN
    UPDATE contract.collector_agency_contract_periods SET note = coalesce($6, ''), version = now()
    WHERE collector_agency_contract_period_id = $1;
    RETURN CASE WHEN FOUND THEN '' ELSE format('Запись %s не найдена', $1) END;
  END IF;
  SELECT * INTO d FROM contract.document_periods WHERE document_period_id = $2 AND document_type_id = 2;
  IF NOT FOUND THEN
    RETURN 'Не выбран договор с коллекторским агентством';
  END IF;
  SELECT format('Лицевой счет уже передан по договору № %s на период с %s по %s', o.document_number,
    to_char(o.period_start_date, 'DD.MM.YYYY'), to_char(o.period_end_date, 'DD.MM.YYYY'))
  INTO v_other FROM contract.collector_agency_contract_periods c JOIN contract.document_periods o ON o.document_period_id = c.document_period_id
  WHERE c.accountid = $3 AND c.servicegroupid = $4 AND o.period_start_date <= d.period_end_date AND o.period_end_date >= d.period_start_date
  LIMIT 1;
  IF v_other IS NOT NULL THEN
    RETURN v_other;
  END IF;
  INSERT INTO contract.collector_agency_contract_periods (document_period_id, accountid, servicegroupid, amount, amount_debt, note)
  VALUES ($2, $3, $4, $5, contract.get_ds_balance_account($3, $4, d.period_start_date, d.period_end_date), coalesce($6, ''));
  RETURN '';
END
$$;

CREATE FUNCTION contract.delete_collector_agency_contract_period(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT public.delete_by_id('contract.collector_agency_contract_periods', 'collector_agency_contract_period_id', $1, 'Запись %s не найдена')
$$;

-- The accounts of a debt inventory (a document of type 38) with the periods of debt inventoried.
CREATE FUNCTION contract.get_debtor_inventorys(_id bigint)
RETURNS TABLE (account_debtor_inventory_id bigint, accountid bigint, servicegroupid bigint, sourceid bigint,
  fullnumber text, addressobjectid text, periodstartdate date, periodenddate date, document_period_id bigint, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT i.account_debtor_inventory_id, i.accountid, i.servicegroupid, n.sourceid, n.fullnumber, a.addressobjectid, i.periodstartdate,
    i.periodenddate, i.document_period_id, i.version
  FROM contract.account_debtor_inventory i JOIN public.accounts a ON a.accountid = i.accountid
    LEFT JOIN public.account_full_numbers n ON n.accountid = i.accountid AND n.servicegroupid = i.servicegroupid
  WHERE i.document_period_id = $1 ORDER BY n.fullnumber, i.periodstartdate
$$;

CREATE FUNCTION contract.add_account_debtor_inventory(_accountid bigint, _servicegroupid bigint, _periodstart date,
  _periodend date, _id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  -- The screen picks months: the period runs from the first month's first day to the last month's last day.
  _periodstart := date_trunc('month', _periodstart);
  _periodend := date_trunc('month', _periodend) + interval '1 month - 1 day';
  IF NOT EXISTS (SELECT 1 FROM contract.document_periods WHERE document_period_id = $5) THEN
    RETURN 'Не выбран акт инвентаризации';
  END IF;
  IF $4 < $3 THEN
    RETURN 'Окончание периода раньше его начала';
  END IF;
  IF EXISTS (SELECT 1 FROM contract.account_debtor_inventory WHERE document_period_id = $5 AND accountid = $1
      AND servicegroupid = $2 AND periodstartdate <= $4 AND periodenddate >= $3) THEN
    RETURN 'Лицевой счет уже включен в акт за этот период';
  END IF;
  INSERT INTO contract.account_debtor_inventory (document_period_id, accountid, servicegroupid, periodstartdate, periodenddate)
  VALUES ($5, $1, $2, $3, $4);
  RETURN '';
END
$$;

CREATE FUNCTION contract.delete_account_debtor_inventory(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT public.delete_by_id('contract.account_debtor_inventory', 'account_debtor_inventory_id', $1, 'Запись %s не найдена')
$$;

-- Other companies' debts of accounts (OutCompanyAccountDebitView) --------------------------------------------------

-- A row of another company's file of its debtors, loaded for a month: its number there, name, address and debt, and
-- our account it was matched to (none when no account was found).
CREATE TABLE contract.outcompany_account_debits (
  outcompany_account_debit_id bigserial PRIMARY KEY,
  code text NOT NULL DEFAULT '',
  fio text NOT NULL DEFAULT '',
  imported_address text NOT NULL DEFAULT '',
  debit_sum numeric(14,2) NOT NULL DEFAULT 0,
  accountid bigint REFERENCES public.accounts,
  target_month date NOT NULL,
  file_name text NOT NULL,
  row_index integer NOT NULL,
  sourceid bigint REFERENCES settings.heat_regions,
  import_date timestamp NOT NULL DEFAULT localtimestamp,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- An address as text compared: lower case, without blanks.
CREATE FUNCTION contract.address_key(p_address text)
RETURNS text LANGUAGE sql IMMUTABLE AS $$ SELECT lower(regexp_replace(coalesce($1, ''), '\s', '', 'g')) $$;

-- Adds (id < 1) or changes a row of a file and returns it. Its account is the one given, else the only account of the
-- heat region whose address ends with the imported one ("г. Энск, ул. Ленина, д. 5, кв. 12").
CREATE FUNCTION contract.save_outcompany_account_debit(_id bigint, _code text, _fio text, _address text, _debitsum numeric,
  _accountid bigint, _month date, _filename text, _rowindex integer, _sourceid bigint)
RETURNS SETOF contract.outcompany_account_debits LANGUAGE plpgsql AS $$
DECLARE
  v_account bigint := CASE WHEN _accountid > 0 THEN _accountid ELSE (
    SELECT min(a.accountid) FROM public.accounts a JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
    WHERE o.sourceid = _sourceid AND contract.address_key(_address) <> ''
      AND ',' || contract.address_key(a.addressobjectid) LIKE '%,' || contract.address_key(_address)
    HAVING count(*) = 1) END;
BEGIN
  IF _id < 1 THEN
    RETURN QUERY INSERT INTO contract.outcompany_account_debits (code, fio, imported_address, debit_sum, accountid, target_month,
      file_name, row_index, sourceid) VALUES (_code, _fio, _address, _debitsum, v_account, _month, _filename, _rowindex, _sourceid) RETURNING *;
  ELSE
    RETURN QUERY UPDATE contract.outcompany_account_debits SET code = _code, fio = _fio, imported_address = _address,
      debit_sum = _debitsum, accountid = v_account, target_month = _month, file_name = _filename, row_index = _rowindex,
      sourceid = _sourceid, version = localtimestamp
    WHERE outcompany_account_debit_id = _id RETURNING *;
  END IF;
END $$;

CREATE FUNCTION contract.get_outcompany_account_debit_by_file(_month date, _filename text)
RETURNS SETOF contract.outcompany_account_debits LANGUAGE sql STABLE AS $$
  SELECT * FROM contract.outcompany_account_debits WHERE target_month = date_trunc('month', $1) AND file_name = $2 ORDER BY row_index
$$;

-- Deletes a file of a month; the number of its rows deleted.
CREATE FUNCTION contract.delete_outcompany_account_debit(_month date, _filename text)
RETURNS bigint LANGUAGE sql AS $$
  WITH d AS (DELETE FROM contract.outcompany_account_debits WHERE target_month = date_trunc('month', $1) AND file_name = $2 RETURNING 1)
  SELECT count(*) FROM d
$$;

-- The files loaded, by month: their rows, those matched to an account, their debt, when loaded.
CREATE FUNCTION contract.get_outcompany_account_debit_filenames()
RETURNS TABLE (file_name text, target_month date, count_rows bigint, count_linked bigint, debit_sum numeric, import_date timestamp)
LANGUAGE sql STABLE AS $$
  SELECT d.file_name, d.target_month, count(*), count(d.accountid), sum(d.debit_sum), max(d.import_date)
  FROM contract.outcompany_account_debits d GROUP BY d.file_name, d.target_month ORDER BY d.target_month DESC, d.file_name
$$;
