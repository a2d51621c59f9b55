-- The billing reports of BillingCenterModule's ReportService.cs, ReportService.2.cs and
-- ReportService.3.cs: the bills, the trial balance, the inquiries on an account's
-- charges and payments, heating, boiler houses, empty flats, sewage, social payments, recalculations, debtors and their
-- notices, the exports to the social office. Each computes its rows from the charges (400), the payments (500), the
-- accounts and persons (100, 110), addresses (040, 200), services, rates and quotas (210) and counters (300).
-- Arguments arrive by position; the columns are those the screens and their templates read.
CREATE SCHEMA IF NOT EXISTS reports;

-- Helpers ------------------------------------------------------------------------------------------------------------

-- The accounts a report's filters pick, one row an account number (an account in a service group): the numbers given
-- (of any address), else those at the address or at the houses of the address groups (every account when neither is
-- given); of the heat region (all for 0 or less), of physical persons or not ('physical', 'juridical', else all),
-- whose tenant is a government body or not (1, 0; -1 all), in a house of many flats or not (1, 0; -1 all), open or
-- closed on the date ('Открытые лс', 'Закрытые лс', else all), of the ownership form (all for 0 or less).
CREATE FUNCTION reports.report_accounts(p_fullnumbers text[], p_address text, p_groups text[], p_sourceid bigint,
  p_physical text, p_government integer, p_multiflat integer, p_status text, p_ownershipformid bigint, p_date date)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, sourceid bigint, addressobjectid text)
LANGUAGE sql STABLE AS $$
  SELECT n.fullnumber, n.accountid, n.servicegroupid, n.sourceid, a.addressobjectid
  FROM public.account_full_numbers n JOIN public.accounts a ON a.accountid = n.accountid
  WHERE CASE WHEN cardinality($1) > 0 THEN n.fullnumber IN (SELECT lpad(trim(x), 12, '0') FROM unnest($1) x)
          WHEN coalesce($2, '') <> '' OR EXISTS (SELECT 1 FROM unnest($3) g WHERE g <> '') THEN a.accountid IN (
            SELECT c.accountid FROM calculations.accounts_of($2, NULL) c
            UNION SELECT c.accountid FROM unnest($3) g, calculations.accounts_of(NULL, g) c)
          ELSE true END
    AND (coalesce($4, 0) <= 0 OR n.sourceid = $4)
    AND CASE $5 WHEN 'physical' THEN a.isphysicalperson WHEN 'juridical' THEN NOT a.isphysicalperson ELSE true END
    AND (coalesce($6, -1) = -1 OR coalesce((SELECT p.is_government FROM public.flat_lodgers l
      JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
      WHERE l.accountid = a.accountid ORDER BY l.period_start DESC LIMIT 1), false) = ($6 = 1))
    AND (coalesce($7, -1) = -1 OR (SELECT h.is_multiflat FROM public.address_house_details h
      WHERE calculations.is_under(a.addressobjectid, h.addressobjectid) AND $10 BETWEEN h.periodstartdate AND h.periodenddate
      ORDER BY length(h.addressobjectid) DESC LIMIT 1) = ($7 = 1))
    AND CASE $8 WHEN 'Открытые лс' THEN a.closed IS NULL OR a.closed > $10 WHEN 'Закрытые лс' THEN a.closed <= $10 ELSE true END
    AND (coalesce($9, 0) <= 0 OR EXISTS (SELECT 1 FROM public.account_ownershipform_periods o WHERE o.accountid = a.accountid
      AND o.ownershipformid = $9 AND $10 BETWEEN o.periodstartdate AND o.periodenddate))
$$;

-- The service a report shows for a service: the hot water's parts (water heating 2, cold water for it 8) as hot water
-- 9, those of the common property (28, 52) as its hot water 29, when they are combined.
CREATE FUNCTION reports.shown_service(p_serviceid bigint, p_combine boolean)
RETURNS bigint LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN NOT $2 THEN $1 WHEN $1 IN (2, 8) THEN 9 WHEN $1 IN (28, 52) THEN 29 ELSE $1 END
$$;

CREATE FUNCTION reports.service_name(p_serviceid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN $1 = -1 THEN 'Пени' ELSE (SELECT s.name FROM public.services s WHERE s.service_id = $1) END
$$;

-- What moved the balances of an account's service group, by service and day, each move of one kind, its amount the
-- change of its balance: the charges and recalculations (400's and those booked by hand, 500), the debt written off
-- (scope 6) or brought back from it, the payments (by the social office into the realization: subsidy_payment;
-- social payments, scope 3), which lower the debt; the benefits the social office charged (type 7, a figure only);
-- the debt moved off the balance (+) or back or paid (-); the penalty charged (090) and recalculated, and its payments;
-- the month a charge or recalculation is for (a recalculation booked by hand: its register's first month).
CREATE VIEW reports.moves AS
  SELECT j.account_id AS accountid, j.service_group_id AS servicegroupid, j.service_id AS serviceid, j.transaction_date AS date,
    CASE
      WHEN j.transaction_type_id = 1 THEN 'charge'
      WHEN j.transaction_type_id = 2 AND j.scope_id = 1 THEN CASE WHEN d.recalculationtypeid = 36 THEN 'credit_writeoff' ELSE 'recalculation' END
      WHEN j.transaction_type_id = 2 AND j.scope_id = 2 THEN 'penalty'
      WHEN j.transaction_type_id = 3 AND j.scope_id = 1 THEN CASE WHEN r.transactionregistertypeid = 3 THEN 'subsidy_payment' ELSE 'payment' END
      WHEN j.transaction_type_id = 3 AND j.scope_id = 2 THEN 'penalty_payment'
      WHEN j.transaction_type_id = 3 AND j.scope_id = 3 THEN 'social_payment'
      WHEN j.transaction_type_id = 3 AND j.scope_id = 6 THEN 'credit_writeoff'
      WHEN j.scope_id = 5 THEN 'off_balance'
      WHEN j.transaction_type_id = 7 THEN 'benefit'
      ELSE 'other' END AS kind,
    CASE WHEN j.transaction_type_id = 3 THEN -j.amount ELSE j.amount END AS amount,
    j.transaction_register_id AS registerid,
    coalesce(CASE WHEN j.origin = 'b' AND j.transaction_type_id = 2 THEN date_trunc('month', d.periodstartdate)::date END, j.target_month)
      AS target_month
  FROM bank.journal_rows j
    LEFT JOIN registers.transaction_registers r ON r.transactionregisterid = j.transaction_register_id
    LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = j.transaction_register_id
  UNION ALL
  SELECT p.accountid, p.servicegroupid, -1, p.date, 'penalty', p.amount, p.transactionregisterid, p.period_date
  FROM penalty.charge_transactions p;

-- Whether a kind of move changes the debt of the services (the realization).
CREATE FUNCTION reports.is_realization(p_kind text)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT $1 IN ('charge', 'recalculation', 'credit_writeoff', 'payment', 'subsidy_payment', 'social_payment')
$$;

-- The balances of account numbers' services by month: for each account number given, each service shown (the services
-- given or all for none, the hot water's parts as one when combined, the penalty as service -1) and each month of the
-- period from the first the service moved in to the last month anything moved in: the debt at the month's start, what
-- moved it (payments positive), the debt at its end; the benefits; the penalty charged and paid; the off-balance debt.
CREATE FUNCTION reports.month_balances(p_numbers text[], p_start date, p_end date, p_services bigint[], p_combine boolean)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, serviceid bigint, month date, opening numeric,
  charge numeric, recalculation numeric, credit_writeoff numeric, payment numeric, subsidy_payment numeric,
  social_payment numeric, benefit numeric, closing numeric, penalty numeric, penalty_payment numeric,
  off_opening numeric, off_debit numeric, off_credit numeric, off_closing numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (
    SELECT n.fullnumber, n.accountid, n.servicegroupid, reports.shown_service(v.serviceid, $5) AS serviceid,
      date_trunc('month', v.date)::date AS month, v.kind, v.amount
    FROM public.account_full_numbers n JOIN reports.moves v ON v.accountid = n.accountid AND v.servicegroupid = n.servicegroupid
    WHERE n.fullnumber = ANY ($1) AND v.date <= $3 AND (coalesce(cardinality($4), 0) = 0 OR v.serviceid = ANY ($4) OR v.serviceid = -1)),
  k AS (SELECT m.fullnumber, m.accountid, m.servicegroupid, m.serviceid, min(m.month) AS first FROM m GROUP BY 1, 2, 3, 4),
  g AS (
    SELECT k.fullnumber, k.accountid, k.servicegroupid, k.serviceid, x::date AS month
    FROM k CROSS JOIN LATERAL generate_series(greatest(k.first, date_trunc('month', $2)),
      least(date_trunc('month', $3), (SELECT max(m.month) FROM m)), interval '1 month') x),
  s AS (
    SELECT g.*,
      coalesce(sum(m.amount) FILTER (WHERE m.month < g.month AND reports.is_realization(m.kind)), 0) AS opening,
      coalesce(sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'charge'), 0) AS charge,
      coalesce(sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'recalculation'), 0) AS recalculation,
      coalesce(sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'credit_writeoff'), 0) AS credit_writeoff,
      coalesce(-sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'payment'), 0) AS payment,
      coalesce(-sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'subsidy_payment'), 0) AS subsidy_payment,
      coalesce(-sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'social_payment'), 0) AS social_payment,
      coalesce(sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'benefit'), 0) AS benefit,
      coalesce(sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'penalty'), 0) AS penalty,
      coalesce(-sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'penalty_payment'), 0) AS penalty_payment,
      coalesce(sum(m.amount) FILTER (WHERE m.month < g.month AND m.kind = 'off_balance'), 0) AS off_opening,
      coalesce(sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'off_balance' AND m.amount > 0), 0) AS off_debit,
      coalesce(-sum(m.amount) FILTER (WHERE m.month = g.month AND m.kind = 'off_balance' AND m.amount < 0), 0) AS off_credit
    FROM g JOIN m ON m.fullnumber = g.fullnumber AND m.serviceid = g.serviceid AND m.month <= g.month
    GROUP BY g.fullnumber, g.accountid, g.servicegroupid, g.serviceid, g.month)
  SELECT s.fullnumber, s.accountid, s.servicegroupid, s.serviceid, s.month, s.opening, s.charge, s.recalculation,
    s.credit_writeoff, s.payment, s.subsidy_payment, s.social_payment, s.benefit,
    s.opening + s.charge + s.recalculation + s.credit_writeoff - s.payment - s.subsidy_payment - s.social_payment,
    s.penalty, s.penalty_payment, s.off_opening, s.off_debit, s.off_credit, s.off_opening + s.off_debit - s.off_credit
  FROM s
$$;

-- The same over the whole period, one row an account number and service: the debt at the period's start, what moved
-- it in the period, the debt at its end.
CREATE FUNCTION reports.period_balances(p_numbers text[], p_start date, p_end date, p_services bigint[], p_combine boolean)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, serviceid bigint, opening numeric,
  charge numeric, recalculation numeric, credit_writeoff numeric, payment numeric, subsidy_payment numeric,
  social_payment numeric, benefit numeric, closing numeric, penalty numeric, penalty_payment numeric,
  off_opening numeric, off_debit numeric, off_credit numeric, off_closing numeric)
LANGUAGE sql STABLE AS $$
  SELECT b.fullnumber, b.accountid, b.servicegroupid, b.serviceid, (array_agg(b.opening ORDER BY b.month))[1],
    sum(b.charge), sum(b.recalculation), sum(b.credit_writeoff), sum(b.payment), sum(b.subsidy_payment),
    sum(b.social_payment), sum(b.benefit), (array_agg(b.closing ORDER BY b.month DESC))[1], sum(b.penalty),
    sum(b.penalty_payment), (array_agg(b.off_opening ORDER BY b.month))[1], sum(b.off_debit), sum(b.off_credit),
    (array_agg(b.off_closing ORDER BY b.month DESC))[1]
  FROM reports.month_balances($1, $2, $3, $4, $5) b
  GROUP BY 1, 2, 3, 4
$$;

-- An account number's debt by the month it was charged in, as the payments made up to the date leave it when they pay
-- the oldest months first: each month's charges and recalculations up to the last month given, what is left of them
-- (the services given, all for none).
CREATE FUNCTION reports.debt_months(p_fullnumber text, p_date date, p_last_month date, p_services bigint[])
RETURNS TABLE (month date, charge numeric, debt numeric)
LANGUAGE sql STABLE AS $$
  WITH v AS (
    SELECT date_trunc('month', v.date)::date AS month, v.kind, v.amount
    FROM public.account_full_numbers n JOIN reports.moves v ON v.accountid = n.accountid AND v.servicegroupid = n.servicegroupid
    WHERE n.fullnumber = $1 AND v.date <= $2 AND reports.is_realization(v.kind)
      AND (coalesce(cardinality($4), 0) = 0 OR v.serviceid = ANY ($4))),
  c AS (SELECT v.month, sum(v.amount) AS charge FROM v
        WHERE v.kind NOT LIKE '%payment' AND v.month <= $3 GROUP BY v.month),
  p AS (SELECT coalesce((SELECT -sum(v.amount) FROM v WHERE v.kind LIKE '%payment'), 0)
          - coalesce((SELECT sum(c.charge) FROM c WHERE c.charge < 0), 0) AS paid),
  o AS (SELECT c.month, c.charge, sum(c.charge) OVER (ORDER BY c.month) AS upto FROM c WHERE c.charge > 0)
  SELECT o.month, o.charge, least(o.charge, greatest(o.upto - p.paid, 0)) FROM o, p ORDER BY o.month
$$;

-- An account number's debt on a date (see debt_months) of the months from the first given to the last: the debt, the
-- months of it (those not paid in full), the first of them.
CREATE FUNCTION reports.account_debt(p_fullnumber text, p_date date, p_first_month date, p_last_month date, p_services bigint[])
RETURNS TABLE (debt numeric, debt_months integer, first_month date)
LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(d.debt), 0), count(*) FILTER (WHERE d.debt > 0)::integer, min(d.month) FILTER (WHERE d.debt > 0)
  FROM reports.debt_months($1, $2, $4, $5) d WHERE d.month >= date_trunc('month', $3)
$$;

-- The last month whose charge counts in a debt on the date: the month of the region's last charge date, or the one
-- before it when the last charge is not to count.
CREATE FUNCTION reports.last_debt_month(p_sourceid bigint, p_period_end date, p_include_last boolean)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT least(date_trunc('month', $2),
    date_trunc('month', coalesce((SELECT h.last_charge_date FROM settings.heat_regions h WHERE h.sourceid = $1),
      (SELECT max(h.last_charge_date) FROM settings.heat_regions h))) - CASE WHEN $3 THEN interval '0' ELSE interval '1 month' END)::date
$$;

-- An account's tenant, address parts, square and people on a date, as the reports print them.
CREATE FUNCTION reports.account_card(p_accountid bigint, p_date date)
RETURNS TABLE (fio text, surname text, name text, middlename text, address text, town text, street text, house text,
  flat text, square numeric, people integer, importednumber text)
LANGUAGE sql STABLE AS $$
  SELECT bank.account_fio(a.accountid), p.surname, p.name, p.middlename, a.addressobjectid,
    calculations.address_part(a.addressobjectid, 'town'), calculations.address_part(a.addressobjectid, 'street'),
    replace(calculations.address_part(a.addressobjectid, 'house'), 'д. ', ''),
    replace(calculations.address_part(a.addressobjectid, 'flat'), 'кв. ', ''),
    (SELECT d.square FROM public.account_periods d WHERE d.accountid = a.accountid AND $2 BETWEEN d.periodstartdate AND d.periodenddate
     ORDER BY d.periodstartdate DESC LIMIT 1),
    calculations.people(a.accountid, $2, $2), a.importednumber
  FROM public.accounts a
    LEFT JOIN LATERAL (SELECT x.* FROM public.flat_lodgers l JOIN public.physical_persons x ON x.physicalpersonid = l.physicalpersonid
      WHERE l.accountid = a.accountid ORDER BY l.period_start DESC LIMIT 1) p ON true
  WHERE a.accountid = $1
