-- The lawyers' processings of the bailiffs' debtor lists (JuristModule's menu Юрист / Обработки, run by Infrastructure.Library's
-- SuitService.AddressesSearchOfDebtorsList and ShowCurrentDebtOfDebtorsList), with the suits, defendants,
-- enforcement proceedings and suit payments they read, and a few sample rows.
-- Parameters are named as the calling code names its NpgsqlParameters.
CREATE SCHEMA IF NOT EXISTS jurist;

-- A suit for an account's debt: its case number, the account and its address, and the amounts claimed (the
-- current ones; first_* as the suit was made), with the lawyers' work on it (800_jurist.sql): the service group
-- and the months of the debt, the type (a suit statement or a writ statement), the state, the court's sector.
CREATE TABLE jurist.suits (
  suit_id bigserial PRIMARY KEY,
  suit_number text NOT NULL DEFAULT '',
  account_id bigint NOT NULL,
  account_number text NOT NULL,
  address text NOT NULL DEFAULT '',
  suit_debt numeric(14,2) NOT NULL DEFAULT 0,
  suit_penalty numeric(14,2) NOT NULL DEFAULT 0,
  suit_duty numeric(14,2) NOT NULL DEFAULT 0,
  servicegroupid bigint NOT NULL,
  period_start date NOT NULL,                           -- the first day of the debt's first month
  period_end date NOT NULL,                             -- the last day of its last month
  debt_month_count integer NOT NULL DEFAULT 0,
  heating_debt numeric(14,2) NOT NULL DEFAULT 0,
  hot_water_debt numeric(14,2) NOT NULL DEFAULT 0,
  first_debt numeric(14,2) NOT NULL DEFAULT 0,
  first_penalty numeric(14,2) NOT NULL DEFAULT 0,
  first_duty numeric(14,2) NOT NULL DEFAULT 0,
  first_period_start date NOT NULL,
  first_period_end date NOT NULL,
  suit_type text NOT NULL DEFAULT 'suit statement' CHECK (suit_type IN ('suit statement', 'writ statement')),
  suit_state_id bigint NOT NULL DEFAULT 1,              -- jurist.suit_states (800)
  is_old boolean NOT NULL DEFAULT false,                -- a suit made before the program (its payments counted by hand)
  start_paid_amount numeric(14,2),                      -- of an old suit: what was paid of the debt before
  start_paid_penalty numeric(14,2),                     -- and of the penalty
  scan_payments_from_date date NOT NULL DEFAULT current_date,
  numerator integer NOT NULL DEFAULT 1,                 -- the share of the account's debt claimed
  denominator integer NOT NULL DEFAULT 1,
  court_department_id bigint,                           -- jurist.judicial_sectors (800)
  from_writ_statement bigint REFERENCES jurist.suits,   -- the writ statement a suit statement was made from
  defendants_is_assigned boolean NOT NULL DEFAULT false,
  declarative_template bigint,                          -- the statement's templates (jurist.module_setting_values)
  petitionary_template bigint,
  attach_template bigint,
  comments text NOT NULL DEFAULT '',
  drop_comment text NOT NULL DEFAULT '',
  created_date date NOT NULL DEFAULT current_date,
  created_by text NOT NULL DEFAULT session_user,
  modified_time timestamp NOT NULL DEFAULT localtimestamp,
  modified_by text NOT NULL DEFAULT session_user
);

