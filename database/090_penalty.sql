-- The penalties (Infrastructure.Library's PenaltyService): the production calendar and the refinancing (key) rates they are
-- computed by, the overdue debts of the accounts and the penalty on each, the penalty registers and reports.
-- The debts come from the charges (400_charges.sql) and the payments (500_bank.sql).
CREATE SCHEMA penalty;

-- The production calendar: the type of each day (Infrastructure.Components' CalendarDayType: 0 working, 1 a day off or holiday,
-- 2 a shortened day before a holiday).
CREATE TABLE penalty.calendar_days (
  day date PRIMARY KEY,
  day_type integer NOT NULL CHECK (day_type IN (0, 1, 2))
);

-- The calendar by month (Infrastructure.Interface's ProductionCalendar): of a year (or every one for -1), of a month (or every one
-- for -1), or with a date, of that day alone.
CREATE FUNCTION penalty.calendar_get(_year integer, _month integer, _date date DEFAULT NULL)
RETURNS TABLE (year integer, month integer, workers integer[], holidays integer[], pre_holidays integer[])
LANGUAGE sql STABLE AS $$
  SELECT extract(year FROM d.day)::integer, extract(month FROM d.day)::integer,
    coalesce(array_agg(extract(day FROM d.day)::integer ORDER BY d.day) FILTER (WHERE d.day_type = 0), '{}'),
    coalesce(array_agg(extract(day FROM d.day)::integer ORDER BY d.day) FILTER (WHERE d.day_type = 1), '{}'),
    coalesce(array_agg(extract(day FROM d.day)::integer ORDER BY d.day) FILTER (WHERE d.day_type = 2), '{}')
  FROM penalty.calendar_days d
  WHERE ($1 = -1 OR extract(year FROM d.day) = $1) AND ($2 = -1 OR extract(month FROM d.day) = $2)
    AND ($3 IS NULL OR d.day = $3)
  GROUP BY 1, 2
  ORDER BY 1, 2
$$;

-- Sets the type of a day; true when it is set.
CREATE FUNCTION penalty.calendar_set_day(_date date, _number integer)
RETURNS boolean LANGUAGE sql AS $$
  INSERT INTO penalty.calendar_days (day, day_type) VALUES ($1, $2)
  ON CONFLICT (day) DO UPDATE SET day_type = excluded.day_type
  RETURNING true
$$;

-- The first working day on or after the date (a day the calendar does not hold counts as working).
CREATE FUNCTION penalty.working_day_from(p_date date)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT min(d)::date FROM generate_series($1, $1 + 31, interval '1 day') d
  WHERE NOT EXISTS (SELECT 1 FROM penalty.calendar_days c WHERE c.day = d::date AND c.day_type = 1)
$$;

-- The refinancing (key) rate of the Bank of Russia, in percent a year, from its date until the next one's.
CREATE TABLE penalty.refinancing_rates (
  rr_id bigserial PRIMARY KEY,
  rr_start_date date NOT NULL UNIQUE,
  rr_value numeric(6,2) NOT NULL,
  rr_reason text NOT NULL
);

CREATE FUNCTION penalty.refinancing_rates_get()
RETURNS SETOF penalty.refinancing_rates LANGUAGE sql STABLE AS $$
  SELECT * FROM penalty.refinancing_rates ORDER BY rr_start_date DESC
$$;

-- Adds a rate (id of 0 or less) or changes one; the rate as it is stored.
CREATE FUNCTION penalty.refinancing_rate_apply(_id bigint, _date date, _value numeric, _comment text)
RETURNS SETOF penalty.refinancing_rates LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM penalty.refinancing_rates WHERE rr_start_date = _date AND rr_id <> _id) THEN
    RAISE EXCEPTION 'Ставка с датой % уже есть', to_char(_date, 'DD.MM.YYYY');
  END IF;
  IF _id > 0 THEN
    RETURN QUERY UPDATE penalty.refinancing_rates SET rr_start_date = _date, rr_value = _value, rr_reason = _comment
      WHERE rr_id = _id RETURNING *;
  ELSE
    RETURN QUERY INSERT INTO penalty.refinancing_rates (rr_start_date, rr_value, rr_reason) VALUES (_date, _value, _comment)
      RETURNING *;
  END IF;
END
$$;

CREATE FUNCTION penalty.refinancing_rate_drop(_id bigint)
RETURNS boolean LANGUAGE sql AS $$
  WITH d AS (DELETE FROM penalty.refinancing_rates WHERE rr_id = $1 RETURNING 1) SELECT EXISTS (SELECT 1 FROM d)
$$;

-- The rate in force on the date (0 before the first one).
CREATE FUNCTION penalty.refinancing_rate_on(p_date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT rr_value FROM penalty.refinancing_rates WHERE rr_start_date <= $1
    ORDER BY rr_start_date DESC LIMIT 1), 0)