$$;

-- The last month anything moved on an account number (or the month given when nothing did): the end of an open
-- period.
CREATE FUNCTION reports.last_move_month(p_numbers text[], p_default date)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce(max(date_trunc('month', v.date))::date, date_trunc('month', $2)::date)
  FROM public.account_full_numbers n JOIN reports.moves v ON v.accountid = n.accountid AND v.servicegroupid = n.servicegroupid
  WHERE n.fullnumber = ANY ($1)
$$;

-- Trial balance (TrialBalanceView) -----------------------------------------------------------------------------------

CREATE TYPE reports.trial_balance_row AS (fullnumber text, accountid bigint, address text, town text, street text, house text, flat text, fio text,
  serviceid bigint, service_name text, opening_balance numeric, charge numeric, recalculation numeric, credit_writeoff numeric,
  total_charge numeric, payment numeric, social_payment numeric, total_payment numeric, closing_balance numeric,
  off_opening numeric, off_debit numeric, off_credit numeric, off_closing numeric);
-- The trial balance's rows: each account number of the address or address groups (of the heat region, its physical
-- persons, its houses of many flats or not) and each service given (hot water combined or not): its debt at the
-- period's start, charged, recalculated, written off, paid, its debt at the end; the off-balance debt when shown;
-- without the accounts whose debt did not move in the period when they are to be left out.
CREATE FUNCTION reports.trial_balance_rows(_periodstart date, _periodend date, _address text, _addressgroup text[],
  _physicalfilter text, _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean, _show_offbalance boolean,
  _except_account_without_moved_balance boolean, _multiflat_filter integer)
RETURNS SETOF reports.trial_balance_row LANGUAGE sql STABLE AS $$
  WITH a AS (SELECT * FROM reports.report_accounts(NULL, $3, $4, $6, $5, -1, $11, NULL, -1, $2)),
  b AS (SELECT * FROM reports.period_balances(ARRAY(SELECT a.fullnumber FROM a), $1, $2, $7, $8) b WHERE b.serviceid <> -1),
  moved AS (SELECT b.fullnumber FROM b GROUP BY b.fullnumber
    HAVING bool_or(b.charge <> 0 OR b.recalculation <> 0 OR b.credit_writeoff <> 0 OR b.payment <> 0 OR b.subsidy_payment <> 0
      OR b.social_payment <> 0))
  SELECT b.fullnumber, b.accountid, c.address, c.town, c.street, c.house, c.flat, c.fio, b.serviceid,
    reports.service_name(b.serviceid), b.opening, b.charge, b.recalculation, b.credit_writeoff,
    b.charge + b.recalculation + b.credit_writeoff, b.payment, b.subsidy_payment + b.social_payment,
    b.payment + b.subsidy_payment + b.social_payment, b.closing,
    CASE WHEN $9 THEN b.off_opening ELSE 0 END, CASE WHEN $9 THEN b.off_debit ELSE 0 END,
    CASE WHEN $9 THEN b.off_credit ELSE 0 END, CASE WHEN $9 THEN b.off_closing ELSE 0 END
  FROM b CROSS JOIN LATERAL reports.account_card(b.accountid, $2) c
  WHERE NOT $10 OR b.fullnumber IN (SELECT moved.fullnumber FROM moved)
  ORDER BY c.address, b.fullnumber, reports.service_name(b.serviceid)
$$;

-- The totals of the trial balance (итоговая): the accounts counted and the sums of their rows.
CREATE FUNCTION reports.getbalance_total(_periodstart date, _periodend date, _address text, _addressgroup text[],
  _physicalfilter text, _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean, _show_offbalance boolean,
  _except_account_without_moved_balance boolean, _multiflat_filter integer)
RETURNS TABLE (accounts_count bigint, opening_balance numeric, charge numeric, recalculation numeric, credit_writeoff numeric,
  total_charge numeric, payment numeric, social_payment numeric, total_payment numeric, closing_balance numeric,
  off_opening numeric, off_debit numeric, off_credit numeric, off_closing numeric)
LANGUAGE sql STABLE AS $$
  SELECT count(DISTINCT r.fullnumber), coalesce(sum(r.opening_balance), 0), coalesce(sum(r.charge), 0),
    coalesce(sum(r.recalculation), 0), coalesce(sum(r.credit_writeoff), 0), coalesce(sum(r.total_charge), 0),
    coalesce(sum(r.payment), 0), coalesce(sum(r.social_payment), 0), coalesce(sum(r.total_payment), 0),
    coalesce(sum(r.closing_balance), 0), coalesce(sum(r.off_opening), 0), coalesce(sum(r.off_debit), 0),
    coalesce(sum(r.off_credit), 0), coalesce(sum(r.off_closing), 0)
  FROM reports.trial_balance_rows($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) r
$$;

-- By account (по лицевым счетам), with its address for a subgrouping by house.
CREATE FUNCTION reports.getbalance_account(_periodstart date, _periodend date, _address text, _addressgroup text[],
  _physicalfilter text, _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean, _show_offbalance boolean,
  _except_account_without_moved_balance boolean, _multiflat_filter integer)