-- The people a suit is brought against: a person (040's physical_persons) with the share of the flat owned and the
-- periods of owning and living there, bound to a writ of execution when one names them.
CREATE TABLE jurist.suit_defendants (
  defendant_id bigserial PRIMARY KEY,
  suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  fio text NOT NULL,
  birthday date,
  physicalperson_id bigint REFERENCES public.physical_persons,
  writ_id bigint,                                       -- jurist.execution_writs (800)
  is_owner boolean NOT NULL DEFAULT false,
  owner_begin date, owner_end date,
  registration_begin date, registration_end date,
  registration_address text NOT NULL DEFAULT '',
  passport text NOT NULL DEFAULT '',
  birth_place text NOT NULL DEFAULT '',
  numerator_property integer NOT NULL DEFAULT 1,
  denominator_property integer NOT NULL DEFAULT 1,
  guardianships bigint[] NOT NULL DEFAULT '{}',         -- the persons who represent the defendant
  is_manual boolean NOT NULL DEFAULT false,
  modification_time timestamp NOT NULL DEFAULT localtimestamp,
  modifier text NOT NULL DEFAULT session_user
);

-- The enforcement proceedings (ИП) that bailiffs opened on a suit's writ, by their number, with the lawyers' work on
-- them (810_jurist.sql): the writ (800's jurist.execution_writs; NULL for the suit's own court order), the state,
-- who recovers (500's jurist.sanction_types) and the amounts handed over for recovery.
CREATE TABLE jurist.enforcement_proceedings (
  proceeding_id bigserial PRIMARY KEY,
  suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  proceeding_number text NOT NULL DEFAULT '',
  proceeding_writ_id bigint,
  proceeding_state_id bigint,                           -- 800's jurist.suit_states (a writ's), NULL not set yet
  proceeding_performer_id bigint NOT NULL DEFAULT -1,
  proceeding_date_change date NOT NULL DEFAULT current_date,     -- the date of the state
  proceeding_date_transfer date NOT NULL DEFAULT current_date,   -- the day the document was handed over
  proceeding_debt numeric(14,2) NOT NULL DEFAULT 0,
  proceeding_penalty numeric(14,2) NOT NULL DEFAULT 0,
  proceeding_duty numeric(14,2) NOT NULL DEFAULT 0,
  proceeding_comment text NOT NULL DEFAULT '',
  proceeding_removed boolean NOT NULL DEFAULT false,
  proceeding_date_removed date,
  proceeding_user_removed text NOT NULL DEFAULT '',
  proceeding_event_date timestamp NOT NULL DEFAULT localtimestamp,
  proceeding_event_user text NOT NULL DEFAULT session_user
);

-- What was paid off a suit: a payment's transaction (bank.transactions, 500) of a scope linked to it, or a sum.
CREATE TABLE jurist.suit_payments (
  payment_id bigserial PRIMARY KEY,
  suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  payment_date date NOT NULL,
  amount numeric(14,2) NOT NULL,
  transaction_id bigint,
  scope_id bigint NOT NULL DEFAULT 1,
  physicalperson_id bigint
);

-- What is still owed on a suit: the amounts claimed less the payments.
CREATE FUNCTION jurist.suit_current_debt(p_suit_id bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT s.suit_debt + s.suit_penalty + s.suit_duty
    - coalesce((SELECT sum(p.amount) FROM jurist.suit_payments p WHERE p.suit_id = s.suit_id), 0)
  FROM jurist.suits s WHERE s.suit_id = $1
$$;

-- The suit of a debtor of the list: by the number of the enforcement proceeding, else by the case number, else
-- by a defendant of that name (and birthday, when given). A blank field finds nothing (a proceeding or suit whose
-- number is not entered yet is no match for a line without one).
CREATE FUNCTION jurist.debtor_suit(p_proceeding_number text, p_suit_number text, p_fio text, p_birthday date)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT e.suit_id FROM jurist.enforcement_proceedings e
     WHERE e.proceeding_number = nullif(trim($1), '') ORDER BY e.proceeding_id DESC LIMIT 1),
    (SELECT s.suit_id FROM jurist.suits s WHERE s.suit_number = nullif(trim($2), '') ORDER BY s.suit_id DESC LIMIT 1),
    (SELECT d.suit_id FROM jurist.suit_defendants d
     WHERE lower(d.fio) = lower(nullif(trim($3), '')) AND ($4 IS NULL OR d.birthday = $4) ORDER BY d.suit_id DESC LIMIT 1))
$$;

-- The addresses of the debtors of a property list, one row per line of the list and in its order (the caller
-- writes them beside the lines). A line reads "number_ex = …~ debtor_fio = …~ debtor_born = dd.mm.yyyy"; a
-- debtor that no suit is found for gets an empty address.
CREATE FUNCTION jurist.processing_addresses_search_of_debtors_list(_data text[])
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT s.address FROM jurist.suits s
                   WHERE s.suit_id = jurist.debtor_suit(f.number_ex, NULL, f.debtor_fio,
                     CASE WHEN f.debtor_born ~ '^\d{1,2}\.\d{1,2}\.\d{4}$' THEN to_date(f.debtor_born, 'DD.MM.YYYY') END)), '')
  FROM unnest($1) WITH ORDINALITY AS l(line, n)
  CROSS JOIN LATERAL (SELECT
      trim(substring(l.line FROM 'number_ex = ([^~]*)')) AS number_ex,
      trim(substring(l.line FROM 'debtor_fio = ([^~]*)')) AS debtor_fio,
      trim(substring(l.line FROM 'debtor_born = ([^~]*)')) AS debtor_born) f
  ORDER BY l.n
$$;