$$;

-- The debt of an account's group that a penalty is charged on (the services' charges, scope 1) by month: the
-- charges (400) and the recalculations booked by the bank (500), by the month of their date.
CREATE FUNCTION penalty.account_debts(p_accountid bigint, p_servicegroupid bigint)
RETURNS TABLE (month date, amount numeric) LANGUAGE sql STABLE AS $$
  SELECT date_trunc('month', x.date)::date, sum(x.amount) FROM (
    SELECT c.date, c.amount FROM calculations.charges c
    WHERE c.accountid = $1 AND c.servicegroupid = $2 AND c.scopeid = 1
    UNION ALL
    SELECT t.date, t.amount FROM bank.transactions t
    WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.transactiontypeid = 2 AND t.scopeid = 1) x
  GROUP BY 1
$$;

-- What was paid of that debt by day: the payments of the scopes that pay the services' charges (realization,
-- social payments, write-offs); a month whose recalculations exceed its charges pays on its first day.
CREATE FUNCTION penalty.account_payments(p_accountid bigint, p_servicegroupid bigint)
RETURNS TABLE (date date, amount numeric) LANGUAGE sql STABLE AS $$
  SELECT x.date, sum(x.amount) FROM (
    SELECT t.date, t.amount FROM bank.transactions t
    WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3, 6)
    UNION ALL
    SELECT d.month, -d.amount FROM penalty.account_debts($1, $2) d WHERE d.amount < 0) x
  GROUP BY 1
$$;

-- The penalty of an account's group from p_from to p_to (ЖК РФ, ст. 155 ч. 14). A month's debt is due on the
-- setting PaymentDueDay of the next month (moved to the next working day of the calendar); the payments pay the
-- oldest debts first and lower a debt from the day after their date. From the day after the PenaltyGracePeriodDays
-- of delay to the 90th the penalty is 1/PenaltyRateShareUntil90 of the refinancing rate in force, from the 91st
-- 1/PenaltyRateShareFrom91, a day. One row per period of a debt in which its amount, the rate and the share stay the
-- same within a month; what was paid at its end and why it ends.
CREATE FUNCTION penalty.periods(p_accountid bigint, p_servicegroupid bigint, p_from date, p_to date)
RETURNS TABLE (debt_month date, first_debt numeric, due_date date, period_start date, period_end date, debt numeric,
  rate numeric, share integer, days integer, penalty numeric, paid numeric, paid_date date, event text, is_closed boolean)
LANGUAGE sql STABLE AS $$
  WITH cfg AS (
    SELECT coalesce(settings.setting_value('PaymentDueDay', n.sourceid, $4)::integer, 10) AS due_day,
      coalesce(settings.setting_value('PenaltyGracePeriodDays', n.sourceid, $4)::integer, 30) AS grace,
      coalesce(settings.setting_value('PenaltyRateShareUntil90', n.sourceid, $4)::integer, 300) AS share1,
      coalesce(settings.setting_value('PenaltyRateShareFrom91', n.sourceid, $4)::integer, 130) AS share2
    FROM public.account_full_numbers n WHERE n.accountid = $1 AND n.servicegroupid = $2
    ORDER BY n.fullnumber LIMIT 1),
  mon AS (SELECT * FROM penalty.account_debts($1, $2) WHERE month <= $4),
  debts AS (
    SELECT m.month, m.amount, sum(m.amount) OVER (ORDER BY m.month) - m.amount AS paid_from,
      penalty.working_day_from((m.month + interval '1 month')::date + cfg.due_day - 1) AS due_date, cfg.*
    FROM mon m CROSS JOIN cfg WHERE m.amount > 0),
  cum AS (SELECT p.date, sum(p.amount) OVER (ORDER BY p.date) AS paid, sum(p.amount) OVER (ORDER BY p.date) - p.amount AS before
    FROM penalty.account_payments($1, $2) p WHERE p.date <= $4),
  points AS (
    SELECT d.month, x.b FROM debts d CROSS JOIN LATERAL (
      SELECT d.due_date + d.grace + 1 AS b
      UNION SELECT d.due_date + 91
      UNION SELECT c.date + 1 FROM cum c WHERE least(greatest(c.paid - d.paid_from, 0), d.amount)
        <> least(greatest(c.before - d.paid_from, 0), d.amount)
      UNION SELECT r.rr_start_date FROM penalty.refinancing_rates r
      UNION SELECT g::date FROM generate_series(date_trunc('month', d.due_date), $4, interval '1 month') g
      UNION SELECT $3
      UNION SELECT $4 + 1) x
    WHERE x.b BETWEEN d.due_date + d.grace + 1 AND $4 + 1),
  seg AS (SELECT p.month, p.b AS s, lead(p.b) OVER (PARTITION BY p.month ORDER BY p.b) AS e FROM points p),
  calc AS (
    SELECT d.*, g.s, g.e,
      d.amount - least(greatest(coalesce((SELECT c.paid FROM cum c WHERE c.date < g.s ORDER BY c.date DESC LIMIT 1), 0) - d.paid_from, 0), d.amount) AS debt,
      d.amount - least(greatest(coalesce((SELECT c.paid FROM cum c WHERE c.date < g.e ORDER BY c.date DESC LIMIT 1), 0) - d.paid_from, 0), d.amount) AS debt_after,
      d.amount - least(greatest(coalesce((SELECT c.paid FROM cum c ORDER BY c.date DESC LIMIT 1), 0) - d.paid_from, 0), d.amount) AS debt_left,
      penalty.refinancing_rate_on(g.s) AS rate,
      CASE WHEN g.s - d.due_date <= 90 THEN d.share1 ELSE d.share2 END AS share
    FROM debts d JOIN seg g ON g.month = d.month
    WHERE g.e IS NOT NULL AND g.s >= $3)
  SELECT c.month, c.amount, c.due_date, c.s, c.e - 1, c.debt, c.rate, c.share, c.e - c.s,
    round(c.debt * c.rate / 100 / c.share * (c.e - c.s), 2), c.debt - c.debt_after,
    CASE WHEN c.debt <> c.debt_after THEN c.e - 1 END,
    CASE WHEN c.debt <> c.debt_after THEN 'Оплата' WHEN c.e = $4 + 1 THEN 'Конец периода'
      WHEN EXISTS (SELECT 1 FROM penalty.refinancing_rates r WHERE r.rr_start_date = c.e) THEN 'Смена ставки'
      WHEN c.e = c.due_date + 91 THEN format('Доля ставки 1/%s', c.share2) ELSE 'Конец месяца' END,
    c.debt_left <= 0
  FROM calc c WHERE c.debt > 0
  ORDER BY 1, 4