RETURNS TABLE (fullnumber text, accountid bigint, address text, town text, street text, house text, flat text, fio text,
  opening_balance numeric, charge numeric, recalculation numeric, credit_writeoff numeric, total_charge numeric,
  payment numeric, social_payment numeric, total_payment numeric, closing_balance numeric, off_opening numeric,
  off_debit numeric, off_credit numeric, off_closing numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, r.accountid, r.address, r.town, r.street, r.house, r.flat, r.fio, sum(r.opening_balance), sum(r.charge),
    sum(r.recalculation), sum(r.credit_writeoff), sum(r.total_charge), sum(r.payment), sum(r.social_payment),
    sum(r.total_payment), sum(r.closing_balance), sum(r.off_opening), sum(r.off_debit), sum(r.off_credit), sum(r.off_closing)
  FROM reports.trial_balance_rows($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) r
  GROUP BY 1, 2, 3, 4, 5, 6, 7, 8
  ORDER BY r.address, r.fullnumber
$$;

-- The totals with a line an account (итоговая, субгруппировка по лицевым).
CREATE FUNCTION reports.getbalance_total_byaccount(_periodstart date, _periodend date, _address text, _addressgroup text[],
  _physicalfilter text, _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean, _show_offbalance boolean,
  _except_account_without_moved_balance boolean, _multiflat_filter integer)
RETURNS TABLE (fullnumber text, fio text, address text, opening_balance numeric, total_charge numeric, total_payment numeric,
  closing_balance numeric, off_closing numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, r.fio, r.address, r.opening_balance, r.total_charge, r.total_payment, r.closing_balance, r.off_closing
  FROM reports.getbalance_account($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) r
$$;

-- By service (по услугам).
CREATE FUNCTION reports.getbalance_service(_periodstart date, _periodend date, _address text, _addressgroup text[],
  _physicalfilter text, _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean, _show_offbalance boolean,
  _except_account_without_moved_balance boolean, _multiflat_filter integer)
RETURNS TABLE (serviceid bigint, service_name text, accounts_count bigint, opening_balance numeric, charge numeric,
  recalculation numeric, credit_writeoff numeric, total_charge numeric, payment numeric, social_payment numeric,
  total_payment numeric, closing_balance numeric, off_opening numeric, off_debit numeric, off_credit numeric, off_closing numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.serviceid, r.service_name, count(DISTINCT r.fullnumber), sum(r.opening_balance), sum(r.charge), sum(r.recalculation),
    sum(r.credit_writeoff), sum(r.total_charge), sum(r.payment), sum(r.social_payment), sum(r.total_payment),
    sum(r.closing_balance), sum(r.off_opening), sum(r.off_debit), sum(r.off_credit), sum(r.off_closing)
  FROM reports.trial_balance_rows($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) r
  GROUP BY 1, 2
  ORDER BY 2
$$;

-- By account and service (по лицевым счетам и по услуге; по домам и услугам).
CREATE FUNCTION reports.getbalance_accountservice(_periodstart date, _periodend date, _address text, _addressgroup text[],
  _physicalfilter text, _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean, _show_offbalance boolean,
  _except_account_without_moved_balance boolean, _multiflat_filter integer)
RETURNS SETOF reports.trial_balance_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.trial_balance_rows($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11)
$$;

-- An account's charges and payments (InquiryChargePaymentView, ChargePaymentByMonthView, PaymentRegisterView) ------

-- The statement of an account's numbers by month and service (the services given, the hot water combined or not)
-- over the period: the debt at the month's start, charged, recalculated, written off, paid (by the payer, by the
-- social office into the realization, as social payments), the benefits, the debt at its end, the penalty charged and
-- paid, the off-balance debt when shown; with the tenant, the square and the people at the period's end.
CREATE TYPE reports.inquiry_row AS ("monthYear" date, fullnumber text, serviceid bigint, service_name text,
  mb_openingbalance numeric, mb_charge numeric, mb_recalculation numeric, credit_writeoff numeric, totalcharge numeric,
  mb_payment numeric, mb_subsidy_payment numeric, mb_socialpayment numeric, totalpayment numeric, mb_benefit numeric,
  mb_closingbalance numeric, penalty numeric, penalty_payment numeric, offopeningbalance numeric, offdebit numeric,
  offcredit numeric, offclosingbalance numeric, fio text, account_importednumber text, square numeric,
  account_registration integer);

CREATE FUNCTION reports.get_inquiry_charge_payment_byaccount(_accountfullnumbers text[], _show_offbalance boolean,
  _combine_hot_water boolean, _periodstart date, _periodend date, _serviceid bigint[])
RETURNS SETOF reports.inquiry_row LANGUAGE sql STABLE AS $$
  SELECT b.month, b.fullnumber, b.serviceid, reports.service_name(b.serviceid), b.opening, b.charge, b.recalculation,
    b.credit_writeoff, b.charge + b.recalculation + b.credit_writeoff, b.payment, b.subsidy_payment, b.social_payment,
    b.payment + b.subsidy_payment + b.social_payment, b.benefit, b.closing, b.penalty, b.penalty_payment,
    CASE WHEN $2 THEN b.off_opening ELSE 0 END, CASE WHEN $2 THEN b.off_debit ELSE 0 END,
    CASE WHEN $2 THEN b.off_credit ELSE 0 END, CASE WHEN $2 THEN b.off_closing ELSE 0 END,
    c.fio, c.importednumber, c.square, c.people
  FROM (SELECT ARRAY(SELECT lpad(trim(x), 12, '0') FROM unnest($1) x) AS numbers) n
    CROSS JOIN LATERAL reports.month_balances(n.numbers, $4, $5, $6, $3) b
    CROSS JOIN LATERAL reports.account_card(b.accountid, least($5, reports.last_move_month(n.numbers, $5) + interval '1 month - 1 day')::date) c
  ORDER BY b.month, b.fullnumber, b.serviceid = -1, reports.service_name(b.serviceid)
$$;

-- The same a month, the services summed.
CREATE FUNCTION reports.get_inquiry_charge_payment_byaccount_bymonth(_accountfullnumbers text[], _show_offbalance boolean,
  _combine_hot_water boolean, _periodstart date, _periodend date, _serviceid bigint[])
RETURNS SETOF reports.inquiry_row LANGUAGE sql STABLE AS $$
  SELECT r."monthYear", r.fullnumber, NULL::bigint, '', sum(r.mb_openingbalance), sum(r.mb_charge), sum(r.mb_recalculation),
    sum(r.credit_writeoff), sum(r.totalcharge), sum(r.mb_payment), sum(r.mb_subsidy_payment), sum(r.mb_socialpayment),
    sum(r.totalpayment), sum(r.mb_benefit), sum(r.mb_closingbalance), sum(r.penalty), sum(r.penalty_payment),
    sum(r.offopeningbalance), sum(r.offdebit), sum(r.offcredit), sum(r.offclosingbalance), r.fio, r.account_importednumber,
    r.square, r.account_registration
  FROM reports.get_inquiry_charge_payment_byaccount($1, $2, $3, $4, $5, $6) r
  GROUP BY r."monthYear", r.fullnumber, r.fio, r.account_importednumber, r.square, r.account_registration
  ORDER BY 1, 2
$$;

-- The structure of an account number's debt (scope 1, the realization) by the month charged, as 500's debt structure
-- counts it (each payment pays the month it is for): charged, paid, left; the debt moved off the balance in the month
-- and back; the months of the period (to the last one anything moved in), by service or the services summed.
CREATE FUNCTION reports.get_ds_by_account(_accountid bigint, _servicegroupid bigint, "_scopeId" bigint, _is_aggregate boolean,
  _periodstart date, _periodend date, _serviceid bigint[])
RETURNS TABLE (ds_month date, ds_period text, ds_service text, ds_debit numeric, ds_credit numeric, ds_balance numeric,
  ds_zab_debit numeric, ds_zab_credit numeric, ds_balance_with_zab numeric)
LANGUAGE sql STABLE AS $$
  WITH n AS (SELECT ARRAY(SELECT f.fullnumber FROM public.account_full_numbers f WHERE f.accountid = $1 AND f.servicegroupid = $2) AS numbers),
  d AS (
    SELECT x.serviceid, x.month, x.charge, x.payment, 0::numeric AS off_debit, 0::numeric AS off_credit
    FROM n, bank.account_debt_structure($1, $2, least($6, reports.last_move_month(n.numbers, $6))) x
    UNION ALL
    SELECT v.serviceid, date_trunc('month', v.date)::date, 0, 0, greatest(v.amount, 0), greatest(-v.amount, 0)
    FROM reports.moves v WHERE v.accountid = $1 AND v.servicegroupid = $2 AND v.kind = 'off_balance'),
  s AS (
    SELECT d.month, CASE WHEN $4 THEN '' ELSE reports.service_name(d.serviceid) END AS service, sum(d.charge) AS charge,
      sum(d.payment) AS payment, sum(d.off_debit) AS off_debit, sum(d.off_credit) AS off_credit
    FROM d WHERE d.month BETWEEN date_trunc('month', $5) AND $6 AND (coalesce(cardinality($7), 0) = 0 OR d.serviceid = ANY ($7))
    GROUP BY 1, 2)
  SELECT s.month, to_char(s.month, 'MM.YYYY'), s.service, s.charge, s.payment, s.charge - s.payment, s.off_debit, s.off_credit,
    s.charge - s.payment + s.off_debit - s.off_credit
  FROM s WHERE s.charge <> 0 OR s.payment <> 0 OR s.off_debit <> 0 OR s.off_credit <> 0
  ORDER BY s.month, s.service
$$;

-- The charges and payments of the accounts at an address or address group (of the heat region, its physical persons)
-- by account, service and month of the period.
CREATE FUNCTION reports.get_charge_payment4account_service_month(_address text, _addressgroup text, _periodstart date,
  _periodend date, _physicalfilter text, _sourceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, month date, service_name text, opening_balance numeric, charge numeric,
  recalculation numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT b.fullnumber, c.address, c.fio, b.month, reports.service_name(b.serviceid), b.opening, b.charge,
    b.recalculation + b.credit_writeoff, b.payment + b.subsidy_payment + b.social_payment, b.closing
  FROM reports.month_balances(ARRAY(SELECT a.fullnumber FROM reports.report_accounts(NULL, $1, ARRAY[$2], $6, $5, -1, -1,
    NULL, -1, $4) a), $3, $4, NULL, false) b
    CROSS JOIN LATERAL reports.account_card(b.accountid, $4) c
  WHERE b.serviceid <> -1
  ORDER BY c.address, b.fullnumber, reports.service_name(b.serviceid), b.month
$$;

-- What an account number was charged for the month (charges and recalculations): the amount a payment for it takes.
CREATE FUNCTION reports.get_charge4account(_accountid bigint, _servicegroupid bigint, _month date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(v.amount), 0)::numeric(14,2) FROM reports.moves v
  WHERE v.accountid = $1 AND v.servicegroupid = $2 AND v.kind IN ('charge', 'recalculation', 'credit_writeoff')
    AND date_trunc('month', v.date) = date_trunc('month', $3)
$$;

-- Bills (BillView, ServiceUsageVolumesView) ---------------------------------------------------------------------------

-- Whether an account gets its bills by e-mail only (its additional attribute «Получать квитанции только электронно»
-- set on the date).
CREATE FUNCTION reports.is_electronic_bill(p_accountid bigint, p_date date)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM public.account_additional_values v
    JOIN public.account_additional_parameters p ON p.account_additional_parameter_id = v.account_additional_parameter_id
    WHERE v.accountid = $1 AND p.namefull = 'Получать квитанции только электронно' AND $2 BETWEEN v.periodstartdate AND v.periodenddate
      AND lower(v.value) IN ('1', 'true', 'да'))
$$;

-- The bills of a month: the account numbers the filters pick (see report_accounts; open or closed on the month's
-- last day; sent on paper or by e-mail: 'Бумажный', 'Электронный', else all), without those of the addresses the heat
-- region's bill settings leave out when they are to be left out, without the bills with nothing to pay unless they
-- are included, without those overpaid that nothing moved unless they are kept; with the account's debt at the
-- month's end before it (its months: those not paid in full). Each with its totals of the month.
CREATE FUNCTION reports.bill_accounts(p_fullnumbers text[], p_address text, p_group text, p_month date, p_sourceid bigint,
  p_include_null boolean, p_exclusion boolean, p_exclude_without_change boolean, p_status text, p_send_way text)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, sourceid bigint, opening numeric, charge numeric,
  recalculation numeric, payment numeric, closing numeric, penalty numeric, penalty_payment numeric, debt numeric,
  debt_months integer)
LANGUAGE sql STABLE AS $$
  WITH e AS (SELECT (date_trunc('month', $4) + interval '1 month - 1 day')::date AS month_end),
  a AS (
    SELECT a.* FROM e CROSS JOIN reports.report_accounts($1, $2, ARRAY[$3], $5, NULL, -1, -1, $9, -1, e.month_end) a
    WHERE CASE $10 WHEN 'Бумажный' THEN NOT reports.is_electronic_bill(a.accountid, e.month_end)
            WHEN 'Электронный' THEN reports.is_electronic_bill(a.accountid, e.month_end) ELSE true END
      AND NOT ($7 AND EXISTS (SELECT 1 FROM settings.exclusion_address_source_links x
        WHERE x.sourceid = a.sourceid AND calculations.is_under(a.addressobjectid, x.addressobjectid)))),
  b AS (
    SELECT b.fullnumber, b.accountid, b.servicegroupid, sum(b.opening) FILTER (WHERE b.serviceid <> -1) AS opening,
      sum(b.charge) AS charge, sum(b.recalculation + b.credit_writeoff) AS recalculation,
      sum(b.payment + b.subsidy_payment + b.social_payment) AS payment, sum(b.closing) FILTER (WHERE b.serviceid <> -1) AS closing,
      sum(b.penalty) AS penalty, sum(b.penalty_payment) AS penalty_payment
    FROM e CROSS JOIN reports.period_balances(ARRAY(SELECT a.fullnumber FROM a), $4, e.month_end, NULL, false) b
    GROUP BY 1, 2, 3)
  SELECT a.fullnumber, a.accountid, a.servicegroupid, a.sourceid, coalesce(b.opening, 0), coalesce(b.charge, 0),
    coalesce(b.recalculation, 0), coalesce(b.payment, 0), coalesce(b.closing, 0), coalesce(b.penalty, 0),
    coalesce(b.penalty_payment, 0), d.debt, d.debt_months
  FROM e CROSS JOIN a LEFT JOIN b ON b.fullnumber = a.fullnumber
    CROSS JOIN LATERAL reports.account_debt(a.fullnumber, (SELECT e.month_end FROM e), '1900-01-01',
      (date_trunc('month', $4) - interval '1 month')::date, NULL) d
  WHERE ($6 OR coalesce(b.closing, 0) <> 0 OR coalesce(b.charge, 0) <> 0)
    AND NOT ($8 AND coalesce(b.closing, 0) < 0 AND coalesce(b.charge, 0) = 0 AND coalesce(b.recalculation, 0) = 0
      AND coalesce(b.payment, 0) = 0)
$$;

-- The lines of the bills of a month: each account number and service (the hot water's parts as one when grouped):
-- what it was charged by (the volume, the rate, the quota, the people, the square of the month's charge lines), the
-- debt at the month's start, charged, recalculated, paid, the debt at its end.
CREATE TYPE reports.bill_line AS ("bill_accountId" bigint, fullnumber text, serviceid bigint, service_name text,
  service_unit text, rate_unit text, volume numeric, rate numeric, quota numeric, quota_name text, people integer,
  square numeric, opening_balance numeric, charge numeric, recalculation numeric, total_charge numeric, payment numeric,
  closing_balance numeric);

CREATE FUNCTION reports.bill_lines(p_numbers text[], p_month date, p_grouping boolean)
RETURNS SETOF reports.bill_line LANGUAGE sql STABLE AS $$
  WITH b AS (SELECT * FROM reports.period_balances($1, $2, (date_trunc('month', $2) + interval '1 month - 1 day')::date, NULL, $3) b
             WHERE b.serviceid <> -1),
  c AS (
    SELECT n.fullnumber, reports.shown_service(c.serviceid, $3) AS serviceid, sum(c.service_quantity) AS volume,
      max(c.rate) AS rate, max(c.quota_quantity) AS quota, max(c.quota_name) AS quota_name, max(c.people_number) AS people,
      max(c.square) AS square
    FROM public.account_full_numbers n JOIN calculations.charges c ON c.accountid = n.accountid AND c.servicegroupid = n.servicegroupid
    WHERE n.fullnumber = ANY ($1) AND c.transactiontypeid = 1 AND c.date = date_trunc('month', $2)
    GROUP BY 1, 2)
  SELECT b.accountid, b.fullnumber, b.serviceid, s.name, s.service_unit, s.rate_unit, c.volume, c.rate, c.quota, c.quota_name,
    c.people, c.square, b.opening, b.charge, b.recalculation + b.credit_writeoff, b.charge + b.recalculation + b.credit_writeoff,
    b.payment + b.subsidy_payment + b.social_payment, b.closing
  FROM b LEFT JOIN c ON c.fullnumber = b.fullnumber AND c.serviceid = b.serviceid
    LEFT JOIN public.services s ON s.service_id = b.serviceid
  ORDER BY b.fullnumber, s.name
$$;

-- The bill's own lines of an account number: its account, tenant, address and the month's totals; to pay: the debt at
-- the month's end and the penalty charged in it.
CREATE TYPE reports.bill_account AS ("bill_accountId" bigint, fullnumber text, fullnumberformatted text, fio text,
  address text, town text, street text, house text, flat text, month date, square numeric, people integer,
  opening_balance numeric, charge numeric, recalculation numeric, payment numeric, closing_balance numeric, penalty numeric,
  penalty_payment numeric, to_pay numeric, debt numeric, debt_months integer, company_name text, bill_message text,
  qr_text text);

CREATE FUNCTION reports.bill_account_rows(p_fullnumbers text[], p_address text, p_group text, p_month date, p_sourceid bigint,
  p_include_null boolean, p_exclusion boolean, p_exclude_without_change boolean, p_status text, p_send_way text,
  p_fio_visible boolean)
RETURNS SETOF reports.bill_account LANGUAGE sql STABLE AS $$
  SELECT b.accountid, b.fullnumber, to_char(b.fullnumber::bigint, 'FM' || n.mask), CASE WHEN $11 THEN c.fio ELSE '' END,
    c.address, c.town, c.street, c.house, c.flat, date_trunc('month', $4)::date, c.square, c.people, b.opening, b.charge,
    b.recalculation, b.payment, b.closing, b.penalty, b.penalty_payment, greatest(b.closing, 0) + b.penalty - b.penalty_payment,
    b.debt, b.debt_months, h.composite_name, (SELECT g.settingvalue FROM settings.setting_get(b.sourceid, 'BillMessage', $4, b.servicegroupid) g),
    format('ST00012|Name=%s|PersAcc=%s|Sum=%s|Purpose=%s', o.company_full_name, b.fullnumber,
      (greatest(b.closing, 0) * 100)::bigint, to_char($4, 'MM.YYYY'))
  FROM reports.bill_accounts($1, $2, $3, $4, $5, $6, $7, $8, $9, $10) b
    JOIN public.account_full_numbers n ON n.fullnumber = b.fullnumber
    JOIN settings.heat_regions h ON h.sourceid = b.sourceid JOIN settings.companies o ON o.companyid = h.companyid
    CROSS JOIN LATERAL reports.account_card(b.accountid, (date_trunc('month', $4) + interval '1 month - 1 day')::date) c
  ORDER BY c.address, b.fullnumber
$$;

-- The bills of a month for the report viewer: a row each account number and service, the account's lines repeated on
-- each; only the debtors' bills ('Долговые квитанции': a debt of the amount and months given at least before the
-- month) or only the others ('Обычные квитанции'), else all.
CREATE FUNCTION reports.getbill_aggregation(_accountfullnumbers text[], _address text, _addressgroup text, _month date,
  _isgroupingservice boolean, _isincludenull boolean, _isexclusionaddress boolean, _isexcludewithoutchange boolean,
  _isxml boolean, _sourceid bigint, _debtaccount text, _debtamount numeric, _debtmonth bigint, _is_fio_visible boolean)
RETURNS TABLE ("bill_accountId" bigint, fullnumber text, fullnumberformatted text, fio text, address text, town text,
  street text, house text, flat text, month date, square numeric, people integer, opening_balance numeric, charge numeric,
  recalculation numeric, payment numeric, closing_balance numeric, penalty numeric, to_pay numeric, debt numeric,
  debt_months integer, company_name text, bill_message text, serviceid bigint, service_name text, service_unit text,
  volume numeric, rate numeric, quota numeric, service_opening numeric, service_charge numeric, service_recalculation numeric,
  service_total numeric, service_payment numeric, service_closing numeric)
LANGUAGE sql STABLE AS $$
  WITH a AS (
    SELECT * FROM reports.bill_account_rows($1, $2, $3, $4, $10, $6, $7, $8, NULL, NULL, $14) a
    WHERE CASE coalesce($11, '') WHEN '' THEN true
      WHEN 'Обычные квитанции' THEN NOT (a.debt >= $12 AND a.debt_months >= $13) ELSE a.debt >= $12 AND a.debt_months >= $13 END)
  SELECT a."bill_accountId", a.fullnumber, a.fullnumberformatted, a.fio, a.address, a.town, a.street, a.house, a.flat, a.month,
    a.square, a.people, a.opening_balance, a.charge, a.recalculation, a.payment, a.closing_balance, a.penalty, a.to_pay, a.debt,
    a.debt_months, a.company_name, a.bill_message, l.serviceid, l.service_name, l.service_unit, l.volume, l.rate, l.quota,
    l.opening_balance, l.charge, l.recalculation, l.total_charge, l.payment, l.closing_balance
  FROM a JOIN reports.bill_lines(ARRAY(SELECT a.fullnumber FROM a), $4, $5) l ON l.fullnumber = a.fullnumber
  ORDER BY a.address, a.fullnumber, l.service_name
$$;

-- The bills' accounts for the bills with a QR code (a row an account number).
CREATE FUNCTION reports.getbill_account(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean, _isincludenull boolean, _isexclusionaddress boolean, _isexcludewithoutchange boolean,
  _account_status text, _send_way text, _is_fio_visible boolean)
RETURNS SETOF reports.bill_account LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.bill_account_rows($3, $1, $2, $4, NULL, $6, $7, $8, $9, $10, $11)
$$;

-- The bills' service lines (a row an account number and service); with the debt of each service (A5), and from 05.2020
-- with the quota, the people and the square they were charged by.
CREATE FUNCTION reports.getbill_service(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS SETOF reports.bill_line LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.bill_lines(ARRAY(SELECT a.fullnumber FROM reports.report_accounts($3, $1, ARRAY[$2], 0, NULL, -1, -1, NULL, -1, $4) a),
    $4, $5) l
$$;

CREATE FUNCTION reports.getbill_service_with_debt_balance(_address text, _addressgroup text, _accountfullnumbers text[],
  _month date, _isgroupingservice boolean)
RETURNS SETOF reports.bill_line LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.getbill_service($1, $2, $3, $4, $5)
$$;

CREATE FUNCTION reports.getbill_service_052020(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS SETOF reports.bill_line LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.getbill_service($1, $2, $3, $4, $5)
$$;

-- The bills' accounts at an address, address group or of the numbers given (every heat region): their numbers.
CREATE FUNCTION reports.bill_numbers(p_fullnumbers text[], p_address text, p_group text, p_month date)
RETURNS text[] LANGUAGE sql STABLE AS $$
  SELECT ARRAY(SELECT a.fullnumber FROM reports.report_accounts($1, $2, ARRAY[$3], 0, NULL, -1, -1, NULL, -1, $4) a)
$$;

-- The house counters (ОДПУ) of the bills' houses: for each account number and house counter of its house (of the
-- service's hot water parts as hot water when grouped), the house's consumption of the month, what its flats were
-- charged (their volumes), the common property's part (the difference), the house's common square and the account's.
CREATE TYPE reports.bill_opu AS ("bill_accountId" bigint, fullnumber text, serviceid bigint, service_name text,
  service_unit text, counter_name text, counter_number text, house_address text, house_volume numeric, flats_volume numeric,
  common_volume numeric, house_common_square numeric, account_square numeric);

CREATE FUNCTION reports.getbill_opu(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS SETOF reports.bill_opu LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $4)::date AS ms, (date_trunc('month', $4) + interval '1 month - 1 day')::date AS me),
  k AS (
    SELECT n.fullnumber, n.accountid, a.addressobjectid AS account_address, c.counterid, c.serviceid, c.name, c.number,
      x.addressobjectid AS covered, public.counter_volume(c.counterid, m.ms, m.me) AS volume
    FROM m CROSS JOIN public.account_full_numbers n JOIN public.accounts a ON a.accountid = n.accountid
      JOIN public.house_service_addresses x ON calculations.is_under(a.addressobjectid, x.addressobjectid)
      JOIN public.counters c ON c.houseserviceid = x.houseserviceid
    WHERE n.fullnumber = ANY (reports.bill_numbers($3, $1, $2, $4)) AND x.periodstartdate <= m.me AND x.periodenddate >= m.ms
      AND c.periodstartdate <= m.me AND c.periodenddate >= m.ms)
  SELECT k.accountid, k.fullnumber, reports.shown_service(k.serviceid, $5), reports.service_name(reports.shown_service(k.serviceid, $5)),
    s.service_unit, k.name, k.number, k.covered, round(coalesce(k.volume, 0), 3), f.volume, round(coalesce(k.volume, 0) - f.volume, 3),
    (SELECT h.square_common_estate FROM public.address_house_details h WHERE calculations.is_under(k.covered, h.addressobjectid)
       AND m.me BETWEEN h.periodstartdate AND h.periodenddate ORDER BY length(h.addressobjectid) DESC LIMIT 1),
    c.square
  FROM m CROSS JOIN k JOIN public.services s ON s.service_id = k.serviceid
    CROSS JOIN LATERAL (SELECT coalesce(sum(l.service_quantity), 0) AS volume FROM calculations.charges l
      JOIN public.accounts o ON o.accountid = l.accountid
      WHERE calculations.is_under(o.addressobjectid, k.covered) AND l.serviceid = k.serviceid AND l.transactiontypeid = 1
        AND l.date = m.ms) f
    CROSS JOIN LATERAL reports.account_card(k.accountid, m.me) c
  ORDER BY k.fullnumber, k.name
$$;

CREATE FUNCTION reports.getbill_opu_201902(_address text, _addressgroup text, _accountfullnumbers text[], _month date)
RETURNS SETOF reports.bill_opu LANGUAGE sql STABLE AS $$ SELECT * FROM reports.getbill_opu($1, $2, $3, $4, false) $$;

CREATE FUNCTION reports.getbill_opu_201903(_address text, _addressgroup text, _accountfullnumbers text[], _month date)
RETURNS SETOF reports.bill_opu LANGUAGE sql STABLE AS $$ SELECT * FROM reports.getbill_opu($1, $2, $3, $4, false) $$;

-- The flat counters of the bills' accounts (the water ones only, for the water bills): each counter at work in the
-- month with its reading before the month, its last reading in it and the consumption between (by its share charged).
CREATE TYPE reports.bill_counter AS ("bill_accountId" bigint, fullnumber text, serviceid bigint, service_name text,
  service_unit text, counter_name text, counter_number text, previous_date date, previous_value numeric, last_date date,
  last_value numeric, volume numeric);

CREATE FUNCTION reports.bill_counters(p_numbers text[], p_month date, p_water_only boolean)
RETURNS SETOF reports.bill_counter LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $2)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me)
  SELECT n.accountid, n.fullnumber, c.serviceid, s.name, s.service_unit, c.name, c.number, p.date, p.value, r.date, r.value,
    coalesce(round(public.counter_volume(c.counterid, m.ms, m.me), 3), 0)
  FROM m CROSS JOIN public.account_full_numbers n JOIN public.counters c ON c.accountid = n.accountid
    JOIN public.services s ON s.service_id = c.serviceid
    LEFT JOIN LATERAL (SELECT g.date, g.value FROM public.counter_registrations g WHERE g.counterid = c.counterid AND g.date < m.ms
      ORDER BY g.date DESC LIMIT 1) p ON true
    LEFT JOIN LATERAL (SELECT g.date, g.value FROM public.counter_registrations g WHERE g.counterid = c.counterid
      AND g.date BETWEEN m.ms AND m.me ORDER BY g.date DESC LIMIT 1) r ON true
  WHERE n.fullnumber = ANY ($1) AND c.periodstartdate <= m.me AND c.periodenddate >= m.ms
    AND NOT ($3 AND s.service_unit <> 'м3')
  ORDER BY n.fullnumber, s.name, c.name
$$;

CREATE FUNCTION reports.getbill_counter(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS SETOF reports.bill_counter LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.bill_counters(reports.bill_numbers($3, $1, $2, $4), $4, false)
$$;

CREATE FUNCTION reports.getbill_counter_water(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS SETOF reports.bill_counter LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.bill_counters(reports.bill_numbers($3, $1, $2, $4), $4, true)
$$;

-- The recalculations booked in the bills' month: each account number's service, the month recalculated, the kind and
-- reason of the recalculation, the amount.
CREATE FUNCTION reports.getbill_recalculation(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS TABLE ("bill_accountId" bigint, fullnumber text, serviceid bigint, service_name text, target_month date,
  recalculation_type text, recalculation_reason text, note text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT v.accountid, n.fullnumber, reports.shown_service(v.serviceid, $5), reports.service_name(reports.shown_service(v.serviceid, $5)),
    v.target_month, coalesce(t.name, ''), coalesce(o.name, ''), coalesce(r.note, ''), sum(v.amount)
  FROM public.account_full_numbers n JOIN reports.moves v ON v.accountid = n.accountid AND v.servicegroupid = n.servicegroupid
    LEFT JOIN registers.transaction_registers r ON r.transactionregisterid = v.registerid
    LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = v.registerid
    LEFT JOIN registers.recalculation_types t ON t.recalculationtypeid = d.recalculationtypeid
    LEFT JOIN registers.recalculation_reasons o ON o.recalculationreasonid = d.recalculationreasonid
  WHERE n.fullnumber = ANY (reports.bill_numbers($3, $1, $2, $4)) AND v.kind IN ('recalculation', 'credit_writeoff')
    AND date_trunc('month', v.date) = date_trunc('month', $4)
  GROUP BY 1, 2, 3, 4, 5, 6, 7, 8
  ORDER BY 2, 4, 5
$$;

-- The debt of the bills' accounts by the month it was charged in, at the end of the bills' month (the oldest months
-- paid first): the months not paid in full, charged and left.
CREATE FUNCTION reports.getbill_debt_balance(_address text, _addressgroup text, _accountfullnumbers text[], _month date,
  _isgroupingservice boolean)
RETURNS TABLE ("bill_accountId" bigint, fullnumber text, debt_month date, charge numeric, debt numeric)
LANGUAGE sql STABLE AS $$
  SELECT n.accountid, n.fullnumber, d.month, d.charge, d.debt
  FROM public.account_full_numbers n
    CROSS JOIN LATERAL reports.debt_months(n.fullnumber, (date_trunc('month', $4) + interval '1 month - 1 day')::date, $4, NULL) d
  WHERE n.fullnumber = ANY (reports.bill_numbers($3, $1, $2, $4)) AND d.debt > 0
  ORDER BY 2, 3
$$;

-- The value of the heat region's bill setting (category BILL) in force on the date whose short name is the column's, the
-- case and underscores aside (bill_details: BillDetails), the region's own before a service group's.
CREATE FUNCTION reports.bill_setting(p_sourceid bigint, p_column text, p_date date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT v.settingvalue FROM settings.setting_types t
    JOIN LATERAL (SELECT x.settingvalue FROM settings.setting_values x WHERE x.settingid = t.settingid AND x.valuedate <= $3
      ORDER BY x.valuedate DESC LIMIT 1) v ON true
  WHERE t.categoryid = 'BILL' AND t.sourceid = $1 AND lower(replace(t.nameshort, '_', '')) = replace($2, '_', '')
  ORDER BY t.servicegroupid NULLS FIRST LIMIT 1
$$;

-- The heat region's bill settings in force on the date, one row, a column a setting (null where none is set): the
-- supplier's branch, its details, the region's full name (DebtorInventoryView's title reads these), the bill's message.
CREATE FUNCTION reports.getbill_setting_source(_periodstart date, _sourceid bigint)
RETURNS TABLE (bill_provider_filial text, bill_details text, bill_heatregion_full_name text, bill_message text)
LANGUAGE sql STABLE AS $$
  SELECT reports.bill_setting($2, 'bill_provider_filial', $1), reports.bill_setting($2, 'bill_details', $1),
    reports.bill_setting($2, 'bill_heatregion_full_name', $1), reports.bill_setting($2, 'bill_message', $1)
$$;

-- The houses of the bills' accounts that have no rate of the service (the base of the hot water grouped) on a day of
-- the period: the bills cannot group the hot water there.
CREATE FUNCTION reports.getbill_househasnotgroupingrate(_accountfullnumbers text[], _address text, _addressgroup text,
  _periodstart date, _periodend date, _serviceid bigint)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT h.addressobjectid
  FROM public.accounts a JOIN public.address_objects h ON calculations.is_under(a.addressobjectid, h.addressobjectid) AND h.type IN (123, 126)
  WHERE a.accountid IN (SELECT n.accountid FROM public.account_full_numbers n WHERE n.fullnumber = ANY (reports.bill_numbers($1, $2, $3, $5)))
    AND (public.get_rate_quantity(h.addressobjectid, $6, $4) = 0 OR public.get_rate_quantity(h.addressobjectid, $6, $5) = 0)
  ORDER BY 1
$$;

-- The bill of an account's one-off service (ServiceUsageVolumesView): the volumes entered for it in the month, each at
-- its rate, with the account's lines (as getbill_aggregation); the other filters are those of the bills.
CREATE FUNCTION reports.getbilloneshot_aggregation(_accountfullnumbers text[], _address text, _companypath text,
  _periodstart date, _iswithoutgroupmember boolean, _isincludenull boolean, _isexclusionaddress boolean,
  _isexcludewithoutchange boolean, _isxml boolean, _heatregionid bigint)
RETURNS TABLE ("bill_accountId" bigint, fullnumber text, fullnumberformatted text, fio text, address text, month date,
  company_name text, serviceid bigint, service_name text, service_unit text, usage_date date, volume numeric, rate numeric,
  amount numeric, total numeric)
LANGUAGE sql STABLE AS $$
  SELECT a."bill_accountId", a.fullnumber, a.fullnumberformatted, a.fio, a.address, a.month, a.company_name, u.serviceid, s.name,
    s.service_unit, u.date, u.value, u.rate, round(u.value * u.rate, 2),
    sum(round(u.value * u.rate, 2)) OVER (PARTITION BY a.fullnumber)
  FROM reports.bill_account_rows($1, $2, $3, $4, $10, true, $7, false, NULL, NULL, true) a
    JOIN public.account_full_numbers n ON n.fullnumber = a.fullnumber
    JOIN public.service_usage_volumes u ON u.accountid = n.accountid AND u.servicegroupid = n.servicegroupid
      AND date_trunc('month', u.date) = date_trunc('month', $4)
    JOIN public.services s ON s.service_id = u.serviceid
  ORDER BY a.fullnumber, u.date
$$;

-- Heating and boiler houses (HeatingView, BoilerRoomView) -------------------------------------------------------------

-- The company object of a kind (4: the boiler houses) an address's house is linked to on a date: its name.
CREATE FUNCTION reports.company_object_of(p_address text, p_typeid bigint, p_date date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT o.level_last FROM public.company_object_address_links l JOIN public.company_objects o ON o.companyobjectid = l.companyobjectid
  WHERE o.companyobjecttypeid = $2 AND calculations.is_under($1, l.addressobjectid) AND $3 BETWEEN l.periodstartdate AND l.periodenddate
  ORDER BY length(l.addressobjectid) DESC, o.level_last LIMIT 1
$$;

CREATE TYPE reports.heating_row AS (fullnumber text, accountid bigint, address text, town text, street text, house text, flat text, fio text,
  boiler text, quotatypeid bigint, quota_name text, quota numeric, square numeric, heated_square numeric, people integer,
  volume numeric, rate numeric, charge numeric, opening_balance numeric, payment numeric, closing_balance numeric);

-- The heating of a month: each account number of the address or group (of the heat region, its physical persons)
-- charged for heating (service 1) in it, with its boiler house, the quota type of its heating at the month's end (of
-- its last charge line else), its square and living square (the heated one), people, the volume charged (Gcal), the
-- rate, the amount; and its heating's debt at the month's start, what it paid and its debt at the end.
CREATE FUNCTION reports.heating_rows(p_month date, p_address text, p_group text, p_physical text, p_sourceid bigint)
RETURNS SETOF reports.heating_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS me),
  a AS (SELECT a.* FROM m CROSS JOIN reports.report_accounts(NULL, $2, ARRAY[$3], $5, $4, -1, -1, NULL, -1, m.me) a),
  c AS (
    SELECT a.fullnumber, a.accountid, a.addressobjectid, sum(c.service_quantity) AS volume, max(c.rate) AS rate, sum(c.amount) AS charge,
      (array_agg(c.quotatypeid ORDER BY c.period_end_date DESC))[1] AS quotatypeid, max(c.quota_quantity) AS quota
    FROM m CROSS JOIN a JOIN calculations.charges c ON c.accountid = a.accountid AND c.servicegroupid = a.servicegroupid
    WHERE c.serviceid = 1 AND c.transactiontypeid = 1 AND c.date = m.ms
    GROUP BY 1, 2, 3),
  q AS (
    SELECT c.*, coalesce((SELECT p.quotatypeid FROM m CROSS JOIN public.account_service_periods p WHERE p.accountid = c.accountid
      AND p.serviceid = 1 AND p.isactive AND m.me BETWEEN p.periodstartdate AND p.periodenddate LIMIT 1), c.quotatypeid) AS type
    FROM c)
  SELECT q.fullnumber, q.accountid, k.address, k.town, k.street, k.house, k.flat, k.fio,
    coalesce(reports.company_object_of(q.addressobjectid, 4, m.me), ''), q.type, t.name, q.quota, k.square,
    (SELECT d.livingsquare FROM public.account_periods d WHERE d.accountid = q.accountid AND m.me BETWEEN d.periodstartdate AND d.periodenddate
     ORDER BY d.periodstartdate DESC LIMIT 1),
    k.people, round(q.volume, 6), q.rate, q.charge, b.opening, b.payment + b.subsidy_payment + b.social_payment, b.closing
  FROM m CROSS JOIN q LEFT JOIN public.quota_types t ON t.quotatypeid = q.type
    CROSS JOIN LATERAL reports.account_card(q.accountid, (SELECT m.me FROM m)) k
    LEFT JOIN reports.period_balances(ARRAY(SELECT q.fullnumber FROM q), $1, (SELECT m.me FROM m), '{1}', false) b
      ON b.fullnumber = q.fullnumber AND b.serviceid = 1
  ORDER BY k.address, q.fullnumber
$$;

CREATE FUNCTION reports.getsquare_byaccount(_month date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.heating_row LANGUAGE sql STABLE AS $$ SELECT * FROM reports.heating_rows($1, $2, $3, $4, $5) $$;

-- The heating of a month by place (p), street (s), house (h) or boiler house (b).
CREATE FUNCTION reports.getsquare_bygroup(_month date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint,
  _group_param character varying)
RETURNS TABLE (group_name text, accounts_count bigint, square numeric, heated_square numeric, people bigint, volume numeric,
  charge numeric, opening_balance numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT CASE $6 WHEN 'p' THEN r.town WHEN 's' THEN concat_ws(', ', r.town, r.street) WHEN 'h' THEN concat_ws(', ', r.town, r.street, 'д. ' || r.house)
      ELSE r.boiler END,
    count(*), sum(r.square), sum(r.heated_square), sum(r.people), sum(r.volume), sum(r.charge), sum(r.opening_balance),
    sum(r.payment), sum(r.closing_balance)
  FROM reports.heating_rows($1, $2, $3, $4, $5) r
  GROUP BY 1 ORDER BY 1
$$;

-- The heating of a month by boiler house, house and quota type (the kind of payment): the accounts, the heated
-- square, the volume supplied and its amount.
CREATE FUNCTION reports.get_heating_square_by_quotatype(_month date, _address text, _addressgroup text, _physicalfilter text,
  _sourceid bigint)
RETURNS TABLE (boiler text, house_address text, quotatypeid bigint, quota_name text, accounts_count bigint, square numeric,
  heated_square numeric, volume numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, concat_ws(', ', r.town, r.street, 'д. ' || r.house), r.quotatypeid, r.quota_name, count(*), sum(r.square),
    sum(r.heated_square), sum(r.volume), sum(r.charge)
  FROM reports.heating_rows($1, $2, $3, $4, $5) r
  GROUP BY 1, 2, 3, 4 ORDER BY 1, 2, 4
$$;

-- The heating paid for by instalments (its quota type: 3 over 12 months, 2 over 7): each account so charged in the
-- month, by boiler house, or by the quota's value.
CREATE FUNCTION reports.get_heating_delayed_payment_byaccount(_month date, _address text, _addressgroup text,
  _physicalfilter text, _sourceid bigint, _quotatypeid bigint)
RETURNS SETOF reports.heating_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.heating_rows($1, $2, $3, $4, $5) r WHERE r.quotatypeid = $6
$$;

CREATE FUNCTION reports.get_heating_delayed_payment_byboiler(_month date, _address text, _addressgroup text,
  _physicalfilter text, _sourceid bigint, _quotatypeid bigint)
RETURNS TABLE (boiler text, accounts_count bigint, square numeric, heated_square numeric, volume numeric, charge numeric,
  opening_balance numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, count(*), sum(r.square), sum(r.heated_square), sum(r.volume), sum(r.charge), sum(r.opening_balance),
    sum(r.payment), sum(r.closing_balance)
  FROM reports.get_heating_delayed_payment_byaccount($1, $2, $3, $4, $5, $6) r
  GROUP BY 1 ORDER BY 1
$$;

CREATE FUNCTION reports.get_heating_delayed_payment_byquota(_month date, _address text, _addressgroup text,
  _physicalfilter text, _sourceid bigint, _quotatypeid bigint)
RETURNS TABLE (quota_name text, quota numeric, accounts_count bigint, square numeric, heated_square numeric, volume numeric,
  charge numeric, opening_balance numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.quota_name, r.quota, count(*), sum(r.square), sum(r.heated_square), sum(r.volume), sum(r.charge),
    sum(r.opening_balance), sum(r.payment), sum(r.closing_balance)
  FROM reports.get_heating_delayed_payment_byaccount($1, $2, $3, $4, $5, $6) r
  GROUP BY 1, 2 ORDER BY 1, 2
$$;

CREATE TYPE reports.boiler_row AS (boiler text, fullnumber text, address text, fio text, serviceid bigint, service_name text, square numeric,
  people integer, volume numeric, charge numeric, recalculation numeric, payment numeric, closing_balance numeric);

-- The charges of a month by boiler house (report 20): each account number of the address or group (of the heat
-- region, its physical persons) and service given (the hot water's parts combined or not), with its boiler house,
-- square and people, the volume charged, charged, recalculated, paid, its debt at the month's end.
CREATE FUNCTION reports.boiler_rows(p_month date, p_address text, p_group text, p_physical text, p_sourceid bigint,
  p_services bigint[], p_combine boolean)
RETURNS SETOF reports.boiler_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT (date_trunc('month', $1) + interval '1 month - 1 day')::date AS me),
  a AS (SELECT a.* FROM m CROSS JOIN reports.report_accounts(NULL, $2, ARRAY[$3], $5, $4, -1, -1, NULL, -1, m.me) a)
  SELECT coalesce(reports.company_object_of(a.addressobjectid, 4, m.me), ''), l."fullnumber", k.address, k.fio, l.serviceid,
    l.service_name, k.square, k.people, l.volume, l.charge, l.recalculation, l.payment, l.closing_balance
  FROM m CROSS JOIN a JOIN reports.bill_lines(ARRAY(SELECT a.fullnumber FROM a), $1, $7) l ON l.fullnumber = a.fullnumber
    CROSS JOIN LATERAL reports.account_card(a.accountid, (SELECT m.me FROM m)) k
  WHERE coalesce(cardinality($6), 0) = 0 OR l.serviceid = ANY ($6) OR l.serviceid = ANY (SELECT reports.shown_service(x, $7) FROM unnest($6) x)
  ORDER BY 1, k.address, l.fullnumber, l.service_name
$$;

CREATE FUNCTION reports.getboilerroom_byboilerservice(_month date, _address text, _addressgroup text, _physicalfilter text,
  _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean)
RETURNS TABLE (boiler text, service_name text, accounts_count bigint, square numeric, people bigint, volume numeric,
  charge numeric, recalculation numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, r.service_name, count(*), sum(r.square), sum(r.people), sum(r.volume), sum(r.charge), sum(r.recalculation),
    sum(r.payment), sum(r.closing_balance)
  FROM reports.boiler_rows($1, $2, $3, $4, $5, $6, $7) r
  GROUP BY 1, 2 ORDER BY 1, 2
$$;

CREATE FUNCTION reports.getboilerroom_byboiler(_month date, _address text, _addressgroup text, _physicalfilter text,
  _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean)
RETURNS TABLE (boiler text, accounts_count bigint, charge numeric, recalculation numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, count(DISTINCT r.fullnumber), sum(r.charge), sum(r.recalculation), sum(r.payment), sum(r.closing_balance)
  FROM reports.boiler_rows($1, $2, $3, $4, $5, $6, $7) r
  GROUP BY 1 ORDER BY 1
$$;

CREATE FUNCTION reports.getboilerroom_byaccount(_month date, _address text, _addressgroup text, _physicalfilter text,
  _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean)
RETURNS TABLE (boiler text, fullnumber text, address text, fio text, square numeric, people integer, charge numeric,
  recalculation numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, r.fullnumber, r.address, r.fio, r.square, r.people, sum(r.charge), sum(r.recalculation), sum(r.payment),
    sum(r.closing_balance)
  FROM reports.boiler_rows($1, $2, $3, $4, $5, $6, $7) r
  GROUP BY 1, 2, 3, 4, 5, 6 ORDER BY 1, 3, 2
$$;

CREATE FUNCTION reports.getboilerroom_byaccount_service(_month date, _address text, _addressgroup text, _physicalfilter text,
  _sourceid bigint, _serviceid bigint[], _combine_hot_water boolean)
RETURNS SETOF reports.boiler_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.boiler_rows($1, $2, $3, $4, $5, $6, $7)
$$;

-- Flats, houses, sewage (FlatEmptyView, HouseCommonEstateSquareView, HouseCounterFactorView, SewageQuantityView) -----

-- The flats at the address or the address group's houses that stood empty in the month: no account open in it, or
-- nobody registered at the account open.
CREATE FUNCTION reports.get_flat_empty(_address text, _addressgroup text, _month date)
RETURNS TABLE (address text, town text, street text, house text, flat text, fullnumber text, fio text, square numeric,
  people integer, state text)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $3)::date AS ms, (date_trunc('month', $3) + interval '1 month - 1 day')::date AS me),
  f AS (
    SELECT f.addressobjectid FROM public.address_objects f
    WHERE f.type = 125 AND ((coalesce($1, '') <> '' AND calculations.is_under(f.addressobjectid, $1))
      OR EXISTS (SELECT 1 FROM m CROSS JOIN public.company_object_address_links l WHERE l.companyobjectid = $2
        AND m.me BETWEEN l.periodstartdate AND l.periodenddate AND calculations.is_under(f.addressobjectid, l.addressobjectid)))),
  x AS (
    SELECT f.addressobjectid, a.accountid, CASE WHEN a.accountid IS NULL THEN 0 ELSE calculations.people(a.accountid, m.ms, m.me) END AS people
    FROM m CROSS JOIN f LEFT JOIN LATERAL (SELECT a.accountid FROM public.accounts a WHERE a.addressobjectid = f.addressobjectid
      AND a.opened <= m.me AND (a.closed IS NULL OR a.closed >= m.ms) ORDER BY a.opened DESC LIMIT 1) a ON true)
  SELECT x.addressobjectid, calculations.address_part(x.addressobjectid, 'town'), calculations.address_part(x.addressobjectid, 'street'),
    replace(calculations.address_part(x.addressobjectid, 'house'), 'д. ', ''), replace(calculations.address_part(x.addressobjectid, 'flat'), 'кв. ', ''),
    (SELECT string_agg(n.fullnumber, ', ' ORDER BY n.fullnumber) FROM public.account_full_numbers n WHERE n.accountid = x.accountid),
    coalesce(k.fio, ''), k.square, x.people, CASE WHEN x.accountid IS NULL THEN 'Нет лицевого счета' ELSE 'Нет зарегистрированных' END
  FROM m CROSS JOIN x LEFT JOIN LATERAL reports.account_card(x.accountid, (SELECT m.me FROM m)) k ON true
  WHERE x.people = 0
  ORDER BY calculations.address_part(x.addressobjectid, 'street'), length(calculations.address_part(x.addressobjectid, 'house')),
    calculations.address_part(x.addressobjectid, 'house'), length(x.addressobjectid), x.addressobjectid
$$;

-- The common property square of the houses at the address in the heat region (report 21): each house's description
-- in force in the month (its common squares, floors, wall material) with its accounts open and their squares.
CREATE FUNCTION reports.get_house_common_estate_square(_sourceid bigint, _month date, _address text)
RETURNS TABLE (house_address text, town text, street text, house text, square_common_estate numeric,
  square_common_electr numeric, quantity_floors integer, material text, accounts_count bigint, accounts_square numeric,
  share_per_square numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me),
  h AS (
    SELECT o.addressobjectid, d.square_common_estate, d.square_common_electr, d.quantity_floors, t.name AS material
    FROM m CROSS JOIN public.address_objects o JOIN public.address_house_details d ON d.addressobjectid = o.addressobjectid
      LEFT JOIN public.material_types t ON t.material_type_id = d.material_type_id
    WHERE o.type IN (123, 126) AND calculations.is_under(o.addressobjectid, $3) AND ($1 <= 0 OR o.sourceid = $1)
      AND m.me BETWEEN d.periodstartdate AND d.periodenddate),
  a AS (
    SELECT h.addressobjectid, count(a.accountid) AS n, coalesce(sum(k.square), 0) AS square
    FROM m CROSS JOIN h LEFT JOIN public.accounts a ON calculations.is_under(a.addressobjectid, h.addressobjectid)
      AND a.opened <= m.me AND (a.closed IS NULL OR a.closed >= m.me)
      LEFT JOIN LATERAL reports.account_card(a.accountid, (SELECT m.me FROM m)) k ON true
    GROUP BY 1)
  SELECT h.addressobjectid, calculations.address_part(h.addressobjectid, 'town'), calculations.address_part(h.addressobjectid, 'street'),
    replace(calculations.address_part(h.addressobjectid, 'house'), 'д. ', ''), h.square_common_estate, h.square_common_electr,
    h.quantity_floors, h.material, a.n, a.square, CASE WHEN a.square > 0 THEN round(h.square_common_estate / a.square, 6) END
  FROM h JOIN a ON a.addressobjectid = h.addressobjectid
  ORDER BY 1
$$;

-- The houses at the address that have a house counter (ОДПУ), for the report of house counters by factor.
CREATE FUNCTION public.house_counter_factor_rep_house_list(_address character varying)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT h.addressobjectid FROM public.house_services h JOIN public.counters c ON c.houseserviceid = h.houseserviceid
  WHERE calculations.is_under(h.addressobjectid, $1)
  ORDER BY 1
$$;

-- Sewage against the water (report 22): each account number of the address or group (of the heat region, its
-- physical persons) charged for sewage in the month, the volume of its sewage and of its cold and hot water charged
-- in it, and the difference.
CREATE FUNCTION reports.get_sewage_quantity_compare(_sourceid bigint, _month date, _address text, _addressgroup text,
  _physicalfilter text)
RETURNS TABLE (fullnumber text, address text, town text, street text, house text, flat text, fio text, people integer,
  sewage_volume numeric, cold_water_volume numeric, hot_water_volume numeric, water_volume numeric, difference numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $2)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me),
  v AS (
    SELECT a.fullnumber, a.accountid, sum(c.service_quantity) FILTER (WHERE c.serviceid = 50) AS sewage,
      coalesce(sum(c.service_quantity) FILTER (WHERE c.serviceid = 3), 0) AS cold,
      coalesce(sum(c.service_quantity) FILTER (WHERE c.serviceid IN (9, 8)), 0) AS hot
    FROM m CROSS JOIN reports.report_accounts(NULL, $3, ARRAY[$4], $1, $5, -1, -1, NULL, -1, m.me) a
      JOIN calculations.charges c ON c.accountid = a.accountid AND c.servicegroupid = a.servicegroupid
    WHERE c.transactiontypeid = 1 AND c.date = m.ms
    GROUP BY 1, 2)
  SELECT v.fullnumber, k.address, k.town, k.street, k.house, k.flat, k.fio, k.people, round(v.sewage, 3), round(v.cold, 3),
    round(v.hot, 3), round(v.cold + v.hot, 3), round(v.sewage - v.cold - v.hot, 3)
  FROM m CROSS JOIN v CROSS JOIN LATERAL reports.account_card(v.accountid, (SELECT m.me FROM m)) k
  WHERE v.sewage IS NOT NULL
  ORDER BY k.address, v.fullnumber
$$;

-- Social charges and payments (SocialChargePaymentView) ---------------------------------------------------------------

-- The social office's part of a month by account number of the heat region (all for 0 or less) and service: what the
-- account was charged, what the social office charged as benefits (by their kind of payment), what it paid.
CREATE FUNCTION reports.social_rows(p_month date, p_sourceid bigint)
RETURNS TABLE (sourceid bigint, fullnumber text, accountid bigint, serviceid bigint, social_payment_way text, charge numeric,
  benefit numeric, social_payment numeric)
LANGUAGE sql STABLE AS $$
  SELECT n.sourceid, n.fullnumber, n.accountid, v.serviceid,
    coalesce(string_agg(DISTINCT w.name, ', '), ''),
    coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('charge', 'recalculation')), 0),
    coalesce(sum(v.amount) FILTER (WHERE v.kind = 'benefit'), 0),
    coalesce(-sum(v.amount) FILTER (WHERE v.kind = 'social_payment'), 0)
  FROM public.account_full_numbers n JOIN reports.moves v ON v.accountid = n.accountid AND v.servicegroupid = n.servicegroupid
    LEFT JOIN bank.transactions t ON v.kind = 'benefit' AND t.transactionregisterid = v.registerid AND t.accountid = v.accountid
      AND t.serviceid = v.serviceid AND t.transactiontypeid = 7
    LEFT JOIN public.social_payment_ways w ON w.socialpaymentwayid = t.social_payment_way_id
  WHERE (coalesce($2, 0) <= 0 OR n.sourceid = $2) AND date_trunc('month', v.date) = date_trunc('month', $1)
    AND v.kind IN ('charge', 'recalculation', 'benefit', 'social_payment')
  GROUP BY 1, 2, 3, 4
  HAVING sum(v.amount) FILTER (WHERE v.kind IN ('benefit', 'social_payment')) IS NOT NULL
$$;

-- The month's social charges and payments by account and service (report 24).
CREATE FUNCTION reports.getsocialchargepayment_mounthextensive(_periodmonthstart date, _sourceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, service_name text, social_payment_way text, charge numeric,
  benefit numeric, social_payment numeric, difference numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, k.address, k.fio, reports.service_name(r.serviceid), r.social_payment_way, r.charge, r.benefit,
    r.social_payment, r.benefit - r.social_payment
  FROM reports.social_rows($1, $2) r
    CROSS JOIN LATERAL reports.account_card(r.accountid, (date_trunc('month', $1) + interval '1 month - 1 day')::date) k
  ORDER BY k.address, r.fullnumber, 4
$$;

-- Two months' social charges and payments by account number, side by side.
CREATE FUNCTION reports.getsocialchargepayment_mounthcomparison(_periodmonthstart1 date, _periodmonthstart2 date, _sourceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, benefit1 numeric, social_payment1 numeric, benefit2 numeric,
  social_payment2 numeric, benefit_difference numeric, social_payment_difference numeric)
LANGUAGE sql STABLE AS $$
  WITH r AS (
    SELECT r.fullnumber, r.accountid, 1 AS k, r.benefit, r.social_payment FROM reports.social_rows($1, $3) r
    UNION ALL
    SELECT r.fullnumber, r.accountid, 2, r.benefit, r.social_payment FROM reports.social_rows($2, $3) r),
  s AS (
    SELECT r.fullnumber, r.accountid, coalesce(sum(r.benefit) FILTER (WHERE r.k = 1), 0) AS b1,
      coalesce(sum(r.social_payment) FILTER (WHERE r.k = 1), 0) AS p1, coalesce(sum(r.benefit) FILTER (WHERE r.k = 2), 0) AS b2,
      coalesce(sum(r.social_payment) FILTER (WHERE r.k = 2), 0) AS p2
    FROM r GROUP BY 1, 2)
  SELECT s.fullnumber, k.address, k.fio, s.b1, s.p1, s.b2, s.p2, s.b1 - s.b2, s.p1 - s.p2
  FROM s CROSS JOIN LATERAL reports.account_card(s.accountid, greatest($1, $2)) k
  ORDER BY k.address, s.fullnumber
$$;

-- The month's social charges and payments of every heat region by kind of payment and service (the reconciliation
-- with the social office).
CREATE FUNCTION reports.getsocialchargepayment_multitude(_periodmonthstart date)
RETURNS TABLE (heatregion_name text, social_payment_way text, service_name text, accounts_count bigint, charge numeric,
  benefit numeric, social_payment numeric, difference numeric)
LANGUAGE sql STABLE AS $$
  SELECT h.heatregion_name, r.social_payment_way, reports.service_name(r.serviceid), count(DISTINCT r.fullnumber), sum(r.charge),
    sum(r.benefit), sum(r.social_payment), sum(r.benefit) - sum(r.social_payment)
  FROM reports.social_rows($1, 0) r JOIN settings.heat_regions h ON h.sourceid = r.sourceid
  GROUP BY 1, 2, 3 ORDER BY 1, 2, 3
$$;

-- Recalculations (RegisterRecalculationView, ManualRecalculationView) -------------------------------------------------

-- The recalculations booked in registers of recalculations dated in the period, for the accounts of the address or
-- group (of the heat region, its physical persons) and the service (all for -1): each account number's line with its
-- register, the month recalculated, the kind and reason, and who was at fault (the company of the act by a factor).
CREATE FUNCTION reports.recalculation_rows(p_start date, p_end date, p_address text, p_group text, p_serviceid bigint,
  p_physical text, p_sourceid bigint)
RETURNS TABLE (fullnumber text, accountid bigint, serviceid bigint, service_name text, register_date date, register_number integer,
  register_note text, target_month date, recalculationtypeid bigint, recalculation_type text, recalculationreasonid bigint,
  recalculation_reason text, isact boolean, isindividual boolean, culpable text, culpable_typeid bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.fullnumber, a.accountid, v.serviceid, reports.service_name(v.serviceid), r.date, r.number, r.note, v.target_month,
    d.recalculationtypeid, t.name, d.recalculationreasonid, o.name, coalesce(d.isact, false), coalesce(d.isindividual, false),
    coalesce(c.level_last, ''), c.companyobjecttypeid, v.amount
  FROM reports.report_accounts(NULL, $3, ARRAY[$4], $7, $6, -1, -1, NULL, -1, $2) a
    JOIN reports.moves v ON v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid
    JOIN registers.transaction_registers r ON r.transactionregisterid = v.registerid AND r.transactionregistertypeid = 2
    LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = r.transactionregisterid
    LEFT JOIN registers.recalculation_types t ON t.recalculationtypeid = d.recalculationtypeid
    LEFT JOIN registers.recalculation_reasons o ON o.recalculationreasonid = d.recalculationreasonid
    LEFT JOIN registers.recalculation_factor_acts f ON f.transactionregisterid = r.transactionregisterid
    LEFT JOIN public.company_objects c ON c.companyobjectid = f.companyobjectid
  WHERE v.kind IN ('recalculation', 'credit_writeoff') AND r.date BETWEEN $1 AND $2 AND ($5 = -1 OR v.serviceid = $5)
$$;

-- The register of recalculations by account: each line.
CREATE FUNCTION reports.getregisterrecalculation_account(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _physicalfilter text, _sourceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, service_name text, register_date date, register_number integer,
  register_note text, target_month date, recalculation_type text, recalculation_reason text, culpable text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, k.address, k.fio, r.service_name, r.register_date, r.register_number, r.register_note, r.target_month,
    r.recalculation_type, r.recalculation_reason, r.culpable, r.amount
  FROM reports.recalculation_rows($1, $2, $3, $4, $5, $6, $7) r CROSS JOIN LATERAL reports.account_card(r.accountid, $2) k
  ORDER BY k.address, r.fullnumber, r.register_date, r.service_name, r.target_month
$$;

-- By kind and reason of recalculation and service: the accounts, what was added and taken back.
CREATE FUNCTION reports.getregisterrecalculation_reason(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _physicalfilter text, _sourceid bigint)
RETURNS TABLE (recalculation_type text, recalculation_reason text, service_name text, accounts_count bigint, amount_plus numeric,
  amount_minus numeric, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT coalesce(r.recalculation_type, ''), coalesce(r.recalculation_reason, ''), r.service_name, count(DISTINCT r.fullnumber),
    coalesce(sum(r.amount) FILTER (WHERE r.amount > 0), 0), coalesce(sum(r.amount) FILTER (WHERE r.amount < 0), 0), sum(r.amount)
  FROM reports.recalculation_rows($1, $2, $3, $4, $5, $6, $7) r
  GROUP BY 1, 2, 3 ORDER BY 1, 2, 3
$$;

-- By who was at fault (the company of an act by a factor; none for the other recalculations).
CREATE FUNCTION reports.getregisterrecalculation_culpable(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _physicalfilter text, _sourceid bigint)
RETURNS TABLE (culpable text, recalculation_reason text, service_name text, accounts_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT CASE r.culpable WHEN '' THEN 'Не указан' ELSE r.culpable END, coalesce(r.recalculation_reason, ''), r.service_name,
    count(DISTINCT r.fullnumber), sum(r.amount)
  FROM reports.recalculation_rows($1, $2, $3, $4, $5, $6, $7) r
  GROUP BY 1, 2, 3 ORDER BY 1, 2, 3
$$;

-- The month's recalculations of the population by category (appendix 2), for heating, water heating, cold water for
-- hot water, cold water and sewage: 1–4 the acts of poor heating (individual or central; by the managing company or
-- by the supplier), 5 registrations and recalculations by hand, 6 squares, service states and readings, 7 the kind of
-- quota, 8 court decisions (written off), 9 the services switched off by their state, 10–11 the acts of no heating
-- (by the managing company or by the supplier); each service's line and the total.
CREATE FUNCTION reports.getregisterrecalculation_reason_attachment2(_address text, _addressgroup text, _month date,
  _physicalfilter text, _sourceid bigint)
RETURNS TABLE (serviceid bigint, service_name text, col1 numeric, col2 numeric, col3 numeric, col4 numeric, col5 numeric,
  col6 numeric, col7 numeric, col8 numeric, col9 numeric, col10 numeric, col11 numeric, total numeric)
LANGUAGE sql STABLE AS $$
  WITH r AS (
    SELECT r.*, r.culpable_typeid = 30 AS by_company FROM reports.recalculation_rows(date_trunc('month', $3)::date,
      (date_trunc('month', $3) + interval '1 month - 1 day')::date, $1, $2, -1, $4, $5) r
    WHERE r.serviceid IN (1, 2, 8, 3, 50))
  SELECT r.serviceid, r.service_name,
    coalesce(sum(r.amount) FILTER (WHERE r.isact AND r.isindividual AND r.recalculationreasonid <> 6 AND r.by_company), 0),
    coalesce(sum(r.amount) FILTER (WHERE r.isact AND r.isindividual AND r.recalculationreasonid <> 6 AND NOT coalesce(r.by_company, false)), 0),
    coalesce(sum(r.amount) FILTER (WHERE r.isact AND NOT r.isindividual AND r.recalculationreasonid <> 6 AND r.by_company), 0),
    coalesce(sum(r.amount) FILTER (WHERE r.isact AND NOT r.isindividual AND r.recalculationreasonid <> 6 AND NOT coalesce(r.by_company, false)), 0),
    coalesce(sum(r.amount) FILTER (WHERE NOT r.isact AND r.recalculationtypeid IN (2, 9)), 0),
    coalesce(sum(r.amount) FILTER (WHERE NOT r.isact AND r.recalculationtypeid IN (3, 4, 21)), 0),
    coalesce(sum(r.amount) FILTER (WHERE NOT r.isact AND r.recalculationtypeid IN (5, 17)), 0),
    coalesce(sum(r.amount) FILTER (WHERE NOT r.isact AND r.recalculationtypeid IN (12, 36)), 0),
    coalesce(sum(r.amount) FILTER (WHERE NOT r.isact AND r.recalculationtypeid = 1), 0),
    coalesce(sum(r.amount) FILTER (WHERE r.isact AND r.recalculationreasonid = 6 AND r.by_company), 0),
    coalesce(sum(r.amount) FILTER (WHERE r.isact AND r.recalculationreasonid = 6 AND NOT coalesce(r.by_company, false)), 0),
    sum(r.amount)
  FROM r GROUP BY 1, 2 ORDER BY 2
$$;

-- How a manual recalculation of an account number's service over a period is split by month: each month of the period
-- gets its share of the amount by the service's charge of the month (equally without charges); the cents lost in
-- rounding go to the last month.
CREATE FUNCTION reports.get_recalculation_distribution(_accountid bigint, _servicegroupid bigint, _serviceid bigint,
  _periodstart date, _periodend date, _amount numeric)
RETURNS TABLE (target_month date, serviceid bigint, charge numeric, amount numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (
    SELECT x::date AS month, coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = $1 AND v.servicegroupid = $2
      AND v.serviceid = $3 AND v.kind IN ('charge', 'recalculation') AND date_trunc('month', v.date) = x), 0) AS charge
    FROM generate_series(date_trunc('month', $4), $5, interval '1 month') x),
  t AS (SELECT sum(greatest(m.charge, 0)) AS charge, count(*) AS n FROM m),
  s AS (SELECT m.*, round($6 * CASE WHEN t.charge > 0 THEN greatest(m.charge, 0) / t.charge ELSE 1.0 / t.n END, 2) AS share,
          row_number() OVER (ORDER BY m.month DESC) AS rn FROM m, t)
  SELECT s.month, $3, s.charge, s.share + CASE WHEN s.rn = 1 THEN $6 - sum(s.share) OVER () ELSE 0 END
  FROM s ORDER BY s.month
$$;

-- How a write-off of an account number's off-balance debt over a period is split by month and service: the debt of
-- the period's months (charged less paid, as 500's debt structure counts it), the oldest months first, up to the
-- amount (its sign kept).
CREATE FUNCTION reports.get_offbalance_writeoff_recalc_distribution(_accountid bigint, _servicegroupid bigint,
  _periodstart date, _periodend date, _amount numeric)
RETURNS TABLE (target_month date, serviceid bigint, debt numeric, amount numeric)
LANGUAGE sql STABLE AS $$
  WITH d AS (
    SELECT d.month, d.serviceid, d.charge - d.payment AS debt,
      sum(d.charge - d.payment) OVER (ORDER BY d.month, d.serviceid) - (d.charge - d.payment) AS before
    FROM bank.account_debt_structure($1, $2, $4) d
    WHERE d.month BETWEEN date_trunc('month', $3) AND $4 AND d.charge - d.payment > 0)
  SELECT d.month, d.serviceid, d.debt, sign($5) * least(d.debt, abs($5) - d.before)
  FROM d WHERE d.before < abs($5)
  ORDER BY d.month, d.serviceid
$$;

-- Quota types (ExportQuotaTypeChangesView) ----------------------------------------------------------------------------

-- The quota type of an account's service on a date: of its period in force (-1 for none, 0 switched off).
CREATE FUNCTION reports.quota_type_on(p_accountid bigint, p_serviceid bigint, p_date date)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT CASE WHEN p.isactive THEN p.quotatypeid ELSE 0 END FROM public.account_service_periods p
    WHERE p.accountid = $1 AND p.serviceid = $2 AND $3 BETWEEN p.periodstartdate AND p.periodenddate
    ORDER BY p.periodstartdate DESC LIMIT 1), -1)
$$;

-- Its name as the reports print it.
CREATE FUNCTION reports.quota_type_text(p_accountid bigint, p_serviceid bigint, p_date date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE t.id WHEN -1 THEN 'Нет услуги' WHEN 0 THEN 'Услуга отключена'
    ELSE (SELECT q.name FROM public.quota_types q WHERE q.quotatypeid = t.id) END
  FROM (SELECT reports.quota_type_on($1, $2, $3) AS id) t
$$;

-- The accounts of the address or group whose service changed its kind of payment (quota type) in the month: its type
-- at the end of the month before and at the end of this one.
CREATE FUNCTION reports.getquotatyperevise(_address text, _addressgroup text, _month date, _serviceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, square numeric, people integer, service_name text,
  quota_type_before text, quota_type_after text)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT (date_trunc('month', $3) - interval '1 day')::date AS before, (date_trunc('month', $3) + interval '1 month - 1 day')::date AS after)
  SELECT a.fullnumber, k.address, k.fio, k.square, k.people, reports.service_name($4), reports.quota_type_text(a.accountid, $4, m.before),
    reports.quota_type_text(a.accountid, $4, m.after)
  FROM m CROSS JOIN reports.report_accounts(NULL, $1, ARRAY[$2], 0, NULL, -1, -1, NULL, -1, m.after) a
    CROSS JOIN LATERAL reports.account_card(a.accountid, m.after) k
  WHERE reports.quota_type_on(a.accountid, $4, m.before) <> reports.quota_type_on(a.accountid, $4, m.after)
    AND reports.quota_type_on(a.accountid, $4, m.after) <> -1
  ORDER BY k.address, a.fullnumber
$$;

-- The accounts of the address or group with the service whose house got a house counter (ОДПУ) of it in the month:
-- the counter and the account's kind of payment at the month's end.
CREATE FUNCTION reports.getquotatyperevisebyopu(_address text, _addressgroup text, _month date, _serviceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, square numeric, people integer, service_name text, counter_name text,
  counter_number text, counter_start date, quota_type text)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $3)::date AS ms, (date_trunc('month', $3) + interval '1 month - 1 day')::date AS me)
  SELECT a.fullnumber, k.address, k.fio, k.square, k.people, reports.service_name($4), c.name, c.number, c.periodstartdate,
    reports.quota_type_text(a.accountid, $4, m.me)
  FROM m CROSS JOIN reports.report_accounts(NULL, $1, ARRAY[$2], 0, NULL, -1, -1, NULL, -1, m.me) a
    JOIN public.house_service_addresses x ON calculations.is_under(a.addressobjectid, x.addressobjectid)
    JOIN public.counters c ON c.houseserviceid = x.houseserviceid AND c.serviceid = $4 AND c.periodstartdate BETWEEN m.ms AND m.me
    CROSS JOIN LATERAL reports.account_card(a.accountid, m.me) k
  WHERE reports.quota_type_on(a.accountid, $4, m.me) <> -1
  ORDER BY k.address, a.fullnumber
$$;

-- The accounts for the social office (ExchangeSocialExportAccountView's SZA file): the open accounts of physical
-- persons at the address (the heat region's when none) with their tenant and address parts, or only those opened in
-- the month given; in the columns of the file.
CREATE FUNCTION reports.get_sza_export(_sourceid bigint, _address text, _periodstart date, _isonlynew boolean)
RETURNS TABLE (accountnumber text, importednumber text, surname text, name text, middlename text, city text, street text,
  house text, flat text, created text)
LANGUAGE sql STABLE AS $$
  SELECT a.fullnumber, k.importednumber, coalesce(k.surname, ''), coalesce(k.name, ''), coalesce(k.middlename, ''),
    coalesce(k.town, ''), coalesce(k.street, ''), coalesce(k.house, ''), coalesce(k.flat, ''), to_char(c.create_date, 'DD.MM.YYYY')
  FROM reports.report_accounts(NULL, $2, NULL, $1, 'physical', -1, -1, 'Открытые лс', -1, current_date) a
    JOIN public.accounts c ON c.accountid = a.accountid
    CROSS JOIN LATERAL reports.account_card(a.accountid, current_date) k
  WHERE NOT $4 OR date_trunc('month', c.create_date) = date_trunc('month', $3)
  ORDER BY k.address, a.fullnumber
$$;

-- The social office's SZS file (OsznExchangeView, Приложение №2, read back by ExchangeSocialSubsidyView): each account
-- number of physical persons at the address or address group (the heat region's when none) whose heating or hot
-- water moved in the month by the kind given (charges, or the recalculations booked in it): its tenant, address parts,
-- square and people, and the services' quota and rate (of their last charge), and charge; with the addresses collapsed,
-- one row for each flat, its account numbers' squares, people and charges summed. In the columns of the file.
CREATE TYPE reports.szs_row AS ("NOMERLS" text, "FAMILIYA" text, "IMYA" text, "OTCHESTVO" text, "NASPUNKT" text, "ULICA" text,
  "DOM" text, "KORPUS" text, "KVARTIRA" text, "PLOSHAD" numeric, "PROPISANO" integer, "NORMOTOPL" numeric, "NORMGVS" numeric,
  "FACTOTOPL" numeric, "TARIFOTOPL" numeric, "FACTGVS" numeric, "TARIFGVS" numeric);
CREATE FUNCTION reports.szs_rows(p_sourceid bigint, p_address text, p_group text, p_month date, p_collapse boolean, p_kind text)
RETURNS SETOF reports.szs_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $4)::date AS ms, (date_trunc('month', $4) + interval '1 month - 1 day')::date AS me),
  f AS (
    SELECT a.fullnumber, a.accountid, a.addressobjectid, reports.shown_service(v.serviceid, true) AS serviceid, sum(v.amount) AS amount,
      max(v.target_month) AS target_month
    FROM m CROSS JOIN reports.report_accounts(NULL, $2, ARRAY[$3], $1, 'physical', -1, -1, NULL, -1, m.me) a
      JOIN reports.moves v ON v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid AND v.kind = $6
        AND v.date BETWEEN m.ms AND m.me AND reports.shown_service(v.serviceid, true) IN (1, 9)
    GROUP BY 1, 2, 3, 4),
  s AS (
    SELECT f.*, coalesce(c.quota_quantity, 0) AS quota, coalesce(c.rate, public.get_rate_quantity(f.addressobjectid, f.serviceid, f.target_month), 0) AS rate
    FROM f LEFT JOIN LATERAL (SELECT c.quota_quantity, c.rate FROM calculations.charges c WHERE c.accountid = f.accountid AND c.transactiontypeid = 1
        AND reports.shown_service(c.serviceid, true) = f.serviceid AND c.target_month <= f.target_month ORDER BY c.target_month DESC LIMIT 1) c ON true),
  r AS (
    SELECT s.fullnumber, s.addressobjectid, k.surname, k.name, k.middlename, k.town, k.street, k.house, k.flat, coalesce(k.square, 0) AS square,
      k.people, max(s.quota) FILTER (WHERE s.serviceid = 1) AS norm_heat, max(s.quota) FILTER (WHERE s.serviceid = 9) AS norm_water,
      sum(s.amount) FILTER (WHERE s.serviceid = 1) AS fact_heat, max(s.rate) FILTER (WHERE s.serviceid = 1) AS rate_heat,
      sum(s.amount) FILTER (WHERE s.serviceid = 9) AS fact_water, max(s.rate) FILTER (WHERE s.serviceid = 9) AS rate_water
    FROM m CROSS JOIN s CROSS JOIN LATERAL reports.account_card(s.accountid, m.me) k
    GROUP BY 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11)
  SELECT min(r.fullnumber), (array_agg(coalesce(r.surname, '') ORDER BY r.fullnumber))[1],
    (array_agg(coalesce(r.name, '') ORDER BY r.fullnumber))[1], (array_agg(coalesce(r.middlename, '') ORDER BY r.fullnumber))[1],
    coalesce(r.town, ''), coalesce(r.street, ''), coalesce(r.house, ''), '', coalesce(r.flat, ''), sum(r.square), sum(r.people)::integer,
    coalesce(max(r.norm_heat), 0), coalesce(max(r.norm_water), 0), coalesce(sum(r.fact_heat), 0), coalesce(max(r.rate_heat), 0),
    coalesce(sum(r.fact_water), 0), coalesce(max(r.rate_water), 0)
  FROM r
  GROUP BY CASE WHEN $5 THEN r.addressobjectid ELSE r.fullnumber END, r.town, r.street, r.house, r.flat
  ORDER BY 5, 6, 7, 9, 1
$$;

CREATE FUNCTION reports.get_szs_export(_sourceid bigint, _address text, _addressgroup text, _periodstart date, _collapsaddress boolean)
RETURNS SETOF reports.szs_row LANGUAGE sql STABLE AS $$ SELECT * FROM reports.szs_rows($1, $2, $3, $4, $5, 'charge') $$;

CREATE FUNCTION reports.get_szs_export_recalculation(_sourceid bigint, _address text, _addressgroup text, _periodstart date,
  _collapsaddress boolean)
RETURNS SETOF reports.szs_row LANGUAGE sql STABLE AS $$ SELECT * FROM reports.szs_rows($1, $2, $3, $4, $5, 'recalculation') $$;

-- Debtors (DebtorView, DeptWarningsView, DebtorEmployeesView, DebtorTypeBaseView, DebtorAggView) ------------------

-- The kind of an account's debt (110's debit type) on a date, 'Не указан' for none, and its base kind: the type when
-- it is a base one, else the base type of its group, else 'Прочие'.
CREATE FUNCTION reports.account_debit_type(p_accountid bigint, p_date date)
RETURNS TABLE (debittypeid bigint, debittype text, base_debittype text)
LANGUAGE sql STABLE AS $$
  SELECT coalesce(t.debittypeid, -1), coalesce(t.name, 'Не указан'),
    CASE WHEN t.is_base THEN t.name ELSE coalesce((SELECT b.name FROM public.debit_types b WHERE b.debittypeid = t.group_id AND b.is_base), 'Прочие') END
  FROM (SELECT 1) x LEFT JOIN LATERAL (SELECT t.* FROM public.account_debittype_periods p JOIN public.debit_types t ON t.debittypeid = p.debittypeid
    WHERE p.accountid = $1 AND $2 BETWEEN p.periodstartdate AND p.periodenddate ORDER BY p.periodstartdate DESC LIMIT 1) t ON true
$$;

-- The debtors: each account number the filters pick (see report_accounts) whose debt on the date (the payments up to
-- it paying the oldest months first) of the months from the period's first to its last (or to the last charge month,
-- or the one before when the last charge is not to count) lies between the amounts given and its months of debt
-- between the counts given; with an agreement to pay by instalments in force or not ('Есть действующие', 'Нет
-- действующих', else all); with its kind of debt, the off-balance debt, its last payment.
CREATE FUNCTION reports.debtor_rows(p_fullnumbers text[], p_address text, p_group text, p_sourceid bigint, p_physical text,
  p_government integer, p_multiflat integer, p_status text, p_ownershipformid bigint, p_start date, p_end date, p_date date,
  p_include_last boolean, p_debt_min numeric, p_debt_max numeric, p_months_min bigint, p_months_max bigint,
  p_contract_status text, p_services bigint[])
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, sourceid bigint, addressobjectid text, debt numeric,
  debt_months integer, first_debt_month date, debittypeid bigint, debittype text, base_debittype text, off_balance numeric,
  last_payment_date date, last_payment numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.fullnumber, a.accountid, a.servicegroupid, a.sourceid, a.addressobjectid, d.debt, d.debt_months, d.first_month,
    t.debittypeid, t.debittype, t.base_debittype,
    coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid
      AND v.kind = 'off_balance' AND v.date <= $12), 0),
    p.date, p.amount
  FROM reports.report_accounts($1, $2, ARRAY[$3], $4, $5, $6, $7, $8, $9, $12) a
    CROSS JOIN LATERAL reports.account_debt(a.fullnumber, $12, $10, reports.last_debt_month(a.sourceid, $11, $13), $19) d
    CROSS JOIN LATERAL reports.account_debit_type(a.accountid, $12) t
    LEFT JOIN LATERAL (SELECT v.date, -sum(v.amount) AS amount FROM reports.moves v WHERE v.accountid = a.accountid
      AND v.servicegroupid = a.servicegroupid AND v.kind LIKE '%payment' AND v.kind <> 'penalty_payment' AND v.date <= $12
      GROUP BY v.date ORDER BY v.date DESC LIMIT 1) p ON true
  WHERE d.debt > 0 AND d.debt BETWEEN $14 AND $15 AND d.debt_months BETWEEN $16 AND $17
    AND CASE $18 WHEN 'Есть действующие' THEN EXISTS (SELECT 1 FROM contract.debit_contracts c WHERE c.accountid = a.accountid
        AND c.servicegroupid = a.servicegroupid AND NOT c.is_manually_closed AND $12 BETWEEN c.createdate AND c.factenddate)
      WHEN 'Нет действующих' THEN NOT EXISTS (SELECT 1 FROM contract.debit_contracts c WHERE c.accountid = a.accountid
        AND c.servicegroupid = a.servicegroupid AND NOT c.is_manually_closed AND $12 BETWEEN c.createdate AND c.factenddate)
      ELSE true END
$$;

-- The debtors by account (DebtorView, без группировки): with the off-balance debt added when asked.
CREATE FUNCTION reports.getdebtor_byaccount(_accountfullnumbers text[], _periodstart date, _periodend date, _dateshear date,
  _address text, _addressgroup text, _debtmin numeric, _debtmax numeric, _debtmonthcountmin bigint, _debtmonthcountmax bigint,
  _isincludelastcharge boolean, _sourceid bigint, _physicalfilter text, _is_government_filter integer, _tuning text,
  _debit_contract_status text, _account_status text, _with_off_balance boolean, _multiflat_filter integer, _ownershipformid integer)
RETURNS TABLE (fullnumber text, address text, town text, street text, house text, flat text, fio text, people integer,
  debittype text, debt numeric, debt_months integer, first_debt_month date, off_balance numeric, total_debt numeric,
  last_payment_date date, last_payment numeric)
LANGUAGE sql STABLE AS $$
  SELECT d.fullnumber, k.address, k.town, k.street, k.house, k.flat, k.fio, k.people, d.debittype, d.debt, d.debt_months,
    d.first_debt_month, CASE WHEN $18 THEN d.off_balance ELSE 0 END, d.debt + CASE WHEN $18 THEN d.off_balance ELSE 0 END,
    d.last_payment_date, d.last_payment
  FROM reports.debtor_rows($1, $5, $6, $12, $13, $14, $19, $17, $20, $2, $3, $4, $11, $7, $8, $9, $10, $16, NULL) d
    CROSS JOIN LATERAL reports.account_card(d.accountid, $4) k
  ORDER BY k.address, d.fullnumber
$$;

-- The debtors by kind of debt (DebtorView, по типу задолженности).
CREATE FUNCTION reports.getdebtor_bytype(_accountfullnumbers text[], _periodstart date, _periodend date, _dateshear date,
  _address text, _addressgroup text, _debtmin numeric, _debtmax numeric, _debtmonthcountmin bigint, _debtmonthcountmax bigint,
  _isincludelastcharge boolean, _sourceid bigint, _physicalfilter text, _is_government_filter integer, _tuning text,
  _debit_contract_status text, _account_status text, _with_off_balance boolean, _multiflat_filter integer, _ownershipformid integer)
RETURNS TABLE (debittype text, accounts_count bigint, debt numeric, off_balance numeric, total_debt numeric, debt_months numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.debittype, count(*), sum(r.debt), sum(r.off_balance), sum(r.total_debt), round(avg(r.debt_months), 1)
  FROM reports.getdebtor_byaccount($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18, $19, $20) r
  GROUP BY 1 ORDER BY 1
$$;

-- The debtors' notices (DeptWarningsView): each debtor of the kinds of debt given (all for none), with or without a
-- suit (1, 2; 3 all), with its debt as the notice prints it: the notice's header (the one set up, else the debt's
-- text), the debt and its months, the month it is counted to, the date of the last payment.
CREATE FUNCTION reports.getdebtor_warning(_accountfullnumbers text[], _periodstart date, _periodend date, _dateshear date,
  _address text, _addressgroup text, "_debitTypeIds" bigint[], _debtmin numeric, _debtmax numeric, _debtmonthcountmin bigint,
  _debtmonthcountmax bigint, _isincludelastcharge boolean, "_accountsParam" integer, _sourceid bigint, _physicalfilter text,
  _is_government_filter integer, _tuning text, _debit_contract_status text, _account_status text, _multiflat_filter integer,
  _ownershipformid integer)
RETURNS TABLE (fullnumber text, fullnumberformatted text, fio text, address text, town text, street text, house text, flat text,
  debittype text, debt numeric, penalty numeric, deptamount text, debit_months integer, "bill_debtDate" text,
  "bill_dateLastPayment" text, warning_header text, company_name text)
LANGUAGE sql STABLE AS $$
  SELECT d.fullnumber, to_char(d.fullnumber::bigint, 'FM' || n.mask), k.fio, k.address, k.town, k.street, k.house, k.flat,
    d.debittype, d.debt, coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = d.accountid
      AND v.servicegroupid = d.servicegroupid AND v.kind IN ('penalty', 'penalty_payment') AND v.date <= $4), 0),
    to_char(d.debt, 'FM999999990.00'), d.debt_months, to_char(reports.last_debt_month(d.sourceid, $3, $12), 'MM.YYYY'),
    coalesce(to_char(d.last_payment_date, 'DD.MM.YYYY'), 'нет оплат'),
    coalesce(nullif($17, ''), format('Задолженность по лицевому счету %s на %s составляет %s руб. за %s мес.',
      d.fullnumber, to_char($4, 'DD.MM.YYYY'), to_char(d.debt, 'FM999999990.00'), d.debt_months)),
    h.composite_name
  FROM reports.debtor_rows($1, $5, $6, $14, $15, $16, $20, $19, $21, $2, $3, $4, $12, $8, $9, $10, $11, $18, NULL) d
    JOIN public.account_full_numbers n ON n.fullnumber = d.fullnumber JOIN settings.heat_regions h ON h.sourceid = d.sourceid
    CROSS JOIN LATERAL reports.account_card(d.accountid, $4) k
  WHERE (coalesce(cardinality($7), 0) = 0 OR d.debittypeid = ANY ($7))
    AND CASE $13 WHEN 1 THEN EXISTS (SELECT 1 FROM jurist.suits s WHERE s.account_id = d.accountid)
      WHEN 2 THEN NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.account_id = d.accountid) ELSE true END
  ORDER BY k.address, d.fullnumber
$$;

-- The debtors' notices by house: each house's debtors, their debt and months, as a notice to the house.
CREATE FUNCTION reports.getdebtor_warning_by_house(_accountfullnumbers text[], _periodstart date, _periodend date,
  _dateshear date, _address text, _addressgroup text, "_debitTypeIds" bigint[], _debtmin numeric, _debtmax numeric,
  _debtmonthcountmin bigint, _debtmonthcountmax bigint, _isincludelastcharge boolean, _sourceid bigint, _physicalfilter text,
  _is_government_filter integer, _debit_contract_status text, _account_status text, _multiflat_filter integer,
  _ownershipformid integer)
RETURNS TABLE (house_address text, town text, street text, house text, debtors_count bigint, debt numeric, deptamount text,
  debit_months integer, "bill_debtDate" text, "bill_dateLastPayment" text, warning_header text, flats text)
LANGUAGE sql STABLE AS $$
  WITH w AS (SELECT * FROM reports.getdebtor_warning($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, 3, $13, $14, $15, '', $16,
    $17, $18, $19))
  SELECT concat_ws(', ', w.town, w.street, 'д. ' || w.house), w.town, w.street, w.house, count(*), sum(w.debt),
    to_char(sum(w.debt), 'FM999999990.00'), max(w.debit_months), max(w."bill_debtDate"),
    coalesce(to_char(max(to_date(nullif(w."bill_dateLastPayment", 'нет оплат'), 'DD.MM.YYYY')), 'DD.MM.YYYY'), 'нет оплат'),
    format('Задолженность жильцов дома %s на %s составляет %s руб.', concat_ws(', ', w.street, 'д. ' || w.house),
      to_char($4, 'DD.MM.YYYY'), to_char(sum(w.debt), 'FM999999990.00')),
    string_agg(w.flat, ', ' ORDER BY length(w.flat), w.flat)
  FROM w GROUP BY w.town, w.street, w.house ORDER BY 1
$$;

-- The company's employees (110's staff linked to persons) who are the tenants or owners of an account, with the
-- accounts the filters pick.
CREATE FUNCTION reports.employee_accounts(p_address text, p_group text, p_sourceid bigint, p_physical text, p_date date)
RETURNS TABLE (fullnumber text, accountid bigint, employee text, clock_number text, organization text, department text,
  job text, declaration_from_wages boolean)
LANGUAGE sql STABLE AS $$
  SELECT DISTINCT a.fullnumber, a.accountid, j.fio, j.clock_number, j.organization, j.department, j.job, l.declaration_from_wages
  FROM reports.report_accounts(NULL, $1, ARRAY[$2], $3, $4, -1, -1, NULL, -1, $5) a
    JOIN (SELECT f.accountid, f.physicalpersonid FROM public.flat_lodgers f WHERE f.period_start <= $5 AND (f.period_end IS NULL OR f.period_end >= $5)
          UNION SELECT o.own_account_id, o.own_physicalperson_id FROM public.apartment_owners o WHERE $5 BETWEEN o.own_start_date AND o.own_end_date) p
      ON p.accountid = a.accountid
    JOIN reference_books.physicalperson_job_links l ON l.physicalpersonid = p.physicalpersonid
    JOIN reference_books.department_jobs j ON j.department_job_id = l.department_job_id
$$;

-- The employees' debts (DebtorEmployeesView): each employee's account whose debt on the date of the period's months
-- (see debtor_rows) lies between the amounts and month counts given.
CREATE FUNCTION reports.get_debtor_employees(_address text, _addressgroup text, _debtmin numeric, _debtmax numeric,
  _debtmonthcountmin bigint, _debtmonthcountmax bigint, _isincludelastcharge boolean, _sourceid bigint, _physicalfilter text,
  _dateshear date, _periodstart date, _periodend date)
RETURNS TABLE (employee text, clock_number text, organization text, department text, job text, declaration_from_wages boolean,
  fullnumber text, address text, fio text, debt numeric, debt_months integer, first_debt_month date, last_payment_date date,
  last_payment numeric)
LANGUAGE sql STABLE AS $$
  SELECT e.employee, e.clock_number, e.organization, e.department, e.job, e.declaration_from_wages, e.fullnumber, k.address, k.fio,
    d.debt, d.debt_months, d.first_debt_month, d.last_payment_date, d.last_payment
  FROM reports.employee_accounts($1, $2, $8, $9, $10) e
    JOIN reports.debtor_rows(ARRAY[e.fullnumber], NULL, NULL, $8, NULL, -1, -1, NULL, -1, $11, $12, $10, $7, $3, $4, $5, $6, NULL, NULL) d
      ON true
    CROSS JOIN LATERAL reports.account_card(e.accountid, $10) k
  ORDER BY e.organization, e.department, e.employee, e.fullnumber
$$;

-- The employees' debts on three dates side by side (each of its own period's months): by account.
CREATE FUNCTION reports.get_debtor_employees_comparative(_address text, _addressgroup text, _debtmin numeric, _debtmax numeric,
  _debtmonthcountmin bigint, _debtmonthcountmax bigint, _isincludelastcharge boolean, _sourceid bigint, _physicalfilter text,
  _dateshear date, _periodstart date, _periodend date, _date_comparative1 date, _periodstart2 date, _periodend2 date,
  _date_comparative2 date, _periodstart3 date, _periodend3 date)