-- The bailiffs' list of debtors (";"-separated lines, the first the header) with the current debts set: each
-- line gets what is owed on its suit ("Долг по делу"), on all suits of its account ("Долг по лицевому") and the
-- account's number ("Лицевой счёт"), in those columns of the header, which are added at the end when missing.
-- The suit of a line is found by its "Номер ИП", else "Номер дела", else "Должник" and "Др. должника".
CREATE FUNCTION jurist.processing_show_current_debt_of_debtors_list(_data text[])
RETURNS TABLE (line text) LANGUAGE plpgsql STABLE AS $$
DECLARE
  header text[] := string_to_array($1[1], ';');
  fields text[];
  suit jurist.suits;
  i integer;
  c_proceeding integer; c_case integer; c_fio integer; c_born integer;
  c_suit_debt integer; c_account_debt integer; c_account integer;
BEGIN
  IF header IS NULL THEN
    RETURN;
  END IF;
  c_proceeding := array_position(header, 'Номер ИП');
  c_case := array_position(header, 'Номер дела');
  c_fio := array_position(header, 'Должник');
  c_born := array_position(header, 'Др. должника');
  c_suit_debt := coalesce(array_position(header, 'Долг по делу'), array_length(header, 1) + 1);
  header[c_suit_debt] := 'Долг по делу';
  c_account_debt := coalesce(array_position(header, 'Долг по лицевому'), array_length(header, 1) + 1);
  header[c_account_debt] := 'Долг по лицевому';
  c_account := coalesce(array_position(header, 'Лицевой счёт'), array_length(header, 1) + 1);
  header[c_account] := 'Лицевой счёт';
  line := array_to_string(header, ';');
  RETURN NEXT;
  FOR i IN 2 .. coalesce(array_length($1, 1), 1) LOOP
    fields := string_to_array($1[i], ';');
    SELECT * INTO suit FROM jurist.suits s WHERE s.suit_id = jurist.debtor_suit(fields[c_proceeding], fields[c_case], fields[c_fio],
      CASE WHEN fields[c_born] ~ '^\s*\d{1,2}\.\d{1,2}\.\d{4}\s*$' THEN to_date(trim(fields[c_born]), 'DD.MM.YYYY') END);
    -- An array grown past its end fills the gap with NULLs, which array_to_string would drop.
    fields := fields || array_fill(''::text, ARRAY[greatest(array_length(header, 1) - coalesce(array_length(fields, 1), 0), 0)]);
    fields[c_suit_debt] := coalesce(jurist.suit_current_debt(suit.suit_id)::text, '');
    fields[c_account_debt] := coalesce((SELECT sum(jurist.suit_current_debt(s.suit_id)) FROM jurist.suits s
                                        WHERE s.account_id = suit.account_id)::text, '');
    fields[c_account] := coalesce(suit.account_number, '');
    line := array_to_string(fields, ';');
    RETURN NEXT;
  END LOOP;
END
$$;

INSERT INTO jurist.suits (suit_number, account_id, account_number, address, suit_debt, suit_penalty, suit_duty, servicegroupid,
    period_start, period_end, debt_month_count, first_debt, first_penalty, first_duty, first_period_start, first_period_end,
    is_old, created_date) VALUES
  ('2-1045/2023', 1, '010000100001', 'г. Энск, ул. Ленина, д. 5, кв. 12', 48250.30, 3120.45, 1740.00, 1,
    '2020-01-01', '2022-12-31', 36, 48250.30, 3120.45, 1740.00, '2020-01-01', '2022-12-31', true, '2023-02-01'),
  ('2-2210/2023', 2, '010000200001', 'г. Энск, ул. Мира, д. 17, кв. 3', 15600.00, 0, 624.00, 1,
    '2021-01-01', '2022-12-31', 24, 15600.00, 0, 624.00, '2021-01-01', '2022-12-31', true, '2023-03-01'),
  ('2-0388/2024', 1, '010000100001', 'г. Энск, ул. Ленина, д. 5, кв. 12', 9800.00, 410.20, 400.00, 1,
    '2023-01-01', '2023-06-30', 6, 9800.00, 410.20, 400.00, '2023-01-01', '2023-06-30', true, '2023-09-01');
INSERT INTO jurist.suit_defendants (suit_id, fio, birthday) VALUES
  (1, 'Сидоров Пётр Иванович', '1975-04-18'),
  (1, 'Сидорова Анна Викторовна', '1978-11-02'),
  (2, 'Кузнецов Олег Сергеевич', '1969-07-30'),
  (3, 'Сидоров Пётр Иванович', '1975-04-18');
INSERT INTO jurist.enforcement_proceedings (suit_id, proceeding_number) VALUES
  (1, '15230/23/66001-ИП'),
  (2, '20417/23/66001-ИП');
INSERT INTO jurist.suit_payments (suit_id, payment_date, amount) VALUES
  (1, '2024-02-10', 5000.00),
  (1, '2024-03-12', 5000.00),
  (2, '2024-01-25', 2000.00);
