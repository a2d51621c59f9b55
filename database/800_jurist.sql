-- The lawyers' debtors and suits (005's SuitService.cs to SuitService.6.cs, with the module's settings of
-- SuitService.8/.9 and the overheads of SuitService.11 that the suit screens read): the suits' states, histories,
-- defendants, court decisions and writs, the debtors' list, the judicial sectors, the reservations, the joins of
-- persons, the write-off links. The suits, defendants, enforcement proceedings and suit payments are 070's tables.
-- An account's debt is its charges (400) less its payments (500, scopes 1, 3, 6), the payments paying the oldest
-- months first; the penalty is 090's. Parameters are named as the calling code names its NpgsqlParameters.
CREATE SCHEMA IF NOT EXISTS jurist;

------------------------------------------------------------------------------------------------------------------------
-- Reference lists

-- The states of a suit (SuitState), in the order of the work: the code compares ids ("before the duty is paid",
-- "up to the court decision"). from_ex_writ: a state of a writ of execution; the titles name the date and the
-- value a history entry of the state carries.
CREATE TABLE jurist.suit_states (
  suit_state_id bigint PRIMARY KEY,
  str_id text NOT NULL UNIQUE,
  description text NOT NULL,
  description_writ text NOT NULL DEFAULT '',
  from_ex_writ boolean NOT NULL DEFAULT false,
  state_date_title text NOT NULL DEFAULT '',
  state_link_title text NOT NULL DEFAULT '',
  for_return_prior boolean NOT NULL DEFAULT false
);
INSERT INTO jurist.suit_states VALUES
  (1, 'created', 'Создан', 'Создан', false, '', '', false),
  (2, 'documents ready', 'Документы готовы', 'Документы готовы', false, '', '', true),
  (3, 'check documents', 'Проверка документов', 'Проверка документов', false, '', '', true),
  (4, 'returned for revision', 'Возвращено на доработку', 'Возвращено на доработку', false, '', '', true),
  (5, 'state tax paid', 'Госпошлина оплачена', 'Госпошлина оплачена', false, 'Дата оплаты', '', true),
  (6, 'documents in court', 'Документы в суде', 'Заявление в суде', false, 'Дата подачи', '', true),
  (7, 'refuse accept statement', 'Отказ в принятии заявления', 'Отказ в принятии заявления', false, 'Дата определения', '', true),
  (8, 'obtained court decision', 'Получено решение суда', 'Получен судебный приказ', false, '', '', true),
  (9, 'appeal against court decision', 'Обжалование судебного акта', 'Обжалование судебного приказа', false, 'Дата жалобы', 'Кем обжаловано', true),
  (10, 'determination abolish the writ', 'Определение об отмене приказа', 'Определение об отмене приказа', false, 'Дата определения', '', true),
  (11, 'suit denied', 'В иске отказано', 'В выдаче приказа отказано', false, 'Дата решения', '', true),
  (12, 'obtained writ of execution', 'Получен исполнительный лист', 'Получен исполнительный лист', true, 'Дата получения', '', true),
  (13, 'submitted to executive', 'Передано исполнителю', 'Передано исполнителю', true, 'Дата передачи', 'Исполнитель', true),
  (14, 'executory process open', 'Возбуждено исполнительное производство', 'Возбуждено исполнительное производство', true, 'Дата возбуждения', '', true),
  (15, 'passed on hold', 'Сдано на удержание', 'Сдано на удержание', true, 'Дата передачи', 'Кому передано', true),
  (16, 'ending executive', 'Оконченное исполнительное производство', 'Оконченное исполнительное производство', true, 'Дата окончания', '', true),
  (17, 'return without performing', 'Возврат без исполнения', 'Возврат без исполнения', true, 'Дата возврата', '', true),
  (18, 'terminate of proceed', 'Прекращение производства иска', 'Прекращение производства', false, 'Дата определения', '', true),
  (19, 'debt written off', 'Долг списан', 'Долг списан', false, 'Дата списания', 'Основание списания', true),
  (20, 'claim paid', 'Требования удовлетворены', 'Требования удовлетворены', false, '', '', true),
  (21, 'prepare to withdrawal', 'Подготовка к передаче в архив', 'Подготовка к передаче в архив', false, '', '', true),
  (22, 'documents to withdrawal', 'Документы в архив', 'Документы в архив', false, 'Дата передачи', '', true),
  (23, 'completed', 'Завершено', 'Завершено', false, '', '', true),
  (99, 'deleted', 'Запись удалена', 'Запись удалена', false, '', '', false);

-- The moves between states a suit (of a type) or a writ may make.
CREATE TABLE jurist.suit_state_moves (
  from_state_id bigint NOT NULL REFERENCES jurist.suit_states,
  to_state_id bigint NOT NULL REFERENCES jurist.suit_states,
  suit_type text NOT NULL DEFAULT 'all' CHECK (suit_type IN ('all', 'suit statement', 'writ statement', 'writ')),
  PRIMARY KEY (from_state_id, to_state_id, suit_type)
);
INSERT INTO jurist.suit_state_moves (from_state_id, to_state_id, suit_type)
SELECT f, t, k FROM (VALUES
  (1, 2, 'all'), (1, 3, 'all'), (2, 3, 'all'), (2, 5, 'all'), (3, 4, 'all'), (3, 5, 'all'), (4, 2, 'all'), (4, 3, 'all'),
  (5, 6, 'all'), (6, 7, 'all'), (6, 8, 'all'), (6, 11, 'all'), (6, 18, 'all'), (7, 2, 'all'),
  (8, 9, 'all'), (8, 10, 'writ statement'), (8, 12, 'suit statement'), (8, 13, 'writ statement'), (8, 15, 'writ statement'),
  (8, 19, 'all'), (8, 20, 'all'), (9, 8, 'all'), (9, 11, 'all'), (10, 21, 'all'), (11, 21, 'all'), (18, 21, 'all'),
  (19, 21, 'all'), (20, 21, 'all'), (21, 22, 'all'), (22, 23, 'all'),
  (12, 13, 'writ'), (12, 15, 'writ'), (13, 14, 'writ'), (13, 17, 'writ'), (14, 16, 'writ'), (14, 17, 'writ'),
  (15, 16, 'writ'), (15, 17, 'writ'), (16, 20, 'writ'), (17, 13, 'writ'), (17, 15, 'writ'), (16, 19, 'writ')) m(f, t, k);