RETURNS TABLE (employee text, clock_number text, organization text, department text, job text, fullnumber text, address text,
  fio text, debt numeric, debt_months integer, debt2 numeric, debt_months2 integer, debt3 numeric, debt_months3 integer,
  change2 numeric, change3 numeric)
LANGUAGE sql STABLE AS $$
  SELECT e.employee, e.clock_number, e.organization, e.department, e.job, e.fullnumber, e.address, e.fio, e.debt, e.debt_months,
    d2.debt, d2.debt_months, d3.debt, d3.debt_months, e.debt - d2.debt, e.debt - d3.debt
  FROM reports.get_debtor_employees($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12) e
    JOIN public.account_full_numbers n ON n.fullnumber = e.fullnumber
    CROSS JOIN LATERAL reports.account_debt(e.fullnumber, $13, $14, reports.last_debt_month(n.sourceid, $15, $7), NULL) d2
    CROSS JOIN LATERAL reports.account_debt(e.fullnumber, $16, $17, reports.last_debt_month(n.sourceid, $18, $7), NULL) d3
$$;

-- The same summed by organization and department.
CREATE FUNCTION reports.get_debtor_employees_comparative_agr(_address text, _addressgroup text, _debtmin numeric,
  _debtmax numeric, _debtmonthcountmin bigint, _debtmonthcountmax bigint, _isincludelastcharge boolean, _sourceid bigint,
  _physicalfilter text, _dateshear date, _periodstart date, _periodend date, _date_comparative1 date, _periodstart2 date,
  _periodend2 date, _date_comparative2 date, _periodstart3 date, _periodend3 date)
