-- The lawyers' debtors and suits (Infrastructure.Library's SuitService.cs, .2.cs, .3.cs,
-- .4.cs, .5.cs and .6.cs, with the module's settings of
-- SuitService.8.cs/.9.cs and the overheads of SuitService.11.cs that the suit
-- screens read): the suits' states, histories,
-- defendants, court decisions and writs, the debtors' list, the judicial sectors, the reservations, the joins of
-- persons, the write-off links. The suits, defendants, enforcement proceedings and suit payments are 070's tables.
-- An account's debt is its charges (400) less its payments (500, scopes 1, 3, 6), the payments paying the oldest
-- months first; the penalty is 090's. A function takes its arguments by position, in the order its callers add them.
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
  state_link_title text NOT NULL DEFAULT ''
);
INSERT INTO jurist.suit_states VALUES
  (1, 'created', 'Создан', 'Создан', false, '', ''),
  (2, 'documents ready', 'Документы готовы', 'Документы готовы', false, '', ''),
  (3, 'check documents', 'Проверка документов', 'Проверка документов', false, '', ''),
  (4, 'returned for revision', 'Возвращено на доработку', 'Возвращено на доработку', false, '', ''),
  (5, 'state tax paid', 'Госпошлина оплачена', 'Госпошлина оплачена', false, 'Дата оплаты', ''),
  (6, 'documents in court', 'Документы в суде', 'Заявление в суде', false, 'Дата подачи', ''),
  (7, 'refuse accept statement', 'Отказ в принятии заявления', 'Отказ в принятии заявления', false, 'Дата определения', ''),
  (8, 'suit denied', 'В иске отказано', 'В выдаче приказа отказано', false, 'Дата решения', ''),
  (9, 'appeal against court decision', 'Обжалование судебного акта', 'Обжалование судебного приказа', false, 'Дата жалобы', 'Кем обжаловано'),
  (10, 'obtained court decision', 'Получено решение суда', 'Получен судебный приказ', false, '', ''),
  (11, 'determination abolish the writ', 'Определение об отмене приказа', 'Определение об отмене приказа', false, 'Дата определения', ''),
  (12, 'terminate of proceed', 'Прекращение производства иска', 'Прекращение производства', false, 'Дата определения', ''),
  (13, 'obtained writ of execution', 'Получен исполнительный лист', 'Получен исполнительный лист', true, 'Дата получения', ''),
  (14, 'executory process open', 'Возбуждено исполнительное производство', 'Возбуждено исполнительное производство', true, 'Дата возбуждения', ''),
  (15, 'submitted to executive', 'Передано исполнителю', 'Передано исполнителю', true, 'Дата передачи', 'Исполнитель'),
  (16, 'passed on hold', 'Сдано на удержание', 'Сдано на удержание', true, 'Дата передачи', 'Кому передано'),
  (17, 'return without performing', 'Возврат без исполнения', 'Возврат без исполнения', true, 'Дата возврата', ''),
  (18, 'ending executive', 'Оконченное исполнительное производство', 'Оконченное исполнительное производство', true, 'Дата окончания', ''),
  (19, 'debt written off', 'Долг списан', 'Долг списан', false, 'Дата списания', 'Основание списания'),
  (20, 'claim paid', 'Требования удовлетворены', 'Требования удовлетворены', false, '', ''),
  (21, 'prepare to withdrawal', 'Подготовка к передаче в архив', 'Подготовка к передаче в архив', false, '', ''),
  (22, 'documents to withdrawal', 'Документы в архив', 'Документы в архив', false, 'Дата передачи', ''),
  (23, 'completed', 'Завершено', 'Завершено', false, '', ''),
  (99, 'deleted', 'Запись удалена', 'Запись удалена', false, '', '');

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
  (5, 6, 'all'), (6, 7, 'all'), (6, 8, 'all'), (6, 10, 'all'), (6, 12, 'all'), (7, 2, 'all'), (8, 9, 'all'), (8, 21, 'all'),
  (9, 10, 'all'), (9, 8, 'all'), (10, 9, 'all'), (10, 11, 'writ statement'), (10, 13, 'suit statement'), (10, 15, 'writ statement'),
  (10, 16, 'writ statement'), (10, 19, 'all'), (10, 20, 'all'), (11, 21, 'all'), (12, 21, 'all'), (15, 14, 'writ statement'),
  (15, 17, 'writ statement'), (14, 18, 'writ statement'), (14, 17, 'writ statement'), (16, 18, 'writ statement'), (16, 17, 'writ statement'),
  (17, 15, 'writ statement'), (17, 16, 'writ statement'), (13, 19, 'suit statement'), (13, 20, 'suit statement'),
  (13, 21, 'suit statement'), (18, 20, 'all'), (18, 19, 'all'), (19, 21, 'all'), (20, 21, 'all'),
  (21, 22, 'all'), (22, 23, 'all'),
  (13, 15, 'writ'), (13, 16, 'writ'), (15, 14, 'writ'), (15, 17, 'writ'), (14, 18, 'writ'), (14, 17, 'writ'), (16, 18, 'writ'),
  (16, 17, 'writ'), (17, 15, 'writ'), (17, 16, 'writ'), (18, 20, 'writ'), (18, 19, 'writ')) m(f, t, k);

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
  writ_state_id bigint NOT NULL DEFAULT 13 REFERENCES jurist.suit_states,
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
  person_column text NOT NULL DEFAULT '',               -- its column that named the person
  rec_key jsonb,                                        -- the row's key (its primary key's columns, else the row)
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

-- Deletes the row of a table by its key; whether it was there.
CREATE FUNCTION jurist.drop_row(p_table regclass, p_key text, p_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  n integer;
BEGIN
  EXECUTE format('DELETE FROM %s WHERE %I = $1', p_table, p_key) USING p_id;
  GET DIAGNOSTICS n = ROW_COUNT;
  RETURN n > 0;
END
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
                   WHERE d.suit_id = $1), jurist.account_fio(s.account_id))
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

-- An account's debt of a group on a date: all of it and its months; what no suit claims, but the current ("empty",
-- free_month_count its months); what was imported
-- (the months before the program's start); current, overdue and dead, worked by suits or not (with p_include_dead
-- the dead debt counts as overdue); the balance of all charges and payments; the last month its suits claim.
CREATE FUNCTION jurist.debtor_row(p_accountid bigint, p_servicegroupid bigint, p_date date, p_include_dead boolean DEFAULT false)
RETURNS jurist.debtor_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT d.*, d.is_dead AND NOT $4 AS dead FROM jurist.debt_months($1, $2, $3) d)
  SELECT a.accountid, jurist.account_number(a.accountid, $2), jurist.account_address(a.accountid), jurist.account_fio(a.accountid),
    (SELECT count(*)::integer FROM m), (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.month < version.get_start_prometheus()),
    (SELECT coalesce(sum(m.debt), 0) FROM m WHERE m.suit_id IS NULL AND NOT m.is_current), (SELECT coalesce(sum(m.debt), 0) FROM m),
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
    a.time_comment, (SELECT count(*)::integer FROM m WHERE m.suit_id IS NULL AND NOT m.is_current)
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
-- ('writ statement') pays its share of it; nothing is claimed, nothing is paid.
CREATE FUNCTION jurist.get_duty(_suit_type text, _debt numeric, _penalty numeric, _date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN x.price = 0 THEN 0 ELSE
    round(least(greatest(d.base + (x.price - d.amount_from) * d.percent / 100, d.min_duty), coalesce(d.max_duty, 'Infinity'))
          * CASE WHEN $1 = 'writ statement' THEN d.writ_percent / 100 ELSE 1 END, 0) END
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

------------------------------------------------------------------------------------------------------------------------
-- Making and changing suits

-- A suit's state is that of its last entry in the history not removed (of the suit, not of a writ); a writ's, that of
-- its own last entry.
CREATE FUNCTION jurist.refresh_suit_state(p_suit_id bigint)
RETURNS void LANGUAGE sql AS $$
  UPDATE jurist.suits s SET suit_state_id = coalesce((SELECT h.suit_state_id FROM jurist.suit_histories h
      WHERE h.suit_id = s.suit_id AND h.writ_id IS NULL AND NOT h.removed ORDER BY h.history_id DESC LIMIT 1), 1),
    modified_time = localtimestamp, modified_by = session_user
  WHERE s.suit_id = $1;
  UPDATE jurist.execution_writs w SET writ_state_id = coalesce((SELECT h.suit_state_id FROM jurist.suit_histories h
      WHERE h.writ_id = w.writ_id AND NOT h.removed ORDER BY h.history_id DESC LIMIT 1), 13)
  WHERE w.suit_id = $1;
$$;

-- Makes a suit of an account's group over the months given (SuitCreateOptions): the debt (all of it, its heating and
-- hot water parts), the share claimed, what was paid of the debt and the penalty before (an old suit's), the penalty,
-- the state, the type, the day it is made (today unless p_use_create_date), who makes it, the comment, the overheads
-- claimed ("id = <overhead type>~ ovt_cost_value = …~ ovt_cost_paid = …": their sum is the duty) and the statement's
-- templates; the history gets its first state. The court is the nearest sector that serves the account's address: a
-- magistrate's for a court order or a claim of up to 50 000 roubles, else a district court. Returns the suit's id.
CREATE FUNCTION jurist.create_suit(_accountid bigint, _servicegroupid bigint, _start date, _end date, _count_month integer, debt numeric[],
  _numerator integer, _denominator integer, _paid numeric, _penalty numeric, _paid_penalty numeric, _suit_state_id bigint, _suit_type text,
  _create_date date, _use_create_date boolean, _user text, _note text, p_overheads_str text[], _declarative bigint, _petitionary bigint,
  _attach bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint;
  v_duty numeric;
  v_made date := CASE WHEN _use_create_date AND _create_date > '1900-01-01' THEN _create_date ELSE current_date END;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.accounts a WHERE a.accountid = _accountid) THEN
    RAISE EXCEPTION 'Лицевой счёт % не найден', _accountid;
  END IF;
  IF _start IS NULL OR _end IS NULL OR _start > _end THEN
    RAISE EXCEPTION 'Период задолженности указан неверно: с % по %', to_char(_start, 'DD.MM.YYYY'), to_char(_end, 'DD.MM.YYYY');
  END IF;
  IF coalesce(_numerator, 0) <= 0 OR coalesce(_denominator, 0) <= 0 OR _numerator > _denominator THEN
    RAISE EXCEPTION 'Доля задолженности %/% указана неверно', _numerator, _denominator;
  END IF;
  v_duty := coalesce((SELECT sum(jurist.parsed_number(jurist.parsed(o, 'ovt_cost_value'))) FROM unnest(p_overheads_str) o), 0);
  INSERT INTO jurist.suits (account_id, account_number, address, suit_debt, suit_penalty, suit_duty, servicegroupid, period_start, period_end,
    debt_month_count, heating_debt, hot_water_debt, first_debt, first_penalty, first_duty, first_period_start, first_period_end, suit_type,
    suit_state_id, start_paid_amount, start_paid_penalty, scan_payments_from_date, numerator, denominator, declarative_template,
    petitionary_template, attach_template, comments, created_date, created_by, modified_by)
  VALUES (_accountid, coalesce((SELECT n.fullnumber FROM public.account_full_numbers n WHERE n.accountid = _accountid
                                AND n.servicegroupid = _servicegroupid LIMIT 1), ''),
    jurist.account_address(_accountid), coalesce(debt[1], 0), coalesce(_penalty, 0), v_duty, _servicegroupid,
    date_trunc('month', _start)::date, (date_trunc('month', _end) + interval '1 month - 1 day')::date, coalesce(_count_month, 0),
    coalesce(debt[2], 0), coalesce(debt[3], 0), coalesce(debt[1], 0), coalesce(_penalty, 0), v_duty, date_trunc('month', _start)::date,
    (date_trunc('month', _end) + interval '1 month - 1 day')::date, coalesce(nullif(_suit_type, ''), 'suit statement'),
    coalesce(nullif(_suit_state_id, -1), 1), nullif(_paid, 0), nullif(_paid_penalty, 0), v_made, _numerator, _denominator,
    nullif(_declarative, -1), nullif(_petitionary, -1), nullif(_attach, -1), coalesce(_note, ''), v_made,
    coalesce(nullif(_user, ''), session_user), coalesce(nullif(_user, ''), session_user))
  RETURNING suit_id INTO v_id;
  UPDATE jurist.suits s SET court_department_id = (SELECT j.js_id FROM jurist.judicial_sector_get_by_account(_accountid) WITH ORDINALITY j
      JOIN jurist.judicial_sector_type t ON t.jst_id = j.js_type_id
    ORDER BY CASE WHEN s.suit_type = 'writ statement' OR s.suit_debt + s.suit_penalty <= 50000 THEN t.jst_is_peace ELSE t.jst_is_district END DESC,
      j.ordinality
    LIMIT 1)
  WHERE s.suit_id = v_id;
  INSERT INTO jurist.suit_overheads (sovc_suit_id, sovc_ovt_id, sovc_amount, sovc_paid)
  SELECT v_id, jurist.parsed(o, 'id')::bigint, sum(coalesce(jurist.parsed_number(jurist.parsed(o, 'ovt_cost_value')), 0)),
    sum(coalesce(jurist.parsed_number(jurist.parsed(o, 'ovt_cost_paid')), 0))
  FROM unnest(p_overheads_str) o GROUP BY 2;
  INSERT INTO jurist.suit_histories (suit_id, suit_state_id, state_change_date, is_automaticaly, event_user)
  VALUES (v_id, coalesce(nullif(_suit_state_id, -1), 1), v_made, true, coalesce(nullif(_user, ''), session_user));
  RETURN v_id;
END
$$;

-- Sets a suit's defendants (mode 0) or binds those given of a suit to its writ (mode 1): the persons, their shares and
-- the persons representing each ("~" between ids). The other data of each come from the account on the suit's last day.
CREATE FUNCTION jurist.apply_suit_defendants(_suitid bigint, p_physicalpersonids bigint[], p_numerator_property integer[],
  p_denominator_property integer[], p_guardianships text[], _writid bigint, _mode integer)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  s jurist.suits := (SELECT s FROM jurist.suits s WHERE s.suit_id = _suitid);
BEGIN
  IF s.suit_id IS NULL THEN
    RAISE EXCEPTION 'Иск % не найден', _suitid;
  END IF;
  IF _mode = 1 THEN
    IF NOT EXISTS (SELECT 1 FROM jurist.execution_writs w WHERE w.writ_id = _writid AND w.suit_id = _suitid) THEN
      RAISE EXCEPTION 'Исполнительный лист % не найден по иску %', _writid, _suitid;
    END IF;
    UPDATE jurist.suit_defendants SET writ_id = NULL WHERE suit_id = _suitid AND writ_id = _writid;
    UPDATE jurist.suit_defendants d SET writ_id = _writid, modification_time = localtimestamp, modifier = session_user
    WHERE d.suit_id = _suitid AND d.physicalperson_id = ANY (p_physicalpersonids);
    RETURN true;
  END IF;
  DELETE FROM jurist.suit_defendants WHERE suit_id = _suitid;
  INSERT INTO jurist.suit_defendants (suit_id, fio, birthday, physicalperson_id, is_owner, owner_begin, owner_end, registration_begin,
    registration_end, registration_address, passport, birth_place, numerator_property, denominator_property, guardianships)
  SELECT _suitid, d.fio, p.birthday, d.physicalperson_id, d.is_owner, d.owner_begin, d.owner_end, d.registration_begin, d.registration_end,
    d.registration_address, d.passport, d.birth_place, coalesce(x.num, d.numerator_property), coalesce(x.den, d.denominator_property),
    coalesce((SELECT array_agg(g::bigint) FROM unnest(string_to_array(nullif(x.guards, ''), '~')) g WHERE g ~ '^\d+$'), '{}')
  FROM unnest(p_physicalpersonids, p_numerator_property, p_denominator_property, p_guardianships) WITH ORDINALITY AS x(id, num, den, guards, n)
    JOIN public.physical_persons p ON p.physicalpersonid = x.id
    CROSS JOIN LATERAL jurist.account_defendant(s.account_id, x.id, s.period_end, true) d
  ORDER BY x.n;
  UPDATE jurist.suits SET defendants_is_assigned = EXISTS (SELECT 1 FROM jurist.suit_defendants d WHERE d.suit_id = _suitid),
    modified_time = localtimestamp, modified_by = session_user
  WHERE suit_id = _suitid;
  RETURN true;
END
$$;

-- A suit's defendants; without any set, those of the account on the suit's last day (defendant id -1).
CREATE FUNCTION jurist.get_suit_defendants(_suitid bigint)
RETURNS SETOF jurist.defendant LANGUAGE sql STABLE AS $$
  (SELECT d.defendant_id, d.suit_id, coalesce(d.writ_id, -1), coalesce(d.physicalperson_id, -1), d.fio, d.birth_place,
    coalesce((SELECT p.working_place FROM public.physical_persons p WHERE p.physicalpersonid = d.physicalperson_id), ''), d.is_owner,
    d.owner_begin, d.owner_end, d.registration_begin, d.registration_end, d.registration_address, d.passport, d.numerator_property::bigint,
    d.denominator_property::bigint, d.guardianships, d.is_manual, d.modification_time, d.modifier
  FROM jurist.suit_defendants d WHERE d.suit_id = $1 ORDER BY d.defendant_id)
  UNION ALL
  SELECT -1, s.suit_id, -1, a.physicalperson_id, a.fio, a.birth_place, a.working_place, a.is_owner, a.owner_begin, a.owner_end,
    a.registration_begin, a.registration_end, a.registration_address, a.passport, a.numerator_property, a.denominator_property,
    a.guardianships, a.is_manual, a.defendant_modification_time, a.defendant_modifier
  FROM jurist.suits s CROSS JOIN LATERAL jurist.account_defendants(s.account_id, s.period_end, true, false) a
  WHERE s.suit_id = $1 AND NOT EXISTS (SELECT 1 FROM jurist.suit_defendants d WHERE d.suit_id = $1)
$$;

-- Deletes a suit made by mistake (before its duty is paid): it is kept, in the state "deleted", with the reason.
CREATE FUNCTION jurist.delete_suit(_suitid bigint, _comment text)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = _suitid) THEN
    RAISE EXCEPTION 'Иск % не найден', _suitid;
  END IF;
  INSERT INTO jurist.suit_histories (suit_id, suit_state_id, state_change_date, comment)
  VALUES (_suitid, 99, current_date, coalesce(_comment, ''));
  UPDATE jurist.suits SET drop_comment = coalesce(_comment, '') WHERE suit_id = _suitid;
  PERFORM jurist.refresh_suit_state(_suitid);