-- Court decisions, kinds of recovery, grounds of write-offs, who appealed (the state histories' values).
CREATE TABLE jurist.court_decision_types (decision_type_id bigint PRIMARY KEY, decision_title text NOT NULL,
  in_our_favor boolean NOT NULL DEFAULT true);
INSERT INTO jurist.court_decision_types VALUES (1, 'Удовлетворить полностью', true), (2, 'Удовлетворить частично', true),
  (3, 'Отказать', false), (4, 'Оставить без рассмотрения', false);
CREATE TABLE jurist.punishment_types (punishment_type_id bigint PRIMARY KEY, punishment_type_str_id text NOT NULL UNIQUE,
  punishment_type_description text NOT NULL);
INSERT INTO jurist.punishment_types VALUES (1, 'solidarity', 'Солидарное взыскание'), (2, 'share', 'Долевое взыскание');
CREATE TABLE jurist.debt_written_off_types (debt_written_off_type_id bigint PRIMARY KEY, debt_written_off_title text NOT NULL);
INSERT INTO jurist.debt_written_off_types VALUES (1, 'Истёк срок исковой давности'), (2, 'Смерть должника'),
  (3, 'Банкротство должника'), (4, 'Невозможность взыскания');
CREATE TABLE jurist.appeal_against_types (appeal_against_type_id bigint PRIMARY KEY, appeal_against_title text NOT NULL);
INSERT INTO jurist.appeal_against_types VALUES (1, 'Истец'), (2, 'Ответчик'), (3, 'Третье лицо');

-- The statuses of the bailiffs' electronic exchange of writs (EDExchangeStatus).
CREATE TABLE jurist.ed_exchange_statuses (id bigint PRIMARY KEY, sort_index bigint NOT NULL, description text NOT NULL,
  in_our_favor boolean NOT NULL DEFAULT false, is_doc_exported boolean NOT NULL DEFAULT false,
  is_doc_revoked boolean NOT NULL DEFAULT false, is_work boolean NOT NULL DEFAULT true);
INSERT INTO jurist.ed_exchange_statuses VALUES (1, 1, 'Подготовлен к выгрузке', false, false, false, true),
  (2, 2, 'Выгружен в ФССП', false, true, false, true), (3, 3, 'Возбуждено производство', true, true, false, true),
  (4, 4, 'Отказ в возбуждении', false, true, false, false), (5, 5, 'Отозван', false, true, true, false);

------------------------------------------------------------------------------------------------------------------------
-- Courts

-- Kinds of courts (the code reads the table itself), judges, the judicial sectors and the addresses each serves.
CREATE TABLE jurist.judicial_sector_type (jst_id bigint PRIMARY KEY, jst_description text NOT NULL,
  jst_is_peace boolean NOT NULL DEFAULT false, jst_is_district boolean NOT NULL DEFAULT false,
  jst_is_regional boolean NOT NULL DEFAULT false);
INSERT INTO jurist.judicial_sector_type VALUES (1, 'Мировой судебный участок', true, false, false),
  (2, 'Районный суд', false, true, false), (3, 'Краевой суд', false, false, true);
CREATE TABLE jurist.judges (judge_id bigserial PRIMARY KEY, judge_name text NOT NULL);
CREATE TABLE jurist.judicial_sectors (
  js_id bigserial PRIMARY KEY,
  js_description text NOT NULL,
  js_postal_address text NOT NULL DEFAULT '',
  js_appeal text NOT NULL DEFAULT '',               -- how a statement addresses the court
  js_type_id bigint NOT NULL REFERENCES jurist.judicial_sector_type,
  js_judge_id bigint REFERENCES jurist.judges,
  js_office_room text NOT NULL DEFAULT '',
  js_email text NOT NULL DEFAULT '',
  js_statement_signer text NOT NULL DEFAULT '',
  js_debt_signer text NOT NULL DEFAULT '',
  js_sity text NOT NULL DEFAULT '',
  js_receipt text NOT NULL DEFAULT '',              -- the payee of the state duty
  js_phone text NOT NULL DEFAULT ''
);
CREATE TABLE jurist.judicial_sector_address_links (
  addrlink_id bigserial PRIMARY KEY,
  addrlink_addressobjectid text NOT NULL REFERENCES public.address_objects ON DELETE CASCADE,
  addrlink_js_id bigint NOT NULL REFERENCES jurist.judicial_sectors ON DELETE CASCADE,
  UNIQUE (addrlink_addressobjectid, addrlink_js_id)
);

------------------------------------------------------------------------------------------------------------------------
-- The suits' work

-- 070's suits and defendants name these tables of this file.
ALTER TABLE jurist.suits ADD FOREIGN KEY (suit_state_id) REFERENCES jurist.suit_states,
  ADD FOREIGN KEY (court_department_id) REFERENCES jurist.judicial_sectors ON DELETE SET NULL;

-- The writs of execution (ИЛ) a court gave on a suit statement: the debt they order paid and their own state.
CREATE TABLE jurist.execution_writs (
  writ_id bigserial PRIMARY KEY,
  suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  writ_state_id bigint NOT NULL DEFAULT 12 REFERENCES jurist.suit_states,
  writ_date_receipt date NOT NULL,
  writ_full_number text NOT NULL DEFAULT '',
  writ_begin_debt date NOT NULL,
  writ_end_debt date NOT NULL,
  writ_debt numeric(14,2) NOT NULL DEFAULT 0,
  writ_duty numeric(14,2) NOT NULL DEFAULT 0,
  writ_penalty numeric(14,2) NOT NULL DEFAULT 0,
  writ_comments text NOT NULL DEFAULT '',
  document_period_id bigint,                            -- a document (110's contract.document_periods) it rests on
  writ_modifier text NOT NULL DEFAULT session_user,
  writ_modification_time timestamp NOT NULL DEFAULT localtimestamp
);
ALTER TABLE jurist.suit_defendants ADD FOREIGN KEY (writ_id) REFERENCES jurist.execution_writs ON DELETE SET NULL;

-- The history of a suit's (or a writ's, writ_id) states: each entry moves it to a state on a date, with the value
-- (value_id of the state's list: who appealed, the ground of a write-off, the performer) and the date the state
-- names. A removed entry stays, marked. The suit's state is that of its last entry not removed.
CREATE TABLE jurist.suit_histories (
  history_id bigserial PRIMARY KEY,
  suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  writ_id bigint REFERENCES jurist.execution_writs ON DELETE CASCADE,
  suit_state_id bigint NOT NULL REFERENCES jurist.suit_states,
  history_type text NOT NULL DEFAULT 'suit_history' CHECK (history_type IN ('suit_history', 'court_decision')),
  state_change_date date NOT NULL,
  value_id bigint NOT NULL DEFAULT -1,
  value_text text NOT NULL DEFAULT '',
  value_date date NOT NULL DEFAULT '1900-01-01',
  comment text NOT NULL DEFAULT '',
  is_automaticaly boolean NOT NULL DEFAULT false,
  document_period_id bigint,
  removed boolean NOT NULL DEFAULT false,
  date_removed date,
  user_removed text NOT NULL DEFAULT '',
  event_date timestamp NOT NULL DEFAULT localtimestamp,
  event_user text NOT NULL DEFAULT session_user
);

-- The court's decision on a suit (or its court order): what it awards over which months. A removed decision stays,
-- marked; the current one is the last not removed.
CREATE TABLE jurist.suit_court_decisions (
  decision_id bigserial PRIMARY KEY,
  suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  history_id bigint REFERENCES jurist.suit_histories ON DELETE SET NULL,   -- its entry in the suit's history
  decision_date_court date NOT NULL,
  decision_date_receipt date NOT NULL,
  decision_type_id bigint NOT NULL REFERENCES jurist.court_decision_types,
  punishment_type_id bigint REFERENCES jurist.punishment_types,
  decision_debt numeric(14,2) NOT NULL DEFAULT 0,
  decision_duty numeric(14,2) NOT NULL DEFAULT 0,
  decision_penalty numeric(14,2) NOT NULL DEFAULT 0,
  decision_begin_month date NOT NULL,
  decision_end_month date NOT NULL,
  decision_number_case_court text NOT NULL DEFAULT '',
  decision_comments text NOT NULL DEFAULT '',
  decision_removed boolean NOT NULL DEFAULT false,
  decision_date_removed date,
  decision_user_removed text NOT NULL DEFAULT '',
  decision_date_change timestamp NOT NULL DEFAULT localtimestamp,
  decision_modifier text NOT NULL DEFAULT session_user
);

-- The overheads a suit claims (the state duty and others, 500's jurist.overhead_types) and what was paid of them
-- before the suit was made.
CREATE TABLE jurist.suit_overheads (
  sovc_id bigserial PRIMARY KEY,
  sovc_suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  sovc_ovt_id bigint NOT NULL,                          -- 500's jurist.overhead_types
  sovc_amount numeric(14,2) NOT NULL DEFAULT 0,
  sovc_paid numeric(14,2) NOT NULL DEFAULT 0,
  UNIQUE (sovc_suit_id, sovc_ovt_id)
);

-- The accounts the lawyers put on the list of a heat region for suits to be made at once (BatchPleaView).
CREATE TABLE jurist.debt_list (
  accountid bigint NOT NULL REFERENCES public.accounts ON DELETE CASCADE,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  event_user text NOT NULL DEFAULT session_user,
  event_time timestamp NOT NULL DEFAULT localtimestamp,
  PRIMARY KEY (accountid, sourceid)
);

-- An account's debt kept from suits for a while (ReservationToCourtView): no suit is made over its period.
CREATE TABLE jurist.reservations_to_court (
  reservation_id bigserial PRIMARY KEY,
  reservation_account_id bigint NOT NULL REFERENCES public.accounts ON DELETE CASCADE,
  reservation_servicegroup_id bigint NOT NULL,
  reservation_begin date NOT NULL,
  reservation_end date NOT NULL DEFAULT '3001-01-01',
  reservation_begin_balance numeric(14,2) NOT NULL DEFAULT 0,   -- the debt when it was reserved
  reservation_reason text NOT NULL DEFAULT '',
  reservation_change_user text NOT NULL DEFAULT session_user,
  reservation_event_date timestamp NOT NULL DEFAULT localtimestamp
);

-- Joins of two records of one person (CombiningIndividualDataView): the person kept, and what was moved to it from
-- each person joined in (a row of a table that named the person), so that a join can be undone. The person joined
-- in is kept as it was (its columns in dropped_person) and deleted.
CREATE TABLE jurist.substitutions (
  substitution_id bigserial PRIMARY KEY,
  physicalperson_id bigint NOT NULL REFERENCES public.physical_persons ON DELETE CASCADE,
  event_user text NOT NULL DEFAULT session_user,
  event_date timestamp NOT NULL DEFAULT localtimestamp
);
CREATE TABLE jurist.substitution_logs (
  substitution_log_id bigserial PRIMARY KEY,
  substitution_id bigint NOT NULL REFERENCES jurist.substitutions ON DELETE CASCADE,
  drop_physicalperson_id bigint NOT NULL,
  dropped_person jsonb NOT NULL,
  table_name text NOT NULL,                             -- the table whose row was moved ('' for the person itself)
  key_column text NOT NULL DEFAULT '',
  person_column text NOT NULL DEFAULT '',
  rec_id bigint NOT NULL DEFAULT -1,
  rec_description text NOT NULL DEFAULT ''
);

-- Write-offs (DebtByLawsuitInfoView, WriteoffDocumentView, DebtWriteoffView): the debts of accounts a write-off
-- document (110's contract.document_periods of a write-off type) covers, the suits and writs it names, and the
-- order (a document too) that makes the write-off.
CREATE TABLE jurist.writeoff_document_debt_links (
  wddl_id bigserial PRIMARY KEY,
  document_period_id bigint NOT NULL,                   -- 110's contract.document_periods
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  period_start date NOT NULL,
  period_end date NOT NULL,
  amount numeric(14,2) NOT NULL,
  transactionregisterid bigint,                         -- the recalculation register that wrote it off (400)
  event_user text NOT NULL DEFAULT session_user,
  event_time timestamp NOT NULL DEFAULT localtimestamp
);
CREATE TABLE jurist.writeoff_document_suit_link (
  sdocument_id bigserial PRIMARY KEY,
  sdocument_document_period_id bigint NOT NULL,
  sdocument_suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  sdocument_writ_id bigint REFERENCES jurist.execution_writs ON DELETE CASCADE,
  sdocument_debt_link_id bigint REFERENCES jurist.writeoff_document_debt_links ON DELETE CASCADE
);
CREATE TABLE jurist.writeoff_document_order_links (
  wdol_id bigserial PRIMARY KEY,
  document_period_id bigint NOT NULL,
  order_document_period_id bigint NOT NULL,
  UNIQUE (document_period_id, order_document_period_id)
);

-- The state duty's scale (Налоговый кодекс, ст. 333.19) in force from a date: for a price from amount_from, the
-- base plus percent of what exceeds amount_from, within min and max; a court order pays writ_percent of it.
CREATE TABLE jurist.state_duty_scale (
  date_begin date NOT NULL,
  amount_from numeric(14,2) NOT NULL,
  base numeric(14,2) NOT NULL,
  percent numeric(6,3) NOT NULL,
  min_duty numeric(14,2) NOT NULL DEFAULT 0,
  max_duty numeric(14,2),
  writ_percent numeric(6,3) NOT NULL DEFAULT 50,
  PRIMARY KEY (date_begin, amount_from)
);
INSERT INTO jurist.state_duty_scale VALUES
  ('2005-01-01', 0, 0, 4, 400, NULL, 50), ('2005-01-01', 20000, 800, 3, 0, NULL, 50),
  ('2005-01-01', 100000, 3200, 2, 0, NULL, 50), ('2005-01-01', 200000, 5200, 1, 0, NULL, 50),
  ('2005-01-01', 1000000, 13200, 0.5, 0, 60000, 50),
  ('2024-09-08', 0, 4000, 0, 0, NULL, 50), ('2024-09-08', 100000, 4000, 3, 0, NULL, 50),
  ('2024-09-08', 300000, 10000, 2.5, 0, NULL, 50), ('2024-09-08', 500000, 15000, 2, 0, NULL, 50),
  ('2024-09-08', 1000000, 25000, 1, 0, NULL, 50), ('2024-09-08', 3000000, 45000, 0.7, 0, NULL, 50),
  ('2024-09-08', 8000000, 80000, 0.35, 0, NULL, 50), ('2024-09-08', 24000000, 136000, 0.15, 0, 900000, 50);

------------------------------------------------------------------------------------------------------------------------
-- Helpers

-- The value of a key in the texts the program builds ("key = value~ key = value", or with ";" between): trimmed,
-- NULL when the key is not there.
CREATE FUNCTION jurist.parsed(p_text text, p_key text)
RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT trim(substr(part, strpos(part, '=') + 1))
  FROM regexp_split_to_table($1, '[~;]') WITH ORDINALITY AS p(part, n)
  WHERE strpos(part, '=') > 0 AND lower(trim(split_part(part, '=', 1))) = lower($2)
  ORDER BY n LIMIT 1
$$;

-- A date as the program writes it in its culture's short form (dd.mm.yyyy, mm/dd/yyyy or yyyy-mm-dd); NULL for ''.
CREATE FUNCTION jurist.parsed_date(p_text text)
RETURNS date LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN coalesce(trim($1), '') = '' THEN NULL
    WHEN trim($1) ~ '^\d{1,2}\.\d{1,2}\.\d{4}' THEN to_date(trim($1), 'DD.MM.YYYY')
    WHEN trim($1) ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(trim($1), 'MM/DD/YYYY')
    ELSE substr(trim($1), 1, 10)::date END
$$;

-- A number as the program writes it (a decimal comma or point, spaces between thousands).
CREATE FUNCTION jurist.parsed_number(p_text text)
RETURNS numeric LANGUAGE sql IMMUTABLE AS $$
  SELECT nullif(replace(replace(replace(coalesce(trim($1), ''), ' ', ''), chr(160), ''), ',', '.'), '')::numeric
$$;

-- An account's address as the statements print it (below the company and the region) and its tenant now.
CREATE FUNCTION jurist.account_address(p_accountid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT array_to_string((string_to_array(a.addressobjectid, ','))[3:], ', ') FROM public.accounts a WHERE a.accountid = $1
$$;

CREATE FUNCTION jurist.account_fio(p_accountid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT concat_ws(' ', p.surname, nullif(p.name, ''), nullif(p.middlename, ''))
    FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
    WHERE l.accountid = $1 ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1), '')
$$;

CREATE FUNCTION jurist.person_fio(p_physicalpersonid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT concat_ws(' ', p.surname, nullif(p.name, ''), nullif(p.middlename, '')) FROM public.physical_persons p
  WHERE p.physicalpersonid = $1
$$;

-- An account's number of a service group as the program shows it.
CREATE FUNCTION jurist.account_number(p_accountid bigint, p_servicegroupid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT to_char(n.fullnumber::bigint, 'FM' || n.mask) FROM public.account_full_numbers n
    WHERE n.accountid = $1 AND ($2 = -1 OR n.servicegroupid = $2) ORDER BY n.servicegroupid LIMIT 1), '')
$$;

------------------------------------------------------------------------------------------------------------------------
-- Debts

-- An account's debt of a service group by months up to a date: each month's charges (400's charges and the
-- recalculations booked by 500, as bank.account_charges gives them) and what is left of them when the payments made
-- by that date (scopes 1, 3, 6) and the months' reductions pay the oldest months first; the heating (service 1) and
-- hot water (9) parts of it.
CREATE FUNCTION jurist.account_debt_months(p_accountid bigint, p_servicegroupid bigint, p_until date)
RETURNS TABLE (month date, charge numeric, debt numeric, heating_debt numeric, hot_water_debt numeric)
LANGUAGE sql STABLE AS $$
  WITH c AS (
    SELECT c.month, sum(c.amount) AS charge, sum(c.amount) FILTER (WHERE c.serviceid = 1) AS heating,
      sum(c.amount) FILTER (WHERE c.serviceid = 9) AS hot_water
    FROM bank.account_charges($1, $2) c WHERE c.month <= $3 GROUP BY c.month),
  paid AS (
    SELECT coalesce(sum(t.amount), 0) + coalesce((SELECT sum(-c.charge) FROM c WHERE c.charge < 0), 0) AS amount
    FROM bank.transactions t
    WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3, 6) AND t.date <= $3),
  m AS (SELECT c.*, sum(greatest(c.charge, 0)) OVER (ORDER BY c.month) AS upto FROM c),
  o AS (SELECT m.*, greatest(m.charge, 0) - least(greatest(paid.amount - (m.upto - greatest(m.charge, 0)), 0), greatest(m.charge, 0)) AS debt
        FROM m, paid)
  SELECT o.month, o.charge, o.debt,
    CASE WHEN o.charge > 0 THEN round(o.debt * coalesce(o.heating, 0) / o.charge, 2) ELSE 0 END,
    CASE WHEN o.charge > 0 THEN round(o.debt * coalesce(o.hot_water, 0) / o.charge, 2) ELSE 0 END
  FROM o ORDER BY o.month
$$;

------------------------------------------------------------------------------------------------------------------------
-- Persons of an account: owners (100's apartment_owners; without any, the responsible tenant), registrations
-- (110's registrations), the suits' defendants

-- A defendant as the program reads it (SuitDefendant).
CREATE TYPE jurist.defendant AS (defendant_id bigint, suit_id bigint, writ_id bigint, physicalperson_id bigint, fio text,
  birth_place text, working_place text, is_owner boolean, owner_begin date, owner_end date, registration_begin date,
  registration_end date, registration_address text, passport text, numerator_property bigint, denominator_property bigint,
  guardianships bigint[], is_manual boolean, defendant_modification_time timestamp, defendant_modifier text);

-- A person's passport as a statement names it.
CREATE FUNCTION jurist.person_passport(p_physicalpersonid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT CASE WHEN p.passportnumber = '' THEN '' ELSE
      concat_ws(', ', 'паспорт ' || trim(p.passportseries || ' ' || p.passportnumber), 'выдан ' || nullif(trim(p.passportwhogave
        || coalesce(' ' || to_char(p.passportgavedate, 'DD.MM.YYYY'), '')), ''), 'код подразделения ' || nullif(p.passportgavecode, '')) END
    FROM public.physical_persons p WHERE p.physicalpersonid = $1), '')
$$;

-- A person as a defendant of an account on a date: the share of the flat owned then (with p_use_part the share
-- itself, else 1/1 for an owner), the periods of owning and of the registration, the passport, the guardians.
CREATE FUNCTION jurist.account_defendant(p_accountid bigint, p_physicalpersonid bigint, p_date date, p_use_part boolean)
RETURNS jurist.defendant LANGUAGE sql STABLE AS $$
  WITH o AS (
    SELECT o.own_start_date AS b, o.own_end_date AS e, o.own_numerator_property AS num, o.own_denominator_property AS den
    FROM public.apartment_owners o WHERE o.own_account_id = $1 AND o.own_physicalperson_id = $2 AND $3 BETWEEN o.own_start_date AND o.own_end_date
    UNION ALL
    SELECT l.period_start, coalesce(l.period_end, '3001-01-01'), 1, 1 FROM public.flat_lodgers l
    WHERE l.accountid = $1 AND l.physicalpersonid = $2 AND $3 BETWEEN l.period_start AND coalesce(l.period_end, '3001-01-01')
      AND NOT EXISTS (SELECT 1 FROM public.apartment_owners x WHERE x.own_account_id = $1 AND $3 BETWEEN x.own_start_date AND x.own_end_date)
    LIMIT 1),
  r AS (
    SELECT r.periodstartdate AS b, r.periodenddate AS e FROM public.registrations r
    WHERE r.accountid = $1 AND r.physicalpersonid = $2 AND r.registrationtypeid IN (1, 2) AND r.periodstartdate <= $3
    ORDER BY r.periodenddate >= $3 DESC, r.periodstartdate DESC LIMIT 1)
  SELECT -1::bigint, -1::bigint, -1::bigint, p.physicalpersonid, jurist.person_fio(p.physicalpersonid), p.birthplace, p.working_place,
    o.b IS NOT NULL, o.b, o.e, r.b, r.e, jurist.account_address($1), jurist.person_passport(p.physicalpersonid),
    CASE WHEN o.b IS NULL THEN -1 WHEN $4 THEN o.num ELSE 1 END::bigint, CASE WHEN o.b IS NULL THEN -1 WHEN $4 THEN o.den ELSE 1 END::bigint,
    ARRAY(SELECT g.guard_physicalperson_id FROM public.physicalperson_guardianship g WHERE g.guard_to_physicalperson_id = $2
          AND g.guard_event_month <= $3 AND g.guard_end_date > $3 ORDER BY g.guard_id),
    false, localtimestamp, session_user::text
  FROM public.physical_persons p LEFT JOIN o ON true LEFT JOIN r ON true
  WHERE p.physicalpersonid = $2
$$;

-- The defendants an account's suit would have on a date: its owners (the share of each with p_use_part), and, but for
-- p_owners_only, the adults registered there (permanently or for a time, not away), those alive then.
CREATE FUNCTION jurist.account_defendants(p_accountid bigint, p_date date, p_use_part boolean, p_owners_only boolean)
RETURNS SETOF jurist.defendant LANGUAGE sql STABLE AS $$
  SELECT (jurist.account_defendant($1, x.id, $2, $3)).*
  FROM (SELECT o.own_physicalperson_id AS id, 1 AS k FROM public.apartment_owners o
        WHERE o.own_account_id = $1 AND $2 BETWEEN o.own_start_date AND o.own_end_date
        UNION
        SELECT l.physicalpersonid, 1 FROM public.flat_lodgers l
        WHERE l.accountid = $1 AND $2 BETWEEN l.period_start AND coalesce(l.period_end, '3001-01-01')
          AND NOT EXISTS (SELECT 1 FROM public.apartment_owners x WHERE x.own_account_id = $1 AND $2 BETWEEN x.own_start_date AND x.own_end_date)
        UNION
        SELECT r.physicalpersonid, 2 FROM public.registrations r JOIN public.physical_persons p ON p.physicalpersonid = r.physicalpersonid
        WHERE NOT $4 AND r.accountid = $1 AND r.registrationtypeid IN (1, 2) AND $2 BETWEEN r.periodstartdate AND r.periodenddate
          AND NOT EXISTS (SELECT 1 FROM public.registrations a WHERE a.accountid = $1 AND a.physicalpersonid = r.physicalpersonid
                          AND a.registrationtypeid = 3 AND $2 BETWEEN a.periodstartdate AND a.periodenddate)
          AND (p.birthday IS NULL OR p.birthday + interval '18 years' <= $2)) x
    JOIN public.physical_persons p ON p.physicalpersonid = x.id
  WHERE p.deathdate IS NULL OR p.deathdate > $2
  GROUP BY x.id, p.surname, p.name, p.middlename
  ORDER BY min(x.k), p.surname, p.name, p.middlename
$$;

CREATE FUNCTION jurist.get_account_defendants(_accountid bigint, _date date)
RETURNS SETOF jurist.defendant LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.account_defendants($1, $2, false, false) $$;

CREATE FUNCTION jurist.get_account_defendants_by_part(_accountid bigint, _date date)
RETURNS SETOF jurist.defendant LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.account_defendants($1, $2, true, true) $$;

CREATE FUNCTION jurist.get_account_defendant_by_pysicalperson(_accountid bigint, _physicalpersonid bigint, _date date, _use_part boolean)
RETURNS SETOF jurist.defendant LANGUAGE sql STABLE AS $$
  SELECT (jurist.account_defendant($1, $2, $3, $4)).* WHERE EXISTS (SELECT 1 FROM public.physical_persons p WHERE p.physicalpersonid = $2)
$$;

-- The owners of an account over time (AccountOwner): 100's owners with their shares, and the responsible tenants.
CREATE FUNCTION jurist.get_account_owners_history(_accountid bigint)
RETURNS TABLE (physicalperson_id bigint, fio text, owner_begin date, owner_end date, change_comment text)
LANGUAGE sql STABLE AS $$
  SELECT o.own_physicalperson_id, jurist.person_fio(o.own_physicalperson_id), o.own_start_date, o.own_end_date,
    format('Собственник, доля %s/%s', o.own_numerator_property, o.own_denominator_property)
  FROM public.apartment_owners o WHERE o.own_account_id = $1
  UNION ALL
  SELECT l.physicalpersonid, jurist.person_fio(l.physicalpersonid), l.period_start, coalesce(l.period_end, '3001-01-01'),
    'Ответственный квартиросъёмщик'
  FROM public.flat_lodgers l WHERE l.accountid = $1
  ORDER BY 3, 2
$$;

-- The registrations at an account over time (AccountRegistration).
CREATE FUNCTION jurist.get_account_registrations_history(_accountid bigint)
RETURNS TABLE (physicalperson_id bigint, fio text, start_date date, end_date date, change_comment text)
LANGUAGE sql STABLE AS $$
  SELECT r.physicalpersonid, jurist.person_fio(r.physicalpersonid), r.periodstartdate, r.periodenddate,
    concat_ws('. ', t.name, nullif(r.note, ''))
  FROM public.registrations r JOIN public.registration_types t ON t.registrationtypeid = r.registrationtypeid
  WHERE r.accountid = $1
  ORDER BY r.periodstartdate, 2
$$;

------------------------------------------------------------------------------------------------------------------------
-- Suits as the screens read them

-- A suit with its state (the inline SQL of SuitService.ExistsSuits reads it).
CREATE VIEW jurist.suit_current AS
  SELECT s.suit_id, s.account_id AS accountid, s.servicegroupid, s.period_start AS paymentperiodstart,
    s.period_end AS paymentperiodend, s.suit_type, s.suit_state_id, st.str_id AS state_strid,
    CASE WHEN s.suit_type = 'writ statement' THEN st.description_writ ELSE st.description END AS state_description
  FROM jurist.suits s JOIN jurist.suit_states st ON st.suit_state_id = s.suit_state_id;

-- What was paid of a suit in a scope (1 the debt, 2 the penalty, 4 the duty and overheads): the payments linked to
-- it (070's suit_payments), and what was paid before it was made (an old suit's, the overheads').
CREATE FUNCTION jurist.suit_paid(p_suit_id bigint, p_scope_id bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT sum(p.amount) FROM jurist.suit_payments p WHERE p.suit_id = $1 AND p.scope_id = $2), 0)
    + coalesce((SELECT CASE $2 WHEN 1 THEN s.start_paid_amount WHEN 2 THEN s.start_paid_penalty END FROM jurist.suits s
                WHERE s.suit_id = $1), 0)
    + CASE WHEN $2 = 4 THEN coalesce((SELECT sum(o.sovc_paid) FROM jurist.suit_overheads o WHERE o.sovc_suit_id = $1), 0) ELSE 0 END
$$;

-- What is left to pay of a suit's claim in a scope.
CREATE FUNCTION jurist.suit_balance(p_suit_id bigint, p_scope_id bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT CASE $2 WHEN 1 THEN s.suit_debt WHEN 2 THEN s.suit_penalty ELSE s.suit_duty END - jurist.suit_paid($1, $2)
  FROM jurist.suits s WHERE s.suit_id = $1
$$;

-- The names of a suit's defendants (the owners first), else the account's tenant.
CREATE FUNCTION jurist.suit_fio(p_suit_id bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT string_agg(d.fio, ', ' ORDER BY d.is_owner DESC, d.defendant_id) FROM jurist.suit_defendants d
                   WHERE d.suit_id = $1 AND d.writ_id IS NULL), jurist.account_fio(s.account_id))
  FROM jurist.suits s WHERE s.suit_id = $1
$$;

-- A suit as the program reads it (Suit).
CREATE TYPE jurist.suit_row AS (suitid bigint, accountid bigint, servicegroupid bigint, servicegroupname text, number text, address text, fio text,
  debtmonthcount integer, debtsum numeric, debtsum0 numeric, paymentperiodstart date, paymentperiodend date,
  paymentperiodstart0 date, paymentperiodend0 date, suitstateid bigint, penalty numeric, penalty0 numeric, dutysum numeric,
  dutysum0 numeric, eventdate date, suitstate text, square numeric, balance numeric, duty_balance numeric, penalty_balance numeric,
  dutypaid boolean, suitnumber text, number_case_court text, createdby text, startpaidamount numeric, isoldsuit boolean,
  suittype text, comments text, courtdepartmentid bigint, scan_payments_from_date date, numerator integer, denominator integer,
  from_writ_statement bigint, defendants_is_assigned boolean, declarative_template bigint, petitionary_template bigint,
  attach_template bigint);

-- The suits given (Suit rows), the last made first.
CREATE FUNCTION jurist.suit_rows(p_suit_ids bigint[])
RETURNS SETOF jurist.suit_row LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.account_id, s.servicegroupid, coalesce(g.name, ''), coalesce(nullif(jurist.account_number(s.account_id, s.servicegroupid), ''),
      s.account_number), s.address, jurist.suit_fio(s.suit_id), s.debt_month_count, s.suit_debt, s.first_debt, s.period_start, s.period_end,
    s.first_period_start, s.first_period_end, s.suit_state_id, s.suit_penalty, s.first_penalty, s.suit_duty, s.first_duty, s.created_date,
    c.state_description,
    coalesce((SELECT p.square FROM public.account_periods p WHERE p.accountid = s.account_id AND s.period_end BETWEEN p.periodstartdate
              AND p.periodenddate ORDER BY p.periodstartdate DESC LIMIT 1), 0),
    jurist.suit_balance(s.suit_id, 1), jurist.suit_balance(s.suit_id, 4), jurist.suit_balance(s.suit_id, 2),
    s.suit_duty > 0 AND jurist.suit_balance(s.suit_id, 4) <= 0 OR EXISTS (SELECT 1 FROM jurist.suit_histories h
      WHERE h.suit_id = s.suit_id AND h.suit_state_id = 5 AND NOT h.removed),
    s.suit_number, s.suit_number, s.created_by, s.start_paid_amount, s.is_old, s.suit_type, s.comments, s.court_department_id,
    s.scan_payments_from_date, s.numerator, s.denominator, s.from_writ_statement, s.defendants_is_assigned, s.declarative_template,
    s.petitionary_template, s.attach_template
  FROM jurist.suits s JOIN jurist.suit_current c ON c.suit_id = s.suit_id
    LEFT JOIN settings.service_groups g ON g.servicegroupid = s.servicegroupid
  WHERE s.suit_id = ANY ($1)
  ORDER BY s.created_date DESC, s.suit_id DESC
$$;

CREATE FUNCTION jurist.get_suit(_suitid bigint)
RETURNS SETOF jurist.suit_row LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.suit_rows(ARRAY[$1]) $$;

-- An account's suits, but the deleted ones.
CREATE FUNCTION jurist.get_suits(_accountid bigint)
RETURNS SETOF jurist.suit_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.suit_rows(ARRAY(SELECT s.suit_id FROM jurist.suits s WHERE s.account_id = $1 AND s.suit_state_id <> 99))
$$;

-- The suits of a heat region (-1 any) made (default_mode 1) or last moved to a state (2) between the dates given (0:
-- any date), as the registry's filter ("closed_accounts = 0|1|2; old_suits = 0|1|2; default_mode = 0|1|2; state_id = …;
-- judicial_sector = …; address = …": 2 both, state 100 any but deleted, sector -1 any, the address and those below it)
-- and the text searched (in the account's number, the case number, the address, the defendants' names) say.
CREATE FUNCTION jurist.get_all_suits(_sourceid bigint, _datebegin date, _dateend date, _condition text, _filter text)
RETURNS SETOF jurist.suit_row LANGUAGE sql STABLE AS $$
  WITH f AS (SELECT coalesce(jurist.parsed($5, 'closed_accounts'), '2') AS closed, coalesce(jurist.parsed($5, 'old_suits'), '2') AS old,
               coalesce(jurist.parsed($5, 'default_mode'), '1') AS mode, coalesce(jurist.parsed($5, 'state_id'), '100')::bigint AS state,
               coalesce(jurist.parsed($5, 'judicial_sector'), '-1')::bigint AS sector, coalesce(jurist.parsed($5, 'address'), '') AS address,
               lower(trim(coalesce($4, ''))) AS search)
  SELECT r.* FROM jurist.suit_rows(ARRAY(
    SELECT s.suit_id FROM jurist.suits s JOIN public.accounts a ON a.accountid = s.account_id CROSS JOIN f
    WHERE ($1 = -1 OR EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = s.account_id
                              AND n.servicegroupid = s.servicegroupid AND n.sourceid = $1))
      AND CASE f.mode WHEN '1' THEN s.created_date BETWEEN $2 AND $3
                      WHEN '2' THEN coalesce((SELECT max(h.state_change_date) FROM jurist.suit_histories h
                                              WHERE h.suit_id = s.suit_id AND NOT h.removed), s.created_date) BETWEEN $2 AND $3
                      ELSE true END
      AND (f.closed = '2' OR (a.closed IS NOT NULL) = (f.closed = '1'))
      AND (f.old = '2' OR s.is_old = (f.old = '1'))
      AND CASE WHEN f.state = 100 THEN s.suit_state_id <> 99 ELSE s.suit_state_id = f.state END
      AND (f.sector = -1 OR s.court_department_id = f.sector)
      AND (f.address = '' OR a.addressobjectid = f.address OR a.addressobjectid LIKE f.address || ',%')
      AND (f.search = '' OR lower(concat_ws(' ', s.account_number, jurist.account_number(s.account_id, s.servicegroupid), s.suit_number,
             s.address, s.comments, jurist.suit_fio(s.suit_id), s.suit_id)) LIKE '%' || f.search || '%'))) r
$$;

-- A suit as the debtors' screens list it (WSuit): the writ's number (else the case's), the date of the court's
-- decision (01.01.1982, which the lists hide, when there is none), the amounts and what is left of them.
CREATE TYPE jurist.wsuit_row AS (suit_id bigint, account_id bigint, suit_fio text, suit_address_str text, writ_number text,
  suit_date_decision date, suit_period_start date, suit_period_end date, suit_debt_month_count integer, suit_sum numeric,
  suit_debt_sum numeric, suit_duty_sum numeric, suit_penalty_sum numeric, suit_balance numeric, suit_debt_balance numeric,
  suit_duty_balance numeric, suit_penalty_balance numeric, suit_type text, suit_state text, suit_is_old boolean,
  suit_commentary text, numerator integer, denominator integer);

CREATE FUNCTION jurist.wsuit_rows(p_suit_ids bigint[])
RETURNS SETOF jurist.wsuit_row LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.account_id, jurist.suit_fio(s.suit_id), s.address,
    coalesce((SELECT w.writ_full_number FROM jurist.execution_writs w WHERE w.suit_id = s.suit_id ORDER BY w.writ_date_receipt DESC,
              w.writ_id DESC LIMIT 1), s.suit_number),
    coalesce((SELECT d.decision_date_court FROM jurist.suit_court_decisions d WHERE d.suit_id = s.suit_id AND NOT d.decision_removed
              ORDER BY d.decision_id DESC LIMIT 1), '1982-01-01'),
    s.period_start, s.period_end, s.debt_month_count, s.suit_debt + s.suit_penalty + s.suit_duty, s.suit_debt, s.suit_duty, s.suit_penalty,
    jurist.suit_balance(s.suit_id, 1) + jurist.suit_balance(s.suit_id, 2) + jurist.suit_balance(s.suit_id, 4),
    jurist.suit_balance(s.suit_id, 1), jurist.suit_balance(s.suit_id, 4), jurist.suit_balance(s.suit_id, 2),
    CASE s.suit_type WHEN 'writ statement' THEN 'Судебный приказ' ELSE 'Исковое заявление' END, c.state_description, s.is_old,
    s.comments, s.numerator, s.denominator
  FROM jurist.suits s JOIN jurist.suit_current c ON c.suit_id = s.suit_id
  WHERE s.suit_id = ANY ($1)
  ORDER BY s.period_end DESC, s.suit_id DESC
$$;

-- An account's suits in a heat region (-1 any): the working ones, or those deleted.
CREATE FUNCTION jurist.get_working_suits(_accountid bigint, _sourceid bigint, _deleted boolean)
RETURNS SETOF jurist.wsuit_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.wsuit_rows(ARRAY(
    SELECT s.suit_id FROM jurist.suits s WHERE s.account_id = $1 AND (s.suit_state_id = 99) = $3
      AND ($2 = -1 OR EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = s.account_id
                              AND n.servicegroupid = s.servicegroupid AND n.sourceid = $2))))
$$;

-- The suits a person is a defendant of.
CREATE FUNCTION jurist.get_suits_by_physicalperson_id(_physicalpersonid bigint)
RETURNS SETOF jurist.wsuit_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.wsuit_rows(ARRAY(SELECT d.suit_id FROM jurist.suit_defendants d WHERE d.physicalperson_id = $1))
$$;

-- A suit as the searches list it (SSuit).
CREATE TYPE jurist.ssuit_row AS (suit_id bigint, account_id bigint, acc_number text, create_date date, court_id bigint,
  court_number text, writ_number text, suit_fio text, suit_address text, suit_type text, suit_state text, suit_begin date,
  suit_end date, suit_is_old boolean, suit_debt numeric, suit_duty numeric, suit_penalty numeric, numerator integer,
  denominator integer);

CREATE FUNCTION jurist.ssuit_rows(p_suit_ids bigint[])
RETURNS SETOF jurist.ssuit_row LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.account_id, coalesce(nullif(jurist.account_number(s.account_id, s.servicegroupid), ''), s.account_number),
    s.created_date, coalesce(s.court_department_id, -1), s.suit_number,
    coalesce((SELECT w.writ_full_number FROM jurist.execution_writs w WHERE w.suit_id = s.suit_id ORDER BY w.writ_date_receipt DESC,
              w.writ_id DESC LIMIT 1), ''),
    jurist.suit_fio(s.suit_id), s.address, CASE s.suit_type WHEN 'writ statement' THEN 'Судебный приказ' ELSE 'Исковое заявление' END,
    c.state_description, s.period_start, s.period_end, s.is_old, s.suit_debt, s.suit_duty, s.suit_penalty, s.numerator, s.denominator
  FROM jurist.suits s JOIN jurist.suit_current c ON c.suit_id = s.suit_id
  WHERE s.suit_id = ANY ($1)
  ORDER BY s.created_date DESC, s.suit_id DESC
$$;

-- The working suits of a heat region whose case number, writ number, account number or defendant's name holds the
-- text given (the payment register's search of a suit).
CREATE FUNCTION jurist.find_account_by_suit_param(_param text, _sourceid bigint)
RETURNS SETOF jurist.ssuit_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.ssuit_rows(ARRAY(
    SELECT s.suit_id FROM jurist.suits s
    WHERE s.suit_state_id <> 99 AND trim(coalesce($1, '')) <> ''
      AND ($2 = -1 OR EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = s.account_id AND n.sourceid = $2))
      AND lower(concat_ws(' ', s.suit_number, s.account_number, jurist.account_number(s.account_id, s.servicegroupid), jurist.suit_fio(s.suit_id),
            (SELECT string_agg(w.writ_full_number, ' ') FROM jurist.execution_writs w WHERE w.suit_id = s.suit_id)))
          LIKE '%' || lower(trim($1)) || '%'))
$$;

-- The suits at an address and below it in a heat region (-1 any), of a judicial sector (-1 any); only those still
-- being made (state "created") with p_created_only, else all working ones.
CREATE FUNCTION jurist.get_suits_by_address(_address text, _sourceid bigint, _id bigint, _created_only boolean)
RETURNS SETOF jurist.ssuit_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.ssuit_rows(ARRAY(
    SELECT s.suit_id FROM jurist.suits s JOIN public.accounts a ON a.accountid = s.account_id
    WHERE (a.addressobjectid = $1 OR a.addressobjectid LIKE $1 || ',%') AND (CASE WHEN $4 THEN s.suit_state_id = 1 ELSE s.suit_state_id <> 99 END)
      AND ($3 = -1 OR s.court_department_id = $3)
      AND ($2 = -1 OR EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = s.account_id AND n.sourceid = $2))))
$$;

-- A suit's case in court (SCInfo): the number, the current decision (none: dates 01.01.1900) and what it awards.
CREATE FUNCTION jurist.get_suit_court_info(_suitid bigint)
RETURNS TABLE (suit_id bigint, number_case_court text, date_of_decision date, date_of_decision_receipt date, court_decision text,
  period_start date, period_end date, debt numeric, penalty numeric, duty numeric, numerator integer, denominator integer)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, coalesce(nullif(d.decision_number_case_court, ''), s.suit_number), coalesce(d.decision_date_court, '1900-01-01'),
    coalesce(d.decision_date_receipt, '1900-01-01'), coalesce(t.decision_title, ''), coalesce(d.decision_begin_month, s.period_start),
    coalesce(d.decision_end_month, s.period_end), coalesce(d.decision_debt, s.suit_debt), coalesce(d.decision_penalty, s.suit_penalty),
    coalesce(d.decision_duty, s.suit_duty), s.numerator, s.denominator
  FROM jurist.suits s
    LEFT JOIN LATERAL (SELECT * FROM jurist.suit_court_decisions d WHERE d.suit_id = s.suit_id AND NOT d.decision_removed
                       ORDER BY d.decision_id DESC LIMIT 1) d ON true
    LEFT JOIN jurist.court_decision_types t ON t.decision_type_id = d.decision_type_id
  WHERE s.suit_id = $1
$$;

-- Who last changed a suit, its writ's number, its comment and the write-off documents that name it (SOInfo).
CREATE FUNCTION jurist.get_suit_other_info(_suitid bigint)
RETURNS TABLE (suit_id bigint, last_modify_date timestamp, who_last_modify text, writ_of_execution_number text, suit_comment text,
  contract_document text)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.modified_time, s.modified_by,
    coalesce((SELECT string_agg(w.writ_full_number, ', ' ORDER BY w.writ_id) FROM jurist.execution_writs w WHERE w.suit_id = s.suit_id), ''),
    s.comments,
    coalesce((SELECT string_agg(DISTINCT concat_ws(' ', d.document_name, '№ ' || nullif(d.document_number, ''),
                'от ' || to_char(d.document_date, 'DD.MM.YYYY')), '; ')
              FROM jurist.writeoff_document_suit_link l JOIN contract.document_periods d ON d.document_period_id = l.sdocument_document_period_id
              WHERE l.sdocument_suit_id = s.suit_id), '')
  FROM jurist.suits s WHERE s.suit_id = $1
$$;

-- An account by its number (SmallAccount); an open account's close date is 3001-01-01.
CREATE FUNCTION jurist.get_small_account(_fullnumber text)
RETURNS TABLE (account_id bigint, imported_number text, fullnumber_formatted text, account_fio text, is_closed boolean, opened date,
  closed date)
LANGUAGE sql STABLE AS $$
  SELECT a.accountid, a.importednumber, to_char(n.fullnumber::bigint, 'FM' || n.mask), jurist.account_fio(a.accountid),
    a.closed IS NOT NULL, a.opened, coalesce(a.closed, '3001-01-01')
  FROM public.account_full_numbers n JOIN public.accounts a ON a.accountid = n.accountid
  WHERE n.fullnumber = regexp_replace($1, '\D', '', 'g')
$$;

------------------------------------------------------------------------------------------------------------------------
-- Debtors

-- The day the debts of a heat region are looked at: the one after its last charged month (today without one).
CREATE FUNCTION jurist.debts_date(p_sourceid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT h.last_charge_date + 1 FROM settings.heat_regions h WHERE h.sourceid = $1), current_date)
$$;

-- The months of an account's debt (jurist.account_debt_months with today's payments) as the lawyers see them on a
-- date: a month is current until its charge is due (the setting PaymentDueDay of the next month), dead three years
-- (the limitation) after that, overdue between; worked when a suit (not deleted) claims it, reserved while a
-- reservation holds it.
CREATE FUNCTION jurist.debt_months(p_accountid bigint, p_servicegroupid bigint, p_date date)
RETURNS TABLE (month date, debt numeric, heating_debt numeric, hot_water_debt numeric, is_current boolean, is_dead boolean,
  suit_id bigint, is_reserved boolean)