RETURNS TABLE (organization text, department text, employees_count bigint, debt numeric, debt2 numeric, debt3 numeric,
  change2 numeric, change3 numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.organization, r.department, count(DISTINCT r.clock_number), sum(r.debt), sum(r.debt2), sum(r.debt3), sum(r.change2),
    sum(r.change3)
  FROM reports.get_debtor_employees_comparative($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17, $18) r
  GROUP BY 1, 2 ORDER BY 1, 2
$$;

-- The month's charges by account with its kind of debt (DebtorView's «Реестры размера начислений»): each account
-- number the filters pick, its debt at the month's start, charged, paid, its debt at the end.
CREATE FUNCTION reports.get_debittype_from_mb_byaccount(_address text, _addressgroup text, _month date, _sourceid bigint,
  _physicalfilter text, _is_government_filter integer, _multiflat_filter integer)
RETURNS TABLE (debittype text, fullnumber text, address text, fio text, opening_balance numeric, charge numeric,
  recalculation numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $3)::date AS ms, (date_trunc('month', $3) + interval '1 month - 1 day')::date AS me),
  a AS (SELECT a.* FROM m CROSS JOIN reports.report_accounts(NULL, $1, ARRAY[$2], $4, $5, $6, $7, NULL, -1, m.me) a),
  b AS (
    SELECT b.fullnumber, b.accountid, sum(b.opening) AS opening, sum(b.charge) AS charge, sum(b.recalculation + b.credit_writeoff) AS recalculation,
      sum(b.payment + b.subsidy_payment + b.social_payment) AS payment, sum(b.closing) AS closing
    FROM m CROSS JOIN reports.period_balances(ARRAY(SELECT a.fullnumber FROM a), m.ms, m.me, NULL, false) b
    WHERE b.serviceid <> -1 GROUP BY 1, 2)
  SELECT t.debittype, b.fullnumber, k.address, k.fio, b.opening, b.charge, b.recalculation, b.payment, b.closing
  FROM m CROSS JOIN b CROSS JOIN LATERAL reports.account_debit_type(b.accountid, m.me) t
    CROSS JOIN LATERAL reports.account_card(b.accountid, m.me) k
  ORDER BY 1, k.address, b.fullnumber