END
$$;

-- Drops suits from the database with all they hold, unless a payment or a write-off document names one of them.
CREATE FUNCTION jurist.delete_suits(p_id_suits bigint[], _comment text)
RETURNS TABLE (ok boolean, error_text text) LANGUAGE plpgsql AS $$
DECLARE
  v_bound text := (SELECT string_agg(DISTINCT x.suit_id::text, ', ') FROM (
    SELECT p.suit_id FROM jurist.suit_payments p WHERE p.suit_id = ANY (p_id_suits)
    UNION SELECT l.sdocument_suit_id FROM jurist.writeoff_document_suit_link l WHERE l.sdocument_suit_id = ANY (p_id_suits)) x);
BEGIN
  IF v_bound IS NOT NULL THEN
    RETURN QUERY SELECT false, 'По искам ' || v_bound || ' есть оплаты или документы списания: иски не удалены';
    RETURN;
  END IF;
  UPDATE jurist.suits SET from_writ_statement = NULL WHERE from_writ_statement = ANY (p_id_suits);
  DELETE FROM jurist.suits WHERE suit_id = ANY (p_id_suits);
  RETURN QUERY SELECT true, ''::text;
END
$$;

-- Marks a suit as one made before the program (its payments are not looked for).
CREATE FUNCTION jurist.set_suit_as_old(_suitid bigint)
RETURNS void LANGUAGE sql AS $$
  UPDATE jurist.suits SET is_old = true, modified_time = localtimestamp, modified_by = session_user WHERE suit_id = $1
$$;

-- Sets a suit's attribute by the name the screens give it: "COMMENT", "number case court", "judicial sector" (a sector's
-- id, -1 none), "declarative template", "petitionary template", "attach template" (a template's id).
CREATE FUNCTION jurist.update_suit_attribute_value(_suitid bigint, _name text, _value text)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := CASE WHEN trim(coalesce(_value, '')) ~ '^-?\d+$' THEN nullif(trim(_value)::bigint, -1) END;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = _suitid) THEN
    RAISE EXCEPTION 'Иск % не найден', _suitid;
  END IF;
  CASE lower(trim(_name))
    WHEN 'comment' THEN UPDATE jurist.suits SET comments = coalesce(_value, '') WHERE suit_id = _suitid;
    WHEN 'number case court' THEN UPDATE jurist.suits SET suit_number = trim(coalesce(_value, '')) WHERE suit_id = _suitid;
    WHEN 'judicial sector' THEN
      IF v_id IS NOT NULL AND NOT EXISTS (SELECT 1 FROM jurist.judicial_sectors j WHERE j.js_id = v_id) THEN
        RAISE EXCEPTION 'Судебный участок % не найден', _value;
      END IF;
      UPDATE jurist.suits SET court_department_id = v_id WHERE suit_id = _suitid;
    WHEN 'declarative template' THEN UPDATE jurist.suits SET declarative_template = v_id WHERE suit_id = _suitid;
    WHEN 'petitionary template' THEN UPDATE jurist.suits SET petitionary_template = v_id WHERE suit_id = _suitid;
    WHEN 'attach template' THEN UPDATE jurist.suits SET attach_template = v_id WHERE suit_id = _suitid;
    ELSE RAISE EXCEPTION 'Неизвестный атрибут иска: %', _name;
  END CASE;
  UPDATE jurist.suits SET modified_time = localtimestamp, modified_by = session_user WHERE suit_id = _suitid;
  RETURN true;
END
$$;

-- Puts a suit statement in the place of a court order's statement that the court refused or abolished: from its first
-- month to the month given, with the debt, the penalty and the duty of those months today and its defendants; the
-- statement is deleted ("replaced"). Returns the new suit's id.
CREATE FUNCTION jurist.create_suit_by_writ_statement(_suitid bigint, _date date)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  s jurist.suits := (SELECT s FROM jurist.suits s WHERE s.suit_id = _suitid);
  v_end date := (date_trunc('month', _date) + interval '1 month - 1 day')::date;
  v_debt numeric[];
  v_penalty numeric;
  v_duty numeric;
  v_id bigint;
BEGIN
  IF s.suit_id IS NULL OR s.suit_type <> 'writ statement' THEN
    RAISE EXCEPTION 'Заявление о вынесении судебного приказа % не найдено', _suitid;
  END IF;
  IF s.suit_state_id NOT IN (7, 8, 11) THEN
    RAISE EXCEPTION 'Исковое заявление составляется лишь после отказа в приказе или его отмены';
  END IF;
  IF v_end < s.period_start THEN
    RAISE EXCEPTION 'Конец периода % раньше его начала %', to_char(v_end, 'DD.MM.YYYY'), to_char(s.period_start, 'DD.MM.YYYY');
  END IF;
  SELECT ARRAY[coalesce(sum(d.debt), 0), coalesce(sum(d.heating_debt), 0), coalesce(sum(d.hot_water_debt), 0)] INTO v_debt
  FROM jurist.get_account_debt_balance_by_date(s.account_id, s.servicegroupid, s.period_start, v_end, current_date, s.numerator, s.denominator) d;
  v_penalty := jurist.get_penalty_for_period(s.account_id, s.servicegroupid, s.period_start, v_end, s.numerator, s.denominator, current_date);
  v_duty := jurist.get_duty('suit statement', v_debt[1], v_penalty, current_date);
  v_id := jurist.create_suit(s.account_id, s.servicegroupid, s.period_start, v_end,
    ((extract(year FROM age(date_trunc('month', v_end), date_trunc('month', s.period_start))) * 12
      + extract(month FROM age(date_trunc('month', v_end), date_trunc('month', s.period_start))))::integer + 1),
    v_debt, s.numerator, s.denominator, 0, v_penalty, 0, 1, 'suit statement', current_date, true, session_user, s.comments,
    ARRAY[format('id = %s~ ovt_cost_value = %s~ ovt_cost_paid = 0', coalesce((SELECT o.sovc_ovt_id FROM jurist.suit_overheads o
      WHERE o.sovc_suit_id = _suitid ORDER BY o.sovc_amount DESC LIMIT 1), 14), v_duty)],
    s.declarative_template, s.petitionary_template, s.attach_template);
  UPDATE jurist.suits SET from_writ_statement = _suitid, court_department_id = s.court_department_id WHERE suit_id = v_id;
  INSERT INTO jurist.suit_defendants (suit_id, fio, birthday, physicalperson_id, is_owner, owner_begin, owner_end, registration_begin,
    registration_end, registration_address, passport, birth_place, numerator_property, denominator_property, guardianships, is_manual)
  SELECT v_id, d.fio, d.birthday, d.physicalperson_id, d.is_owner, d.owner_begin, d.owner_end, d.registration_begin, d.registration_end,
    d.registration_address, d.passport, d.birth_place, d.numerator_property, d.denominator_property, d.guardianships, d.is_manual
  FROM jurist.suit_defendants d WHERE d.suit_id = _suitid ORDER BY d.defendant_id;
  UPDATE jurist.suits SET defendants_is_assigned = s.defendants_is_assigned WHERE suit_id = v_id;
  INSERT INTO jurist.suit_histories (suit_id, suit_state_id, state_change_date, comment, is_automaticaly)
  VALUES (_suitid, 99, current_date, format('Заменено исковым заявлением %s', v_id), true);
  PERFORM jurist.refresh_suit_state(_suitid);
  RETURN v_id;
END
$$;