LANGUAGE sql STABLE AS $$
  WITH n AS (SELECT coalesce((SELECT settings.setting_value('PaymentDueDay', n.sourceid, $3)::integer FROM public.account_full_numbers n
                              WHERE n.accountid = $1 AND n.servicegroupid = $2 LIMIT 1), 10) AS due_day),
  m AS (SELECT d.*, (d.month + interval '1 month')::date + n.due_day - 1 AS due FROM jurist.account_debt_months($1, $2, current_date) d, n
        WHERE d.debt > 0)
  SELECT m.month, m.debt, m.heating_debt, m.hot_water_debt, m.due >= $3, m.due + interval '3 years' < $3,
    (SELECT s.suit_id FROM jurist.suits s WHERE s.account_id = $1 AND s.servicegroupid = $2 AND s.suit_state_id <> 99
       AND m.month BETWEEN date_trunc('month', s.period_start) AND s.period_end ORDER BY s.suit_id DESC LIMIT 1),
    EXISTS (SELECT 1 FROM jurist.reservations_to_court r WHERE r.reservation_account_id = $1 AND r.reservation_servicegroup_id = $2
            AND $3 BETWEEN r.reservation_begin AND r.reservation_end AND m.month <= r.reservation_begin)
  FROM m ORDER BY m.month