$$;

-- The debts of a month by base kind of debt (DebtorTypeBaseView), by heat region or, for the boiler houses' type 4, by
-- boiler house: the accounts, the debt at the month's start, charged, paid, the debt at its end (with the off-balance
-- debt when asked), and the debt's age at the end.
CREATE FUNCTION reports.debtor_base_rows(p_address text, p_group text, p_month date, p_sourceid bigint, p_physical text,
  p_government integer, p_with_off_balance boolean, p_companyobjecttypeid bigint)
RETURNS TABLE (group_name text, base_debittype text, fullnumber text, opening_balance numeric, charge numeric, payment numeric,
  closing_balance numeric, off_balance numeric, debt_months integer)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $3)::date AS ms, (date_trunc('month', $3) + interval '1 month - 1 day')::date AS me),
  a AS (SELECT a.* FROM m CROSS JOIN reports.report_accounts(NULL, $1, ARRAY[$2], $4, $5, $6, -1, NULL, -1, m.me) a),
  b AS (
    SELECT b.fullnumber, b.accountid, sum(b.opening) AS opening, sum(b.charge + b.recalculation + b.credit_writeoff) AS charge,
      sum(b.payment + b.subsidy_payment + b.social_payment) AS payment, sum(b.closing) AS closing, sum(b.off_closing) AS off_closing
    FROM m CROSS JOIN reports.period_balances(ARRAY(SELECT a.fullnumber FROM a), m.ms, m.me, NULL, false) b
    WHERE b.serviceid <> -1 GROUP BY 1, 2)
  SELECT CASE WHEN $8 = 4 THEN coalesce(reports.company_object_of(a.addressobjectid, 4, m.me), 'Без котельной') ELSE h.heatregion_name END,
    t.base_debittype, b.fullnumber, b.opening, b.charge, b.payment, b.closing + CASE WHEN $7 THEN b.off_closing ELSE 0 END,
    CASE WHEN $7 THEN b.off_closing ELSE 0 END, d.debt_months
  FROM m CROSS JOIN b JOIN a ON a.fullnumber = b.fullnumber JOIN settings.heat_regions h ON h.sourceid = a.sourceid
    CROSS JOIN LATERAL reports.account_debit_type(b.accountid, m.me) t
    CROSS JOIN LATERAL reports.account_debt(b.fullnumber, m.me, '1900-01-01', m.ms, NULL) d