$$;

-- The penalty charges: one a register of type 4 (penalty charges, registers.transaction_registers of 400) gives an
-- account's group, with the first debt month it charges. Deleting the register deletes its charges (400).
CREATE TABLE penalty.charge_transactions (
  transactionid bigserial PRIMARY KEY,
  transactionregisterid bigint NOT NULL,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  date date NOT NULL,
  amount numeric(14,2) NOT NULL,
  period_date date NOT NULL
);

-- The overdue debts of the accounts (a month's debt of a group) and their penalty periods as last computed; a
-- period's penalty, once charged, names its charge and is not computed again.
CREATE TABLE penalty.overdue_debts (
  id bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  debt_month date NOT NULL,
  first_debt numeric(14,2) NOT NULL,
  due_date date NOT NULL,
  is_closed boolean NOT NULL DEFAULT false,
  UNIQUE (accountid, servicegroupid, debt_month)
);

CREATE TABLE penalty.overdue_debt_periods (
  id bigserial PRIMARY KEY,
  overdue_debt_id bigint NOT NULL REFERENCES penalty.overdue_debts ON DELETE CASCADE,
  period_start date NOT NULL,
  period_end date NOT NULL,
  debt numeric(14,2) NOT NULL,
  rate numeric(6,2) NOT NULL,
  share integer NOT NULL,
  days integer NOT NULL,
  penalty numeric(14,2) NOT NULL,
  paid numeric(14,2) NOT NULL DEFAULT 0,
  paid_date date,
  event text NOT NULL DEFAULT '',
  calculated timestamp NOT NULL DEFAULT localtimestamp,
  charge_transaction_id bigint REFERENCES penalty.charge_transactions ON DELETE SET NULL
);
CREATE INDEX ON penalty.overdue_debt_periods (overdue_debt_id);

-- Computes the penalty of an account's group for the months from p_from to p_to again and keeps it; the months of
-- a charged penalty stay as they are, and without p_force those computed before too. The number of periods kept.
CREATE FUNCTION penalty.calculate(p_accountid bigint, p_servicegroupid bigint, p_from date, p_to date, p_force boolean)
RETURNS integer LANGUAGE plpgsql AS $$
DECLARE
  kept date[];
  added integer;
BEGIN
  p_from := date_trunc('month', p_from);
  SELECT coalesce(array_agg(DISTINCT date_trunc('month', p.period_start)::date), '{}') INTO kept
  FROM penalty.overdue_debt_periods p JOIN penalty.overdue_debts d ON d.id = p.overdue_debt_id
  WHERE d.accountid = p_accountid AND d.servicegroupid = p_servicegroupid AND p.period_start BETWEEN p_from AND p_to
    AND (p.charge_transaction_id IS NOT NULL OR NOT p_force);
  DELETE FROM penalty.overdue_debt_periods p USING penalty.overdue_debts d
  WHERE d.id = p.overdue_debt_id AND d.accountid = p_accountid AND d.servicegroupid = p_servicegroupid
    AND p.period_start BETWEEN p_from AND p_to AND date_trunc('month', p.period_start)::date <> ALL (kept);
  WITH x AS (SELECT * FROM penalty.periods(p_accountid, p_servicegroupid, p_from, p_to)),
  d AS (
    INSERT INTO penalty.overdue_debts (accountid, servicegroupid, debt_month, first_debt, due_date, is_closed)
    SELECT DISTINCT p_accountid, p_servicegroupid, x.debt_month, x.first_debt, x.due_date, x.is_closed FROM x
    ON CONFLICT (accountid, servicegroupid, debt_month) DO UPDATE
      SET first_debt = excluded.first_debt, due_date = excluded.due_date, is_closed = excluded.is_closed
    RETURNING id, debt_month)
  INSERT INTO penalty.overdue_debt_periods (overdue_debt_id, period_start, period_end, debt, rate, share, days, penalty,
    paid, paid_date, event)
  SELECT d.id, x.period_start, x.period_end, x.debt, x.rate, x.share, x.days, x.penalty, x.paid, x.paid_date, x.event
  FROM x JOIN d ON d.debt_month = x.debt_month
  WHERE date_trunc('month', x.period_start)::date <> ALL (kept);
  GET DIAGNOSTICS added = ROW_COUNT;
  DELETE FROM penalty.overdue_debts d WHERE d.accountid = p_accountid AND d.servicegroupid = p_servicegroupid
    AND NOT EXISTS (SELECT 1 FROM penalty.overdue_debt_periods p WHERE p.overdue_debt_id = d.id);
  RETURN added;
END
$$;

-- Computes (again, with _force) the penalty of the accounts of an address (_number 1) or of an address group
-- (2), or of one account (_accountid above 0), in the heat region given (every one for 0), for the months of
-- the period (up to today without one). True when done.
CREATE FUNCTION penalty.calculate_penalty_opt(_address text, _number integer, _sourceid bigint, _use_suit_info boolean,
  _force boolean, _accountid bigint, _periodstart date DEFAULT NULL, _periodend date DEFAULT NULL)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  n public.account_full_numbers;
BEGIN
  FOR n IN SELECT f.* FROM public.account_full_numbers f
    WHERE (_sourceid <= 0 OR f.sourceid = _sourceid)
      AND CASE WHEN _accountid > 0 THEN f.accountid = _accountid
        ELSE f.accountid IN (SELECT a.accountid FROM calculations.accounts_of(CASE WHEN _number = 1 THEN _address END,
          CASE WHEN _number = 2 THEN _address END) a) END
  LOOP
    PERFORM penalty.calculate(n.accountid, n.servicegroupid, coalesce(_periodstart, DATE '1900-01-01'),
      coalesce(_periodend, current_date), _force);
  END LOOP;
  RETURN true;
END
$$;

-- The current responsible tenant of an account, "Surname Name Middlename" (empty without one).
CREATE FUNCTION penalty.account_fio(p_accountid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT concat_ws(' ', p.surname, nullif(p.name, ''), nullif(p.middlename, ''))
    FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
    WHERE l.accountid = $1 ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1), '')