$$;

-- A debtor as the program reads it (Debtor).
CREATE TYPE jurist.debtor_row AS (accountid bigint, account_formatted text, address text, fio text, debtmonthcount integer,
  imported_debt numeric, empty_debt numeric, debtsum numeric, paymentperiodstart date, paymentperiodend date, servicegroupid bigint,
  servicegroupname text, max_suit_period_date date, ab_closingbalance numeric, dead_waste numeric, dead_no_waste numeric,
  overdue_waste numeric, overdue_no_waste numeric, tekschy numeric, is_closed boolean, in_debt_list boolean, flat_comment text,
  free_month_count integer);

-- An account's debt of a group on a date: all of it and its months; what no suit claims ("empty"); what was imported
-- (the months before the program's start); current, overdue and dead, worked by suits or not (with p_include_dead
-- the dead debt counts as overdue); the balance of all charges and payments; the last month its suits claim.
CREATE FUNCTION jurist.debtor_row(p_accountid bigint, p_servicegroupid bigint, p_date date, p_include_dead boolean DEFAULT false)
RETURNS jurist.debtor_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT d.*, d.is_dead AND NOT $4 AS dead FROM jurist.debt_months($1, $2, $3) d)
  SELECT a.accountid, jurist.account_number(a.accountid, $2), jurist.account_address(a.accountid), jurist.account_fio(a.accountid),
    (SELECT count(*)::integer FROM m), (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.month < version.get_start_prometheus()),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.suit_id IS NULL), (SELECT coalesce(sum(m.debt), 0) FROM m),
    coalesce((SELECT min(m.month) FROM m), date_trunc('month', $3)::date),
    coalesce((SELECT (max(m.month) + interval '1 month - 1 day')::date FROM m), (date_trunc('month', $3) + interval '1 month - 1 day')::date),
    $2, coalesce((SELECT g.name FROM settings.service_groups g WHERE g.servicegroupid = $2), ''),
    (SELECT max(s.period_end) FROM jurist.suits s WHERE s.account_id = $1 AND s.servicegroupid = $2 AND s.suit_state_id <> 99),
    (SELECT coalesce(sum(c.charge), 0) FROM jurist.account_debt_months($1, $2, current_date) c)
      - coalesce((SELECT sum(t.amount) FROM bank.transactions t WHERE t.accountid = $1 AND t.servicegroupid = $2
                  AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3, 6)), 0),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.dead AND m.suit_id IS NOT NULL),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.dead AND m.suit_id IS NULL),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE NOT m.dead AND NOT m.is_current AND m.suit_id IS NOT NULL),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE NOT m.dead AND NOT m.is_current AND m.suit_id IS NULL),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.is_current),
    a.closed IS NOT NULL, EXISTS (SELECT 1 FROM jurist.debt_list l JOIN public.account_full_numbers n ON n.sourceid = l.sourceid
      AND n.accountid = l.accountid AND n.servicegroupid = $2 WHERE l.accountid = $1),
    a.time_comment, (SELECT count(*)::integer FROM m WHERE m.suit_id IS NULL)
  FROM public.accounts a WHERE a.accountid = $1