-- Takes back a suit statement made in the place of a court order's statement while it has not gone past the court: the
-- suit is dropped (its history with it) and the statement comes back in its state before. Returns the statement's id.
CREATE FUNCTION jurist.return_writ_by_suit_statement(_suitid bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  s jurist.suits := (SELECT s FROM jurist.suits s WHERE s.suit_id = _suitid);
BEGIN
  IF s.from_writ_statement IS NULL THEN
    RAISE EXCEPTION 'Иск % составлен не по заявлению о вынесении судебного приказа', _suitid;
  END IF;
  IF s.suit_state_id NOT IN (1, 2, 3, 4, 5, 6, 7) THEN
    RAISE EXCEPTION 'Иск % уже рассмотрен судом: приказ не возвращается', _suitid;
  END IF;
  IF EXISTS (SELECT 1 FROM jurist.suit_payments p WHERE p.suit_id = _suitid) THEN
    RAISE EXCEPTION 'По иску % есть оплаты: приказ не возвращается', _suitid;
  END IF;
  DELETE FROM jurist.suits WHERE suit_id = _suitid;
  DELETE FROM jurist.suit_histories h WHERE h.suit_id = s.from_writ_statement AND h.suit_state_id = 99 AND h.is_automaticaly
    AND h.comment = format('Заменено исковым заявлением %s', _suitid);
  PERFORM jurist.refresh_suit_state(s.from_writ_statement);
  RETURN s.from_writ_statement;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- States, histories, court decisions, writs

CREATE FUNCTION jurist.get_suit_states(_from_writ_only boolean DEFAULT false)
RETURNS SETOF jurist.suit_states LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.suit_states WHERE NOT $1 OR from_ex_writ ORDER BY suit_state_id
$$;

-- The states a suit may move to from its state now (those of its type); of an enforcement proceeding of it (810's
-- proceeding_state_id), given, and of a writ, those of writs.
CREATE FUNCTION jurist.get_suit_next_states(_suitid bigint, _enforcementid bigint DEFAULT -1)
RETURNS SETOF jurist.suit_states LANGUAGE plpgsql STABLE AS $$
BEGIN
  IF _enforcementid > 0 THEN
    RETURN QUERY SELECT st.* FROM jurist.enforcement_proceedings e
      JOIN jurist.suit_state_moves m ON m.from_state_id = e.proceeding_state_id AND m.suit_type = 'writ'
      JOIN jurist.suit_states st ON st.suit_state_id = m.to_state_id
    WHERE e.proceeding_id = _enforcementid AND e.suit_id = _suitid
    ORDER BY st.suit_state_id;
    RETURN;
  END IF;
  RETURN QUERY SELECT st.* FROM jurist.suits s JOIN jurist.suit_state_moves m ON m.from_state_id = s.suit_state_id
      AND m.suit_type IN ('all', s.suit_type)
    JOIN jurist.suit_states st ON st.suit_state_id = m.to_state_id
  WHERE s.suit_id = _suitid
  ORDER BY st.suit_state_id;
END
$$;

CREATE FUNCTION jurist.get_writ_next_states(_writid bigint)
RETURNS SETOF jurist.suit_states LANGUAGE sql STABLE AS $$
  SELECT st.* FROM jurist.execution_writs w JOIN jurist.suit_state_moves m ON m.from_state_id = w.writ_state_id AND m.suit_type = 'writ'
    JOIN jurist.suit_states st ON st.suit_state_id = m.to_state_id
  WHERE w.writ_id = $1
  ORDER BY st.suit_state_id
$$;

-- An entry of a suit's history as the program reads it (SuitHistory).
CREATE TYPE jurist.history_row AS (history_id bigint, history_suit_id bigint, history_writ_id bigint, history_suit_state_id bigint,
  history_suit_state_caption text, history_type text, history_event_date timestamp, history_event_user text,
  history_state_change_date date, history_comment text, history_value_caption text, history_value_id bigint, history_value_text text,
  history_value_date_caption text, history_value_date date, history_is_automaticaly boolean, history_removed boolean,
  history_date_removed date, history_user_removed text, proceeding_debt numeric, proceeding_penalty numeric, proceeding_duty numeric);

CREATE FUNCTION jurist.history_rows(p_history_ids bigint[])
RETURNS SETOF jurist.history_row LANGUAGE sql STABLE AS $$
  SELECT h.history_id, h.suit_id, coalesce(h.writ_id, -1), h.suit_state_id,
    CASE WHEN s.suit_type = 'writ statement' AND h.writ_id IS NULL THEN st.description_writ ELSE st.description END, h.history_type,
    h.event_date, h.event_user, h.state_change_date, h.comment, st.state_link_title, h.value_id, h.value_text, st.state_date_title,
    h.value_date, h.is_automaticaly, h.removed, h.date_removed, h.user_removed, 0::numeric, 0::numeric, 0::numeric
  FROM jurist.suit_histories h JOIN jurist.suits s ON s.suit_id = h.suit_id JOIN jurist.suit_states st ON st.suit_state_id = h.suit_state_id
  WHERE h.history_id = ANY ($1)
  ORDER BY h.history_id
$$;

-- The enforcement proceedings (070's, 810 extends them) of a suit's own court order (p_writ_id NULL) or of a writ, as
-- history entries of the type 'enforcement_proceeding' (history_id the proceeding's id), which SuitService replaces by
-- the proceedings themselves.
CREATE FUNCTION jurist.proceeding_history_rows(p_suit_id bigint, p_writ_id bigint)
RETURNS SETOF jurist.history_row LANGUAGE sql STABLE AS $$
  SELECT e.proceeding_id, e.suit_id, coalesce(e.proceeding_writ_id, -1), e.proceeding_state_id,
    CASE WHEN e.proceeding_writ_id IS NULL THEN st.description_writ ELSE st.description END, 'enforcement_proceeding'::text,
    e.proceeding_event_date, e.proceeding_event_user, e.proceeding_date_change, e.proceeding_comment, 'Исполнитель:'::text,
    e.proceeding_performer_id, ''::text, 'Фактическая дата передачи:'::text, e.proceeding_date_transfer, false, e.proceeding_removed,
    e.proceeding_date_removed, e.proceeding_user_removed, e.proceeding_debt, e.proceeding_penalty, e.proceeding_duty
  FROM jurist.enforcement_proceedings e JOIN jurist.suit_states st ON st.suit_state_id = e.proceeding_state_id
  WHERE CASE WHEN $2 IS NULL THEN e.suit_id = $1 AND e.proceeding_writ_id IS NULL ELSE e.proceeding_writ_id = $2 END
  ORDER BY e.proceeding_id
$$;

-- A suit's history (its own entries and the proceedings of its court order), a writ's (with its proceedings).
CREATE FUNCTION jurist.get_suit_histories(_suitid bigint)
RETURNS SETOF jurist.history_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.history_rows(ARRAY(SELECT h.history_id FROM jurist.suit_histories h WHERE h.suit_id = $1 AND h.writ_id IS NULL))
  UNION ALL
  SELECT * FROM jurist.proceeding_history_rows($1, NULL)
$$;

CREATE FUNCTION jurist.get_writ_histories(_writid bigint)
RETURNS SETOF jurist.history_row LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.history_rows(ARRAY(SELECT h.history_id FROM jurist.suit_histories h WHERE h.writ_id = $1))
  UNION ALL
  SELECT * FROM jurist.proceeding_history_rows(-1, $1)
$$;

-- Adds (history_id -1) or changes an entry of a suit's or a writ's history from the text the program builds
-- (SuitHistory.parsing_string: the state, the day of it, the value of the state's list, the date it names, removed,
-- the comment), with the document it rests on; the suit (the writ) takes the state of its last entry not removed. The
-- value's text comes from the state's list (who appealed, the ground of a write-off, the kind of recovery).
CREATE FUNCTION jurist.apply_suit_history(_text text, _give_access boolean, _automaticaly boolean, _document_period_id bigint DEFAULT NULL)
RETURNS SETOF jurist.history_row LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := jurist.parsed(_text, 'history_id')::bigint;
  v_suit bigint := jurist.parsed(_text, 'history_suit_id')::bigint;
  v_writ bigint := nullif(nullif(jurist.parsed(_text, 'history_writ_id'), '')::bigint, -1);
  v_state bigint := jurist.parsed(_text, 'history_suit_state_id')::bigint;
  v_date date := coalesce(jurist.parsed_date(jurist.parsed(_text, 'history_state_change_date')), current_date);
  v_value bigint := coalesce(nullif(jurist.parsed(_text, 'history_value_id'), '')::bigint, -1);
  v_value_date date := coalesce(jurist.parsed_date(jurist.parsed(_text, 'history_value_date')), '1900-01-01');
  v_removed boolean := lower(coalesce(jurist.parsed(_text, 'history_removed'), 'false')) = 'true';
  v_comment text := coalesce(substr(_text, strpos(_text, 'history_comment =') + length('history_comment =')), '');
  v_text text;
  h jurist.suit_histories;
BEGIN
  v_comment := CASE WHEN strpos(_text, 'history_comment =') > 0 THEN trim(v_comment) ELSE '' END;
  IF NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = v_suit) THEN
    RAISE EXCEPTION 'Иск % не найден', v_suit;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.suit_states st WHERE st.suit_state_id = v_state) THEN
    RAISE EXCEPTION 'Состояние % не найдено', v_state;
  END IF;
  v_text := coalesce(CASE (SELECT st.str_id FROM jurist.suit_states st WHERE st.suit_state_id = v_state)
    WHEN 'appeal against court decision' THEN (SELECT t.appeal_against_title FROM jurist.appeal_against_types t WHERE t.appeal_against_type_id = v_value)
    WHEN 'debt written off' THEN (SELECT t.debt_written_off_title FROM jurist.debt_written_off_types t WHERE t.debt_written_off_type_id = v_value)
    WHEN 'submitted to executive' THEN (SELECT t.title FROM jurist.sanction_types t WHERE t.handbookrecordid = v_value)
    WHEN 'passed on hold' THEN (SELECT t.title FROM jurist.sanction_types t WHERE t.handbookrecordid = v_value) END, '');
  IF v_id IS NULL OR v_id <= 0 THEN
    INSERT INTO jurist.suit_histories (suit_id, writ_id, suit_state_id, state_change_date, value_id, value_text, value_date, comment,
      is_automaticaly, document_period_id)
    VALUES (v_suit, v_writ, v_state, v_date, v_value, v_text, v_value_date, v_comment, coalesce(_automaticaly, false),
      nullif(_document_period_id, -1))
    RETURNING * INTO h;
  ELSE
    UPDATE jurist.suit_histories SET suit_state_id = v_state, state_change_date = v_date, value_id = v_value, value_text = v_text,
      value_date = v_value_date, comment = v_comment,
      date_removed = CASE WHEN v_removed AND NOT removed THEN current_date WHEN NOT v_removed THEN NULL ELSE date_removed END,
      user_removed = CASE WHEN v_removed AND NOT removed THEN session_user WHEN NOT v_removed THEN '' ELSE user_removed END,
      removed = v_removed
    WHERE history_id = v_id AND suit_id = v_suit
    RETURNING * INTO h;
    IF h.history_id IS NULL THEN
      RAISE EXCEPTION 'Запись % истории иска % не найдена', v_id, v_suit;
    END IF;
  END IF;
  IF v_state = 99 AND NOT v_removed THEN
    UPDATE jurist.suits SET drop_comment = v_comment WHERE suit_id = v_suit;
  END IF;
  PERFORM jurist.refresh_suit_state(v_suit);
  RETURN QUERY SELECT * FROM jurist.history_rows(ARRAY[h.history_id]);
END
$$;

CREATE FUNCTION jurist.get_court_decision_types()
RETURNS SETOF jurist.court_decision_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.court_decision_types ORDER BY 1 $$;
CREATE FUNCTION jurist.get_punishment_types()
RETURNS SETOF jurist.punishment_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.punishment_types ORDER BY 1 $$;
CREATE FUNCTION jurist.get_debt_written_off_types()
RETURNS SETOF jurist.debt_written_off_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.debt_written_off_types ORDER BY 1 $$;
CREATE FUNCTION jurist.get_appeal_against_types()
RETURNS SETOF jurist.appeal_against_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.appeal_against_types ORDER BY 1 $$;

-- The statuses of the bailiffs' exchange (those still in work only, when asked).
CREATE FUNCTION jurist.enforcement_proceedings_ed_exchange_status_get(_work_only boolean DEFAULT false)
RETURNS SETOF jurist.ed_exchange_statuses LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.ed_exchange_statuses WHERE NOT $1 OR is_work ORDER BY sort_index
$$;

-- A court decision as the program reads it (SuitCourtDecision).
CREATE TYPE jurist.decision_row AS (decision_id bigint, decision_suit_id bigint, decision_date_change timestamp, decision_date_court date,
  decision_date_receipt date, decision_type_id bigint, decision_punishment_type_id bigint, decision_debt numeric, decision_duty numeric,
  decision_penalty numeric, decision_begin_month date, decision_end_month date, decision_number_case_court text, decision_comments text,
  decision_removed boolean, decision_date_removed date, decision_user_removed text, decision_modifier text,
  decision_modification_time timestamp);

-- A decision by its id; with p_current, the id is a suit's and its decision now (the last not removed) is given.
CREATE FUNCTION jurist.get_suit_court_decision(_id bigint, _current boolean DEFAULT false)
RETURNS SETOF jurist.decision_row LANGUAGE sql STABLE AS $$
  SELECT d.decision_id, d.suit_id, d.decision_date_change, d.decision_date_court, d.decision_date_receipt, d.decision_type_id,
    coalesce(d.punishment_type_id, -1), d.decision_debt, d.decision_duty, d.decision_penalty, d.decision_begin_month, d.decision_end_month,
    d.decision_number_case_court, d.decision_comments, d.decision_removed, d.decision_date_removed, d.decision_user_removed,
    d.decision_modifier, d.decision_date_change
  FROM jurist.suit_court_decisions d
  WHERE CASE WHEN $2 THEN d.decision_id = (SELECT max(c.decision_id) FROM jurist.suit_court_decisions c WHERE c.suit_id = $1
                                           AND NOT c.decision_removed)
             ELSE d.decision_id = $1 END
$$;

-- What a suit claims now: its current decision's award over the decision's months, else what it was made with.
CREATE FUNCTION jurist.refresh_suit_claim(p_suit_id bigint)
RETURNS void LANGUAGE sql AS $$
  UPDATE jurist.suits s SET suit_debt = coalesce(d.decision_debt, s.first_debt), suit_penalty = coalesce(d.decision_penalty, s.first_penalty),
    suit_duty = coalesce(d.decision_duty, s.first_duty), period_start = coalesce(d.decision_begin_month, s.first_period_start),
    period_end = coalesce(d.decision_end_month, s.first_period_end),
    suit_number = coalesce(nullif(d.decision_number_case_court, ''), s.suit_number)
  FROM (SELECT NULL) x LEFT JOIN LATERAL (SELECT * FROM jurist.suit_court_decisions c WHERE c.suit_id = $1 AND NOT c.decision_removed
                                          ORDER BY c.decision_id DESC LIMIT 1) d ON true
  WHERE s.suit_id = $1
$$;

-- Adds (decision_id -1) or changes a suit's court decision from the text the program builds (SuitCourtDecision.
-- parsing_string); its entry "obtained court decision" goes into the suit's history (removed with it), and the suit
-- claims what the decision awards. Returns the decision's id.
CREATE FUNCTION jurist.apply_suit_court_decision(_text text)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := jurist.parsed(_text, 'decision_id')::bigint;
  v_suit bigint := jurist.parsed(_text, 'decision_suit_id')::bigint;
  v_court date := jurist.parsed_date(jurist.parsed(_text, 'decision_date_court'));
  v_receipt date := jurist.parsed_date(jurist.parsed(_text, 'decision_date_receipt'));
  v_type bigint := jurist.parsed(_text, 'decision_type_id')::bigint;
  v_punishment bigint := nullif(nullif(jurist.parsed(_text, 'decision_punishment_type_id'), '')::bigint, -1);
  v_begin date := date_trunc('month', jurist.parsed_date(jurist.parsed(_text, 'decision_begin_month')))::date;
  v_end date := (date_trunc('month', jurist.parsed_date(jurist.parsed(_text, 'decision_end_month'))) + interval '1 month - 1 day')::date;
  v_removed boolean := lower(coalesce(jurist.parsed(_text, 'decision_removed'), 'false')) = 'true';
  v_comments text := CASE WHEN strpos(_text, 'decision_comments =') > 0
                          THEN trim(substr(_text, strpos(_text, 'decision_comments =') + length('decision_comments ='))) ELSE '' END;
  v_number text := coalesce(substring(_text FROM 'decision_number_case_court = (.*)~ decision_comments ='), '');
  v_history bigint;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = v_suit) THEN
    RAISE EXCEPTION 'Иск % не найден', v_suit;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.court_decision_types t WHERE t.decision_type_id = v_type) THEN
    RAISE EXCEPTION 'Не указано решение суда';
  END IF;
  IF v_court IS NULL OR v_court >= '9998-01-01' THEN
    RAISE EXCEPTION 'Не указана дата решения суда';
  END IF;
  IF v_begin IS NULL OR v_end IS NULL OR v_begin > v_end OR v_end >= '9998-01-01' THEN
    RAISE EXCEPTION 'Период решения суда указан неверно';
  END IF;
  IF v_id IS NULL OR v_id <= 0 THEN
    INSERT INTO jurist.suit_histories (suit_id, suit_state_id, history_type, state_change_date, comment)
    VALUES (v_suit, 10, 'court_decision', coalesce(v_receipt, v_court), v_comments) RETURNING history_id INTO v_history;
    INSERT INTO jurist.suit_court_decisions (suit_id, history_id, decision_date_court, decision_date_receipt, decision_type_id,
      punishment_type_id, decision_debt, decision_duty, decision_penalty, decision_begin_month, decision_end_month,
      decision_number_case_court, decision_comments)
    VALUES (v_suit, v_history, v_court, coalesce(v_receipt, v_court), v_type, v_punishment,
      coalesce(jurist.parsed_number(jurist.parsed(_text, 'decision_debt')), 0), coalesce(jurist.parsed_number(jurist.parsed(_text, 'decision_duty')), 0),
      coalesce(jurist.parsed_number(jurist.parsed(_text, 'decision_penalty')), 0), v_begin, v_end, trim(v_number), v_comments)
    RETURNING decision_id INTO v_id;
  ELSE
    UPDATE jurist.suit_court_decisions SET decision_date_court = v_court, decision_date_receipt = coalesce(v_receipt, v_court),
      decision_type_id = v_type, punishment_type_id = v_punishment,
      decision_debt = coalesce(jurist.parsed_number(jurist.parsed(_text, 'decision_debt')), 0),
      decision_duty = coalesce(jurist.parsed_number(jurist.parsed(_text, 'decision_duty')), 0),
      decision_penalty = coalesce(jurist.parsed_number(jurist.parsed(_text, 'decision_penalty')), 0),
      decision_begin_month = v_begin, decision_end_month = v_end, decision_number_case_court = trim(v_number), decision_comments = v_comments,
      decision_date_removed = CASE WHEN v_removed AND NOT decision_removed THEN current_date WHEN v_removed THEN decision_date_removed END,
      decision_user_removed = CASE WHEN v_removed THEN session_user ELSE '' END, decision_removed = v_removed,
      decision_date_change = localtimestamp, decision_modifier = session_user
    WHERE decision_id = v_id AND suit_id = v_suit
    RETURNING history_id INTO v_history;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Решение суда % по иску % не найдено', v_id, v_suit;
    END IF;
    UPDATE jurist.suit_histories SET removed = v_removed, date_removed = CASE WHEN v_removed THEN current_date END,
      user_removed = CASE WHEN v_removed THEN session_user ELSE '' END, state_change_date = coalesce(v_receipt, v_court)
    WHERE history_id = v_history;
  END IF;
  PERFORM jurist.refresh_suit_claim(v_suit);
  PERFORM jurist.refresh_suit_state(v_suit);
  RETURN v_id;