$$;

-- The overdue debts' periods of a month's penalty (all, or those not charged yet for the tuning "not_charged"), or
-- (for an id above 0) the period of the id, with the account's number (Infrastructure.Interface's OverdueDebt).
CREATE FUNCTION penalty.get_overdue_debt_list(_month date, _tuning text, _id bigint)
RETURNS TABLE (id bigint, overdue_debt_id bigint, debt_month date, fio text, accountid bigint, servicegroupid bigint,
  sourceid bigint, mask text, fullnumber text, fullnumberformatted text, gkh_unified_account_number text,
  addressobjectid text, address text, first_overdue_debt numeric, is_closed boolean, overdue_debt_period_start date,
  overdue_debt_amount numeric, refinancing_rate numeric, penalty_amount numeric, charge_transaction_id bigint,
  start_of_group boolean, service_group_name text, overdue_debt_days_count integer, overdue_debt_periods_count integer,
  overdue_debt_period_index integer, factor text)
LANGUAGE sql STABLE AS $$
  SELECT p.id, d.id, d.debt_month, penalty.account_fio(d.accountid), n.accountid, n.servicegroupid, n.sourceid, n.mask,
    n.fullnumber, n.fullnumberformatted, coalesce(n.gkh_unified_account_number, ''), n.addressobjectid, n.address,
    d.first_debt, d.is_closed, p.period_start, p.debt, p.rate, p.penalty, coalesce(p.charge_transaction_id, 0),
    row_number() OVER w = 1, coalesce(g.name, ''), p.days, (count(*) OVER (PARTITION BY d.id))::integer,
    (row_number() OVER w)::integer, format('1/%s', p.share)
  FROM penalty.overdue_debt_periods p JOIN penalty.overdue_debts d ON d.id = p.overdue_debt_id
    CROSS JOIN LATERAL public.account_full_numbers_of(ARRAY[d.accountid]) n
    LEFT JOIN settings.service_groups g ON g.servicegroupid = d.servicegroupid
  WHERE n.servicegroupid = d.servicegroupid AND CASE WHEN $3 > 0 THEN p.id = $3
    ELSE date_trunc('month', p.period_start) = date_trunc('month', $1)
      AND (coalesce($2, '') <> 'not_charged' OR p.charge_transaction_id IS NULL) END
  WINDOW w AS (PARTITION BY d.id ORDER BY p.period_start)
  ORDER BY n.address, d.debt_month, p.period_start