$$;

-- A debtor of a heat region: the account's first group there; none when it owes nothing.
CREATE FUNCTION jurist.get_debtor(_accountid bigint, _sourceid bigint)
RETURNS SETOF jurist.debtor_row LANGUAGE sql STABLE AS $$
  SELECT (jurist.debtor_row($1, n.servicegroupid, jurist.debts_date($2))).*
  FROM (SELECT n.servicegroupid FROM public.account_full_numbers n WHERE n.accountid = $1 AND n.sourceid = $2
        ORDER BY n.servicegroupid LIMIT 1) n
  WHERE (jurist.debtor_row($1, n.servicegroupid, jurist.debts_date($2))).debtsum > 0
$$;

-- The debtors of a heat region as DebtorsView's filter gives them (DebtorFilter: "monthes_cnt = …; monthes_cnt_to = …;
-- … ; report_version = …"): the accounts at the address (and below it), or the one account; open (acc_state 1),
-- closed (2) or all (0); of persons or of companies; of the debit types given ({-1} any, 0 none); with or without a
-- debit contract in force; of an ownership form (-1 any); with nobody registered; whose defendants have passports
-- (passport_mode 1 all, 2 none, 3 not all, 4 none or not all); and whose months of debt are between monthes_cnt and
-- monthes_cnt_to with at least min_debt (use_filter_from_to), or at least monthes_cnt_on with at least min_debt_on
-- (use_filter_from): counted over all the debt (by_total_debt) or over what no suit claims yet.
CREATE FUNCTION jurist.get_filtered_debtors(_filter text)
RETURNS SETOF jurist.debtor_row LANGUAGE sql STABLE AS $$
  WITH f AS (
    SELECT coalesce(jurist.parsed($1, 'monthes_cnt'), '0')::integer AS cnt, coalesce(jurist.parsed($1, 'monthes_cnt_to'), '0')::integer AS cnt_to,
      coalesce(jurist.parsed($1, 'monthes_cnt_on'), '0')::integer AS cnt_on, coalesce(jurist.parsed($1, 'address'), '') AS address,
      coalesce(jurist.parsed($1, 'source_id'), '-1')::bigint AS source, coalesce(jurist.parsed($1, 'acc_state'), '0')::integer AS acc_state,
      lower(coalesce(jurist.parsed($1, 'is_physical'), 'true')) = 'true' AS physical,
      coalesce(jurist.parsed_number(jurist.parsed($1, 'min_debt')), 0) AS min_debt,
      coalesce(jurist.parsed_number(jurist.parsed($1, 'min_debt_on')), 0) AS min_debt_on,
      coalesce(jurist.parsed($1, 'account_id'), '-1')::bigint AS account,
      lower(coalesce(jurist.parsed($1, 'use_filter_from_to'), 'false')) = 'true' AS from_to,
      lower(coalesce(jurist.parsed($1, 'use_filter_from'), 'false')) = 'true' AS from_on,
      lower(coalesce(jurist.parsed($1, 'by_total_debt'), 'false')) = 'true' AS total,
      coalesce(jurist.parsed($1, 'ownership_form'), '-1')::bigint AS ownership,
      lower(coalesce(jurist.parsed($1, 'empty_registration_only'), 'false')) = 'true' AS no_registration,
      coalesce(jurist.parsed($1, 'debcontract_status'), '') AS contract,
      coalesce(NULLIF(trim(jurist.parsed($1, 'debit_types'), '{} '), ''), '-1') AS types,
      lower(coalesce(jurist.parsed($1, 'include_dead'), 'false')) = 'true' AS include_dead,
      coalesce(jurist.parsed($1, 'passport_mode'), '0')::integer AS passports),
  a AS (
    SELECT DISTINCT ON (a.accountid) a.accountid, n.servicegroupid, jurist.debts_date(n.sourceid) AS d, f.*
    FROM f JOIN public.account_full_numbers n ON f.source = -1 OR n.sourceid = f.source
      JOIN public.accounts a ON a.accountid = n.accountid
    WHERE (f.account <= 0 OR a.accountid = f.account)
      AND (f.account > 0 OR f.address = '' OR a.addressobjectid = f.address OR a.addressobjectid LIKE f.address || ',%')
      AND (f.acc_state = 0 OR (a.closed IS NULL) = (f.acc_state = 1))
      AND a.isphysicalperson = f.physical
    ORDER BY a.accountid, n.servicegroupid),
  t AS (
    SELECT a.*, string_to_array(replace(a.types, ' ', ''), ',')::bigint[] AS type_ids FROM a),
  r AS (
    SELECT (jurist.debtor_row(t.accountid, t.servicegroupid, t.d, t.include_dead)).*, t.cnt, t.cnt_to, t.cnt_on, t.min_debt, t.min_debt_on,
      t.from_to, t.from_on, t.total
    FROM t
    WHERE (-1 = ANY (t.type_ids) OR coalesce((SELECT p.debittypeid FROM public.account_debittype_periods p WHERE p.accountid = t.accountid
             AND t.d BETWEEN p.periodstartdate AND p.periodenddate ORDER BY p.periodstartdate DESC LIMIT 1), 0) = ANY (t.type_ids))
      AND (t.contract NOT IN ('Есть действующие', 'Нет действующих') OR EXISTS (SELECT 1 FROM contract.debit_contracts c
             WHERE c.accountid = t.accountid AND c.servicegroupid = t.servicegroupid AND c.planstartdate <= t.d
               AND c.factenddate > t.d) = (t.contract = 'Есть действующие'))
      AND (t.ownership = -1 OR EXISTS (SELECT 1 FROM public.account_ownershipform_periods o WHERE o.accountid = t.accountid
             AND o.ownershipformid = t.ownership AND t.d BETWEEN o.periodstartdate AND o.periodenddate))
      AND (NOT t.no_registration OR NOT EXISTS (SELECT 1 FROM public.registrations g WHERE g.accountid = t.accountid
             AND g.registrationtypeid IN (1, 2) AND t.d BETWEEN g.periodstartdate AND g.periodenddate))
      AND (t.passports = 0 OR (SELECT CASE t.passports WHEN 1 THEN bool_and(d.passport <> '') WHEN 2 THEN bool_and(d.passport = '')
                                                       ELSE bool_or(d.passport = '') END
                               FROM jurist.account_defendants(t.accountid, t.d, false, false) d)))
  SELECT r.accountid, r.account_formatted, r.address, r.fio, r.debtmonthcount, r.imported_debt, r.empty_debt, r.debtsum,
    r.paymentperiodstart, r.paymentperiodend, r.servicegroupid, r.servicegroupname, r.max_suit_period_date, r.ab_closingbalance,
    r.dead_waste, r.dead_no_waste, r.overdue_waste, r.overdue_no_waste, r.tekschy, r.is_closed, r.in_debt_list, r.flat_comment,
    r.free_month_count
  FROM r CROSS JOIN LATERAL (SELECT CASE WHEN r.total THEN r.debtmonthcount ELSE r.free_month_count END AS months,
                                    CASE WHEN r.total THEN r.debtsum ELSE r.empty_debt END AS amount) x
  WHERE r.debtsum > 0
    AND ((r.from_to AND x.months BETWEEN r.cnt AND r.cnt_to AND x.amount >= r.min_debt)
         OR (r.from_on AND x.months >= r.cnt_on AND x.amount >= r.min_debt_on))
  ORDER BY x.amount DESC, r.accountid