END
$$;

-- A writ of execution as the program reads it (WritOfExecutory): what it orders and what is left of it (the suit's
-- payments count against its writs in the order they came).
CREATE TYPE jurist.writ_row AS (writ_id bigint, suit_id bigint, writ_state_id bigint, writ_state_caption text, writ_date_receipt date,
  writ_full_number text, writ_begin_debt date, writ_end_debt date, writ_debt numeric, writ_duty numeric, writ_penalty numeric,
  writ_debt_balance numeric, writ_duty_balance numeric, writ_penalty_balance numeric, writ_comments text, writ_modifier text,
  writ_modification_time timestamp, document_period_id bigint);

CREATE FUNCTION jurist.writ_rows(p_suit_id bigint, p_all boolean)
RETURNS SETOF jurist.writ_row LANGUAGE sql STABLE AS $$
  WITH w AS (
    SELECT w.*, sum(w.writ_debt) OVER o - w.writ_debt AS debt_before, sum(w.writ_duty) OVER o - w.writ_duty AS duty_before,
      sum(w.writ_penalty) OVER o - w.writ_penalty AS penalty_before
    FROM jurist.execution_writs w WHERE w.suit_id = $1 AND ($2 OR w.writ_state_id <> 99)
    WINDOW o AS (ORDER BY w.writ_date_receipt, w.writ_id))
  SELECT w.writ_id, w.suit_id, w.writ_state_id, st.description, w.writ_date_receipt, w.writ_full_number, w.writ_begin_debt, w.writ_end_debt,
    w.writ_debt, w.writ_duty, w.writ_penalty, w.writ_debt - least(greatest(jurist.suit_paid($1, 1) - w.debt_before, 0), w.writ_debt),
    w.writ_duty - least(greatest(jurist.suit_paid($1, 4) - w.duty_before, 0), w.writ_duty),
    w.writ_penalty - least(greatest(jurist.suit_paid($1, 2) - w.penalty_before, 0), w.writ_penalty),
    w.writ_comments, w.writ_modifier, w.writ_modification_time, coalesce(w.document_period_id, -1)
  FROM w JOIN jurist.suit_states st ON st.suit_state_id = w.writ_state_id
  ORDER BY w.writ_date_receipt, w.writ_id
$$;

-- A suit's writs (those not deleted, all of them when asked).
CREATE FUNCTION jurist.get_suit_execution_writs(_suitid bigint, _all boolean DEFAULT false)
RETURNS SETOF jurist.writ_row LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.writ_rows($1, $2) $$;

-- Adds (writ_id -1) or changes a suit's writ from the text the program builds (WritOfExecutory.parsing_string).
CREATE FUNCTION jurist.apply_writ_of_execution(_text text, _give_access boolean, _automaticaly boolean)
RETURNS SETOF jurist.writ_row LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := jurist.parsed(_text, 'writ_id')::bigint;
  v_suit bigint := jurist.parsed(_text, 'suit_id')::bigint;
  v_begin date := jurist.parsed_date(jurist.parsed(_text, 'writ_begin_debt'));
  v_end date := jurist.parsed_date(jurist.parsed(_text, 'writ_end_debt'));
  v_number text := coalesce(substring(_text FROM 'writ_full_number = (.*)~ writ_comments ='), '');
  v_comments text := CASE WHEN strpos(_text, 'writ_comments =') > 0
                          THEN trim(substr(_text, strpos(_text, 'writ_comments =') + length('writ_comments ='))) ELSE '' END;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = v_suit AND s.suit_type = 'suit statement') THEN
    RAISE EXCEPTION 'Исковое заявление % не найдено', v_suit;
  END IF;
  IF trim(v_number) IN ('', 'Новый') THEN
    RAISE EXCEPTION 'Не указан номер исполнительного листа';
  END IF;
  IF v_begin IS NULL OR v_end IS NULL OR v_begin > v_end OR v_end >= '3001-01-01' THEN
    RAISE EXCEPTION 'Период исполнительного листа указан неверно';
  END IF;
  IF v_id IS NULL OR v_id <= 0 THEN
    INSERT INTO jurist.execution_writs (suit_id, writ_state_id, writ_date_receipt, writ_full_number, writ_begin_debt, writ_end_debt, writ_debt,
      writ_duty, writ_penalty, writ_comments)
    VALUES (v_suit, coalesce(nullif(nullif(jurist.parsed(_text, 'writ_state_id'), '')::bigint, -1), 13),
      coalesce(jurist.parsed_date(jurist.parsed(_text, 'writ_date_receipt')), current_date), trim(v_number), v_begin, v_end,
      coalesce(jurist.parsed_number(jurist.parsed(_text, 'writ_debt')), 0), coalesce(jurist.parsed_number(jurist.parsed(_text, 'writ_duty')), 0),
      coalesce(jurist.parsed_number(jurist.parsed(_text, 'writ_penalty')), 0), v_comments)
    RETURNING writ_id INTO v_id;
  ELSE
    UPDATE jurist.execution_writs SET writ_date_receipt = coalesce(jurist.parsed_date(jurist.parsed(_text, 'writ_date_receipt')), writ_date_receipt),
      writ_full_number = trim(v_number), writ_begin_debt = v_begin, writ_end_debt = v_end,
      writ_debt = coalesce(jurist.parsed_number(jurist.parsed(_text, 'writ_debt')), 0), writ_duty = coalesce(jurist.parsed_number(jurist.parsed(_text, 'writ_duty')), 0),
      writ_penalty = coalesce(jurist.parsed_number(jurist.parsed(_text, 'writ_penalty')), 0), writ_comments = v_comments,
      writ_modifier = session_user, writ_modification_time = localtimestamp
    WHERE writ_id = v_id AND suit_id = v_suit;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Исполнительный лист % по иску % не найден', v_id, v_suit;
    END IF;
  END IF;
  RETURN QUERY SELECT * FROM jurist.writ_rows(v_suit, true) w WHERE w.writ_id = v_id;
END
$$;

-- Drops a suit's writ (all of them for -1) with its history; dropping all takes back the suit's "obtained writ of
-- execution". Refused while a write-off document names the writ.
CREATE FUNCTION jurist.drop_writ(_suitid bigint, _writid bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM jurist.writeoff_document_suit_link l JOIN jurist.execution_writs w ON w.writ_id = l.sdocument_writ_id
             WHERE w.suit_id = _suitid AND (_writid <= 0 OR w.writ_id = _writid)) THEN
    RAISE EXCEPTION 'Исполнительный лист указан в документе списания: он не удаляется';
  END IF;
  DELETE FROM jurist.execution_writs WHERE suit_id = _suitid AND (_writid <= 0 OR writ_id = _writid);
  IF _writid <= 0 THEN
    DELETE FROM jurist.suit_histories WHERE suit_id = _suitid AND writ_id IS NULL AND suit_state_id = 13;
  END IF;
  PERFORM jurist.refresh_suit_state(_suitid);
  RETURN true;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Courts: judges, judicial sectors and the addresses each serves

-- The judges (one, when its id is given).
CREATE FUNCTION jurist.get_judges(_judgeid bigint DEFAULT -1)
RETURNS SETOF jurist.judges LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.judges WHERE $1 <= 0 OR judge_id = $1 ORDER BY judge_name, judge_id
$$;

-- Adds (id -1) or renames a judge.
CREATE FUNCTION jurist.judge_apply(_judgeid bigint, _name text)
RETURNS SETOF jurist.judges LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _judgeid;
BEGIN
  IF trim(coalesce(_name, '')) = '' THEN
    RAISE EXCEPTION 'Не указано имя судьи';
  END IF;
  IF v_id > 0 THEN
    UPDATE jurist.judges SET judge_name = trim(_name) WHERE judge_id = v_id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Судья % не найден', v_id;
    END IF;
  ELSE
    INSERT INTO jurist.judges (judge_name) VALUES (trim(_name)) RETURNING judge_id INTO v_id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.judges WHERE judge_id = v_id;
END
$$;

-- The judicial sectors of a kind (-1 any), or the one given.
CREATE FUNCTION jurist.judicial_sector_get(_typeid bigint, _sectorid bigint)
RETURNS SETOF jurist.judicial_sectors LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.judicial_sectors WHERE ($1 <= 0 OR js_type_id = $1) AND ($2 <= 0 OR js_id = $2) ORDER BY js_description, js_id
$$;

-- Adds (id -1) or changes a judicial sector.
CREATE FUNCTION jurist.judicial_sector_apply(_id bigint, _description text, _postal_address text, _appeal text, _typeid bigint,
  _judgeid bigint, _office_room text, _email text, _statement_signer text, _debt_signer text, _sity text, _receipt text, _phone text)
RETURNS SETOF jurist.judicial_sectors LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _id;
BEGIN
  IF trim(coalesce(_description, '')) = '' THEN
    RAISE EXCEPTION 'Не указано наименование судебного участка';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.judicial_sector_type t WHERE t.jst_id = _typeid) THEN
    RAISE EXCEPTION 'Не указан вид суда';
  END IF;
  IF v_id <= 0 THEN
    INSERT INTO jurist.judicial_sectors (js_description, js_type_id) VALUES (trim(_description), _typeid) RETURNING js_id INTO v_id;
  END IF;
  UPDATE jurist.judicial_sectors SET js_description = trim(_description), js_postal_address = coalesce(_postal_address, ''),
    js_appeal = coalesce(_appeal, ''), js_type_id = _typeid, js_judge_id = nullif(_judgeid, -1), js_office_room = coalesce(_office_room, ''),
    js_email = coalesce(_email, ''), js_statement_signer = coalesce(_statement_signer, ''), js_debt_signer = coalesce(_debt_signer, ''),
    js_sity = coalesce(_sity, ''), js_receipt = coalesce(_receipt, ''), js_phone = coalesce(_phone, '')
  WHERE js_id = v_id;
  IF NOT FOUND THEN
    RAISE EXCEPTION 'Судебный участок % не найден', v_id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.judicial_sectors WHERE js_id = v_id;
END
$$;

-- Drops a judicial sector that no suit names.
CREATE FUNCTION jurist.judicial_sector_drop(_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM jurist.suits s WHERE s.court_department_id = _id) THEN
    RAISE EXCEPTION 'Судебный участок указан в исках: он не удаляется';
  END IF;
  RETURN jurist.drop_row('jurist.judicial_sectors', 'js_id', _id);
END
$$;

-- The addresses a sector serves (or the link given).
CREATE FUNCTION jurist.judicial_sector_address_link_get(_sectorid bigint, _linkid bigint DEFAULT -1)
RETURNS SETOF jurist.judicial_sector_address_links LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.judicial_sector_address_links WHERE addrlink_js_id = $1 AND ($2 <= 0 OR addrlink_id = $2)
  ORDER BY addrlink_addressobjectid
$$;

CREATE FUNCTION jurist.judicial_sector_address_link_apply(_id bigint, _address text, _sectorid bigint)
RETURNS SETOF jurist.judicial_sector_address_links LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _id;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects a WHERE a.addressobjectid = _address) THEN
    RAISE EXCEPTION 'Адрес % не найден', _address;
  END IF;
  IF v_id > 0 THEN
    UPDATE jurist.judicial_sector_address_links SET addrlink_addressobjectid = _address, addrlink_js_id = _sectorid WHERE addrlink_id = v_id;
  ELSE
    INSERT INTO jurist.judicial_sector_address_links (addrlink_addressobjectid, addrlink_js_id) VALUES (_address, _sectorid)
    RETURNING addrlink_id INTO v_id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.judicial_sector_address_links WHERE addrlink_id = v_id;
END
$$;

CREATE FUNCTION jurist.judicial_sector_address_link_drop(_id bigint)
RETURNS boolean LANGUAGE sql AS $$ SELECT jurist.drop_row('jurist.judicial_sector_address_links', 'addrlink_id', $1) $$;

-- The sectors (of a kind) that serve an account's address: linked to it or to an address above it, the nearest first.
CREATE FUNCTION jurist.judicial_sector_get_by_account(_accountid bigint, _typeid bigint DEFAULT -1)
RETURNS SETOF jurist.judicial_sectors LANGUAGE sql STABLE AS $$
  SELECT j.* FROM public.accounts a JOIN jurist.judicial_sector_address_links l
      ON a.addressobjectid = l.addrlink_addressobjectid OR a.addressobjectid LIKE l.addrlink_addressobjectid || ',%'
    JOIN jurist.judicial_sectors j ON j.js_id = l.addrlink_js_id
  WHERE a.accountid = $1 AND ($2 <= 0 OR j.js_type_id = $2)
  ORDER BY length(l.addrlink_addressobjectid) DESC, j.js_id
$$;

------------------------------------------------------------------------------------------------------------------------
-- Reservations (карантин): an account's debt kept from suits

CREATE TYPE jurist.reservation_row AS (reservation_id bigint, reservation_change_user text, reservation_event_date timestamp,
  reservation_account_id bigint, reservation_servicegroup_id bigint, reservation_address text, reservation_fio text,
  reservation_chet_number text, reservation_begin date, reservation_end date, reservation_begin_balance numeric,
  reservation_curr_balance numeric, reservation_reason text);