$$;

-- Computes the month's penalty of every account of the heat region (its overdue debts' periods in the month);
-- empty when done, else why not.
CREATE FUNCTION penalty.create_register(_month date, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  n public.account_full_numbers;
  m date := date_trunc('month', _month);
BEGIN
  IF EXISTS (SELECT 1 FROM penalty.overdue_debt_periods p JOIN penalty.overdue_debts d ON d.id = p.overdue_debt_id
             JOIN public.account_full_numbers f ON f.accountid = d.accountid AND f.servicegroupid = d.servicegroupid
             WHERE f.sourceid = _sourceid AND p.charge_transaction_id IS NOT NULL
               AND date_trunc('month', p.period_start) = m) THEN
    RETURN format('Пеня за %s уже начислена.', to_char(m, 'MM.YYYY'));
  END IF;
  FOR n IN SELECT * FROM public.account_full_numbers f WHERE f.sourceid = _sourceid LOOP
    PERFORM penalty.calculate(n.accountid, n.servicegroupid, m, (m + interval '1 month - 1 day')::date, true);
  END LOOP;
  RETURN '';
END
$$;

-- Charges the penalty of the heat region's periods up to the date that is not charged yet: a register of type 4
-- of the date with a charge for each account's group. Empty when done, else why not.
CREATE FUNCTION penalty.do_charge(_date date, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  register bigint;
  charged integer;
BEGIN
  INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note, sourceid)
  SELECT 4, coalesce(max(r.number), 0) + 1, _date, 'Начисление пени', _sourceid
  FROM registers.transaction_registers r WHERE r.transactionregistertypeid = 4
  RETURNING transactionregisterid INTO register;
  WITH c AS (
    INSERT INTO penalty.charge_transactions (transactionregisterid, accountid, servicegroupid, date, amount, period_date)
    SELECT register, d.accountid, d.servicegroupid, _date, sum(p.penalty), min(d.debt_month)
    FROM penalty.overdue_debt_periods p JOIN penalty.overdue_debts d ON d.id = p.overdue_debt_id
      JOIN public.account_full_numbers f ON f.accountid = d.accountid AND f.servicegroupid = d.servicegroupid
    WHERE f.sourceid = _sourceid AND p.charge_transaction_id IS NULL AND p.period_start <= _date
    GROUP BY d.accountid, d.servicegroupid HAVING sum(p.penalty) > 0
    RETURNING transactionid, accountid, servicegroupid)
  UPDATE penalty.overdue_debt_periods p SET charge_transaction_id = c.transactionid
  FROM penalty.overdue_debts d, c
  WHERE d.id = p.overdue_debt_id AND d.accountid = c.accountid AND d.servicegroupid = c.servicegroupid
    AND p.charge_transaction_id IS NULL AND p.period_start <= _date;
  GET DIAGNOSTICS charged = ROW_COUNT;
  IF charged = 0 THEN
    DELETE FROM registers.transaction_registers WHERE transactionregisterid = register;
    RETURN 'Нет пени для начисления.';
  END IF;
  RETURN '';
END
$$;

-- The charges of a penalty register (Infrastructure.Interface's PenaltyChargeTransaction).
CREATE FUNCTION penalty.get_charge_transactions(_transactionregisterid bigint)
RETURNS TABLE (transactionid bigint, date date, physicalpersonid bigint, accountid bigint, servicegroupid bigint,
  sourceid bigint, mask text, fullnumber text, fullnumberformatted text, gkh_unified_account_number text,
  addressobjectid text, address text, amount numeric, period_date text)
LANGUAGE sql STABLE AS $$
  SELECT c.transactionid, c.date,
    coalesce((SELECT l.physicalpersonid FROM public.flat_lodgers l WHERE l.accountid = c.accountid
      ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1), 0),
    n.accountid, n.servicegroupid, n.sourceid, n.mask, n.fullnumber, n.fullnumberformatted,
    coalesce(n.gkh_unified_account_number, ''), n.addressobjectid, n.address, c.amount, to_char(c.period_date, 'YYYY-MM-DD')
  FROM penalty.charge_transactions c CROSS JOIN LATERAL public.account_full_numbers_of(ARRAY[c.accountid]) n
  WHERE c.transactionregisterid = $1 AND n.servicegroupid = c.servicegroupid
  ORDER BY n.address
$$;

-- The last day an account's group has its penalty computed (accrued) to; null before any.
CREATE FUNCTION penalty.get_last_charge_date(_accountid bigint, _servicegroupid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT max(p.period_end) FROM penalty.overdue_debts d JOIN penalty.overdue_debt_periods p ON p.overdue_debt_id = d.id
  WHERE d.accountid = $1 AND d.servicegroupid = $2
$$;

-- What moved an account's penalty balance: the penalty computed (by the day its period starts), its
-- recalculations (those of type 18 written off under a promotion: "action"), its payments and the returns of
-- payments, as bank.transactions of scope 2 (500) book them.
CREATE FUNCTION penalty.penalty_moves(p_accountid bigint, p_servicegroupid bigint)
RETURNS TABLE (date date, kind text, amount numeric) LANGUAGE sql STABLE AS $$
  SELECT p.period_start, 'charge', p.penalty
  FROM penalty.overdue_debts d JOIN penalty.overdue_debt_periods p ON p.overdue_debt_id = d.id
  WHERE d.accountid = $1 AND d.servicegroupid = $2
  UNION ALL
  SELECT t.date, CASE WHEN t.transactiontypeid = 3 THEN CASE WHEN t.amount >= 0 THEN 'payment' ELSE 'payment_recalculation' END
      WHEN r.recalculationtypeid = 18 THEN 'action' ELSE 'recalculation' END, t.amount
  FROM bank.transactions t LEFT JOIN registers.recalculation_register_details r ON r.transactionregisterid = t.transactionregisterid
  WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.scopeid = 2 AND t.transactiontypeid IN (2, 3)
$$;

-- The penalty balance of an account's group by month of the period: at its start, computed, recalculated (of it
-- under a promotion), paid, payments returned, at its end.
CREATE FUNCTION penalty.get_penalty_balance_month(_accountid bigint, _servicegroupid bigint, _periodstart date, _periodend date)
RETURNS TABLE (monthdate date, openingbalance numeric, charge numeric, recalculation numeric, recalculation_action numeric,
  payment numeric, payment_recalculation numeric, closingbalance numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (
    SELECT g::date AS month,
      coalesce(sum(CASE WHEN v.kind IN ('payment', 'payment_recalculation') THEN -v.amount ELSE v.amount END)
        FILTER (WHERE v.date < g), 0) AS opening,
      coalesce(sum(v.amount) FILTER (WHERE v.kind = 'charge' AND v.date >= g), 0) AS charge,
      coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('recalculation', 'action') AND v.date >= g), 0) AS recalculation,
      coalesce(sum(v.amount) FILTER (WHERE v.kind = 'action' AND v.date >= g), 0) AS action,
      coalesce(sum(v.amount) FILTER (WHERE v.kind = 'payment' AND v.date >= g), 0) AS payment,
      coalesce(sum(v.amount) FILTER (WHERE v.kind = 'payment_recalculation' AND v.date >= g), 0) AS returned
    FROM generate_series(date_trunc('month', $3), $4, interval '1 month') g
      LEFT JOIN penalty.penalty_moves($1, $2) v ON v.date < g + interval '1 month'
    GROUP BY g)
  SELECT month, opening, charge, recalculation, action, payment, returned,
    opening + charge + recalculation - payment - returned
  FROM m ORDER BY month DESC
$$;

-- The penalty of an account's group by the month of the debt it was computed on: computed, paid and cut back
-- (the payments and the recalculations paying the oldest months first), what is left; isempty is false while a
-- suit of the account is under enforcement (its withholdings pay the penalty).
CREATE FUNCTION penalty.penalty_balance_by_month(_accountid bigint, _servicegroupid bigint)
RETURNS TABLE (target_month date, calculated numeric, payments numeric, cutback numeric, balance numeric, isempty boolean)
LANGUAGE sql STABLE AS $$
  WITH t AS (
    SELECT coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('payment', 'payment_recalculation')), 0) AS paid,
      coalesce(-sum(v.amount) FILTER (WHERE v.kind IN ('recalculation', 'action')), 0) AS cut
    FROM penalty.penalty_moves($1, $2) v),
  c AS (
    SELECT d.debt_month, sum(p.penalty) AS calculated
    FROM penalty.overdue_debts d JOIN penalty.overdue_debt_periods p ON p.overdue_debt_id = d.id
    WHERE d.accountid = $1 AND d.servicegroupid = $2 GROUP BY d.debt_month),
  o AS (SELECT c.*, coalesce(sum(c.calculated) OVER (ORDER BY c.debt_month ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS before
    FROM c),
  p AS (SELECT o.*, least(greatest(t.paid - o.before, 0), o.calculated) AS paid,
      least(greatest(t.paid + t.cut - o.before, 0), o.calculated) AS covered FROM o, t)
  SELECT p.debt_month, p.calculated, p.paid, p.covered - p.paid, p.calculated - p.covered,
    NOT EXISTS (SELECT 1 FROM jurist.suits s JOIN jurist.enforcement_proceedings e ON e.suit_id = s.suit_id
      WHERE s.account_id = $1)
  FROM p ORDER BY p.debt_month DESC
$$;

-- How the penalty of an account's group was computed: each period of an overdue debt (of the debt months from the
-- first date's to the second's, else of every one), with its days and amount at either share of the rate; old_data
-- marks a period whose penalty is charged.
CREATE FUNCTION penalty.penalty_calculations_get(_accountid bigint, _servicegroupid bigint, _datefrom date DEFAULT NULL,
  _dateto date DEFAULT NULL)
RETURNS TABLE (calc_target_month date, calc_debt numeric, calc_last_date date, calc_paid_date date, calc_paid numeric,
  calc_cb_rate numeric, calc_1300_days integer, calc_1300_amount numeric, calc_1130_days integer, calc_1130_amount numeric,
  calc_total_days integer, calc_total_amount numeric, calc_formula text, calc_event text, old_data boolean,
  calc_by_share boolean)
LANGUAGE sql STABLE AS $$
  SELECT d.debt_month, p.debt, d.due_date, p.paid_date, p.paid, p.rate,
    CASE WHEN x.first THEN p.days ELSE 0 END, CASE WHEN x.first THEN p.penalty ELSE 0 END,
    CASE WHEN x.first THEN 0 ELSE p.days END, CASE WHEN x.first THEN 0 ELSE p.penalty END,
    p.days, p.penalty, format('%s × %s%% × 1/%s × %s дн.', p.debt, p.rate, p.share, p.days), p.event,
    p.charge_transaction_id IS NOT NULL, false
  FROM penalty.overdue_debts d JOIN penalty.overdue_debt_periods p ON p.overdue_debt_id = d.id
    CROSS JOIN LATERAL (SELECT p.period_start - d.due_date <= 90 AS first) x
  WHERE d.accountid = $1 AND d.servicegroupid = $2
    AND ($3 IS NULL OR d.debt_month BETWEEN date_trunc('month', $3) AND $4)
  ORDER BY d.debt_month, p.period_start
$$;

-- The penalty balance of an account's group over the period: computed and recalculated less paid in it. Mode 1
-- first computes the penalty of the months not computed yet, mode 2 computes it anew, 0 changes nothing.
CREATE FUNCTION penalty.penalty_balance_amount_get(_accountid bigint, _servicegroupid bigint, _number integer,
  _month date, _month2 date)
RETURNS numeric LANGUAGE plpgsql AS $$
BEGIN
  IF _number IN (1, 2) THEN
    PERFORM penalty.calculate(_accountid, _servicegroupid, _month, _month2, _number = 2);
  END IF;
  RETURN coalesce((SELECT sum(CASE WHEN v.kind IN ('payment', 'payment_recalculation') THEN -v.amount ELSE v.amount END)
    FROM penalty.penalty_moves(_accountid, _servicegroupid) v WHERE v.date BETWEEN _month AND _month2), 0);
END
$$;

-- The penalty report of an account's group for the period (up to the date of topicality): its overdue debts'
-- periods as computed from the charges and payments of that date, at the share of the suit's numerator and
-- denominator.
CREATE FUNCTION reports.main_penalty_report(_accountid bigint, _servicegroupid bigint, _periodstart date, _periodend date,
  _suitid bigint, _numerator integer, _denominator integer, date date)
RETURNS TABLE (debt_month date, first_overdue_debt numeric, due_date date, overdue_debt_period_start date,
  overdue_debt_period_end date, overdue_debt_amount numeric, refinancing_rate numeric, factor text,
  overdue_debt_days_count integer, penalty_amount numeric, paid_amount numeric, paid_date date, event text)
LANGUAGE sql STABLE AS $$
  SELECT p.debt_month, round(p.first_debt * $6 / $7, 2), p.due_date, p.period_start, p.period_end,
    round(p.debt * $6 / $7, 2), p.rate, format('1/%s', p.share), p.days, round(p.penalty * $6 / $7, 2),
    round(p.paid * $6 / $7, 2), p.paid_date, p.event
  FROM penalty.periods($1, $2, $3, least($4, $8)) p
$$;

-- The accounts whose penalty was cut back (recalculated down) up to the date: computed, cut back, paid, left.
CREATE FUNCTION penalty.get_charged_exclusion_by_account(_date date)
RETURNS TABLE (fullnumber text, address text, fio text, charged numeric, excluded numeric, paid numeric, balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT n.fullnumberformatted, n.address, penalty.account_fio(n.accountid), m.charged, m.excluded, m.paid,
    m.charged - m.excluded - m.paid
  FROM public.account_full_numbers f
    CROSS JOIN LATERAL (SELECT coalesce(sum(v.amount) FILTER (WHERE v.kind = 'charge'), 0) AS charged,
        coalesce(-sum(v.amount) FILTER (WHERE v.kind IN ('recalculation', 'action')), 0) AS excluded,
        coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('payment', 'payment_recalculation')), 0) AS paid
      FROM penalty.penalty_moves(f.accountid, f.servicegroupid) v WHERE v.date <= $1) m
    CROSS JOIN LATERAL public.account_full_numbers_of(ARRAY[f.accountid]) n
  WHERE n.servicegroupid = f.servicegroupid AND m.excluded > 0
  ORDER BY n.address