$$;

-- The months of an account's debt that a suit may claim (DebtPeriod): those no suit claims yet, but the current one
-- (between the dates given, when given).
CREATE FUNCTION jurist.get_debt_periods(_accountid bigint, _servicegroupid bigint, _start date DEFAULT NULL, _end date DEFAULT NULL)
RETURNS TABLE (paymentperiodstart date, paymentperiodend date, debtsum numeric, heating_debt numeric, hot_water_debt numeric)
LANGUAGE sql STABLE AS $$
  SELECT m.month, (m.month + interval '1 month - 1 day')::date, m.debt, m.heating_debt, m.hot_water_debt
  FROM jurist.debt_months($1, $2, jurist.debts_date((SELECT n.sourceid FROM public.account_full_numbers n WHERE n.accountid = $1
                                                    AND n.servicegroupid = $2 LIMIT 1))) m
  WHERE m.suit_id IS NULL AND NOT m.is_current AND ($3 IS NULL OR m.month >= date_trunc('month', $3)) AND ($4 IS NULL OR m.month <= $4)
$$;

-- An account's debt by months today (of the months of a suit, when given).
CREATE FUNCTION jurist.get_account_debt_balance(_accountid bigint, _servicegroupid bigint, _suitid bigint DEFAULT NULL)
RETURNS TABLE (month date, debt numeric) LANGUAGE sql STABLE AS $$
  SELECT d.month, d.debt FROM jurist.account_debt_months($1, $2, current_date) d
  WHERE d.debt > 0 AND ($3 IS NULL OR EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = $3
                                              AND d.month BETWEEN date_trunc('month', s.period_start) AND s.period_end))
  ORDER BY d.month