CREATE FUNCTION jurist.reservation_rows(p_ids bigint[])
RETURNS SETOF jurist.reservation_row LANGUAGE sql STABLE AS $$
  SELECT r.reservation_id, r.reservation_change_user, r.reservation_event_date, r.reservation_account_id, r.reservation_servicegroup_id,
    jurist.account_address(r.reservation_account_id), jurist.account_fio(r.reservation_account_id),
    jurist.account_number(r.reservation_account_id, r.reservation_servicegroup_id), r.reservation_begin, r.reservation_end,
    r.reservation_begin_balance,
    (SELECT coalesce(sum(d.debt), 0) FROM jurist.account_debt_months(r.reservation_account_id, r.reservation_servicegroup_id, current_date) d),
    r.reservation_reason
  FROM jurist.reservations_to_court r WHERE r.reservation_id = ANY ($1)
  ORDER BY jurist.account_address(r.reservation_account_id), r.reservation_begin
$$;

-- The reservations as the filter says ("address = …~ status = 0 all|1 in force|2 ended~ closed = 0 all|1 closed
-- accounts|2 open ones~ accountid = … (-1 any)~ heatregionid = …").
CREATE FUNCTION jurist.reservations_get_all(_filter text)
RETURNS SETOF jurist.reservation_row LANGUAGE sql STABLE AS $$
  WITH f AS (SELECT coalesce(jurist.parsed($1, 'address'), '') AS address, coalesce(jurist.parsed($1, 'status'), '0') AS status,
               coalesce(jurist.parsed($1, 'closed'), '0') AS closed, coalesce(nullif(jurist.parsed($1, 'accountid'), ''), '-1')::bigint AS account,
               coalesce(nullif(jurist.parsed($1, 'heatregionid'), ''), '-1')::bigint AS source)
  SELECT * FROM jurist.reservation_rows(ARRAY(
    SELECT r.reservation_id FROM jurist.reservations_to_court r JOIN public.accounts a ON a.accountid = r.reservation_account_id CROSS JOIN f
    WHERE (f.address = '' OR a.addressobjectid = f.address OR a.addressobjectid LIKE f.address || ',%')
      AND (f.account <= 0 OR a.accountid = f.account)
      AND (f.source <= 0 OR EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = a.accountid
                                     AND n.servicegroupid = r.reservation_servicegroup_id AND n.sourceid = f.source))
      AND CASE f.status WHEN '1' THEN current_date BETWEEN r.reservation_begin AND r.reservation_end
                        WHEN '2' THEN r.reservation_end < current_date ELSE true END
      AND CASE f.closed WHEN '1' THEN a.closed IS NOT NULL WHEN '2' THEN a.closed IS NULL ELSE true END))
$$;

-- Adds (id -1) or changes a reservation from the text the program builds (ReservationToCourt.parsing_string), in the
-- account's group of the heat region given; a new one keeps the account's debt of that day.
CREATE FUNCTION jurist.reservation_apply(_text text, _sourceid bigint)
RETURNS SETOF jurist.reservation_row LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := jurist.parsed(_text, 'reservation_id')::bigint;
  v_account bigint := jurist.parsed(_text, 'reservation_account_id')::bigint;
  v_begin date := jurist.parsed_date(jurist.parsed(_text, 'reservation_begin'));
  v_end date := coalesce(jurist.parsed_date(jurist.parsed(_text, 'reservation_end')), '3001-01-01');
  v_reason text := CASE WHEN strpos(_text, 'reservation_reason =') > 0
                        THEN trim(substr(_text, strpos(_text, 'reservation_reason =') + length('reservation_reason ='))) ELSE '' END;
  v_group bigint := (SELECT n.servicegroupid FROM public.account_full_numbers n WHERE n.accountid = v_account AND n.sourceid = _sourceid
                     ORDER BY n.servicegroupid LIMIT 1);
BEGIN
  IF v_group IS NULL THEN
    RAISE EXCEPTION 'Лицевой счёт % не найден в тепловом районе %', v_account, _sourceid;
  END IF;
  IF v_begin IS NULL OR v_begin > v_end THEN
    RAISE EXCEPTION 'Период карантина указан неверно';
  END IF;
  IF v_id IS NULL OR v_id <= 0 THEN
    INSERT INTO jurist.reservations_to_court (reservation_account_id, reservation_servicegroup_id, reservation_begin, reservation_end,
      reservation_begin_balance, reservation_reason)
    VALUES (v_account, v_group, v_begin, v_end,
      (SELECT coalesce(sum(d.debt), 0) FROM jurist.account_debt_months(v_account, v_group, current_date) d), v_reason)
    RETURNING reservation_id INTO v_id;
  ELSE
    UPDATE jurist.reservations_to_court SET reservation_begin = v_begin, reservation_end = v_end, reservation_reason = v_reason,
      reservation_change_user = session_user, reservation_event_date = localtimestamp
    WHERE reservation_id = v_id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Карантин % не найден', v_id;
    END IF;
  END IF;
  RETURN QUERY SELECT * FROM jurist.reservation_rows(ARRAY[v_id]);
END
$$;

CREATE FUNCTION jurist.reservation_drop(_id bigint)
RETURNS void LANGUAGE sql AS $$ DELETE FROM jurist.reservations_to_court WHERE reservation_id = $1 $$;

------------------------------------------------------------------------------------------------------------------------
-- Persons: the search of the person screens, the joins of two records of one person

-- The persons a search of the person panels finds: the condition the program builds (PhysicalPersonSearchParameter.
-- GetConditionStr, over the columns of public.physical_persons; dates in the day-month-year order); none without one.
CREATE FUNCTION jurist.get_physicalpersons(p_condition_string text)
RETURNS SETOF public.physical_persons LANGUAGE plpgsql STABLE SET datestyle = 'ISO, DMY' AS $$
BEGIN
  IF trim(coalesce(p_condition_string, '')) = '' THEN
    RETURN;
  END IF;
  RETURN QUERY EXECUTE 'SELECT * FROM public.physical_persons WHERE ' || p_condition_string
    || ' ORDER BY surname, name, middlename, birthday, physicalpersonid';
END
$$;

-- The other records of the same person: the same full name (ё as е, any case) and birthday (or one of them unknown).
CREATE FUNCTION jurist.find_similiar_physicalpersons(_physicalpersonid bigint)
RETURNS SETOF public.physical_persons LANGUAGE sql STABLE AS $$
  SELECT o.* FROM public.physical_persons p JOIN public.physical_persons o ON o.physicalpersonid <> p.physicalpersonid
    AND translate(lower(concat_ws(' ', o.surname, o.name, o.middlename)), 'ё', 'е') = translate(lower(concat_ws(' ', p.surname, p.name, p.middlename)), 'ё', 'е')
    AND (o.birthday IS NULL OR p.birthday IS NULL OR o.birthday = p.birthday)
  WHERE p.physicalpersonid = $1
  ORDER BY o.physicalpersonid
$$;

-- The columns that name a person: the foreign keys to public.physical_persons (but the joins' own) and the suits'
-- payments'.
CREATE FUNCTION jurist.person_columns()
RETURNS TABLE (table_name regclass, column_name text) LANGUAGE sql STABLE AS $$
  SELECT c.conrelid::regclass, a.attname::text FROM pg_constraint c
    JOIN pg_attribute a ON a.attrelid = c.conrelid AND a.attnum = c.conkey[1]
  WHERE c.contype = 'f' AND c.confrelid = 'public.physical_persons'::regclass AND c.conrelid <> 'jurist.substitutions'::regclass
  UNION
  SELECT 'jurist.suit_payments'::regclass, 'physicalperson_id'
$$;

CREATE FUNCTION jurist.person_column_title(p_table regclass)
RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE $1::text WHEN 'flat_lodgers' THEN 'Ответственный квартиросъёмщик' WHEN 'registrations' THEN 'Регистрация'
    WHEN 'apartment_owners' THEN 'Собственник' WHEN 'physicalperson_guardianship' THEN 'Опека'
    WHEN 'physicalperson_history' THEN 'Прежние ФИО' WHEN 'jurist.suit_defendants' THEN 'Ответчик по иску'
    WHEN 'jurist.suit_payments' THEN 'Оплата по иску' ELSE $1::text END
$$;

-- Joins records of one person into the one kept: every row that names one of them names the kept person from now on,
-- and the record is deleted; the join keeps what it moved (and the record) so that it can be undone.
CREATE FUNCTION jurist.combine_physicalpersons(_physicalpersonid bigint, p_physicalpersonids bigint[])
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  v_substitution bigint;
  v_from bigint;
  v_person jsonb;
  c record;
  v_key text;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.physical_persons p WHERE p.physicalpersonid = _physicalpersonid) THEN
    RAISE EXCEPTION 'Физлицо % не найдено', _physicalpersonid;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM unnest(p_physicalpersonids) x WHERE x <> _physicalpersonid) THEN
    RAISE EXCEPTION 'Не указаны записи физлица, которые объединяются';
  END IF;
  INSERT INTO jurist.substitutions (physicalperson_id) VALUES (_physicalpersonid) RETURNING substitution_id INTO v_substitution;
  FOR v_from IN SELECT DISTINCT x FROM unnest(p_physicalpersonids) x WHERE x <> _physicalpersonid LOOP
    v_person := (SELECT to_jsonb(p) FROM public.physical_persons p WHERE p.physicalpersonid = v_from);
    IF v_person IS NULL THEN
      RAISE EXCEPTION 'Физлицо % не найдено', v_from;
    END IF;
    INSERT INTO jurist.substitution_logs (substitution_id, drop_physicalperson_id, dropped_person, table_name, rec_description)
    VALUES (v_substitution, v_from, v_person, '', 'Запись физлица');
    FOR c IN SELECT * FROM jurist.person_columns() LOOP
      v_key := coalesce((SELECT string_agg(format('%L, t.%I', a.attname, a.attname), ', ') FROM pg_index i
        JOIN pg_attribute a ON a.attrelid = i.indrelid AND a.attnum = ANY (i.indkey) WHERE i.indrelid = c.table_name AND i.indisprimary), '');
      EXECUTE format('WITH m AS (UPDATE %s t SET %I = $1 WHERE t.%I = $2 RETURNING t.*) '
          'INSERT INTO jurist.substitution_logs (substitution_id, drop_physicalperson_id, dropped_person, table_name, person_column, '
          'rec_key, rec_id, rec_description) '
          'SELECT $3, $2, $4, %L, %L, %s, coalesce((to_jsonb(t) ->> %L)::bigint, -1), %s FROM m t',
        c.table_name, c.column_name, c.column_name, c.table_name::text, c.column_name,
        CASE WHEN v_key = '' THEN format('to_jsonb(t) - %L', c.column_name) ELSE 'jsonb_build_object(' || v_key || ')' END,
        (SELECT a.attname FROM pg_index i JOIN pg_attribute a ON a.attrelid = i.indrelid AND a.attnum = i.indkey[0]
         WHERE i.indrelid = c.table_name AND i.indisprimary AND i.indnatts = 1),
        'coalesce(''лицевой счёт '' || coalesce(to_jsonb(t) ->> ''accountid'', to_jsonb(t) ->> ''own_account_id''), '
          '''иск '' || (to_jsonb(t) ->> ''suit_id''), '''')')
      USING _physicalpersonid, v_from, v_substitution, v_person;
    END LOOP;
    UPDATE jurist.substitutions SET physicalperson_id = _physicalpersonid WHERE physicalperson_id = v_from;
    DELETE FROM public.physical_persons WHERE physicalpersonid = v_from;
  END LOOP;
END
$$;

-- Undoes a join for one person joined in: the record comes back and the rows moved from it name it again.
CREATE FUNCTION jurist.uncombine_physicalperson(_substitutionid bigint, _physicalpersonid bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  v_kept bigint := (SELECT s.physicalperson_id FROM jurist.substitutions s WHERE s.substitution_id = _substitutionid);
  x jurist.substitution_logs;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.substitution_logs l WHERE l.substitution_id = _substitutionid AND l.drop_physicalperson_id = _physicalpersonid) THEN
    RAISE EXCEPTION 'Запись физлица % не объединялась (объединение %)', _physicalpersonid, _substitutionid;
  END IF;
  INSERT INTO public.physical_persons
  SELECT (jsonb_populate_record(NULL::public.physical_persons, l.dropped_person)).* FROM jurist.substitution_logs l
  WHERE l.substitution_id = _substitutionid AND l.drop_physicalperson_id = _physicalpersonid AND l.table_name = '';
  FOR x IN SELECT * FROM jurist.substitution_logs l WHERE l.substitution_id = _substitutionid AND l.drop_physicalperson_id = _physicalpersonid
           AND l.table_name <> '' LOOP
    EXECUTE format('UPDATE %s t SET %I = $1 WHERE t.%I = $2 AND to_jsonb(t) @> $3', x.table_name, x.person_column, x.person_column)
    USING _physicalpersonid, v_kept, x.rec_key;
  END LOOP;
  DELETE FROM jurist.substitution_logs WHERE substitution_id = _substitutionid AND drop_physicalperson_id = _physicalpersonid;
  DELETE FROM jurist.substitutions s WHERE s.substitution_id = _substitutionid
    AND NOT EXISTS (SELECT 1 FROM jurist.substitution_logs l WHERE l.substitution_id = _substitutionid);
END
$$;

-- The joins into a person, one row per thing moved (Substitution, PhysicalpersonSubstitution, SubstitutionLog).
CREATE FUNCTION jurist.get_substitution_by_physicalperson(_physicalpersonid bigint)
RETURNS TABLE (substitution_id bigint, physicalperson_id bigint, event_user text, event_date timestamp, drop_physicalperson_id bigint,
  physicalperson text, substitution_log_id bigint, substitution_rec_id bigint, substitution_rec_description text,
  substitution_type_description text, substitution_route text)
LANGUAGE sql STABLE AS $$
  SELECT s.substitution_id, s.physicalperson_id, s.event_user, s.event_date, l.drop_physicalperson_id,
    concat_ws(' ', l.dropped_person ->> 'surname', nullif(l.dropped_person ->> 'name', ''), nullif(l.dropped_person ->> 'middlename', ''))
      || coalesce(' (' || to_char((l.dropped_person ->> 'birthday')::date, 'DD.MM.YYYY') || ')', ''),
    l.substitution_log_id, l.rec_id, l.rec_description, CASE WHEN l.table_name = '' THEN 'Физлицо' ELSE jurist.person_column_title(l.table_name::regclass) END,
    format('%s -> %s', l.drop_physicalperson_id, s.physicalperson_id)
  FROM jurist.substitutions s JOIN jurist.substitution_logs l ON l.substitution_id = s.substitution_id
  WHERE s.physicalperson_id = $1
  ORDER BY s.substitution_id, l.drop_physicalperson_id, l.substitution_log_id
$$;

------------------------------------------------------------------------------------------------------------------------
-- The suits' registry's address panel, the evidence request, the payments linked to a suit