$$;

CREATE FUNCTION reports.getdebtor_base_type_month(_address text, _addressgroup text, _month date, _sourceid bigint,
  _physicalfilter text, _is_government_filter integer, _with_off_balance boolean, "_companyObjectTypeId" bigint)
RETURNS TABLE (group_name text, base_debittype text, accounts_count bigint, opening_balance numeric, charge numeric,
  payment numeric, closing_balance numeric, off_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.group_name, r.base_debittype, count(*), sum(r.opening_balance), sum(r.charge), sum(r.payment), sum(r.closing_balance),
    sum(r.off_balance)
  FROM reports.debtor_base_rows($1, $2, $3, $4, $5, $6, $7, $8) r
  GROUP BY 1, 2 ORDER BY 1, 2
$$;

-- The same for each month of the year up to the month given.
CREATE FUNCTION reports.getdebtor_base_type_year(_address text, _addressgroup text, _month date, _sourceid bigint,
  _physicalfilter text, _is_government_filter integer, _with_off_balance boolean, "_companyObjectTypeId" bigint)
RETURNS TABLE (month date, group_name text, base_debittype text, accounts_count bigint, opening_balance numeric, charge numeric,
  payment numeric, closing_balance numeric, off_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT x::date, r.* FROM generate_series(date_trunc('year', $3), $3, interval '1 month') x
    CROSS JOIN LATERAL reports.getdebtor_base_type_month($1, $2, x::date, $4, $5, $6, $7, $8) r
  ORDER BY 1, 2, 3
$$;

-- The debts at the month's end by base kind and by age: of up to a month, 2–3, 4–6, 7–12, 13–36 and more months.
CREATE FUNCTION reports.getdebtor_base_type_aggregate(_address text, _addressgroup text, _month date, _sourceid bigint,
  _physicalfilter text, _is_government_filter integer, _with_off_balance boolean, "_companyObjectTypeId" bigint)
RETURNS TABLE (group_name text, base_debittype text, accounts_count bigint, closing_balance numeric, debt_1 numeric,
  debt_2_3 numeric, debt_4_6 numeric, debt_7_12 numeric, debt_13_36 numeric, debt_over_36 numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.group_name, r.base_debittype, count(*), sum(r.closing_balance),
    coalesce(sum(r.closing_balance) FILTER (WHERE r.debt_months <= 1), 0),
    coalesce(sum(r.closing_balance) FILTER (WHERE r.debt_months BETWEEN 2 AND 3), 0),
    coalesce(sum(r.closing_balance) FILTER (WHERE r.debt_months BETWEEN 4 AND 6), 0),
    coalesce(sum(r.closing_balance) FILTER (WHERE r.debt_months BETWEEN 7 AND 12), 0),
    coalesce(sum(r.closing_balance) FILTER (WHERE r.debt_months BETWEEN 13 AND 36), 0),
    coalesce(sum(r.closing_balance) FILTER (WHERE r.debt_months > 36), 0)
  FROM reports.debtor_base_rows($1, $2, $3, $4, $5, $6, $7, $8) r
  GROUP BY 1, 2 ORDER BY 1, 2
$$;

-- The structure of the debt on a date by the month it was charged in (DebtorAggView): for each month of the period,
-- the accounts (of the address or group, the heat region, its physical persons, government or not) still owing of it,
-- what was charged then and what is left of it (the services given).
CREATE FUNCTION reports.get_debtor_structure_aggregate_by_month(_address text, _addressgroup text, _sourceid bigint, _date date,
  _periodstart date, _periodend date, _physicalfilter text, _is_government_filter integer, _serviceid bigint[])
RETURNS TABLE (debt_month date, accounts_count bigint, charge numeric, debt numeric, debt_share numeric)
LANGUAGE sql STABLE AS $$
  WITH d AS (
    SELECT a.fullnumber, d.month, d.charge, d.debt
    FROM reports.report_accounts(NULL, $1, ARRAY[$2], $3, $7, $8, -1, NULL, -1, $4) a
      CROSS JOIN LATERAL reports.debt_months(a.fullnumber, $4, $6, $9) d
    WHERE d.month >= date_trunc('month', $5))
  SELECT d.month, count(*) FILTER (WHERE d.debt > 0), sum(d.charge), sum(d.debt),
    round(100 * sum(d.debt) / nullif(sum(sum(d.debt)) OVER (), 0), 2)
  FROM d GROUP BY d.month ORDER BY d.month
$$;