$$;

-- The debt of the months between the dates given as it stood on a day (the payments made by then), the share
-- numerator/denominator of it, by month.
CREATE FUNCTION jurist.get_account_debt_balance_by_date(_accountid bigint, _servicegroupid bigint, _begin date, _end date, _date date,
  _numerator integer, _denominator integer)
RETURNS TABLE (month date, debt numeric, heating_debt numeric, hot_water_debt numeric) LANGUAGE sql STABLE AS $$
  SELECT d.month, round(d.debt * $6 / $7, 2), round(d.heating_debt * $6 / $7, 2), round(d.hot_water_debt * $6 / $7, 2)
  FROM jurist.account_debt_months($1, $2, $5) d
  WHERE d.month BETWEEN date_trunc('month', $3) AND $4 AND d.debt > 0
  ORDER BY d.month
$$;

-- The penalty (090's penalty.periods) of the debt of the months between the dates given, accrued up to a day, the
-- share numerator/denominator of it.
CREATE FUNCTION jurist.get_penalty_for_period(_accountid bigint, _servicegroupid bigint, _begin date, _end date, _numerator integer,
  _denominator integer, _date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT round(coalesce(sum(p.penalty), 0) * $5 / nullif($6, 0), 2)
  FROM penalty.periods($1, $2, date_trunc('month', $3)::date, $7) p
  WHERE p.debt_month BETWEEN date_trunc('month', $3) AND $4
$$;

-- The state duty of a claim of debt and penalty on a date (jurist.state_duty_scale), rounded to roubles; a court order
-- ('writ statement') pays its share of it.
CREATE FUNCTION jurist.get_duty(_suit_type text, _debt numeric, _penalty numeric, _date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT round(least(greatest(d.base + (x.price - d.amount_from) * d.percent / 100, d.min_duty), coalesce(d.max_duty, 'Infinity'))
               * CASE WHEN $1 = 'writ statement' THEN d.writ_percent / 100 ELSE 1 END, 0)
  FROM (SELECT greatest(coalesce($2, 0) + coalesce($3, 0), 0) AS price) x
    CROSS JOIN LATERAL (SELECT * FROM jurist.state_duty_scale d
                        WHERE d.date_begin = (SELECT max(b.date_begin) FROM jurist.state_duty_scale b WHERE b.date_begin <= $4)
                          AND d.amount_from <= x.price ORDER BY d.amount_from DESC LIMIT 1) d
$$;

-- The runs of an account's months that a suit may claim (NoWastedDebtPeriod): months in a row no suit claims, but the
-- current ones, each run wholly past the limitation ("missed") or not; a run held by a reservation is "earmarked";
-- with its debt, the penalty accrued today and the duty of a suit statement.
CREATE FUNCTION jurist.free_debt_periods(p_accountid bigint, p_servicegroupid bigint, p_date date)
RETURNS TABLE (first_month date, last_month date, debt numeric, heating_debt numeric, hot_water_debt numeric, penalty numeric, duty numeric,
  is_missed boolean, is_earmarked boolean, monthes_count integer)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT m.*, (m.month - (row_number() OVER (PARTITION BY m.is_dead, m.is_reserved ORDER BY m.month) || ' months')::interval)::date AS run
             FROM jurist.debt_months($1, $2, $3) m WHERE m.suit_id IS NULL AND NOT m.is_current),
  r AS (SELECT min(m.month) AS first_month, (max(m.month) + interval '1 month - 1 day')::date AS last_month, sum(m.debt) AS debt,
          sum(m.heating_debt) AS heating, sum(m.hot_water_debt) AS hot_water, m.is_dead, m.is_reserved, count(*)::integer AS n
        FROM m GROUP BY m.run, m.is_dead, m.is_reserved),
  p AS (SELECT r.*, jurist.get_penalty_for_period($1, $2, r.first_month, r.last_month, 1, 1, current_date) AS penalty FROM r)
  SELECT p.first_month, p.last_month, p.debt, p.heating, p.hot_water, p.penalty, jurist.get_duty('suit statement', p.debt, p.penalty, current_date),
    p.is_dead, p.is_reserved, p.n
  FROM p ORDER BY p.first_month
$$;

CREATE FUNCTION jurist.get_empty_debt_interval(_accountid bigint, _sourceid bigint)
RETURNS TABLE (first_month date, last_month date, debt numeric, heating_debt numeric, hot_water_debt numeric, penalty numeric, duty numeric,
  is_missed boolean, is_earmarked boolean)
LANGUAGE sql STABLE AS $$
  SELECT f.first_month, f.last_month, f.debt, f.heating_debt, f.hot_water_debt, f.penalty, f.duty, f.is_missed, f.is_earmarked
  FROM public.account_full_numbers n CROSS JOIN LATERAL jurist.free_debt_periods($1, n.servicegroupid, jurist.debts_date(n.sourceid)) f
  WHERE n.accountid = $1 AND n.sourceid = $2
  ORDER BY n.servicegroupid, f.first_month
$$;

-- The runs of the debtors' list (of every heat region) whose account's number, address or tenant holds the text given
-- ('' all), those not missed nor earmarked, with the account (union_services: its house heats its hot water, so the
-- statements put hot water with the heating; check_balance: all it owes).
CREATE FUNCTION jurist.get_empty_debt_from_list(_filter text)
RETURNS TABLE (account_id bigint, full_number_formatted text, service_group_id bigint, address text, monthes_count integer, is_closed boolean,
  check_balance numeric, union_services boolean, first_month date, last_month date, debt numeric, heating_debt numeric,
  hot_water_debt numeric, penalty numeric, duty numeric, is_missed boolean, is_earmarked boolean)
LANGUAGE sql STABLE AS $$
  SELECT a.accountid, jurist.account_number(a.accountid, n.servicegroupid), n.servicegroupid, jurist.account_address(a.accountid),
    f.monthes_count, a.closed IS NOT NULL,
    (SELECT coalesce(sum(d.debt), 0) FROM jurist.account_debt_months(a.accountid, n.servicegroupid, current_date) d),
    EXISTS (SELECT 1 FROM public.address_house_details h WHERE a.addressobjectid LIKE h.addressobjectid || ',%' AND h.is_open_heat_water
            AND jurist.debts_date(n.sourceid) BETWEEN h.periodstartdate AND h.periodenddate),
    f.first_month, f.last_month, f.debt, f.heating_debt, f.hot_water_debt, f.penalty, f.duty, f.is_missed, f.is_earmarked
  FROM jurist.debt_list l JOIN public.accounts a ON a.accountid = l.accountid
    JOIN public.account_full_numbers n ON n.accountid = l.accountid AND n.sourceid = l.sourceid
    CROSS JOIN LATERAL jurist.free_debt_periods(a.accountid, n.servicegroupid, jurist.debts_date(n.sourceid)) f
  WHERE NOT f.is_missed AND NOT f.is_earmarked
    AND (coalesce(trim($1), '') = '' OR lower(concat_ws(' ', n.fullnumber, jurist.account_number(a.accountid, n.servicegroupid),
           jurist.account_address(a.accountid), jurist.account_fio(a.accountid))) LIKE '%' || lower(trim($1)) || '%')
  ORDER BY jurist.account_address(a.accountid), f.first_month
$$;

-- Puts accounts on the debtors' list of a heat region, or takes all of the region's off it.
CREATE FUNCTION jurist.update_debtors_list(p_accountid bigint[], p_source_id bigint)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO jurist.debt_list (accountid, sourceid) SELECT DISTINCT unnest($1), $2 ON CONFLICT DO NOTHING
$$;

CREATE FUNCTION jurist.drop_debt_list(_sourceid bigint)
RETURNS void LANGUAGE sql AS $$ DELETE FROM jurist.debt_list WHERE sourceid = $1 $$;