-- The address objects the registry's address panel offers at a level (1 towns of the heat region, 2 the streets of
-- the town given, 3 the houses of the street, 4 the flats of the house).
CREATE FUNCTION jurist.address_get_address_objects(_sourceid bigint, _level bigint, _parent text, _reference text)
RETURNS TABLE (address_object_id text, description text, short_name text) LANGUAGE sql STABLE AS $$
  SELECT a.addressobjectid, a.part_address, coalesce(t.shortname, '')
  FROM public.address_objects a LEFT JOIN public.address_object_types t ON t.addressobjecttypeid = a.type
  WHERE CASE $2 WHEN 1 THEN a.level = 3 AND ($1 <= 0 OR a.sourceid = $1 OR EXISTS (SELECT 1 FROM public.address_objects p
                              WHERE p.sourceid = $1 AND a.addressobjectid LIKE p.addressobjectid || ',%'))
                WHEN 2 THEN a.level IN (4, 5) AND a.addressobjectid LIKE $3 || ',%'
                ELSE a.parentid = $3 AND coalesce($3, '') <> '' END
  ORDER BY length(a.part_address), a.part_address
$$;

-- An address (the id pasted into the panel) split as the panel shows it: its town, street, house and flat as
-- {id, name, short name}, its depth (1 to 4) and its heat region.
CREATE FUNCTION jurist.address_read_address_string(_reference text)
RETURNS TABLE (address_object_id text, _level integer, heat_region_id bigint, heat_region_name text, sity text[], street text[],
  house text[], flat text[])
LANGUAGE sql STABLE AS $$
  WITH p AS (SELECT a.*, coalesce(t.shortname, '') AS short, t.addressobjecttypeid FROM public.address_objects x
               JOIN public.address_objects a ON x.addressobjectid = a.addressobjectid OR x.addressobjectid LIKE a.addressobjectid || ',%'
               LEFT JOIN public.address_object_types t ON t.addressobjecttypeid = a.type
             WHERE x.addressobjectid = trim($1)),
  o AS (SELECT p.*, CASE WHEN p.level = 3 THEN 1 WHEN p.level IN (4, 5) THEN 2
                         WHEN p.level = 6 AND NOT EXISTS (SELECT 1 FROM p q WHERE q.level = 6 AND p.addressobjectid LIKE q.addressobjectid || ',%') THEN 3
                         WHEN p.level = 6 THEN 4 END AS k FROM p)
  SELECT trim($1), (SELECT max(o.k) FROM o)::integer, h.sourceid, h.heatregion_name,
    (SELECT ARRAY[o.addressobjectid, o.part_address, o.short] FROM o WHERE o.k = 1 ORDER BY o.level DESC LIMIT 1),
    (SELECT ARRAY[o.addressobjectid, o.part_address, o.short] FROM o WHERE o.k = 2 ORDER BY o.level DESC LIMIT 1),
    (SELECT ARRAY[o.addressobjectid, o.part_address, o.short] FROM o WHERE o.k = 3),
    (SELECT ARRAY[o.addressobjectid, o.part_address, o.short] FROM o WHERE o.k = 4)
  FROM (SELECT max(p.sourceid) AS sourceid FROM p) s JOIN settings.heat_regions h ON h.sourceid = s.sourceid
  WHERE EXISTS (SELECT 1 FROM p)
$$;

-- What a suit statement asks the court to obtain: the readings of the account's own counters (300) over the
-- months of the debt, one row per counter.
CREATE FUNCTION jurist.get_request_taking_evidence_text(_accountid bigint, _servicegroupid bigint, _begin date, _end date)
RETURNS TABLE (counter_id bigint, service_name text, counter_name text, counter_number text, first_date date, first_value numeric,
  last_date date, last_value numeric, request_text text)
LANGUAGE sql STABLE AS $$
  SELECT c.counterid, s.name, c.name, c.number, f.date, f.value, l.date, l.value,
    format('сведения о показаниях прибора учёта %s № %s (%s) за период с %s по %s', c.name, c.number, lower(s.name),
      to_char($3, 'DD.MM.YYYY'), to_char($4, 'DD.MM.YYYY'))
  FROM public.counters c JOIN public.services s ON s.service_id = c.serviceid
    LEFT JOIN LATERAL (SELECT r.date, r.value FROM public.counter_registrations r WHERE r.counterid = c.counterid AND r.date BETWEEN $3 AND $4
                       ORDER BY r.date LIMIT 1) f ON true
    LEFT JOIN LATERAL (SELECT r.date, r.value FROM public.counter_registrations r WHERE r.counterid = c.counterid AND r.date BETWEEN $3 AND $4
                       ORDER BY r.date DESC LIMIT 1) l ON true
  WHERE c.accountid = $1 AND c.periodstartdate <= $4 AND c.periodenddate >= $3
  ORDER BY s.service_id, c.counterid
$$;

-- The payments linked to a suit (070's suit_payments of 500's transactions), by payment and scope: the register,
-- the scope, what of it the suit got and the whole payment, the month paid for, the payer, the way, the defendant who
-- paid it, the links' ids.
CREATE FUNCTION jurist.get_suit_transaction_groups(_suitid bigint)
RETURNS TABLE (register_number integer, register_date date, scope_name text, linked_amount numeric, total_amount numeric, register_type text,
  charge_period date, fio text, payment_way text, he_took text, suit_transactions bigint[])
LANGUAGE sql STABLE AS $$
  SELECT coalesce(r.number, 0), coalesce(r.date, min(p.payment_date)), coalesce(sc.name, ''), sum(p.amount),
    coalesce(g.amount, sum(p.amount)), coalesce(rt.name, ''), coalesce(g.chargeperiod, date_trunc('month', min(p.payment_date))::date),
    coalesce(g.fio, ''), coalesce(w.name, ''), coalesce(jurist.person_fio(max(p.physicalperson_id)), ''), array_agg(p.payment_id ORDER BY p.payment_id)
  FROM jurist.suit_payments p LEFT JOIN bank.transactions t ON t.transactionid = p.transaction_id
    LEFT JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
    LEFT JOIN registers.transaction_registers r ON r.transactionregisterid = g.transactionregisterid
    LEFT JOIN registers.transaction_register_types rt ON rt.transactionregistertypeid = r.transactionregistertypeid
    LEFT JOIN registers.payment_registers pr ON pr.transactionregisterid = r.transactionregisterid
    LEFT JOIN registers.payment_ways w ON w.paymentwayid = pr.paymentwayid
    LEFT JOIN bank.scopes sc ON sc.scopeid = p.scope_id
  WHERE p.suit_id = $1
  GROUP BY g.transactiongroupid, p.scope_id, r.number, r.date, sc.name, g.amount, rt.name, g.chargeperiod, g.fio, w.name,
    CASE WHEN g.transactiongroupid IS NULL THEN p.payment_id END
  ORDER BY 2, 1
$$;

-- Names the defendant who paid the links given (of the scope named).
CREATE FUNCTION jurist.update_suit_transaction_groups(_scope_name text, _physicalpersonid bigint, p_suit_transactions_ids bigint[])
RETURNS void LANGUAGE sql AS $$
  UPDATE jurist.suit_payments p SET physicalperson_id = nullif($2, -1)
  WHERE p.payment_id = ANY ($3) AND (coalesce($1, '') = '' OR p.scope_id = (SELECT s.scopeid FROM bank.scopes s WHERE s.name = $1))
$$;

-- Unlinks payments from a suit (the links given, of the scope named).
CREATE FUNCTION jurist.delete_suit_transaction_groups(_scope_name text, p_suit_transactions_ids bigint[])
RETURNS void LANGUAGE sql AS $$
  DELETE FROM jurist.suit_payments p
  WHERE p.payment_id = ANY ($2) AND (coalesce($1, '') = '' OR p.scope_id = (SELECT s.scopeid FROM bank.scopes s WHERE s.name = $1))
$$;

------------------------------------------------------------------------------------------------------------------------
-- Write-offs: the debts a write-off document (110's contract.document_periods of a write-off kind) covers, the order
-- that writes them off (a document too), the write-off itself (500's payments of scope 6)

-- Whether a suit (a writ of it, when given) is in a document that was written off.
CREATE FUNCTION jurist.this_document_is_did_writeoff(_suitid bigint, _writid bigint)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM jurist.writeoff_document_suit_link l JOIN contract.document_periods d ON d.document_period_id = l.sdocument_document_period_id
                 WHERE l.sdocument_suit_id = $1 AND ($2 <= 0 OR l.sdocument_writ_id = $2)
                   AND (d.is_did_writeoff OR EXISTS (SELECT 1 FROM jurist.writeoff_document_order_links o JOIN contract.document_periods r
                          ON r.document_period_id = o.order_document_period_id WHERE o.document_period_id = d.document_period_id AND r.is_did_writeoff)))
$$;

-- Puts the debts of the accounts given (their numbers) over a period, the amounts given, into a write-off document,
-- with the suits (and their writs) of those accounts that claim months of it; '' when done, else why not.
CREATE FUNCTION jurist.save_writeoff_document_debt_links(_documentid bigint, _start date, _end date, p_fullnumbers text[], p_amounts numeric[])
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  v_missing text;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM contract.document_periods d JOIN contract.document_types t ON t.document_type_id = d.document_type_id
                 WHERE d.document_period_id = _documentid AND t.is_writeoff) THEN
    RETURN format('Документ списания %s не найден', _documentid);
  END IF;
  IF coalesce(cardinality(p_fullnumbers), 0) <> coalesce(cardinality(p_amounts), 0) THEN
    RETURN 'Число лицевых счетов не совпадает с числом сумм';
  END IF;
  SELECT string_agg(x.n, ', ') INTO v_missing FROM unnest(p_fullnumbers) x(n)
  WHERE NOT EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.fullnumber = regexp_replace(x.n, '\D', '', 'g'));
  IF v_missing IS NOT NULL THEN
    RETURN 'Не найдены лицевые счета: ' || v_missing;
  END IF;
  WITH l AS (
    INSERT INTO jurist.writeoff_document_debt_links (document_period_id, accountid, servicegroupid, period_start, period_end, amount)
    SELECT _documentid, n.accountid, n.servicegroupid, date_trunc('month', _start)::date, _end, x.amount
    FROM unnest(p_fullnumbers, p_amounts) x(n, amount) JOIN public.account_full_numbers n ON n.fullnumber = regexp_replace(x.n, '\D', '', 'g')
    WHERE x.amount <> 0
    RETURNING *)
  INSERT INTO jurist.writeoff_document_suit_link (sdocument_document_period_id, sdocument_suit_id, sdocument_writ_id, sdocument_debt_link_id)
  SELECT _documentid, s.suit_id, w.writ_id, l.wddl_id
  FROM l JOIN jurist.suits s ON s.account_id = l.accountid AND s.servicegroupid = l.servicegroupid AND s.suit_state_id <> 99
      AND s.period_start <= l.period_end AND s.period_end >= l.period_start
    LEFT JOIN jurist.execution_writs w ON w.suit_id = s.suit_id AND w.writ_state_id <> 99;
  RETURN '';
END
$$;

-- Takes debts out of write-off documents (not yet written off); '' when done.
CREATE FUNCTION jurist.delete_writeoff_document_debt_links(p_ids bigint[])
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM jurist.writeoff_document_debt_links l WHERE l.wddl_id = ANY (p_ids) AND l.transactionregisterid IS NOT NULL) THEN
    RETURN 'Задолженность уже списана: записи не удаляются';
  END IF;
  DELETE FROM jurist.writeoff_document_debt_links WHERE wddl_id = ANY (p_ids);
  RETURN '';
END
$$;

-- Puts a write-off document under an order (id -1 a new link); '' when done.
CREATE FUNCTION jurist.save_writeoff_document_order_link(_id bigint, _documentid bigint, _orderid bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM contract.document_periods d WHERE d.document_period_id = _orderid AND d.document_type_id = 5) THEN
    RETURN format('Приказ о списании %s не найден', _orderid);
  END IF;
  IF (SELECT d.is_did_writeoff FROM contract.document_periods d WHERE d.document_period_id = _orderid) THEN
    RETURN 'По приказу задолженность уже списана';
  END IF;
  IF _id > 0 THEN
    UPDATE jurist.writeoff_document_order_links SET document_period_id = _documentid, order_document_period_id = _orderid WHERE wdol_id = _id;
  ELSE
    INSERT INTO jurist.writeoff_document_order_links (document_period_id, order_document_period_id) VALUES (_documentid, _orderid)
    ON CONFLICT DO NOTHING;
  END IF;
  RETURN '';
END
$$;

CREATE FUNCTION jurist.delete_writeoff_document_order_link(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM jurist.writeoff_document_order_links o JOIN contract.document_periods d ON d.document_period_id = o.order_document_period_id
             WHERE o.wdol_id = _id AND d.is_did_writeoff) THEN
    RETURN 'По приказу задолженность уже списана: связь не удаляется';
  END IF;
  DELETE FROM jurist.writeoff_document_order_links WHERE wdol_id = _id;
  RETURN CASE WHEN FOUND THEN '' ELSE format('Связь %s не найдена', _id) END;
END
$$;

-- The write-off documents of a kind (-1 every write-off kind) dated in a period, with the order each is under.
CREATE FUNCTION jurist.get_writeoff_documents_by_filters(_typeid bigint, _start date, _end date)
RETURNS TABLE (writeoff_document_id bigint, writeoff_document_type text, writeoff_document_date date, writeoff_document_number text,
  writeoff_document_name text, writeoff_document_current_debtsum numeric, writeoff_document_debtsum_to_print numeric,
  writeoff_document_state text, writeoff_document_order_link_id bigint, writeoff_order_id bigint, writeoff_order_number text,
  writeoff_order_date date, writeoff_order_amount numeric, is_did_writeoff boolean)
LANGUAGE sql STABLE AS $$
  SELECT d.document_period_id, t.document_type_name, d.document_date, d.document_number, d.document_name,
    coalesce((SELECT sum(m.debt) FROM jurist.writeoff_document_debt_links l
              CROSS JOIN LATERAL jurist.account_debt_months(l.accountid, l.servicegroupid, current_date) m
              WHERE l.document_period_id = d.document_period_id AND m.month BETWEEN l.period_start AND l.period_end), 0),
    coalesce((SELECT sum(l.amount) FROM jurist.writeoff_document_debt_links l WHERE l.document_period_id = d.document_period_id), 0),
    CASE WHEN coalesce(r.is_did_writeoff, d.is_did_writeoff) THEN 'Списано' WHEN d.is_approved THEN 'Утверждён' ELSE 'Формируется' END,
    coalesce(o.wdol_id, -1), coalesce(r.document_period_id, -1), coalesce(r.document_number, ''), r.document_date, r.document_amount,
    coalesce(r.is_did_writeoff, d.is_did_writeoff)
  FROM contract.document_periods d JOIN contract.document_types t ON t.document_type_id = d.document_type_id AND t.is_writeoff
    LEFT JOIN jurist.writeoff_document_order_links o ON o.document_period_id = d.document_period_id
    LEFT JOIN contract.document_periods r ON r.document_period_id = o.order_document_period_id
  WHERE ($1 <= 0 OR d.document_type_id = $1) AND d.document_type_id <> 5 AND d.document_date BETWEEN $2 AND $3
  ORDER BY d.document_date, d.document_period_id