$$;

-- The penalty written off under a promotion (recalculations of type 18) in the month, by account.
CREATE FUNCTION penalty.report_share_penalty(_date date)
RETURNS TABLE (fullnumber text, address text, fio text, date date, written_off numeric, penalty_left numeric)
LANGUAGE sql STABLE AS $$
  SELECT n.fullnumberformatted, n.address, penalty.account_fio(n.accountid), v.date, -sum(v.amount),
    (SELECT coalesce(sum(CASE WHEN w.kind IN ('payment', 'payment_recalculation') THEN -w.amount ELSE w.amount END), 0)
     FROM penalty.penalty_moves(f.accountid, f.servicegroupid) w WHERE w.date <= v.date)
  FROM public.account_full_numbers f
    CROSS JOIN LATERAL penalty.penalty_moves(f.accountid, f.servicegroupid) v
    CROSS JOIN LATERAL public.account_full_numbers_of(ARRAY[f.accountid]) n
  WHERE n.servicegroupid = f.servicegroupid AND v.kind = 'action'
    AND date_trunc('month', v.date) = date_trunc('month', $1)
  GROUP BY f.accountid, f.servicegroupid, n.fullnumberformatted, n.address, n.accountid, v.date
  ORDER BY n.address, v.date
$$;

-- An account's attributes for the penalty's printed forms, by its number: the town, street, house and flat of its
-- address and its responsible tenant.
CREATE FUNCTION jurist.get_account_attributes(_accountfullnumber text)
RETURNS TABLE (accountid bigint, fullnumber text, address text, sity text, street text, house text, flat text, acc_fio text)
LANGUAGE sql STABLE AS $$
  SELECT a.accountid, f.fullnumber, a.addressobjectid,
    (SELECT o.part_address FROM public.address_objects o WHERE a.addressobjectid LIKE o.addressobjectid || ',%' AND o.level = 3),
    (SELECT o.part_address FROM public.address_objects o WHERE a.addressobjectid LIKE o.addressobjectid || ',%' AND o.level = 5),
    (SELECT regexp_replace(o.part_address, '^\S+\.\s*', '') FROM public.address_objects o
     WHERE (a.addressobjectid LIKE o.addressobjectid || ',%' OR a.addressobjectid = o.addressobjectid) AND o.type IN (123, 126)),
    (SELECT regexp_replace(o.part_address, '^\S+\.\s*', '') FROM public.address_objects o
     WHERE o.addressobjectid = a.addressobjectid AND o.type = 125),
    penalty.account_fio(a.accountid)
  FROM public.account_full_numbers f JOIN public.accounts a ON a.accountid = f.accountid
  WHERE f.fullnumber = lpad(regexp_replace($1, '\D', '', 'g'), 12, '0')
$$;

-- The houses of an address (or of an address group) whose charges of the month may be wrong, to be charged
-- again: some of their open accounts are charged for the month and some are not.
CREATE SCHEMA IF NOT EXISTS calculations;
CREATE FUNCTION calculations.validate_set_transaction(_address text, _addressgroup text, _month date)
RETURNS TABLE (house text) LANGUAGE sql STABLE AS $$
  SELECT h.addressobjectid
  FROM public.address_objects h
  CROSS JOIN LATERAL (
    SELECT count(*) FILTER (WHERE EXISTS (SELECT 1 FROM calculations.charges c WHERE c.accountid = a.accountid
        AND c.target_month = date_trunc('month', $3))) AS charged, count(*) AS accounts
    FROM public.accounts a
    WHERE a.addressobjectid LIKE h.addressobjectid || ',%' AND a.opened <= ($3 + interval '1 month - 1 day')::date
      AND (a.closed IS NULL OR a.closed >= date_trunc('month', $3))
      AND a.accountid IN (SELECT x.accountid FROM calculations.accounts_of($1, $2) x)) n
  WHERE h.type = 123 AND n.charged > 0 AND n.charged < n.accounts
  ORDER BY 1
$$;