$$;

-- Writes off the debts of the documents under an order: each debt not yet written off, as far as the account still
-- owes it for the months, is paid by a write-off (scope 6) in a register of its own; the order is marked written off.
-- A row per debt (error_text '' when done; else the reason, in the first row).
CREATE FUNCTION jurist.add_debt_writeoff(_orderid bigint)
RETURNS TABLE (writeoff_document_id bigint, writeoff_document_name text, fullnumber text, periodstart date, periodend date,
  writeoff_debtsum numeric, ds_debt numeric, result text, is_correct_result boolean, error_text text)
LANGUAGE plpgsql AS $$
DECLARE
  o contract.document_periods := (SELECT d FROM contract.document_periods d WHERE d.document_period_id = _orderid);
  v_way bigint;
  v_register bigint;
  l record;
  v_debt numeric;
  v_amount numeric;
BEGIN
  IF o.document_period_id IS NULL OR o.document_type_id <> 5 THEN
    RETURN QUERY SELECT -1::bigint, ''::text, ''::text, NULL::date, NULL::date, 0::numeric, 0::numeric, ''::text, false,
      format('Приказ о списании %s не найден', _orderid);
    RETURN;
  END IF;
  IF o.is_did_writeoff THEN
    RETURN QUERY SELECT -1::bigint, ''::text, ''::text, NULL::date, NULL::date, 0::numeric, 0::numeric, ''::text, false,
      'По приказу задолженность уже списана'::text;
    RETURN;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.writeoff_document_order_links x JOIN jurist.writeoff_document_debt_links d ON d.document_period_id = x.document_period_id
                 WHERE x.order_document_period_id = _orderid) THEN
    RETURN QUERY SELECT -1::bigint, ''::text, ''::text, NULL::date, NULL::date, 0::numeric, 0::numeric, ''::text, false,
      'В документах приказа нет задолженности для списания'::text;
    RETURN;
  END IF;
  v_way := (SELECT w.paymentwayid FROM registers.payment_ways w WHERE w.name = 'Списание задолженности');
  IF v_way IS NULL THEN
    INSERT INTO registers.payment_ways (name, description, iseditable) VALUES ('Списание задолженности', 'Списание по приказам юристов', false)
    RETURNING paymentwayid INTO v_way;
  END IF;
  v_register := registers.addpaymentregister(coalesce(o.document_date, current_date),
    format('Списание по приказу № %s от %s', o.document_number, to_char(o.document_date, 'DD.MM.YYYY')), v_way, -1, 0, 0, 1)::bigint;
  FOR l IN SELECT d.*, doc.document_name, n.fullnumber AS number FROM jurist.writeoff_document_order_links x
             JOIN jurist.writeoff_document_debt_links d ON d.document_period_id = x.document_period_id
             JOIN contract.document_periods doc ON doc.document_period_id = d.document_period_id
             JOIN public.account_full_numbers n ON n.accountid = d.accountid AND n.servicegroupid = d.servicegroupid
           WHERE x.order_document_period_id = _orderid AND d.transactionregisterid IS NULL
           ORDER BY d.document_period_id, d.wddl_id LOOP
    v_debt := (SELECT coalesce(sum(m.debt), 0) FROM jurist.account_debt_months(l.accountid, l.servicegroupid, current_date) m
               WHERE m.month BETWEEN l.period_start AND l.period_end);
    v_amount := least(l.amount, v_debt);
    IF v_amount > 0 THEN
      PERFORM bank.book_payment(v_register, l.accountid, l.servicegroupid, 6, date_trunc('month', l.period_end)::date,
        coalesce(o.document_date, current_date), v_amount,
        coalesce((SELECT s.sdocument_suit_id FROM jurist.writeoff_document_suit_link s WHERE s.sdocument_debt_link_id = l.wddl_id LIMIT 1), -1), -1);
    END IF;
    UPDATE jurist.writeoff_document_debt_links SET transactionregisterid = v_register WHERE wddl_id = l.wddl_id;
    RETURN QUERY SELECT l.document_period_id, l.document_name, to_char(l.number::bigint, 'FM00-0000-0000-00'), l.period_start, l.period_end,
      v_amount, v_debt, CASE WHEN v_amount = l.amount THEN 'Списано' WHEN v_amount > 0 THEN 'Списано частично: долг меньше суммы списания'
                             ELSE 'Не списано: долга за период нет' END, v_amount = l.amount, ''::text;
  END LOOP;
  UPDATE contract.document_periods SET is_did_writeoff = true
  WHERE document_period_id = _orderid
     OR document_period_id IN (SELECT x.document_period_id FROM jurist.writeoff_document_order_links x WHERE x.order_document_period_id = _orderid);
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Enforcement proceedings (070's table, 810 extends it): the history of a proceeding's states

CREATE TABLE jurist.enforcement_proceeding_histories (
  eph_id bigserial PRIMARY KEY,
  eph_ep_id bigint NOT NULL REFERENCES jurist.enforcement_proceedings ON DELETE CASCADE,
  eph_state_id bigint NOT NULL REFERENCES jurist.suit_states,
  eph_change_date date NOT NULL,
  eph_removed boolean NOT NULL DEFAULT false,
  eph_user_removed text NOT NULL DEFAULT '',
  eph_date_removed date,
  eph_event_date timestamp NOT NULL DEFAULT localtimestamp,
  eph_event_user text NOT NULL DEFAULT session_user
);

-- A proceeding's history as SuitHistory rows.
CREATE FUNCTION jurist.enforcement_history_get(_proceedingid bigint)
RETURNS SETOF jurist.history_row LANGUAGE sql STABLE AS $$
  SELECT h.eph_id, e.suit_id, -1::bigint, h.eph_state_id, st.description, 'enforcement_history'::text, h.eph_event_date, h.eph_event_user,
    h.eph_change_date, ''::text, ''::text, -1::bigint, ''::text, ''::text, '1900-01-01'::date, false, h.eph_removed, h.eph_date_removed,
    h.eph_user_removed, 0::numeric, 0::numeric, 0::numeric
  FROM jurist.enforcement_proceeding_histories h JOIN jurist.enforcement_proceedings e ON e.proceeding_id = h.eph_ep_id
    JOIN jurist.suit_states st ON st.suit_state_id = h.eph_state_id
  WHERE h.eph_ep_id = $1
  ORDER BY h.eph_id
$$;

-- Takes a proceeding back to its state before: its last entry is removed and the proceeding gets the state of the
-- entry before it; false when it has no earlier state.
CREATE FUNCTION jurist.enforcement_set_previous_state(_proceedingid bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  v_last bigint := (SELECT max(h.eph_id) FROM jurist.enforcement_proceeding_histories h WHERE h.eph_ep_id = _proceedingid AND NOT h.eph_removed);
  v_prior bigint := (SELECT h.eph_state_id FROM jurist.enforcement_proceeding_histories h WHERE h.eph_ep_id = _proceedingid AND NOT h.eph_removed
                     AND h.eph_id < v_last ORDER BY h.eph_id DESC LIMIT 1);
BEGIN
  IF v_prior IS NULL THEN
    RETURN false;
  END IF;
  UPDATE jurist.enforcement_proceeding_histories SET eph_removed = true, eph_user_removed = session_user, eph_date_removed = current_date
  WHERE eph_id = v_last;
  UPDATE jurist.enforcement_proceedings SET proceeding_state_id = v_prior WHERE proceeding_id = _proceedingid;
  RETURN true;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- The lawyers' module settings (SuitService.8.cs/.9.cs: JuristEditorSettingsView,
-- PleaSettings): categories of values by
-- heat region, the kinds of values, the sub-categories a value belongs to and the templates a text may use

-- The kinds of values (JuristSettingValue.Parce reads msv_type: "string", "integer", "decimal[10.2]",
-- "double_value[<left>-<right>]" …).
CREATE TABLE jurist.module_setting_value_types (msvt_type text PRIMARY KEY, msvt_type_caption text NOT NULL);
INSERT INTO jurist.module_setting_value_types VALUES ('string', 'Строка'), ('multiline_text', 'Многострочный текст'),
  ('integer', 'Целое число'), ('boolean', 'Да/Нет'), ('decimal[10.2]', 'Сумма'), ('date[dd.MM.yyyy]', 'Дата'),
  ('double_value[string-string]', 'Два значения'), ('double_value[date[dd.MM.yyyy]-date[dd.MM.yyyy]]', 'Период');

-- What a value is for: PleaSettings and the panels look values up by it.
CREATE TABLE jurist.module_setting_subcategories (mssc_id text PRIMARY KEY, mssc_description text NOT NULL,
  mssc_slave_description text NOT NULL DEFAULT '', mssc_use_template boolean NOT NULL DEFAULT false);
INSERT INTO jurist.module_setting_subcategories VALUES
  ('company', 'Взыскатель', '', false), ('company_slave', 'Взыскатель (правопреемник)', '', false),
  ('company_full', 'Полное наименование взыскателя', 'Правопреемник', false), ('company_str', 'Адрес взыскателя по умолчанию', '', false),
  ('company_to', 'Поставщик услуг', '', false), ('address', 'Адрес поставщика', '', false),
  ('address_slave', 'Почтовый адрес взыскателя', 'Юридический адрес взыскателя', false), ('contact', 'Телефон, факс', 'Электронная почта', false),
  ('inn_kpp', 'ИНН', 'КПП', false), ('suit_signer', 'Подписывает заявления', '', false), ('signer_multi', 'Подписывает расчёты', '', false),
  ('attach_suit', 'Приложения к исковому заявлению', '', false), ('attach_writ', 'Приложения к заявлению о приказе', '', false),
  ('writ_max', 'Наибольшая цена заявления о приказе', '', false), ('penalty_lock', 'Мораторий на пени', 'по', false),
  ('court_order_lock', 'Запрет изменения решения суда', '', false),
  ('declarative_suit', 'Заявление: исковое', 'Наименование шаблона', true), ('declarative_writ', 'Заявление: о приказе', 'Наименование шаблона', true),
  ('petitionary_suit', 'Ходатайство: к иску', 'Наименование шаблона', true), ('petitionary_writ', 'Ходатайство: к приказу', 'Наименование шаблона', true),
  ('attach_suit_template', 'Приложение: к иску', 'Наименование шаблона', true), ('attach_writ_template', 'Приложение: к приказу', 'Наименование шаблона', true),
  ('header', 'Шапка судебного приказа', '', true), ('petitionary', 'Просительная часть приказа', '', true),
  ('pleading', 'Описательная часть приказа', '', true), ('enforcement_petitionary', 'Заявление о возбуждении производства', '', true);

-- The words a text of a sub-category may hold, which the statements fill in.
CREATE TABLE jurist.module_setting_subcategory_templates (msst_str_id text PRIMARY KEY,
  msst_mssc_id text NOT NULL REFERENCES jurist.module_setting_subcategories, msst_description text NOT NULL);
INSERT INTO jurist.module_setting_subcategory_templates VALUES
  ('[ФИОДолжника]', 'header', 'ФИО должника'), ('[АдресДолжника]', 'header', 'Адрес должника'), ('[Взыскатель]', 'header', 'Взыскатель'),
  ('[СуммаДолга]', 'petitionary', 'Сумма долга'), ('[СуммаПени]', 'petitionary', 'Сумма пени'), ('[Госпошлина]', 'petitionary', 'Госпошлина'),
  ('[ПериодДолга]', 'pleading', 'Период задолженности'), ('[ЛицевойСчёт]', 'pleading', 'Лицевой счёт'),
  ('[НомерДела]', 'enforcement_petitionary', 'Номер дела'), ('[НомерИсполнительногоЛиста]', 'enforcement_petitionary', 'Номер листа'),
  ('[СПДНаименованиеСудебногоУчасткаРП]', 'header', 'Судебный участок (р. п.)'),
  ('[СПДНаименованиеГоловногоПредприятияРП]', 'header', 'Предприятие (р. п.)'), ('[СПДАдресСудебногоУчастка]', 'header', 'Адрес участка'),
  ('[СПДВремяПриемаГраждан]', 'header', 'Время приёма граждан'), ('[СПДФИОСудьи]', 'header', 'ФИО судьи');

-- The categories of settings; those with a panel of their own (msc_use_panel) open it from the settings' menu.
CREATE TABLE jurist.module_setting_categories (
  msc_id bigserial PRIMARY KEY,
  msc_str_id text NOT NULL UNIQUE,
  msc_sort_index integer NOT NULL DEFAULT 0,
  msc_caption text NOT NULL,
  msc_description text NOT NULL DEFAULT '',
  msc_use_panel boolean NOT NULL DEFAULT false,
  msc_is_hidden boolean NOT NULL DEFAULT false
);
INSERT INTO jurist.module_setting_categories (msc_str_id, msc_sort_index, msc_caption, msc_description, msc_use_panel) VALUES
  ('AllStatementGeneration', 1, 'Реквизиты заявлений', 'Взыскатель, поставщик, подписи и приложения заявлений', false),
  ('OtherParameters', 2, 'Прочие параметры', 'Мораторий на пени, запреты', false),
  ('StatementTemplates', 3, 'Шаблоны заявлений', 'Шаблоны заявлений, ходатайств и приложений', false),
  ('CourtOrderTemplate', 4, 'Шаблон судебного приказа', 'Тексты судебного приказа', true),
  ('EnforcementProceedingStatements', 5, 'Заявления о возбуждении ИП', 'Тексты заявлений о возбуждении производства', true),
  ('OverheadCosts', 6, 'Накладные расходы', 'Виды накладных расходов и их стоимость', true);

-- A setting's value in a heat region; a sub-category with many values (msv_is_many) has a default one.
CREATE TABLE jurist.module_setting_values (
  msv_id bigserial PRIMARY KEY,
  msv_msc_id bigint NOT NULL REFERENCES jurist.module_setting_categories ON DELETE CASCADE,
  msv_source_id bigint NOT NULL REFERENCES settings.heat_regions,
  msv_is_default boolean NOT NULL DEFAULT true,
  msv_is_many boolean NOT NULL DEFAULT false,
  msv_sub_category text NOT NULL,
  msv_title text NOT NULL DEFAULT '',
  msv_value text NOT NULL DEFAULT '',
  msv_slave_value text NOT NULL DEFAULT '',
  msv_type text NOT NULL DEFAULT 'string' REFERENCES jurist.module_setting_value_types,
  msv_description text NOT NULL DEFAULT ''
);

CREATE FUNCTION jurist.module_setting_value_types_get()
RETURNS SETOF jurist.module_setting_value_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.module_setting_value_types ORDER BY 1 $$;
CREATE FUNCTION jurist.module_setting_subcategories_get()
RETURNS SETOF jurist.module_setting_subcategories LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.module_setting_subcategories ORDER BY 1 $$;

-- The template words of a sub-category; or, given "~" between them, those words themselves.
CREATE FUNCTION jurist.module_setting_subcategory_templates_get(_subcategory text)
RETURNS SETOF jurist.module_setting_subcategory_templates LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.module_setting_subcategory_templates t
  WHERE CASE WHEN strpos($1, '~') > 0 THEN t.msst_str_id = ANY (string_to_array($1, '~')) ELSE t.msst_mssc_id = $1 END
  ORDER BY t.msst_description
$$;

-- The categories (the hidden ones too, for a developer).
CREATE FUNCTION jurist.module_setting_categories_get(_with_hidden boolean DEFAULT false)
RETURNS SETOF jurist.module_setting_categories LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.module_setting_categories WHERE $1 OR NOT msc_is_hidden ORDER BY msc_sort_index, msc_id
$$;

CREATE FUNCTION jurist.module_setting_category_apply(_id bigint, _str_id text, _sort integer, _caption text, _description text,
  _use_panel boolean, _is_hidden boolean)
RETURNS SETOF jurist.module_setting_categories LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _id;
BEGIN
  IF trim(coalesce(_str_id, '')) = '' OR trim(coalesce(_caption, '')) = '' THEN
    RAISE EXCEPTION 'Не указан идентификатор или заголовок категории';
  END IF;
  IF v_id > 0 THEN
    UPDATE jurist.module_setting_categories SET msc_str_id = trim(_str_id), msc_sort_index = coalesce(_sort, 0), msc_caption = trim(_caption),
      msc_description = coalesce(_description, ''), msc_use_panel = coalesce(_use_panel, false), msc_is_hidden = coalesce(_is_hidden, false)
    WHERE msc_id = v_id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Категория настроек % не найдена', v_id;
    END IF;
  ELSE
    INSERT INTO jurist.module_setting_categories (msc_str_id, msc_sort_index, msc_caption, msc_description, msc_use_panel, msc_is_hidden)
    VALUES (trim(_str_id), coalesce(_sort, 0), trim(_caption), coalesce(_description, ''), coalesce(_use_panel, false), coalesce(_is_hidden, false))
    RETURNING msc_id INTO v_id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.module_setting_categories WHERE msc_id = v_id;
END
$$;

CREATE FUNCTION jurist.module_setting_category_drop(_id bigint)
RETURNS boolean LANGUAGE sql AS $$ SELECT jurist.drop_row('jurist.module_setting_categories', 'msc_id', $1) $$;

-- A category's values in a heat region (of a sub-category, when given: then, with p_default_only, of a sub-category
-- with many values only its default one).
CREATE FUNCTION jurist.module_setting_values_get(_categoryid bigint, _sourceid bigint, _subcategory text DEFAULT NULL,
  _default_only boolean DEFAULT false)
RETURNS SETOF jurist.module_setting_values LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.module_setting_values v
  WHERE v.msv_msc_id = $1 AND v.msv_source_id = $2 AND ($3 IS NULL OR v.msv_sub_category = $3)
    AND (NOT coalesce($4, false) OR NOT v.msv_is_many OR v.msv_is_default)
  ORDER BY v.msv_sub_category, v.msv_is_default DESC, v.msv_id
$$;

-- A category's values (by its name) in a heat region.
CREATE FUNCTION jurist.module_values_get(_sourceid bigint, _category text)
RETURNS SETOF jurist.module_setting_values LANGUAGE sql STABLE AS $$
  SELECT v.* FROM jurist.module_setting_values v JOIN jurist.module_setting_categories c ON c.msc_id = v.msv_msc_id
  WHERE c.msc_str_id = $2 AND v.msv_source_id = $1
  ORDER BY v.msv_sub_category, v.msv_is_default DESC, v.msv_id
$$;

-- The statements' templates of a heat region for a kind of statement ('suit statement', 'writ statement'): the
-- declarative, petitionary and attached parts (the defaults first); the same for a claim of a share of the debt.
CREATE FUNCTION jurist.module_setting_value_templates_get(_sourceid bigint, _is_part boolean, _suit_type text)
RETURNS SETOF jurist.module_setting_values LANGUAGE sql STABLE AS $$
  SELECT v.* FROM jurist.module_setting_values v JOIN jurist.module_setting_categories c ON c.msc_id = v.msv_msc_id
  WHERE c.msc_str_id = 'StatementTemplates' AND v.msv_source_id = $1
    AND v.msv_sub_category IN (SELECT k || CASE WHEN $3 = 'writ statement' THEN '_writ' ELSE '_suit' END || CASE WHEN k = 'attach' THEN '_template' ELSE '' END
                               FROM unnest(ARRAY['declarative', 'petitionary', 'attach']) k)
  ORDER BY v.msv_sub_category, v.msv_is_default DESC, v.msv_id
$$;

-- Adds (id -1) or changes a setting's value (of a sub-category, or of none: ''); a new default of a sub-category with
-- many values takes the default from the one before.
CREATE FUNCTION jurist.module_setting_value_apply(_id bigint, _categoryid bigint, _type text, _sourceid bigint, _is_default boolean,
  _is_many boolean, _subcategory text, _title text, _value text, _description text, _slave_value text)
RETURNS SETOF jurist.module_setting_values LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _id;
BEGIN
  IF _subcategory IS DISTINCT FROM '' AND NOT EXISTS (SELECT 1 FROM jurist.module_setting_subcategories s WHERE s.mssc_id = _subcategory) THEN
    RAISE EXCEPTION 'Не указана подкатегория значения';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.module_setting_value_types t WHERE t.msvt_type = _type) THEN
    RAISE EXCEPTION 'Не указан тип значения';
  END IF;
  IF _is_default AND _is_many THEN
    UPDATE jurist.module_setting_values SET msv_is_default = false
    WHERE msv_msc_id = _categoryid AND msv_source_id = _sourceid AND msv_sub_category = _subcategory AND msv_id <> v_id;
  END IF;
  IF v_id > 0 THEN
    UPDATE jurist.module_setting_values SET msv_msc_id = _categoryid, msv_type = _type, msv_source_id = _sourceid, msv_is_default = _is_default,
      msv_is_many = _is_many, msv_sub_category = _subcategory, msv_title = coalesce(_title, ''), msv_value = coalesce(_value, ''),
      msv_description = coalesce(_description, ''), msv_slave_value = coalesce(_slave_value, '')
    WHERE msv_id = v_id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Значение настройки % не найдено', v_id;
    END IF;
  ELSE
    INSERT INTO jurist.module_setting_values (msv_msc_id, msv_type, msv_source_id, msv_is_default, msv_is_many, msv_sub_category, msv_title,
      msv_value, msv_description, msv_slave_value)
    VALUES (_categoryid, _type, _sourceid, _is_default, _is_many, _subcategory, coalesce(_title, ''), coalesce(_value, ''),
      coalesce(_description, ''), coalesce(_slave_value, ''))
    RETURNING msv_id INTO v_id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.module_setting_values WHERE msv_id = v_id;
END
$$;

CREATE FUNCTION jurist.module_setting_value_drop(_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM jurist.suits s WHERE $1 IN (s.declarative_template, s.petitionary_template, s.attach_template)) THEN
    RAISE EXCEPTION 'Шаблон указан в исках: он не удаляется';
  END IF;
  RETURN jurist.drop_row('jurist.module_setting_values', 'msv_id', _id);
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Overheads (SuitService.11.cs): the kinds (500's jurist.overhead_types; the system one is the state duty) and their
-- costs in force from a date, by heat region (-1 all) and kind of statement ('all' both)

CREATE TABLE jurist.overhead_costs (
  ovc_id bigserial PRIMARY KEY,
  ovc_ovt_id bigint NOT NULL,                           -- 500's jurist.overhead_types
  ovc_heatregion_id bigint NOT NULL DEFAULT -1,
  ovc_suit_type text NOT NULL DEFAULT 'all' CHECK (ovc_suit_type IN ('all', 'suit statement', 'writ statement')),
  ovc_suit_percent numeric(6,2) NOT NULL DEFAULT 0,     -- a percent of a suit statement's price added to the cost
  ovc_writ_percent numeric(6,2) NOT NULL DEFAULT 0,     -- and of a court order's
  ovc_date_begin date NOT NULL,
  ovc_value numeric(14,2) NOT NULL DEFAULT 0
);

-- The cost of an overhead for a claim (the price: debt and penalty) of a kind of statement in a heat region on a date:
-- the state duty's by its scale; another's by its cost in force then (the region's own before the common one).
CREATE FUNCTION jurist.overhead_cost(p_ovt_id bigint, p_sourceid bigint, p_suit_type text, p_date date, p_price numeric)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN t.ovt_is_system THEN jurist.get_duty($3, $5, 0, $4)
    ELSE coalesce((SELECT round(c.ovc_value + $5 * CASE WHEN $3 = 'writ statement' THEN c.ovc_writ_percent ELSE c.ovc_suit_percent END / 100, 2)
                   FROM jurist.overhead_costs c
                   WHERE c.ovc_ovt_id = $1 AND c.ovc_heatregion_id IN ($2, -1) AND c.ovc_suit_type IN ($3, 'all') AND c.ovc_date_begin <= $4
                   ORDER BY c.ovc_heatregion_id = $2 DESC, c.ovc_suit_type = $3 DESC, c.ovc_date_begin DESC LIMIT 1), t.ovt_cost_value) END
  FROM jurist.overhead_types t WHERE t.ovt_id = $1
$$;

-- The kinds of overheads with their costs for a claim (OverheadType).
CREATE FUNCTION jurist.overhead_types_get(_sourceid bigint, _suit_type text, _date date, _debt numeric)
RETURNS TABLE (ovt_id bigint, ovt_name text, ovt_out_string text, ovt_description text, ovt_cost_value numeric, ovt_cost_paid numeric,
  ovt_is_system boolean)
LANGUAGE sql STABLE AS $$
  SELECT t.ovt_id, t.ovt_name, t.ovt_out_string, t.ovt_description, coalesce(jurist.overhead_cost(t.ovt_id, $1, $2, $3, $4), 0),
    0::numeric, t.ovt_is_system
  FROM jurist.overhead_types t ORDER BY t.ovt_is_system DESC, t.ovt_id
$$;

CREATE FUNCTION jurist.overhead_type_apply(_id bigint, _name text, _out_string text, _description text, _is_system boolean)
RETURNS TABLE (ovt_id bigint, ovt_name text, ovt_out_string text, ovt_description text, ovt_cost_value numeric, ovt_cost_paid numeric,
  ovt_is_system boolean)
LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _id;
BEGIN
  IF trim(coalesce(_name, '')) = '' THEN
    RAISE EXCEPTION 'Не указано наименование вида накладных расходов';
  END IF;
  IF v_id > 0 THEN
    UPDATE jurist.overhead_types t SET ovt_name = trim(_name), ovt_out_string = coalesce(_out_string, ''), ovt_description = coalesce(_description, '')
    WHERE t.ovt_id = v_id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Вид накладных расходов % не найден', v_id;
    END IF;
  ELSE
    INSERT INTO jurist.overhead_types (ovt_id, ovt_name, ovt_out_string, ovt_description, ovt_is_system)
    VALUES ((SELECT coalesce(max(t.ovt_id), 0) + 1 FROM jurist.overhead_types t), trim(_name), coalesce(_out_string, ''),
      coalesce(_description, ''), false)
    RETURNING jurist.overhead_types.ovt_id INTO v_id;
  END IF;
  RETURN QUERY SELECT t.ovt_id, t.ovt_name, t.ovt_out_string, t.ovt_description, t.ovt_cost_value, 0::numeric, t.ovt_is_system
  FROM jurist.overhead_types t WHERE t.ovt_id = v_id;
END
$$;

-- Drops a kind of overheads that no suit claims (never the state duty).
CREATE FUNCTION jurist.overhead_type_drop(_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  IF (SELECT t.ovt_is_system FROM jurist.overhead_types t WHERE t.ovt_id = _id) THEN
    RAISE EXCEPTION 'Государственная пошлина не удаляется';
  END IF;
  IF EXISTS (SELECT 1 FROM jurist.suit_overheads o WHERE o.sovc_ovt_id = _id) THEN
    RAISE EXCEPTION 'Вид накладных расходов указан в исках: он не удаляется';
  END IF;
  DELETE FROM jurist.overhead_costs WHERE ovc_ovt_id = _id;
  RETURN jurist.drop_row('jurist.overhead_types', 'ovt_id', _id);
END
$$;

-- The costs of a kind (those in force on the date in the region and kind of statement; all of them for 'all' and -1).
CREATE FUNCTION jurist.overhead_costs_get(_ovt_id bigint, _date date, _sourceid bigint, _suit_type text)
RETURNS SETOF jurist.overhead_costs LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.overhead_costs c
  WHERE c.ovc_ovt_id = $1 AND ($3 = -1 OR c.ovc_heatregion_id IN ($3, -1)) AND ($4 = 'all' OR c.ovc_suit_type IN ($4, 'all'))
    AND ($3 = -1 AND $4 = 'all' OR c.ovc_date_begin <= $2)
  ORDER BY c.ovc_heatregion_id, c.ovc_suit_type, c.ovc_date_begin
$$;

CREATE FUNCTION jurist.overhead_cost_apply(_id bigint, _ovt_id bigint, _sourceid bigint, _suit_type text, _suit_percent numeric,
  _writ_percent numeric, _date date, _value numeric)
RETURNS SETOF jurist.overhead_costs LANGUAGE plpgsql AS $$
DECLARE
  v_id bigint := _id;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.overhead_types t WHERE t.ovt_id = _ovt_id) THEN
    RAISE EXCEPTION 'Вид накладных расходов % не найден', _ovt_id;
  END IF;
  IF coalesce(_value, 0) < 0 OR coalesce(_suit_percent, 0) < 0 OR coalesce(_writ_percent, 0) < 0 THEN
    RAISE EXCEPTION 'Стоимость не может быть меньше нуля';
  END IF;
  IF v_id > 0 THEN
    UPDATE jurist.overhead_costs SET ovc_ovt_id = _ovt_id, ovc_heatregion_id = _sourceid, ovc_suit_type = _suit_type, ovc_suit_percent = _suit_percent,
      ovc_writ_percent = _writ_percent, ovc_date_begin = _date, ovc_value = _value
    WHERE ovc_id = v_id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Стоимость % не найдена', v_id;
    END IF;
  ELSE
    INSERT INTO jurist.overhead_costs (ovc_ovt_id, ovc_heatregion_id, ovc_suit_type, ovc_suit_percent, ovc_writ_percent, ovc_date_begin, ovc_value)
    VALUES (_ovt_id, _sourceid, _suit_type, coalesce(_suit_percent, 0), coalesce(_writ_percent, 0), _date, coalesce(_value, 0))
    RETURNING ovc_id INTO v_id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.overhead_costs WHERE ovc_id = v_id;
END
$$;

CREATE FUNCTION jurist.overhead_cost_drop(_id bigint)
RETURNS boolean LANGUAGE sql AS $$ SELECT jurist.drop_row('jurist.overhead_costs', 'ovc_id', $1) $$;
