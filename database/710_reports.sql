-- The billing reports of BillingCenterModule's ReportService.4.cs and ReportService.5.cs:
-- the payments (by register, way, account, service, suit; their
-- aggregates and accumulation, the honest payers), the charges by quota and the people they were charged for, the
-- higher quotas, the charges and payments of a month, the plan of collecting funds, the flat and house counters and
-- a house counter's factor, the subsidies, the social benefits, the collector agency's notices and the efficiency of
-- the debtors' notices. Each computes its rows from the accounts (100), persons (110), addresses (040, 200), rates and
-- quotas (210), counters (300), charges (400), payments (500) and the helpers of 700_reports.sql (reports.moves,
-- report_accounts, account_card, period_balances, debtor_rows …). Arguments arrive by position.
CREATE SCHEMA IF NOT EXISTS reports;

-- The house an address lies in (itself when it is one, or when it lies in none).
CREATE FUNCTION reports.house_of(p_address text)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT h.addressobjectid FROM public.address_objects h WHERE h.type IN (123, 126)
    AND calculations.is_under($1, h.addressobjectid) ORDER BY length(h.addressobjectid) DESC LIMIT 1), $1)
$$;

-- Debtors' notices ----------------------------------------------------------------------------------------------------

-- The efficiency of the debtors' notices (DeptWarningsView, «Эффективность»): each debtor the filters saved by 720's
-- reports.save_filters_group pick (the notices made on their date, dateshear; with or without a suit as they say), its
-- debt then, and what it paid from that day over the days given: the payments of its debt (the realization), the date of
-- the last one, the share of the debt paid and the debt left.
CREATE FUNCTION reports.get_retaliation_efficiency(_filters_group_id bigint, _days_quantity integer)
RETURNS TABLE (fullnumber text, address text, fio text, debittype text, notice_date date, paid_until date, debt numeric,
  debt_months integer, paid numeric, last_payment_date date, paid_percent numeric, debt_left numeric, is_paid_off boolean)
LANGUAGE sql STABLE AS $$
  WITH f AS (SELECT g.*, coalesce(g.dateshear, g.version::date) AS d FROM reports.filters_groups g WHERE g.filters_group_id = $1),
  d AS (
    SELECT r.*, f.d FROM f CROSS JOIN LATERAL reports.debtor_rows(
      CASE WHEN f.accountid IS NULL THEN f.accountfullnumbers ELSE ARRAY(SELECT n.fullnumber FROM public.account_full_numbers n
        WHERE n.accountid = f.accountid AND n.servicegroupid = f.servicegroupid) END,
      f.address, f.addressgroup, f.sourceid, f.physicalfilter, -1, f.multiflat_filter, f.account_status, -1, f.periodstart,
      f.periodend, f.d, f.isincludelastcharge, f.debtmin, f.debtmax, f.debtmonthcountmin, f.debtmonthcountmax,
      f.debit_contract_status, NULL) r
    WHERE (coalesce(cardinality(f.debittypeids), 0) = 0 OR r.debittypeid = ANY (f.debittypeids))
      AND CASE f.accountsparam WHEN 1 THEN EXISTS (SELECT 1 FROM jurist.suits s WHERE s.account_id = r.accountid)
        WHEN 2 THEN NOT EXISTS (SELECT 1 FROM jurist.suits s WHERE s.account_id = r.accountid) ELSE true END),
  p AS (
    SELECT d.fullnumber, coalesce(-sum(v.amount), 0) AS paid, max(v.date) AS last_date
    FROM d LEFT JOIN reports.moves v ON v.accountid = d.accountid AND v.servicegroupid = d.servicegroupid
      AND v.kind IN ('payment', 'subsidy_payment', 'social_payment') AND v.date BETWEEN d.d AND d.d + greatest($2, 0)
    GROUP BY d.fullnumber)
  SELECT d.fullnumber, k.address, k.fio, d.debittype, d.d, d.d + greatest($2, 0), d.debt, d.debt_months, p.paid, p.last_date,
    round(100 * least(p.paid, d.debt) / d.debt, 2), greatest(d.debt - p.paid, 0), p.paid >= d.debt
  FROM d JOIN p ON p.fullnumber = d.fullnumber CROSS JOIN LATERAL reports.account_card(d.accountid, d.d) k
  ORDER BY k.address, d.fullnumber
$$;

-- Payments --------------------------------------------------------------------------------------------------------------

-- The payments booked from the first day to the last: each share of a receipt (500's bank.transactions of type 3, any
-- scope: the debt, the penalty, the social payments, the duty) with its register, the register's way and payment
-- order, the receipt (payer, the month it pays, the day paid); with the recalculations made to add payments (type 10,
-- their amount lowering the debt counted as paid) when asked. A receipt moved to another account (a register of
-- return, 500's transaction_group_return) is marked, and so is a payment of the social office (a register of type 3).
CREATE FUNCTION reports.payment_rows(p_start date, p_end date, p_with_recalculation boolean)
RETURNS TABLE (transactionid bigint, transactiongroupid bigint, registerid bigint, register_number integer, register_date date,
  register_note text, paymentwayid bigint, payment_way text, payment_order_number text, payment_order_date date, accountid bigint,
  servicegroupid bigint, serviceid bigint, scopeid bigint, date date, date_fact date, chargeperiod date, amount numeric,
  payer text, suit_id bigint, is_move boolean, is_subsidy boolean, is_recalculation boolean)
LANGUAGE sql STABLE AS $$
  SELECT t.transactionid, t.transactiongroupid, r.transactionregisterid, r.number, r.date, r.note, p.paymentwayid,
    coalesce(w.name, ''), coalesce(o.payment_order_number, ''), o.payment_order_date, t.accountid, t.servicegroupid,
    t.serviceid, t.scopeid, t.date, coalesce(g.date_fact, t.date), coalesce(g.chargeperiod, date_trunc('month', t.date)::date),
    CASE WHEN t.transactiontypeid = 3 THEN t.amount ELSE -t.amount END, coalesce(g.fio, ''), g.suit_id,
    EXISTS (SELECT 1 FROM bank.transaction_groups x WHERE x.transactionregisterid = r.transactionregisterid
      AND x.retrieve_transactiongroupid IS NOT NULL),
    r.transactionregistertypeid = 3, t.transactiontypeid = 2
  FROM bank.transactions t
    JOIN registers.transaction_registers r ON r.transactionregisterid = t.transactionregisterid
    LEFT JOIN registers.payment_registers p ON p.transactionregisterid = r.transactionregisterid
    LEFT JOIN registers.payment_ways w ON w.paymentwayid = p.paymentwayid
    LEFT JOIN registers.payment_orders o ON o.payment_order_id = p.payment_order_id
    LEFT JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
  WHERE t.date BETWEEN $1 AND $2
    AND (t.transactiontypeid = 3 OR $3 AND t.transactiontypeid = 2 AND t.scopeid = 1 AND EXISTS (
      SELECT 1 FROM registers.recalculation_register_details d WHERE d.transactionregisterid = t.transactionregisterid
        AND d.recalculationtypeid = 10))
$$;

-- The payments of the payment reports (PaymentView): those of the period made for the accounts of the address or the
-- address group (of the heat region; all for 0 or less), of the service and the way given (all for -1 or less).
CREATE FUNCTION reports.paid(p_start date, p_end date, p_address text, p_group text, p_serviceid bigint, p_wayid bigint,
  p_with_recalculation boolean, p_sourceid bigint)
RETURNS TABLE (fullnumber text, addressobjectid text, transactionid bigint, transactiongroupid bigint, registerid bigint,
  register_number integer, register_date date, register_note text, paymentwayid bigint, payment_way text,
  payment_order_number text, payment_order_date date, accountid bigint, servicegroupid bigint, serviceid bigint,
  service_name text, scopeid bigint, scope_name text, date date, date_fact date, chargeperiod date, amount numeric,
  payer text, suit_id bigint)
LANGUAGE sql STABLE AS $$
  SELECT a.fullnumber, a.addressobjectid, p.transactionid, p.transactiongroupid, p.registerid, p.register_number, p.register_date,
    p.register_note, p.paymentwayid, p.payment_way, p.payment_order_number, p.payment_order_date, p.accountid, p.servicegroupid,
    p.serviceid, coalesce(reports.service_name(p.serviceid), ''), p.scopeid, coalesce(s.name, ''), p.date, p.date_fact,
    p.chargeperiod, p.amount, p.payer, p.suit_id
  FROM reports.payment_rows($1, $2, $7) p
    JOIN reports.report_accounts(NULL, $3, ARRAY[$4], $8, NULL, -1, -1, NULL, -1, $2) a
      ON a.accountid = p.accountid AND a.servicegroupid = p.servicegroupid
    LEFT JOIN bank.scopes s ON s.scopeid = p.scopeid
  WHERE (coalesce($5, -1) < 0 OR p.serviceid = $5) AND (coalesce($6, -1) < 0 OR p.paymentwayid = $6)
$$;

-- By register: each register's number, date, note, way and payment order, its receipts, accounts and amount.
CREATE FUNCTION reports.getpayment_byregister(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (register_number integer, register_date date, register_note text, payment_way text, payment_order_number text,
  payment_order_date date, receipts_count bigint, accounts_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.register_number, p.register_date, p.register_note, p.payment_way, p.payment_order_number, p.payment_order_date,
    count(DISTINCT p.transactiongroupid), count(DISTINCT p.fullnumber), sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p
  GROUP BY p.registerid, 1, 2, 3, 4, 5, 6 ORDER BY 2, 1
$$;

-- By register and service.
CREATE FUNCTION reports.getpayment_byregisterservice(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (register_number integer, register_date date, register_note text, payment_way text, serviceid bigint,
  service_name text, scope_name text, accounts_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.register_number, p.register_date, p.register_note, p.payment_way, p.serviceid, p.service_name, p.scope_name,
    count(DISTINCT p.fullnumber), sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p
  GROUP BY p.registerid, 1, 2, 3, 4, 5, 6, 7 ORDER BY 2, 1, 6
$$;

-- By way of payment and service.
CREATE FUNCTION reports.getpayment_by_way_service(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (payment_way text, serviceid bigint, service_name text, receipts_count bigint, accounts_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.payment_way, p.serviceid, p.service_name, count(DISTINCT p.transactiongroupid), count(DISTINCT p.fullnumber), sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p
  GROUP BY 1, 2, 3 ORDER BY 1, 3
$$;

-- By way of payment over the address group, house by house.
CREATE FUNCTION reports.getpayment_by_way_addressgroup(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (payment_way text, addressgroup text, house text, receipts_count bigint, accounts_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.payment_way, coalesce((SELECT o.level_last FROM public.company_objects o WHERE o.companyobjectid = $4), coalesce($4, '')),
    reports.house_of(p.addressobjectid),
    count(DISTINCT p.transactiongroupid), count(DISTINCT p.fullnumber), sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p
  GROUP BY 1, 2, 3 ORDER BY 1, 3
$$;

-- By account: its receipts of the period, the first and last day paid and the amount.
CREATE FUNCTION reports.getpayment_byaccount(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, receipts_count bigint, first_payment_date date,
  last_payment_date date, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, count(DISTINCT p.transactiongroupid), min(p.date), max(p.date), sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p CROSS JOIN LATERAL reports.account_card(p.accountid, $2) k
  GROUP BY 1, 2, 3 ORDER BY 2, 1
$$;

-- By account and service.
CREATE FUNCTION reports.getpayment_byaccount_service(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, serviceid bigint, service_name text, scope_name text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, p.serviceid, p.service_name, p.scope_name, sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p CROSS JOIN LATERAL reports.account_card(p.accountid, $2) k
  GROUP BY 1, 2, 3, 4, 5, 6 ORDER BY 2, 1, 5
$$;

-- By way of payment for each account (the end of the period is the screen's): what each account was charged for the
-- month before the period (the month the payments of the period pay) and what it paid by each way.
CREATE FUNCTION reports.getpayment_byway_4account(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, payment_way text, target_month date, charge numeric, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, p.payment_way, (date_trunc('month', $1) - interval '1 month')::date,
    coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = p.accountid AND v.servicegroupid = p.servicegroupid
      AND v.kind IN ('charge', 'recalculation') AND (coalesce($5, -1) < 0 OR v.serviceid = $5)
      AND date_trunc('month', v.date) = date_trunc('month', $1) - interval '1 month'), 0),
    sum(p.amount)
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p CROSS JOIN LATERAL reports.account_card(p.accountid, $2) k
  GROUP BY p.fullnumber, p.accountid, p.servicegroupid, 2, 3, 4 ORDER BY 2, 1, 4
$$;

-- Each receipt's shares by service with what the fiscal data operator answered for it (500's payment_ofd_*).
CREATE FUNCTION reports.getpayment_byaccount_service_4import_ofd(_periodstart date, _periodend date, _address text,
  _addressgroup text, _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, transactiongroupid bigint, payment_date date, date_fact date,
  register_number integer, payment_way text, service_name text, amount numeric, receipt_amount numeric, ofd_uuid text,
  ofd_status text, ofd_message text)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, p.transactiongroupid, p.date, p.date_fact, p.register_number, p.payment_way,
    p.service_name, sum(p.amount), g.amount, coalesce(g.payment_ofd_uuid::text, ''), coalesce(g.payment_ofd_import_result_status, ''),
    coalesce(g.payment_ofd_import_result_message, '')
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p CROSS JOIN LATERAL reports.account_card(p.accountid, $2) k
    LEFT JOIN bank.transaction_groups g ON g.transactiongroupid = p.transactiongroupid
  GROUP BY 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 12, 13, 14 ORDER BY 2, 1, 5, 4, 9
$$;

-- The payments with their part paid against suits (the executory proceedings): the shares linked to a suit (070's
-- suit_payments, or a receipt of a suit) and the cases they pay.
CREATE FUNCTION reports.paid_with_suits(p_start date, p_end date, p_address text, p_group text, p_serviceid bigint,
  p_wayid bigint, p_with_recalculation boolean, p_sourceid bigint)
RETURNS TABLE (fullnumber text, accountid bigint, serviceid bigint, service_name text, amount numeric, suit_amount numeric,
  suit_numbers text)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, p.accountid, p.serviceid, p.service_name, p.amount,
    coalesce(s.amount, CASE WHEN p.suit_id IS NOT NULL THEN p.amount END, 0),
    coalesce(s.numbers, (SELECT nullif(u.suit_number, '') FROM jurist.suits u WHERE u.suit_id = p.suit_id), '')
  FROM reports.paid($1, $2, $3, $4, $5, $6, $7, $8) p
    LEFT JOIN LATERAL (SELECT sum(x.amount) AS amount, string_agg(DISTINCT coalesce(nullif(u.suit_number, ''), u.suit_id::text), ', ') AS numbers
      FROM jurist.suit_payments x JOIN jurist.suits u ON u.suit_id = x.suit_id WHERE x.transaction_id = p.transactionid
      HAVING count(*) > 0) s ON true
$$;

-- By account, the payments against suits (the executory proceedings) shown apart.
CREATE FUNCTION reports.get_payment_by_account_suit_including(_periodstart date, _periodend date, _address text,
  _addressgroup text, _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, amount numeric, suit_amount numeric, other_amount numeric, suit_numbers text)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, sum(p.amount), sum(p.suit_amount), sum(p.amount - p.suit_amount),
    coalesce(string_agg(DISTINCT nullif(p.suit_numbers, ''), ', '), '')
  FROM reports.paid_with_suits($1, $2, $3, $4, $5, $6, $7, $8) p CROSS JOIN LATERAL reports.account_card(p.accountid, $2) k
  GROUP BY 1, 2, 3 ORDER BY 2, 1
$$;

-- By account and service, the payments against suits shown apart.
CREATE FUNCTION reports.get_payment_by_account_service_suit_including(_periodstart date, _periodend date, _address text,
  _addressgroup text, _serviceid bigint, _paymentwayid bigint, _include_payment_racalculation boolean, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, serviceid bigint, service_name text, amount numeric,
  suit_amount numeric, other_amount numeric, suit_numbers text)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, p.serviceid, p.service_name, sum(p.amount), sum(p.suit_amount),
    sum(p.amount - p.suit_amount), coalesce(string_agg(DISTINCT nullif(p.suit_numbers, ''), ', '), '')
  FROM reports.paid_with_suits($1, $2, $3, $4, $5, $6, $7, $8) p CROSS JOIN LATERAL reports.account_card(p.accountid, $2) k
  GROUP BY 1, 2, 3, 4, 5 ORDER BY 2, 1, 5
$$;

-- The payments of the summaries (PaymentAggView): the payments of the debt (scope 1, and the social payments, scope 3,
-- when they are to count) of the period for the services given (all for none), by the accounts of the address or group
-- (or of one account), of the heat region and the kind of person; without the receipts moved from one account to
-- another, or without the payments of the social office (its registers of type 3), when they are to be left out.
CREATE FUNCTION reports.paid_of_services(p_start date, p_end date, p_address text, p_group text, p_accountid bigint,
  p_sourceid bigint, p_physical text, p_social boolean, p_except_move boolean, p_except_subsidy boolean, p_services bigint[])
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, addressobjectid text, serviceid bigint, service_name text,
  registerid bigint, register_number integer, register_date date, register_note text, payment_way text,
  payment_order_number text, payment_order_date date, payment_order_amount numeric, transactiongroupid bigint, date date,
  chargeperiod date, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.fullnumber, a.accountid, a.servicegroupid, a.addressobjectid, p.serviceid, coalesce(reports.service_name(p.serviceid), ''),
    p.registerid, p.register_number, p.register_date, p.register_note, p.payment_way, p.payment_order_number,
    p.payment_order_date, o.payment_order_amount, p.transactiongroupid, p.date, p.chargeperiod, p.amount
  FROM reports.payment_rows($1, $2, false) p
    JOIN reports.report_accounts(CASE WHEN $5 > 0 THEN ARRAY(SELECT n.fullnumber FROM public.account_full_numbers n
        WHERE n.accountid = $5) END, CASE WHEN coalesce($5, -1) > 0 THEN NULL ELSE $3 END, ARRAY[$4], $6, $7, -1, -1, NULL, -1, $2) a
      ON a.accountid = p.accountid AND a.servicegroupid = p.servicegroupid
    LEFT JOIN registers.payment_registers r ON r.transactionregisterid = p.registerid
    LEFT JOIN registers.payment_orders o ON o.payment_order_id = r.payment_order_id
  WHERE (p.scopeid = 1 OR $8 AND p.scopeid = 3) AND NOT ($9 AND p.is_move) AND NOT ($10 AND p.is_subsidy)
    AND (coalesce(cardinality($11), 0) = 0 OR p.serviceid = ANY ($11))
$$;

-- What the accounts of the address or group (or one account) were charged (charges and recalculations of the debt) for
-- the services given in the months from the first to the last, by account and service.
CREATE FUNCTION reports.charged_of_services(p_first date, p_last date, p_address text, p_group text, p_sourceid bigint,
  p_physical text, p_services bigint[])
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, addressobjectid text, serviceid bigint, charge numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.fullnumber, a.accountid, a.servicegroupid, a.addressobjectid, v.serviceid, sum(v.amount)
  FROM reports.report_accounts(NULL, $3, ARRAY[$4], $5, $6, -1, -1, NULL, -1, $2) a
    JOIN reports.moves v ON v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid
  WHERE v.kind IN ('charge', 'recalculation') AND v.date BETWEEN date_trunc('month', $1) AND (date_trunc('month', $2) + interval '1 month - 1 day')::date
    AND (coalesce(cardinality($7), 0) = 0 OR v.serviceid = ANY ($7))
  GROUP BY 1, 2, 3, 4, 5
$$;

-- The payments of the period by service beside those of the same days a year before, each beside the charge of the
-- month before the period's first month (the month they pay), and the level of collection (paid / charged, %).
CREATE FUNCTION reports.get_payments_aggregate(_address text, _addressgroup text, _sourceid bigint, _periodstart date,
  _periodend date, _include_social boolean, _is_except_moveoverpayment boolean, _is_except_subsidy boolean, _serviceids bigint[])
RETURNS TABLE (serviceid bigint, service_name text, charge_current numeric, payment_current numeric, level_current numeric,
  charge_past numeric, payment_past numeric, level_past numeric)
LANGUAGE sql STABLE AS $$
  WITH c AS (
    SELECT x.serviceid, sum(x.charge) FILTER (WHERE x.y = 0) AS cc, sum(x.charge) FILTER (WHERE x.y = 1) AS cp
    FROM (SELECT 0 AS y, c.* FROM reports.charged_of_services(($4 - interval '1 month')::date, ($4 - interval '1 month')::date,
            $1, $2, $3, NULL, $9) c
          UNION ALL
          SELECT 1, c.* FROM reports.charged_of_services(($4 - interval '13 months')::date, ($4 - interval '13 months')::date,
            $1, $2, $3, NULL, $9) c) x
    GROUP BY 1),
  p AS (
    SELECT x.serviceid, sum(x.amount) FILTER (WHERE x.y = 0) AS pc, sum(x.amount) FILTER (WHERE x.y = 1) AS pp
    FROM (SELECT 0 AS y, p.serviceid, p.amount FROM reports.paid_of_services($4, $5, $1, $2, -1, $3, NULL, $6, $7, $8, $9) p
          UNION ALL
          SELECT 1, p.serviceid, p.amount FROM reports.paid_of_services(($4 - interval '1 year')::date, ($5 - interval '1 year')::date,
            $1, $2, -1, $3, NULL, $6, $7, $8, $9) p) x
    GROUP BY 1)
  SELECT s.serviceid, coalesce(reports.service_name(s.serviceid), ''), coalesce(c.cc, 0), coalesce(p.pc, 0),
    CASE WHEN coalesce(c.cc, 0) <> 0 THEN round(100 * coalesce(p.pc, 0) / c.cc, 2) ELSE 0 END, coalesce(c.cp, 0), coalesce(p.pp, 0),
    CASE WHEN coalesce(c.cp, 0) <> 0 THEN round(100 * coalesce(p.pp, 0) / c.cp, 2) ELSE 0 END
  FROM (SELECT c.serviceid FROM c UNION SELECT p.serviceid FROM p) s LEFT JOIN c ON c.serviceid = s.serviceid
    LEFT JOIN p ON p.serviceid = s.serviceid
  ORDER BY 2
$$;

-- The same over all the services given, in one row.
CREATE FUNCTION reports.get_payments_aggregate_total(_address text, _addressgroup text, _sourceid bigint, _periodstart date,
  _periodend date, _include_social boolean, _is_except_moveoverpayment boolean, _is_except_subsidy boolean, _serviceids bigint[])
RETURNS TABLE (service_name text, charge_current numeric, payment_current numeric, level_current numeric, charge_past numeric,
  payment_past numeric, level_past numeric)
LANGUAGE sql STABLE AS $$
  SELECT 'Итого', coalesce(sum(a.charge_current), 0), coalesce(sum(a.payment_current), 0),
    CASE WHEN sum(a.charge_current) <> 0 THEN round(100 * sum(a.payment_current) / sum(a.charge_current), 2) ELSE 0 END,
    coalesce(sum(a.charge_past), 0), coalesce(sum(a.payment_past), 0),
    CASE WHEN sum(a.charge_past) <> 0 THEN round(100 * sum(a.payment_past) / sum(a.charge_past), 2) ELSE 0 END
  FROM reports.get_payments_aggregate($1, $2, $3, $4, $5, $6, $7, $8, $9) a
$$;

-- The payments of the period by the month they pay (the receipt's month) and service.
CREATE FUNCTION reports.get_payments_aggregate_by_months(_address text, _addressgroup text, _sourceid bigint,
  _periodstart date, _periodend date, _include_social boolean, _is_except_moveoverpayment boolean, _is_except_subsidy boolean,
  _serviceids bigint[])
RETURNS TABLE (payment_month date, serviceid bigint, service_name text, accounts_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.chargeperiod, p.serviceid, p.service_name, count(DISTINCT p.fullnumber), sum(p.amount)
  FROM reports.paid_of_services($4, $5, $1, $2, -1, $3, NULL, $6, $7, $8, $9) p
  GROUP BY 1, 2, 3 ORDER BY 1, 3
$$;

-- One account's payments of the period: each receipt's shares by service, its register and way.
CREATE FUNCTION reports.get_payments_aggregate_by_account(_accountid bigint, _sourceid bigint, _periodstart date,
  _periodend date, _include_social boolean, _is_except_moveoverpayment boolean, _is_except_subsidy boolean, _serviceids bigint[])
RETURNS TABLE (account_number text, address text, fio text, payment_date date, payment_month date, register_number integer,
  register_note text, payment_way text, serviceid bigint, service_name text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.fullnumber, k.address, k.fio, p.date, p.chargeperiod, p.register_number, p.register_note, p.payment_way, p.serviceid,
    p.service_name, sum(p.amount)
  FROM reports.paid_of_services($3, $4, NULL, NULL, $1, $2, NULL, $5, $6, $7, $8) p
    CROSS JOIN LATERAL reports.account_card(p.accountid, $4) k
  GROUP BY 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 ORDER BY 4, 6, 10
$$;

-- The payments of the period by register, its payment order and service.
CREATE FUNCTION reports.get_payments_aggregate_by_reason(_address text, _addressgroup text, _sourceid bigint,
  _periodstart date, _periodend date, _include_social boolean, _is_except_moveoverpayment boolean, _is_except_subsidy boolean,
  _serviceids bigint[])
RETURNS TABLE (register_number integer, register_date date, register_note text, payment_way text, payment_order_number text,
  payment_order_date date, payment_order_amount numeric, serviceid bigint, service_name text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.register_number, p.register_date, p.register_note, p.payment_way, p.payment_order_number, p.payment_order_date,
    p.payment_order_amount, p.serviceid, p.service_name, sum(p.amount)
  FROM reports.paid_of_services($4, $5, $1, $2, -1, $3, NULL, $6, $7, $8, $9) p
  GROUP BY p.registerid, 1, 2, 3, 4, 5, 6, 7, 8, 9 ORDER BY 2, 1, 9
$$;

-- The same with the boiler house of each account's house.
CREATE FUNCTION reports.get_payments_aggregate_by_reason_boiler(_address text, _addressgroup text, _sourceid bigint,
  _periodstart date, _periodend date, _include_social boolean, _is_except_moveoverpayment boolean, _is_except_subsidy boolean,
  _serviceids bigint[])
RETURNS TABLE (register_number integer, register_date date, register_note text, payment_way text, payment_order_number text,
  payment_order_date date, payment_order_amount numeric, boiler text, serviceid bigint, service_name text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.register_number, p.register_date, p.register_note, p.payment_way, p.payment_order_number, p.payment_order_date,
    p.payment_order_amount, coalesce(reports.company_object_of(p.addressobjectid, 4, p.date), ''), p.serviceid, p.service_name,
    sum(p.amount)
  FROM reports.paid_of_services($4, $5, $1, $2, -1, $3, NULL, $6, $7, $8, $9) p
  GROUP BY p.registerid, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 ORDER BY 2, 1, 8, 10
$$;

-- How the payments of a month paid the debts by their age: each service's payments of the month laid on its debt at
-- the month's start (the months charged up to the one before, the oldest paid first): on the month before (current),
-- on debts 2-3, 4-12, 13-36 and over 36 months old; what is left over is paid in advance.
CREATE FUNCTION reports.get_payment_distribution_by_debtor(_address text, _addressgroup text, _month date,
  _physicalfilter text, _is_except_moveoverpayment boolean, _is_except_subsidy boolean, _serviceids bigint[])
RETURNS TABLE (serviceid bigint, service_name text, accounts_count bigint, payment numeric, paid_current numeric,
  paid_2_3 numeric, paid_4_12 numeric, paid_13_36 numeric, paid_over_36 numeric, paid_advance numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $3)::date AS ms),
  p AS (
    SELECT p.fullnumber, p.serviceid, sum(p.amount) AS paid
    FROM m CROSS JOIN LATERAL reports.paid_of_services(m.ms, (m.ms + interval '1 month - 1 day')::date, $1, $2, -1, -1, $4, false,
      $5, $6, $7) p
    GROUP BY 1, 2),
  d AS (
    SELECT p.fullnumber, p.serviceid, p.paid, x.month, x.debt,
      coalesce(sum(x.debt) OVER (PARTITION BY p.fullnumber, p.serviceid ORDER BY x.month ROWS BETWEEN UNBOUNDED PRECEDING AND 1 PRECEDING), 0) AS before
    FROM m CROSS JOIN p CROSS JOIN LATERAL reports.debt_months(p.fullnumber, (m.ms - 1), (m.ms - interval '1 month')::date,
      ARRAY[p.serviceid]) x
    WHERE x.debt > 0),
  l AS (
    SELECT d.serviceid, (extract(year FROM m.ms) - extract(year FROM d.month)) * 12 + extract(month FROM m.ms) - extract(month FROM d.month) AS age,
      least(d.debt, greatest(d.paid - d.before, 0)) AS laid
    FROM d CROSS JOIN m)
  SELECT p.serviceid, coalesce(reports.service_name(p.serviceid), ''), count(DISTINCT p.fullnumber), sum(p.paid),
    coalesce((SELECT sum(l.laid) FROM l WHERE l.serviceid = p.serviceid AND l.age <= 1), 0),
    coalesce((SELECT sum(l.laid) FROM l WHERE l.serviceid = p.serviceid AND l.age BETWEEN 2 AND 3), 0),
    coalesce((SELECT sum(l.laid) FROM l WHERE l.serviceid = p.serviceid AND l.age BETWEEN 4 AND 12), 0),
    coalesce((SELECT sum(l.laid) FROM l WHERE l.serviceid = p.serviceid AND l.age BETWEEN 13 AND 36), 0),
    coalesce((SELECT sum(l.laid) FROM l WHERE l.serviceid = p.serviceid AND l.age > 36), 0),
    sum(p.paid) - coalesce((SELECT sum(l.laid) FROM l WHERE l.serviceid = p.serviceid), 0)
  FROM p GROUP BY 1, 2 ORDER BY 2
$$;

-- The payments of the period by account as the registers hold them (their date) beside those the balance counts (the
-- payments' own dates, 700's balances): the differences.
CREATE FUNCTION reports.get_payments_compare_balance2newmb(_address text, _periodstart date, _periodend date)
RETURNS TABLE (account_number text, address text, fio text, payment_registers numeric, payment_balance numeric, difference numeric)
LANGUAGE sql STABLE AS $$
  WITH a AS (SELECT a.* FROM reports.report_accounts(NULL, $1, NULL, -1, NULL, -1, -1, NULL, -1, $3) a),
  r AS (
    SELECT a.fullnumber, sum(t.amount) AS paid FROM a
      JOIN bank.transactions t ON t.accountid = a.accountid AND t.servicegroupid = a.servicegroupid AND t.transactiontypeid = 3
        AND t.scopeid IN (1, 3)
      JOIN registers.transaction_registers g ON g.transactionregisterid = t.transactionregisterid AND g.date BETWEEN $2 AND $3
    GROUP BY 1),
  b AS (
    SELECT b.fullnumber, sum(b.payment + b.subsidy_payment + b.social_payment) AS paid
    FROM reports.period_balances(ARRAY(SELECT a.fullnumber FROM a), $2, $3, NULL, false) b GROUP BY 1)
  SELECT a.fullnumber, k.address, k.fio, coalesce(r.paid, 0), coalesce(b.paid, 0), coalesce(r.paid, 0) - coalesce(b.paid, 0)
  FROM a LEFT JOIN r ON r.fullnumber = a.fullnumber LEFT JOIN b ON b.fullnumber = a.fullnumber
    CROSS JOIN LATERAL reports.account_card(a.accountid, $3) k
  WHERE r.paid IS NOT NULL OR b.paid <> 0
  ORDER BY 2, 1
$$;

-- The level of collecting payments (PaymentAccumulationView) ------------------------------------------------------------

-- For each account number the filters pick: what it was charged in the months of each of two periods and what it
-- paid in the months after them (a month's charge is paid the month after: the months from the second to the one
-- after the last); the payments of the social office left out when asked.
CREATE FUNCTION reports.accumulation_rows(p_start date, p_end date, p_start2 date, p_end2 date, p_address text, p_group text,
  p_physical text, p_sourceid bigint, p_except_subsidy boolean)
RETURNS TABLE (fullnumber text, accountid bigint, addressobjectid text, sourceid bigint, charge1 numeric, payment1 numeric,
  charge2 numeric, payment2 numeric)
LANGUAGE sql STABLE AS $$
  WITH a AS (SELECT a.* FROM reports.report_accounts(NULL, $5, ARRAY[$6], $8, $7, -1, -1, NULL, -1, greatest($4, $2)) a),
  p AS (SELECT x.n, date_trunc('month', x.s)::date AS cs, (date_trunc('month', x.e) + interval '1 month - 1 day')::date AS ce,
          (date_trunc('month', x.s) + interval '1 month')::date AS ps, (date_trunc('month', x.e) + interval '2 months - 1 day')::date AS pe
        FROM (VALUES (1, $1, $2), (2, $3, $4)) x(n, s, e)),
  m AS (
    SELECT a.fullnumber, p.n,
      coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('charge', 'recalculation') AND v.date BETWEEN p.cs AND p.ce), 0) AS charge,
      coalesce(-sum(v.amount) FILTER (WHERE v.kind IN ('payment', 'subsidy_payment', 'social_payment') AND v.date BETWEEN p.ps AND p.pe
        AND NOT ($9 AND EXISTS (SELECT 1 FROM registers.transaction_registers r WHERE r.transactionregisterid = v.registerid
          AND r.transactionregistertypeid = 3))), 0) AS payment
    FROM a CROSS JOIN p LEFT JOIN reports.moves v ON v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid
      AND v.date BETWEEN p.cs AND p.pe
    GROUP BY 1, 2)
  SELECT a.fullnumber, a.accountid, a.addressobjectid, a.sourceid,
    (SELECT m.charge FROM m WHERE m.fullnumber = a.fullnumber AND m.n = 1), (SELECT m.payment FROM m WHERE m.fullnumber = a.fullnumber AND m.n = 1),
    (SELECT m.charge FROM m WHERE m.fullnumber = a.fullnumber AND m.n = 2), (SELECT m.payment FROM m WHERE m.fullnumber = a.fullnumber AND m.n = 2)
  FROM a
$$;

-- The level of collection of a group of accounts (paid / charged, %) in the two periods and its change.
CREATE TYPE reports.accumulation_row AS (group_name text, accounts_count bigint, charge1 numeric, payment1 numeric,
  level1 numeric, charge2 numeric, payment2 numeric, level2 numeric, level_change numeric);
CREATE FUNCTION reports.accumulation_group(p_start date, p_end date, p_start2 date, p_end2 date, p_address text, p_group text,
  p_physical text, p_sourceid bigint, p_except_subsidy boolean, p_by text)
RETURNS SETOF reports.accumulation_row LANGUAGE sql STABLE AS $$
  WITH g AS (
    SELECT CASE $10 WHEN 'house' THEN reports.house_of(r.addressobjectid)
        WHEN 'place' THEN coalesce(calculations.address_part(r.addressobjectid, 'town'), '')
        WHEN 'path' THEN coalesce(reports.company_object_of(r.addressobjectid, 8, $4), 'Без маршрута обхода')
        ELSE coalesce((SELECT h.composite_name FROM settings.heat_regions h WHERE h.sourceid = r.sourceid), '') END AS name, r.*
    FROM reports.accumulation_rows($1, $2, $3, $4, $5, $6, $7, $8, $9) r),
  s AS (SELECT g.name, count(*) AS n, sum(g.charge1) AS c1, sum(g.payment1) AS p1, sum(g.charge2) AS c2, sum(g.payment2) AS p2
        FROM g GROUP BY 1),
  l AS (SELECT s.*, CASE WHEN s.c1 <> 0 THEN round(100 * s.p1 / s.c1, 2) ELSE 0 END AS l1,
          CASE WHEN s.c2 <> 0 THEN round(100 * s.p2 / s.c2, 2) ELSE 0 END AS l2 FROM s)
  SELECT l.name, l.n, l.c1, l.p1, l.l1, l.c2, l.p2, l.l2, l.l2 - l.l1 FROM l ORDER BY 1
$$;

CREATE FUNCTION reports.get_payment_accumulation_account(_periodstart date, _periodend date, _periodstart2 date,
  _periodend2 date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint, _is_except_subsidy boolean)
RETURNS TABLE (account_number text, address text, fio text, charge1 numeric, payment1 numeric, level1 numeric, charge2 numeric,
  payment2 numeric, level2 numeric, level_change numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, k.address, k.fio, r.charge1, r.payment1,
    CASE WHEN r.charge1 <> 0 THEN round(100 * r.payment1 / r.charge1, 2) ELSE 0 END, r.charge2, r.payment2,
    CASE WHEN r.charge2 <> 0 THEN round(100 * r.payment2 / r.charge2, 2) ELSE 0 END,
    CASE WHEN r.charge2 <> 0 THEN round(100 * r.payment2 / r.charge2, 2) ELSE 0 END
      - CASE WHEN r.charge1 <> 0 THEN round(100 * r.payment1 / r.charge1, 2) ELSE 0 END
  FROM reports.accumulation_rows($1, $2, $3, $4, $5, $6, $7, $8, $9) r CROSS JOIN LATERAL reports.account_card(r.accountid, $4) k
  ORDER BY 2, 1
$$;

-- By house, by place (town), by route (the address group «Маршруты обхода» of the house) and by heat region.
CREATE FUNCTION reports.get_payment_accumulation_house(_periodstart date, _periodend date, _periodstart2 date,
  _periodend2 date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint, _is_except_subsidy boolean)
RETURNS SETOF reports.accumulation_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.accumulation_group($1, $2, $3, $4, $5, $6, $7, $8, $9, 'house')
$$;

CREATE FUNCTION reports.get_payment_accumulation_place(_periodstart date, _periodend date, _periodstart2 date,
  _periodend2 date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint, _is_except_subsidy boolean)
RETURNS SETOF reports.accumulation_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.accumulation_group($1, $2, $3, $4, $5, $6, $7, $8, $9, 'place')
$$;

CREATE FUNCTION reports.get_payment_accumulation_pathname(_periodstart date, _periodend date, _periodstart2 date,
  _periodend2 date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint, _is_except_subsidy boolean)
RETURNS SETOF reports.accumulation_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.accumulation_group($1, $2, $3, $4, $5, $6, $7, $8, $9, 'path')
$$;

CREATE FUNCTION reports.get_payment_accumulation_heatregion(_periodstart date, _periodend date, _periodstart2 date,
  _periodend2 date, _address text, _addressgroup text, _physicalfilter text, _sourceid bigint, _is_except_subsidy boolean)
RETURNS SETOF reports.accumulation_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.accumulation_group($1, $2, $3, $4, $5, $6, $7, $8, $9, 'region')
$$;

-- The honest payers of the months of a period: the open account numbers the filters pick, with a service on, charged
-- (not nothing) in at least the months given (1 at least); whose debt at the end of each month of it is no more than
-- that month's charges and recalculations, and, when there is a debt, was paid in full by the 15th of the next month
-- (without the payments of the social office when they are left out); with no penalty left unpaid at the period's end.
CREATE FUNCTION reports.get_honest_account_by_payment(_address text, _addressgroup text, _physicalfilter text,
  _periodstart date, _periodend date, _sourceid bigint, _charge_month_count integer, _is_except_subsidy boolean)
RETURNS TABLE (account_number text, address text, fio text, months_charged bigint, charge numeric, payment numeric,
  closing_balance numeric)
LANGUAGE sql STABLE AS $$
  WITH e AS (SELECT (date_trunc('month', $5) + interval '1 month - 1 day')::date AS me),
  a AS (
    SELECT a.* FROM e CROSS JOIN reports.report_accounts(NULL, $1, ARRAY[$2], $6, $3, -1, -1, 'Открытые лс', -1, e.me) a
    WHERE EXISTS (SELECT 1 FROM public.account_service_periods s WHERE s.accountid = a.accountid AND s.isactive
      AND s.periodstartdate <= e.me AND s.periodenddate >= $4)),
  b AS (
    SELECT b.fullnumber, b.accountid, b.servicegroupid, b.month, sum(b.charge + b.recalculation) AS charged, sum(b.closing) AS closing,
      sum(b.payment + b.subsidy_payment + b.social_payment) AS paid
    FROM e CROSS JOIN reports.month_balances(ARRAY(SELECT a.fullnumber FROM a), $4, e.me, NULL, false) b
    WHERE b.serviceid <> -1 GROUP BY 1, 2, 3, 4),
  m AS (
    SELECT b.*, coalesce((SELECT -sum(v.amount) FROM reports.moves v WHERE v.accountid = b.accountid AND v.servicegroupid = b.servicegroupid
        AND v.kind IN ('payment', 'subsidy_payment', 'social_payment')
        AND v.date BETWEEN (b.month + interval '1 month')::date AND (b.month + interval '1 month 14 days')::date
        AND NOT ($8 AND EXISTS (SELECT 1 FROM registers.transaction_registers r WHERE r.transactionregisterid = v.registerid
          AND r.transactionregistertypeid = 3))), 0) AS paid_next
    FROM b),
  h AS (
    SELECT m.fullnumber, m.accountid, m.servicegroupid, count(*) FILTER (WHERE m.charged <> 0) AS months, sum(m.charged) AS charge,
      sum(m.paid) AS paid, (array_agg(m.closing ORDER BY m.month DESC))[1] AS closing
    FROM m GROUP BY 1, 2, 3
    HAVING bool_and(m.closing <= m.charged AND (m.closing <= 0 OR m.paid_next >= m.closing)))
  SELECT h.fullnumber, k.address, k.fio, h.months, h.charge, h.paid, h.closing
  FROM h CROSS JOIN e CROSS JOIN LATERAL reports.account_card(h.accountid, e.me) k
  WHERE h.months >= greatest(coalesce($7, 1), 1)
    AND coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = h.accountid AND v.servicegroupid = h.servicegroupid
      AND v.kind IN ('penalty', 'penalty_payment') AND v.date <= e.me), 0) <= 0
  ORDER BY 2, 1
$$;

-- Charges and payments of a month (ChargePaymentView) ----------------------------------------------------------------

-- Each account number the filters pick, each service given (all for none): its debt at the month's start, charged,
-- recalculated, paid (by the payers and the social office) in the month and its debt at the month's end.
CREATE FUNCTION reports.get_charge_payment_byaccount(_periodstart date, _address text, _addressgroup text, _serviceids bigint[],
  _physicalfilter text, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, serviceid bigint, service_name text, opening_balance numeric,
  charge numeric, recalculation numeric, total_charge numeric, payment numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS me),
  a AS (SELECT a.* FROM m CROSS JOIN reports.report_accounts(NULL, $2, ARRAY[$3], $6, $5, -1, -1, NULL, -1, m.me) a)
  SELECT b.fullnumber, k.address, k.fio, b.serviceid, coalesce(reports.service_name(b.serviceid), ''), b.opening, b.charge,
    b.recalculation + b.credit_writeoff, b.charge + b.recalculation + b.credit_writeoff, b.payment + b.subsidy_payment + b.social_payment,
    b.closing
  FROM m CROSS JOIN reports.period_balances(ARRAY(SELECT a.fullnumber FROM a), m.ms, m.me, $4, false) b
    CROSS JOIN LATERAL reports.account_card(b.accountid, m.me) k
  WHERE b.serviceid <> -1
  ORDER BY 2, 1, 5
$$;

-- The plan of collecting funds (FundsObtainPlanView) ----------------------------------------------------------------

-- An account number's balance of the services (the realization) counting the charges up to one day and the payments
-- up to another.
CREATE FUNCTION reports.balance_on(p_accountid bigint, p_servicegroupid bigint, p_charged_until date, p_paid_until date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(v.amount), 0) FROM reports.moves v
  WHERE v.accountid = $1 AND v.servicegroupid = $2 AND reports.is_realization(v.kind)
    AND v.date <= CASE WHEN v.kind LIKE '%payment' THEN $4 ELSE $3 END
$$;

-- Each open account number of the address or the route (of the heat region) with a service on in the month: its months
-- and amount of debt at the end of the month before (the payments counted to the month's end), its debt a year before
-- (counted alike), its credit, the growth of the debt over the year, charged in the month, the plan (credit + growth +
-- charge, not below 0), paid in the month and the plan's share done; the debt of its suits being prepared, in court and
-- in enforcement (what is left of their claims), the debt of 2-35 months that no suit claims and the one older;
-- its tenant's phone, its route, its kind of debt at the month's end and its note.
CREATE FUNCTION reports.get_funds_obtain_plan(_month date, _address text, _addressgroup text, _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, phone text, address_path text, debittype text, comment text,
  debt_months integer, debt numeric, debt_year_ago numeric, credit numeric, debt_growth numeric, charge numeric, plan numeric,
  paid numeric, plan_percent numeric, suit_prepared numeric, suit_in_court numeric, suit_enforcement numeric,
  debt_unworked numeric, debt_dead numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS me),
  a AS (
    SELECT a.* FROM m CROSS JOIN reports.report_accounts(NULL, $2, ARRAY[$3], $4, NULL, -1, -1, NULL, -1, m.ms) a
      JOIN public.accounts x ON x.accountid = a.accountid
    WHERE x.opened < m.ms AND (x.closed IS NULL OR x.closed >= m.ms) AND EXISTS (SELECT 1 FROM public.account_service_periods s
      WHERE s.accountid = a.accountid AND s.servicegroupid = a.servicegroupid AND s.isactive AND s.periodstartdate <= m.me
        AND s.periodenddate >= m.ms)),
  b AS (
    SELECT a.*, reports.balance_on(a.accountid, a.servicegroupid, m.ms - 1, m.me) AS bal,
      greatest(reports.balance_on(a.accountid, a.servicegroupid, (m.ms - interval '1 year')::date - 1, (m.me - interval '1 year')::date), 0) AS bal_ago,
      coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid
        AND v.kind IN ('charge', 'recalculation', 'credit_writeoff') AND v.date BETWEEN m.ms AND m.me), 0) AS charge,
      coalesce((SELECT -sum(v.amount) FROM reports.moves v WHERE v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid
        AND v.kind IN ('payment', 'subsidy_payment', 'social_payment') AND v.date BETWEEN m.ms AND m.me), 0) AS paid
    FROM a CROSS JOIN m),
  d AS (
    SELECT b.fullnumber, x.month, x.debt, EXISTS (SELECT 1 FROM jurist.suits s WHERE s.account_id = b.accountid
      AND s.servicegroupid = b.servicegroupid AND s.suit_state_id <> 99 AND x.month BETWEEN s.period_start AND s.period_end) AS claimed,
      (extract(year FROM m.ms) - extract(year FROM x.month)) * 12 + extract(month FROM m.ms) - extract(month FROM x.month) AS age
    FROM b CROSS JOIN m CROSS JOIN LATERAL reports.debt_months(b.fullnumber, m.me, (m.ms - interval '1 month')::date, NULL) x
    WHERE x.debt > 0),
  p AS (
    SELECT b.*, greatest(b.bal, 0) AS debt, least(b.bal, 0) AS credit, greatest(greatest(b.bal, 0) - b.bal_ago, 0) AS growth,
      greatest(least(b.bal, 0) + greatest(greatest(b.bal, 0) - b.bal_ago, 0) + b.charge, 0) AS plan
    FROM b)
  SELECT p.fullnumber, k.address, k.fio,
    coalesce((SELECT nullif(concat_ws(', ', nullif(x.cell_phone_number, ''), nullif(x.home_phone_number, '')), '')
      FROM public.flat_lodgers l JOIN public.physical_persons x ON x.physicalpersonid = l.physicalpersonid
      WHERE l.accountid = p.accountid ORDER BY l.period_start DESC LIMIT 1), ''),
    coalesce(reports.company_object_of(p.addressobjectid, 8, m.me), ''), t.debittype,
    (SELECT x.note FROM public.accounts x WHERE x.accountid = p.accountid),
    (SELECT count(*)::integer FROM d WHERE d.fullnumber = p.fullnumber), p.debt, p.bal_ago, p.credit, p.growth, p.charge, p.plan,
    p.paid, CASE WHEN p.plan <> 0 THEN round(100 * p.paid / p.plan, 2) ELSE 0 END,
    coalesce((SELECT sum(jurist.suit_balance(s.suit_id, 1)) FROM jurist.suits s WHERE s.account_id = p.accountid
      AND s.servicegroupid = p.servicegroupid AND s.suit_state_id BETWEEN 1 AND 5), 0),
    coalesce((SELECT sum(jurist.suit_balance(s.suit_id, 1)) FROM jurist.suits s WHERE s.account_id = p.accountid
      AND s.servicegroupid = p.servicegroupid AND s.suit_state_id BETWEEN 6 AND 12), 0),
    coalesce((SELECT sum(jurist.suit_balance(s.suit_id, 1)) FROM jurist.suits s WHERE s.account_id = p.accountid
      AND s.servicegroupid = p.servicegroupid AND s.suit_state_id BETWEEN 13 AND 17), 0),
    coalesce((SELECT sum(d.debt) FROM d WHERE d.fullnumber = p.fullnumber AND NOT d.claimed AND d.age BETWEEN 2 AND 35), 0),
    coalesce((SELECT sum(d.debt) FROM d WHERE d.fullnumber = p.fullnumber AND NOT d.claimed AND d.age > 35), 0)
  FROM p CROSS JOIN m CROSS JOIN LATERAL reports.account_card(p.accountid, m.me) k
    CROSS JOIN LATERAL reports.account_debit_type(p.accountid, m.me) t
  ORDER BY 5, 2, 1
$$;

-- The notices of a collector agency (CollectorAgencyWarningsView) -----------------------------------------------------

-- Each account number passed to the agency under the contract (a document of type 2, 110's collector agency periods):
-- the agency, the contract, the amount passed and the debt then; the debt at the month's start, charged, paid in the
-- month, the debt at its end (what the notice asks to pay), paid since it was passed.
CREATE FUNCTION reports.getdebtor_warning_collector_agency(_id bigint, _month date)
RETURNS TABLE (account_number text, fullnumberformatted text, fio text, address text, town text, street text, house text,
  flat text, company_name text, agency_name text, contract_number text, contract_date date, passed_date date,
  passed_amount numeric, passed_debt numeric, month date, opening_balance numeric, charge numeric, payment numeric,
  closing_balance numeric, paid_since_passed numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $2)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me),
  c AS (
    SELECT c.*, n.fullnumber, n.mask, n.sourceid, d.partner_name, d.document_number, d.document_date
    FROM contract.collector_agency_contract_periods c JOIN contract.document_periods d ON d.document_period_id = c.document_period_id
      JOIN public.account_full_numbers n ON n.accountid = c.accountid AND n.servicegroupid = c.servicegroupid
    WHERE c.document_period_id = $1),
  b AS (
    SELECT b.fullnumber, sum(b.opening) AS opening, sum(b.charge + b.recalculation + b.credit_writeoff) AS charge,
      sum(b.payment + b.subsidy_payment + b.social_payment) AS payment, sum(b.closing) AS closing
    FROM m CROSS JOIN reports.period_balances(ARRAY(SELECT c.fullnumber FROM c), m.ms, m.me, NULL, false) b
    WHERE b.serviceid <> -1 GROUP BY 1)
  SELECT c.fullnumber, to_char(c.fullnumber::bigint, 'FM' || c.mask), k.fio, k.address, k.town, k.street, k.house, k.flat,
    h.composite_name, coalesce(c.partner_name, ''), coalesce(c.document_number, ''), c.document_date, c.version::date, c.amount,
    c.amount_debt, m.ms, coalesce(b.opening, 0), coalesce(b.charge, 0), coalesce(b.payment, 0), coalesce(b.closing, 0),
    coalesce((SELECT -sum(v.amount) FROM reports.moves v WHERE v.accountid = c.accountid AND v.servicegroupid = c.servicegroupid
      AND v.kind IN ('payment', 'subsidy_payment', 'social_payment') AND v.date BETWEEN c.version::date AND m.me), 0)
  FROM c CROSS JOIN m LEFT JOIN b ON b.fullnumber = c.fullnumber JOIN settings.heat_regions h ON h.sourceid = c.sourceid
    CROSS JOIN LATERAL reports.account_card(c.accountid, m.me) k
  ORDER BY k.address, c.fullnumber
$$;

-- Social benefits and subsidies -----------------------------------------------------------------------------------------

-- The social support an account had: the benefits the social office charged (type 7) and its payments (scope 3).
CREATE FUNCTION reports.social_moves(p_accountid bigint, p_servicegroupid bigint)
RETURNS TABLE (serviceid bigint, date date, kind text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT v.serviceid, v.date, v.kind, abs(v.amount) FROM reports.moves v
  WHERE v.accountid = $1 AND v.servicegroupid = $2 AND v.kind IN ('benefit', 'social_payment')
$$;

-- The accounts of the address (open ones only, when asked; of the kind of person) that had social support before the
-- period and none in it: the last month they had it, its amount, all they had before, their debt at the period's end.
CREATE FUNCTION reports.getaccountsocial_notinperiod(_periodstart date, _periodend date, _address text, _onlyactive boolean,
  _physicalfilter text)
RETURNS TABLE (account_number text, address text, fio text, last_social_month date, last_social_amount numeric,
  social_total numeric, closing_balance numeric)
LANGUAGE sql STABLE AS $$
  WITH a AS (
    SELECT a.*, (SELECT max(date_trunc('month', s.date))::date FROM reports.social_moves(a.accountid, a.servicegroupid) s
      WHERE s.date < $1) AS last_month
    FROM reports.report_accounts(NULL, $3, NULL, -1, $5, -1, -1, CASE WHEN $4 THEN 'Открытые лс' END, -1, $2) a
    WHERE coalesce($3, '') <> '' AND NOT EXISTS (SELECT 1 FROM reports.social_moves(a.accountid, a.servicegroupid) s
      WHERE s.date BETWEEN $1 AND $2))
  SELECT a.fullnumber, k.address, k.fio, a.last_month,
    (SELECT sum(s.amount) FROM reports.social_moves(a.accountid, a.servicegroupid) s WHERE date_trunc('month', s.date) = a.last_month),
    (SELECT sum(s.amount) FROM reports.social_moves(a.accountid, a.servicegroupid) s WHERE s.date < $1),
    reports.balance_on(a.accountid, a.servicegroupid, $2, $2)
  FROM a CROSS JOIN LATERAL reports.account_card(a.accountid, $2) k
  WHERE a.last_month IS NOT NULL
  ORDER BY 2, 1
$$;

-- The social support of the houses of an address over a period (SelectorMeetingProtocolView), for the accounts whose
-- heating or hot water is on today when asked: each house's accounts and those that had support, what they were charged
-- for heating and hot water, the benefits charged for them, the social payments and the other payments.
CREATE FUNCTION reports.selectormeetingprotocol(_periodstart date, _periodend date, _address text, _onlyactive boolean)
RETURNS TABLE (house text, accounts_count bigint, social_accounts_count bigint, charge_heating numeric, charge_hot_water numeric,
  benefit_heating numeric, benefit_hot_water numeric, social_payment numeric, payment numeric)
LANGUAGE sql STABLE AS $$
  WITH a AS (
    SELECT a.*, reports.house_of(a.addressobjectid) AS house
    FROM reports.report_accounts(NULL, $3, NULL, -1, NULL, -1, -1, NULL, -1, $2) a
    WHERE coalesce($3, '') <> '' AND (NOT $4 OR EXISTS (SELECT 1 FROM public.account_service_periods s WHERE s.accountid = a.accountid
      AND s.serviceid IN (1, 2, 9) AND s.isactive AND current_date BETWEEN s.periodstartdate AND s.periodenddate))),
  v AS (
    SELECT a.house, a.fullnumber, v.serviceid, v.kind, v.amount FROM a
      JOIN reports.moves v ON v.accountid = a.accountid AND v.servicegroupid = a.servicegroupid AND v.date BETWEEN $1 AND $2)
  SELECT a.house, count(DISTINCT a.fullnumber),
    count(DISTINCT a.fullnumber) FILTER (WHERE EXISTS (SELECT 1 FROM v WHERE v.fullnumber = a.fullnumber AND v.kind IN ('benefit', 'social_payment'))),
    coalesce((SELECT sum(v.amount) FROM v WHERE v.house = a.house AND v.kind IN ('charge', 'recalculation') AND v.serviceid = 1), 0),
    coalesce((SELECT sum(v.amount) FROM v WHERE v.house = a.house AND v.kind IN ('charge', 'recalculation') AND v.serviceid IN (2, 8, 9)), 0),
    coalesce((SELECT sum(v.amount) FROM v WHERE v.house = a.house AND v.kind = 'benefit' AND v.serviceid = 1), 0),
    coalesce((SELECT sum(v.amount) FROM v WHERE v.house = a.house AND v.kind = 'benefit' AND v.serviceid IN (2, 8, 9)), 0),
    coalesce((SELECT -sum(v.amount) FROM v WHERE v.house = a.house AND v.kind = 'social_payment'), 0),
    coalesce((SELECT -sum(v.amount) FROM v WHERE v.house = a.house AND v.kind IN ('payment', 'subsidy_payment')), 0)
  FROM a GROUP BY a.house ORDER BY 1
$$;

-- The recipients of housing subsidies (ObtainSubsidyView, «Отчет»): the rows of the social office's files of subsidies
-- of the month (or, for the summary, of the months from it on, by account, service and month) of the heat region, the
-- account each is linked to, the charge the subsidy is counted from, the subsidy and its recalculation, what the account
-- was charged for the service in the month and the social payments it had in it.
CREATE FUNCTION reports.getobtainsubsidy_payment(_isaggregate boolean, _periodstart date, _sourceid bigint)
RETURNS TABLE (month date, account_number text, fio text, address text, lchet text, service_name text, base_charge numeric,
  subsidy numeric, subsidy_recalculation numeric, charged numeric, social_paid numeric)
LANGUAGE sql STABLE AS $$
  WITH o AS (
    SELECT date_trunc('month', o.periodstartdate)::date AS month, o.accountid, o.lchet, o.obtain_name, l.serviceid,
      CASE WHEN o.accountid IS NULL THEN o.fio END AS fio, CASE WHEN o.accountid IS NULL THEN o.address END AS address,
      sum(o.basechargeforsubsidy) AS base, sum(o.subsidy) AS subsidy, sum(o.subsidyrecalculation) AS recalculation
    FROM bank.obtain_subsidies o LEFT JOIN bank.obtain_subsidy_service_links l ON l.obtain_name = o.obtain_name
    WHERE (coalesce($3, 0) <= 0 OR o.sourceid = $3)
      AND CASE WHEN $1 THEN o.periodstartdate >= date_trunc('month', $2) ELSE date_trunc('month', o.periodstartdate) = date_trunc('month', $2) END
    GROUP BY 1, 2, 3, 4, 5, 6, 7)
  SELECT o.month, coalesce((SELECT min(n.fullnumber) FROM public.account_full_numbers n WHERE n.accountid = o.accountid), ''),
    coalesce(o.fio, k.fio), coalesce(o.address, k.address), o.lchet, o.obtain_name, o.base, o.subsidy, o.recalculation,
    coalesce((SELECT sum(v.amount) FROM reports.moves v WHERE v.accountid = o.accountid AND v.serviceid = o.serviceid
      AND v.kind IN ('charge', 'recalculation') AND date_trunc('month', v.date) = o.month), 0),
    coalesce((SELECT -sum(v.amount) FROM reports.moves v WHERE v.accountid = o.accountid AND v.kind = 'social_payment'
      AND date_trunc('month', v.date) = o.month AND (o.serviceid IS NULL OR v.serviceid = o.serviceid)), 0)
  FROM o LEFT JOIN LATERAL reports.account_card(o.accountid, (o.month + interval '1 month - 1 day')::date) k ON true
  ORDER BY 1, 4, 6
$$;

-- Charges by quota (QuotaView) -----------------------------------------------------------------------------------------

-- The charge lines of the months from the first to the last of the account numbers given, for the services given (all
-- for none; the hot water's parts shown as one when combined): the charges (400's, type 1) with their quota type,
-- quota, increasing factor, rate, people, square and volume; the recalculations booked in those months (400's and those
-- made by hand, 500's type 2) with the quota of the month they recalculate, their volume the amount at the rate (not
-- below 0), those of the past (the reasons: past years, write-offs) apart from the current ones. With the factor filter
-- 'yes' only the accounts charged by a quota with an increasing factor in those months, with 'no' only the others.
CREATE FUNCTION reports.quota_charge_rows(p_first date, p_last date, p_numbers text[], p_services bigint[], p_factor text,
  p_combine boolean)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, addressobjectid text, serviceid bigint,
  quotatypeid bigint, quota_name text, quota numeric, factor numeric, rate numeric, people integer, square numeric,
  volume numeric, charge numeric, recalculation numeric, recalculation_past numeric, recalculation_volume numeric,
  target_month date)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me),
  a AS (
    SELECT n.fullnumber, n.accountid, n.servicegroupid, x.addressobjectid FROM public.account_full_numbers n
      JOIN public.accounts x ON x.accountid = n.accountid WHERE n.fullnumber = ANY ($3)),
  l AS (
    SELECT a.*, c.serviceid AS real_serviceid, c.transactiontypeid, c.target_month, c.amount, c.quotatypeid, c.quota_name,
      c.quota_quantity, c.quota_increasing_factor, c.rate, c.people_number, c.square, c.service_quantity, d.recalculationreasonid
    FROM m CROSS JOIN a JOIN calculations.charges c ON c.accountid = a.accountid AND c.servicegroupid = a.servicegroupid
      AND c.date BETWEEN m.ms AND m.me AND c.scopeid = 1
      LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = c.transactionregisterid
    UNION ALL
    SELECT a.*, t.serviceid, 2, date_trunc('month', t.date)::date, t.amount, q.quotatypeid, q.quota_name, q.quota_quantity,
      q.quota_increasing_factor, coalesce(q.rate, public.get_rate_quantity(a.addressobjectid, t.serviceid, t.date)), q.people_number,
      q.square, NULL, d.recalculationreasonid
    FROM m CROSS JOIN a JOIN bank.transactions t ON t.accountid = a.accountid AND t.servicegroupid = a.servicegroupid
      AND t.transactiontypeid = 2 AND t.scopeid = 1 AND t.serviceid > 0 AND t.date BETWEEN m.ms AND m.me
      LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = t.transactionregisterid
      LEFT JOIN LATERAL (SELECT c.* FROM calculations.charges c WHERE c.accountid = t.accountid AND c.serviceid = t.serviceid
        AND c.transactiontypeid = 1 AND c.target_month = date_trunc('month', t.date) ORDER BY c.period_end_date DESC LIMIT 1) q ON true)
  SELECT l.fullnumber, l.accountid, l.servicegroupid, l.addressobjectid, reports.shown_service(l.real_serviceid, $6), l.quotatypeid,
    coalesce(l.quota_name, ''), coalesce(l.quota_quantity, 0), l.quota_increasing_factor, coalesce(l.rate, 0),
    coalesce(l.people_number, 0), coalesce(l.square, 0),
    CASE WHEN l.transactiontypeid = 1 THEN coalesce(l.service_quantity, 0) ELSE 0 END,
    CASE WHEN l.transactiontypeid = 1 THEN l.amount ELSE 0 END,
    CASE WHEN l.transactiontypeid = 2 AND coalesce(l.recalculationreasonid, 1) NOT IN (2, 3, 4) THEN l.amount ELSE 0 END,
    CASE WHEN l.transactiontypeid = 2 AND l.recalculationreasonid IN (2, 3, 4) THEN l.amount ELSE 0 END,
    CASE WHEN l.transactiontypeid = 2 AND coalesce(l.rate, 0) <> 0 THEN greatest(round(l.amount / l.rate, 8), 0) ELSE 0 END,
    l.target_month
  FROM l
  WHERE (coalesce(cardinality($4), 0) = 0 OR l.real_serviceid = ANY ($4))
    AND CASE $5 WHEN 'yes' THEN EXISTS (SELECT 1 FROM l x WHERE x.accountid = l.accountid AND x.quota_increasing_factor > 1)
      WHEN 'no' THEN NOT EXISTS (SELECT 1 FROM l x WHERE x.accountid = l.accountid AND x.quota_increasing_factor > 1)
      ELSE true END
$$;

-- The charge lines by quota of the accounts the filters pick, each with the group it is shown in: the account, its
-- company object of the type given (the boiler house, the well, the municipality; 'Не привязан' for none), its town, its
-- house, or only its service.
CREATE FUNCTION reports.quota_charges(p_first date, p_last date, p_address text, p_group text, p_services bigint[],
  p_physical text, p_factor text, p_sourceid bigint, p_combine boolean, p_by text, p_typeid bigint)
RETURNS TABLE (group_name text, fullnumber text, accountid bigint, serviceid bigint, service_name text, quotatypeid bigint,
  quota_name text, quota numeric, factor numeric, rate numeric, people integer, square numeric, volume numeric, charge numeric,
  recalculation numeric, recalculation_past numeric, recalculation_volume numeric, target_month date)
LANGUAGE sql STABLE AS $$
  SELECT CASE $10 WHEN 'account' THEN r.fullnumber
      WHEN 'object' THEN coalesce(reports.company_object_of(r.addressobjectid, $11, (date_trunc('month', $2) + interval '1 month - 1 day')::date), 'Не привязан')
      WHEN 'place' THEN coalesce(calculations.address_part(r.addressobjectid, 'town'), '')
      WHEN 'house' THEN reports.house_of(r.addressobjectid)
      ELSE '' END,
    r.fullnumber, r.accountid, r.serviceid, coalesce(reports.service_name(r.serviceid), ''), r.quotatypeid, r.quota_name, r.quota,
    r.factor, r.rate, r.people, r.square, r.volume, r.charge, r.recalculation, r.recalculation_past, r.recalculation_volume,
    r.target_month
  FROM reports.quota_charge_rows($1, $2, ARRAY(SELECT a.fullnumber FROM reports.report_accounts(NULL, $3, ARRAY[$4], $8, $6, -1, -1,
      NULL, -1, (date_trunc('month', $2) + interval '1 month - 1 day')::date) a), $5, $7, $9) r
$$;

-- The charges by quota (Отчет о начислении по нормативам) of a group: its accounts, by service, quota type, quota and
-- rate: people, square, volume, charged, recalculated (current, past) and in all.
CREATE TYPE reports.quota_group_row AS (group_name text, service_name text, quota_name text, quota numeric,
  rate numeric, accounts_count bigint, people bigint, square numeric, volume numeric, charge numeric,
  recalculation numeric, recalculation_past numeric, total numeric);
CREATE FUNCTION reports.quota_charge_groups(p_first date, p_last date, p_address text, p_group text, p_services bigint[],
  p_physical text, p_factor text, p_sourceid bigint, p_combine boolean, p_by text, p_typeid bigint)
RETURNS SETOF reports.quota_group_row LANGUAGE sql STABLE AS $$
  SELECT q.group_name, q.service_name, q.quota_name, q.quota, q.rate, count(*), sum(q.people), sum(q.square), sum(q.volume),
    sum(q.charge), sum(q.recalculation), sum(q.recalculation_past), sum(q.charge + q.recalculation + q.recalculation_past)
  FROM (SELECT q.group_name, q.service_name, q.quota_name, q.quota, q.rate, q.fullnumber, max(q.people) AS people,
          max(q.square) AS square, sum(q.volume + q.recalculation_volume) AS volume, sum(q.charge) AS charge,
          sum(q.recalculation) AS recalculation, sum(q.recalculation_past) AS recalculation_past
        FROM reports.quota_charges($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11) q GROUP BY 1, 2, 3, 4, 5, 6) q
  GROUP BY 1, 2, 3, 4, 5 ORDER BY 1, 2, 3, 4, 5
$$;

CREATE FUNCTION reports.get_quota_charge_byaccount(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint, _combine_hot_water boolean)
RETURNS TABLE (account_number text, address text, fio text, service_name text, quota_name text, quota numeric, rate numeric,
  people integer, square numeric, volume numeric, charge numeric, recalculation numeric, recalculation_past numeric, total numeric)
LANGUAGE sql STABLE AS $$
  SELECT q.fullnumber, k.address, k.fio, q.service_name, q.quota_name, q.quota, q.rate, max(q.people), max(q.square),
    sum(q.volume + q.recalculation_volume), sum(q.charge), sum(q.recalculation), sum(q.recalculation_past),
    sum(q.charge + q.recalculation + q.recalculation_past)
  FROM reports.quota_charges($1, $2, $3, $4, $5, $6, $7, $8, $9, 'account', NULL) q
    CROSS JOIN LATERAL reports.account_card(q.accountid, $2) k
  GROUP BY 1, 2, 3, 4, 5, 6, 7 ORDER BY 2, 1, 4, 5
$$;

CREATE FUNCTION reports.get_quota_charge_byboiler(_periodstart date, _periodend date, _address text, _addressgroup text,
  "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint,
  _combine_hot_water boolean)
RETURNS SETOF reports.quota_group_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_charge_groups($1, $2, $3, $4, $6, $7, $8, $9, $10, 'object', $5)
$$;

-- By boiler house as 1C knows it: the boiler's organization, subdivision and contract (500's bank.companyobject1c) and
-- the service's 1C code (bank.service1c, by service and quota type), else their names here.
CREATE FUNCTION reports.get_quota_charge_byboiler1c(_periodstart date, _periodend date, _address text, _addressgroup text,
  "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint,
  _combine_hot_water boolean)
RETURNS TABLE (group_name text, organization_code text, subdivision_code text, contract_code text, service1c_code text,
  service_name text, quota_name text, rate numeric, accounts_count bigint, volume numeric, charge numeric, recalculation numeric,
  total numeric)
LANGUAGE sql STABLE AS $$
  WITH q AS (SELECT q.*, (SELECT o.companyobjectid FROM public.company_objects o WHERE o.companyobjecttypeid = $5
      AND o.level_last = q.group_name LIMIT 1) AS objectid
    FROM reports.quota_charges($1, $1, $3, $4, $6, $7, $8, $9, $10, 'object', $5) q)
  SELECT q.group_name, coalesce(c.organization_code, ''), coalesce(c.subdivision_code, ''), coalesce(c.contract_code, ''),
    coalesce(s.service1c_code, ''), coalesce(s.service1c_name, q.service_name), q.quota_name, q.rate, count(DISTINCT q.fullnumber),
    sum(q.volume + q.recalculation_volume), sum(q.charge), sum(q.recalculation + q.recalculation_past),
    sum(q.charge + q.recalculation + q.recalculation_past)
  FROM q LEFT JOIN LATERAL (SELECT c.* FROM bank.companyobject1c c WHERE q.objectid = ANY (c.companyobjectid_list) LIMIT 1) c ON true
    LEFT JOIN LATERAL (SELECT s.* FROM bank.service1c s WHERE s.serviceid = q.serviceid
      AND coalesce(s.quotatypeid, q.quotatypeid) IS NOT DISTINCT FROM q.quotatypeid LIMIT 1) s ON true
  GROUP BY 1, 2, 3, 4, 5, 6, 7, 8 ORDER BY 1, 6, 7
$$;

CREATE FUNCTION reports.get_quota_charge_byplace(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint, _combine_hot_water boolean)
RETURNS SETOF reports.quota_group_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_charge_groups($1, $2, $3, $4, $5, $6, $7, $8, $9, 'place', NULL)
$$;

CREATE FUNCTION reports.get_quota_charge_byhouse(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint, _combine_hot_water boolean)
RETURNS SETOF reports.quota_group_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_charge_groups($1, $2, $3, $4, $5, $6, $7, $8, $9, 'house', NULL)
$$;

CREATE FUNCTION reports.get_quota_charge_byservice(_periodstart date, _periodend date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint, _combine_hot_water boolean)
RETURNS SETOF reports.quota_group_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_charge_groups($1, $2, $3, $4, $5, $6, $7, $8, $9, 'service', NULL)
$$;

-- The people the accounts were charged for (Отчет о количестве граждан) in a month: each account with a service given
-- on at the month's end, the people registered at it then and those its charges of the service counted.
CREATE FUNCTION reports.quota_registration_rows(p_month date, p_address text, p_group text, p_services bigint[], p_physical text,
  p_factor text, p_sourceid bigint, p_combine boolean, p_by text, p_typeid bigint)
RETURNS TABLE (group_name text, fullnumber text, accountid bigint, service_name text, quota_name text, registered integer,
  charged_people integer, square numeric, volume numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS me),
  s AS (
    SELECT a.fullnumber, a.accountid, a.addressobjectid, reports.shown_service(p.serviceid, $8) AS serviceid,
      (SELECT t.name FROM public.quota_types t WHERE t.quotatypeid = p.quotatypeid) AS quota_name
    FROM m CROSS JOIN reports.report_accounts(NULL, $2, ARRAY[$3], $7, $5, -1, -1, NULL, -1, m.me) a
      JOIN public.account_service_periods p ON p.accountid = a.accountid AND p.servicegroupid = a.servicegroupid AND p.isactive
        AND m.me BETWEEN p.periodstartdate AND p.periodenddate
    WHERE coalesce(cardinality($4), 0) = 0 OR p.serviceid = ANY ($4)),
  q AS (SELECT q.accountid, q.serviceid, max(q.people) AS people, sum(q.volume) AS volume, sum(q.charge) AS charge, max(q.square) AS square
        FROM m CROSS JOIN reports.quota_charge_rows(m.ms, m.ms, ARRAY(SELECT DISTINCT s.fullnumber FROM s), $4, $6, $8) q GROUP BY 1, 2)
  SELECT DISTINCT ON (s.fullnumber, s.serviceid)
    CASE $9 WHEN 'account' THEN s.fullnumber
      WHEN 'object' THEN coalesce(reports.company_object_of(s.addressobjectid, $10, m.me), 'Не привязан')
      WHEN 'place' THEN coalesce(calculations.address_part(s.addressobjectid, 'town'), '')
      ELSE reports.house_of(s.addressobjectid) END,
    s.fullnumber, s.accountid, coalesce(reports.service_name(s.serviceid), ''), coalesce(s.quota_name, ''),
    calculations.people(s.accountid, m.me, m.me), coalesce(q.people, 0), coalesce(q.square, 0), coalesce(q.volume, 0),
    coalesce(q.charge, 0)
  FROM s CROSS JOIN m JOIN q ON q.accountid = s.accountid AND q.serviceid = s.serviceid
  ORDER BY s.fullnumber, s.serviceid
$$;

CREATE FUNCTION reports.get_quota_charge_registration_base(_month date, _address text, _addressgroup text,
  "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint,
  _combine_hot_water boolean)
RETURNS TABLE (account_number text, address text, fio text, service_name text, quota_name text, registered integer,
  charged_people integer, difference integer, square numeric, volume numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, k.address, k.fio, r.service_name, r.quota_name, r.registered, r.charged_people,
    r.registered - r.charged_people, r.square, r.volume, r.charge
  FROM reports.quota_registration_rows($1, $2, $3, $5, $6, $7, $8, $9, 'account', NULL) r
    CROSS JOIN LATERAL reports.account_card(r.accountid, (date_trunc('month', $1) + interval '1 month - 1 day')::date) k
  ORDER BY 2, 1, 4
$$;

-- The same by group: its accounts, people registered and charged for, by service.
CREATE TYPE reports.quota_registration_row AS (group_name text, service_name text, accounts_count bigint,
  registered bigint, charged_people bigint, difference bigint, volume numeric, charge numeric);
CREATE FUNCTION reports.quota_registration_groups(p_month date, p_address text, p_group text, p_services bigint[],
  p_physical text, p_factor text, p_sourceid bigint, p_combine boolean, p_by text, p_typeid bigint)
RETURNS SETOF reports.quota_registration_row LANGUAGE sql STABLE AS $$
  SELECT r.group_name, r.service_name, count(*), sum(r.registered), sum(r.charged_people), sum(r.registered - r.charged_people),
    sum(r.volume), sum(r.charge)
  FROM reports.quota_registration_rows($1, $2, $3, $4, $5, $6, $7, $8, $9, $10) r
  GROUP BY 1, 2 ORDER BY 1, 2
$$;

CREATE FUNCTION reports.get_quota_charge_registration_by_place(_month date, _address text, _addressgroup text,
  "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint,
  _combine_hot_water boolean)
RETURNS SETOF reports.quota_registration_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_registration_groups($1, $2, $3, $5, $6, $7, $8, $9, 'place', $4)
$$;

CREATE FUNCTION reports.get_quota_charge_registration_by_house(_month date, _address text, _addressgroup text,
  "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint,
  _combine_hot_water boolean)
RETURNS SETOF reports.quota_registration_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_registration_groups($1, $2, $3, $5, $6, $7, $8, $9, 'house', $4)
$$;

CREATE FUNCTION reports.get_quota_charge_registration_by_addressgroup(_month date, _address text, _addressgroup text,
  "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _increasing_factor_filter text, _sourceid bigint,
  _combine_hot_water boolean)
RETURNS SETOF reports.quota_registration_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_registration_groups($1, $2, $3, $5, $6, $7, $8, $9, 'object', $4)
$$;

-- The charges of a month with the increasing factor (Отчет … с учетом пов. коэффициента), by group and service and by
-- way of charging (by quota, by counter, by a computed method: the quota types 3 and 14): the accounts, the volume by
-- the quota, the volume the increasing factor gives, charged; the recalculations of this year's months booked in it and
-- their volume (the amount at the rate, to 8 places, not below 0).
CREATE TYPE reports.quota_factor_row AS (group_name text, service_name text, method text, accounts_count bigint,
  volume numeric, volume_higher numeric, charge numeric, recalculation numeric, recalculation_volume numeric);
CREATE FUNCTION reports.quota_factor_groups(p_month date, p_address text, p_group text, p_services bigint[], p_physical text,
  p_sourceid bigint, p_combine boolean, p_by text, p_typeid bigint)
RETURNS SETOF reports.quota_factor_row LANGUAGE sql STABLE AS $$
  SELECT q.group_name, q.service_name,
    CASE WHEN q.quotatypeid = 4 THEN 'Прибор учета' WHEN q.quotatypeid IN (3, 14) THEN 'Расчетный метод' ELSE 'Норматив' END,
    count(DISTINCT q.fullnumber), sum(q.volume), sum(q.volume * coalesce(nullif(q.factor, 0), 1)), sum(q.charge),
    sum(q.recalculation + q.recalculation_past) FILTER (WHERE extract(year FROM q.target_month) = extract(year FROM $1)),
    coalesce(sum(q.recalculation_volume) FILTER (WHERE extract(year FROM q.target_month) = extract(year FROM $1)), 0)
  FROM reports.quota_charges($1, $1, $2, $3, $4, $5, 'all', $6, $7, $8, $9) q
  GROUP BY 1, 2, 3 ORDER BY 1, 2, 3
$$;

CREATE FUNCTION reports.get_quota_charge_by_addressgroup4k(_month date, _address text, _addressgroup text, _serviceids bigint[],
  _physicalfilter text, _sourceid bigint, _combine_hot_water boolean, "_companyObjectTypeId" bigint)
RETURNS SETOF reports.quota_factor_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_factor_groups($1, $2, $3, $4, $5, $6, $7, 'object', $8)
$$;

CREATE FUNCTION reports.get_quota_charge_by_place4k(_month date, _address text, _addressgroup text, _serviceids bigint[],
  _physicalfilter text, _sourceid bigint, _combine_hot_water boolean, "_companyObjectTypeId" bigint)
RETURNS SETOF reports.quota_factor_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_factor_groups($1, $2, $3, $4, $5, $6, $7, 'place', $8)
$$;

CREATE FUNCTION reports.get_quota_charge_by_house4k(_month date, _address text, _addressgroup text, _serviceids bigint[],
  _physicalfilter text, _sourceid bigint, _combine_hot_water boolean, "_companyObjectTypeId" bigint)
RETURNS SETOF reports.quota_factor_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.quota_factor_groups($1, $2, $3, $4, $5, $6, $7, 'house', $8)
$$;

-- The increasing factors of the quotas (HigherQuotaCalculationView): the charges of a month by a quota with an
-- increasing factor (400 notes the factor of the account's quota) of the accounts of the municipality given, or of all
-- of the type given (11) when none is; with the recalculations of the month when asked; in the houses that are not of
-- juridical persons alone. By municipality or house and service: the accounts, people, the volume by the quota, the
-- factor, the volume by the raised quota, the rate, what the quota charges and the raised one would, and their difference.
CREATE TYPE reports.higher_quota_row AS (group_name text, service_name text, accounts_count bigint, people bigint,
  volume numeric, factor numeric, volume_higher numeric, rate numeric, charge numeric, charge_higher numeric,
  difference numeric);
CREATE FUNCTION reports.higher_quota_rows(p_month date, p_group text, p_typeid bigint, p_physical text, p_sourceid bigint,
  p_with_recalculation boolean, p_by text)
RETURNS SETOF reports.higher_quota_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS me),
  g AS (SELECT CASE WHEN coalesce($2, '') <> '' THEN ARRAY[$2] ELSE ARRAY(SELECT o.companyobjectid FROM public.company_objects o
          WHERE o.companyobjecttypeid = $3 AND (coalesce($5, 0) <= 0 OR o.sourceid = $5)) END AS groups),
  a AS (SELECT a.*, reports.house_of(a.addressobjectid) AS house
        FROM m CROSS JOIN g CROSS JOIN reports.report_accounts(NULL, NULL, g.groups, $5, $4, -1, -1, NULL, -1, m.me) a
        WHERE cardinality(g.groups) > 0),
  q AS (
    SELECT a.house, CASE WHEN $7 = 'house' THEN a.house
        ELSE coalesce((SELECT o.level_last FROM public.company_objects o WHERE o.companyobjectid = nullif($2, '')),
          reports.company_object_of(a.addressobjectid, $3, m.me), '') END AS group_name, r.*
    FROM m CROSS JOIN a JOIN reports.quota_charge_rows(m.ms, m.ms, ARRAY(SELECT a.fullnumber FROM a), NULL, 'yes', false) r
      ON r.fullnumber = a.fullnumber
    WHERE r.factor > 1 AND coalesce(r.quotatypeid, 1) <> 4
      AND EXISTS (SELECT 1 FROM a x JOIN public.accounts y ON y.accountid = x.accountid WHERE x.house = a.house AND y.isphysicalperson)),
  s AS (
    SELECT q.group_name, q.serviceid, q.fullnumber, max(q.people) AS people, max(q.factor) AS factor, max(q.rate) AS rate,
      sum(q.volume + CASE WHEN $6 THEN q.recalculation_volume ELSE 0 END) AS volume,
      sum(q.charge + CASE WHEN $6 THEN q.recalculation + q.recalculation_past ELSE 0 END) AS charge
    FROM q GROUP BY 1, 2, 3)
  SELECT s.group_name, coalesce(reports.service_name(s.serviceid), ''), count(*), sum(s.people), sum(s.volume), max(s.factor),
    sum(round(s.volume * s.factor, 6)), max(s.rate), sum(s.charge), sum(round(s.charge * s.factor, 2)),
    sum(round(s.charge * s.factor, 2) - s.charge)
  FROM s GROUP BY s.group_name, s.serviceid ORDER BY 1, 2
$$;

CREATE FUNCTION reports.get_higher_quota_calculation_by_municipality(_month date, _addressgroup text,
  "_companyObjectTypeId" bigint, _physicalfilter text, _sourceid bigint, _isincluderacalculation boolean)
RETURNS SETOF reports.higher_quota_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.higher_quota_rows($1, $2, CASE WHEN coalesce($3, -1) > 0 THEN $3 ELSE 11 END, $4, $5, $6, 'municipality')
$$;

CREATE FUNCTION reports.get_higher_quota_calculation_by_house(_month date, _addressgroup text, "_companyObjectTypeId" bigint,
  _physicalfilter text, _sourceid bigint, _isincluderacalculation boolean)
RETURNS SETOF reports.higher_quota_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.higher_quota_rows($1, $2, CASE WHEN coalesce($3, -1) > 0 THEN $3 ELSE 11 END, $4, $5, $6, 'house')
$$;

-- Flat counters (FlatCounterView) --------------------------------------------------------------------------------------

-- The flat counters (300's counters of an account; group counters apart) of the accounts the filters pick that work in
-- the months from the first to the last: the account, service, counter, model, its dates, its last reading up to the
-- period's end and what it measured in the period (the readings' consumption, 300's counter_volume); its boiler house.
CREATE FUNCTION reports.flat_counter_rows(p_start date, p_end date, p_address text, p_group text, p_sourceid bigint)
RETURNS TABLE (fullnumber text, accountid bigint, boiler text, serviceid bigint, service_name text, counterid bigint,
  counter_name text, counter_number text, model text, calibration_date date, period_start date, period_end date,
  last_reading numeric, last_reading_date date, volume numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me)
  SELECT a.fullnumber, a.accountid, coalesce(reports.company_object_of(a.addressobjectid, 4, m.me), 'Не привязан'), c.serviceid,
    coalesce(reports.service_name(c.serviceid), ''), c.counterid, c.name, c.number, t.model, c.calibrationdate, c.periodstartdate,
    c.periodenddate, r.value, r.date, coalesce(round(public.counter_volume(c.counterid, m.ms, m.me), 3), 0)
  FROM m CROSS JOIN reports.report_accounts(NULL, $3, ARRAY[$4], $5, NULL, -1, -1, NULL, -1, m.me) a
    JOIN public.counters c ON c.accountid = a.accountid AND NOT c.is_group_base AND c.periodstartdate <= m.me AND c.periodenddate >= m.ms
      AND a.servicegroupid = public.account_service_group(a.accountid, c.serviceid, a.sourceid, m.me)
    JOIN public.counter_types t ON t.countertypeid = c.countertypeid
    LEFT JOIN LATERAL (SELECT g.value, g.date FROM public.counter_registrations g WHERE g.counterid = c.counterid AND g.date <= m.me
      ORDER BY g.date DESC, g.counterregistrationid DESC LIMIT 1) r ON true
$$;

CREATE FUNCTION reports.getflatcounter_byaccount(_periodstart date, _periodend date, _address text, _addressgroup text,
  _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, service_name text, counter_name text, counter_number text,
  model text, calibration_date date, period_start date, period_end date, last_reading numeric, last_reading_date date,
  volume numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, k.address, k.fio, r.service_name, r.counter_name, r.counter_number, r.model, r.calibration_date,
    r.period_start, r.period_end, r.last_reading, r.last_reading_date, r.volume
  FROM reports.flat_counter_rows($1, $2, $3, $4, $5) r CROSS JOIN LATERAL reports.account_card(r.accountid, $2) k
  ORDER BY 2, 1, 4, 6
$$;

-- By boiler house and service: the counters, the accounts that have them and what they measured.
CREATE FUNCTION reports.getflatcounter_byboiler(_periodstart date, _periodend date, _address text, _addressgroup text,
  _sourceid bigint)
RETURNS TABLE (boiler text, service_name text, counters_count bigint, accounts_count bigint, volume numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, r.service_name, count(*), count(DISTINCT r.fullnumber), sum(r.volume)
  FROM reports.flat_counter_rows($1, $2, $3, $4, $5) r GROUP BY 1, 2 ORDER BY 1, 2
$$;

-- The charges by flat counters (the charge lines of the quota type «Счетчик» or with a counters' volume) of the
-- months from the first to the last: by account, service and month the counters, the volume, the rate and the amount.
CREATE FUNCTION reports.flat_counter_charge_rows(p_start date, p_end date, p_address text, p_group text, p_sourceid bigint)
RETURNS TABLE (fullnumber text, accountid bigint, boiler text, serviceid bigint, service_name text, month date, counters text,
  volume numeric, rate numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me)
  SELECT a.fullnumber, a.accountid, coalesce(reports.company_object_of(a.addressobjectid, 4, m.me), 'Не привязан'), c.serviceid,
    coalesce(reports.service_name(c.serviceid), ''), c.target_month,
    coalesce((SELECT string_agg(k.number, ', ' ORDER BY k.number) FROM public.counters k WHERE k.accountid = a.accountid
      AND k.serviceid = c.serviceid AND k.periodstartdate <= c.period_end_date AND k.periodenddate >= c.period_start_date), ''),
    sum(coalesce(c.volume, c.service_quantity)), max(c.rate), sum(c.amount)
  FROM m CROSS JOIN reports.report_accounts(NULL, $3, ARRAY[$4], $5, NULL, -1, -1, NULL, -1, m.me) a
    JOIN calculations.charges c ON c.accountid = a.accountid AND c.servicegroupid = a.servicegroupid AND c.transactiontypeid = 1
      AND c.date BETWEEN m.ms AND m.me AND (c.quotatypeid = 4 OR c.volume IS NOT NULL)
  GROUP BY 1, 2, 3, 4, 5, 6, 7
$$;

CREATE FUNCTION reports.getflatcountercharge_byaccount(_periodstart date, _periodend date, _address text, _addressgroup text,
  _sourceid bigint)
RETURNS TABLE (account_number text, address text, fio text, service_name text, month date, counters text, volume numeric,
  rate numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.fullnumber, k.address, k.fio, r.service_name, r.month, r.counters, r.volume, r.rate, r.charge
  FROM reports.flat_counter_charge_rows($1, $2, $3, $4, $5) r CROSS JOIN LATERAL reports.account_card(r.accountid, $2) k
  ORDER BY 2, 1, 4, 5
$$;

CREATE FUNCTION reports.getflatcountercharge_byboiler(_periodstart date, _periodend date, _address text, _addressgroup text,
  _sourceid bigint)
RETURNS TABLE (boiler text, service_name text, accounts_count bigint, volume numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.boiler, r.service_name, count(DISTINCT r.fullnumber), sum(r.volume), sum(r.charge)
  FROM reports.flat_counter_charge_rows($1, $2, $3, $4, $5) r GROUP BY 1, 2 ORDER BY 1, 2
$$;

-- House counters (HouseCounterView, HouseCounterFactorView) --------------------------------------------------------------

-- The addresses a house counter covers in the days given (300's house_service_addresses), else its house.
CREATE FUNCTION reports.house_counter_covered(p_counterid bigint, p_start date, p_end date)
RETURNS text[] LANGUAGE sql STABLE AS $$
  SELECT coalesce(nullif(ARRAY(SELECT x.addressobjectid FROM public.house_service_addresses x WHERE x.houseserviceid = h.houseserviceid
    AND x.periodstartdate <= $3 AND x.periodenddate >= $2), '{}'), ARRAY[h.addressobjectid])
  FROM public.counters c JOIN public.house_services h ON h.houseserviceid = c.houseserviceid WHERE c.counterid = $1
$$;

-- The house counters (ОДПУ: 300's counters of a house service) of the houses under the address or linked to the address
-- group (of the heat region) that work in the days given, with their house.
CREATE FUNCTION reports.house_counters(p_start date, p_end date, p_address text, p_group text, p_sourceid bigint)
RETURNS TABLE (counterid bigint, house text, serviceid bigint, counter_name text, counter_number text, model text,
  calibration_date date, period_start date, period_end date)
LANGUAGE sql STABLE AS $$
  SELECT c.counterid, h.addressobjectid, c.serviceid, c.name, c.number, t.model, c.calibrationdate, c.periodstartdate, c.periodenddate
  FROM public.counters c JOIN public.house_services h ON h.houseserviceid = c.houseserviceid
    JOIN public.counter_types t ON t.countertypeid = c.countertypeid
  WHERE c.periodstartdate <= $2 AND c.periodenddate >= $1 AND (coalesce($5, 0) <= 0 OR h.sourceid = $5)
    AND ((coalesce($3, '') <> '' AND (calculations.is_under(h.addressobjectid, $3) OR calculations.is_under($3, h.addressobjectid)))
      OR (coalesce($4, '') <> '' AND EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = $4
        AND l.periodstartdate <= $2 AND l.periodenddate >= $1 AND calculations.is_under(h.addressobjectid, l.addressobjectid))))
$$;

-- What a house counter's flats were charged for its service in the days given: each account number at the addresses
-- it covers (of the kind of person), its volume (the charges' service quantity) and amount.
CREATE FUNCTION reports.house_counter_flats(p_counterid bigint, p_start date, p_end date, p_physical text)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, addressobjectid text, quota_name text, people integer,
  square numeric, volume numeric, rate numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  SELECT n.fullnumber, n.accountid, n.servicegroupid, a.addressobjectid,
    coalesce((array_agg(c.quota_name ORDER BY c.period_end_date DESC))[1], ''), max(c.people_number), max(c.square),
    coalesce(sum(c.service_quantity), 0), max(c.rate), coalesce(sum(c.amount), 0)
  FROM public.counters k JOIN public.accounts a ON EXISTS (SELECT 1 FROM unnest(reports.house_counter_covered($1, $2, $3)) x
      WHERE calculations.is_under(a.addressobjectid, x))
    JOIN public.account_full_numbers n ON n.accountid = a.accountid
    JOIN calculations.charges c ON c.accountid = n.accountid AND c.servicegroupid = n.servicegroupid AND c.serviceid = k.serviceid
      AND c.transactiontypeid = 1 AND c.date BETWEEN date_trunc('month', $2) AND $3
  WHERE k.counterid = $1 AND CASE $4 WHEN 'physical' THEN a.isphysicalperson WHEN 'juridical' THEN NOT a.isphysicalperson ELSE true END
  GROUP BY 1, 2, 3, 4
$$;

-- The house counters (Перечень счетчиков): each with its house, service, model and dates, its last reading up to the
-- period's end, what it measured in the months given, the flats charged for its service, their volume and amount and
-- what is left for the common property (the counter's volume less the flats'); only those whose flats were charged,
-- when asked.
CREATE FUNCTION reports.gethousecounter(_periodstart date, _periodend date, _address text, _addressgroup text, _sourceid bigint,
  _isonlycharge boolean, _physicalfilter text)
RETURNS TABLE (house text, service_name text, counter_name text, counter_number text, model text, calibration_date date,
  period_start date, period_end date, last_reading numeric, last_reading_date date, volume numeric, flats_count bigint,
  flats_volume numeric, flats_charge numeric, common_volume numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me),
  h AS (
    SELECT h.*, coalesce(round(public.counter_volume(h.counterid, m.ms, m.me), 3), 0) AS volume,
      (SELECT count(*) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, $7)) AS flats,
      (SELECT coalesce(sum(f.volume), 0) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, $7) f) AS flats_volume,
      (SELECT coalesce(sum(f.charge), 0) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, $7) f) AS flats_charge
    FROM m CROSS JOIN reports.house_counters(m.ms, m.me, $3, $4, $5) h)
  SELECT h.house, coalesce(reports.service_name(h.serviceid), ''), h.counter_name, h.counter_number, h.model, h.calibration_date,
    h.period_start, h.period_end, r.value, r.date, h.volume, h.flats, h.flats_volume, h.flats_charge, h.volume - h.flats_volume
  FROM h CROSS JOIN m LEFT JOIN LATERAL (SELECT g.value, g.date FROM public.counter_registrations g WHERE g.counterid = h.counterid
      AND g.date <= m.me ORDER BY g.date DESC, g.counterregistrationid DESC LIMIT 1) r ON true
  WHERE NOT coalesce($6, false) OR h.flats > 0
  ORDER BY 1, 2, 4
$$;

-- The charges of the flats of the houses with a house counter (По начислениям ОДПУ): each house counter and each
-- account it covers charged for its service in the months given: the quota type, people, square, volume, rate, amount.
CREATE FUNCTION reports.gethousecountercharge(_periodstart date, _periodend date, _address text, _addressgroup text,
  _sourceid bigint, _physicalfilter text)
RETURNS TABLE (house text, service_name text, counter_number text, counter_volume numeric, account_number text, flat text,
  fio text, quota_name text, people integer, square numeric, volume numeric, rate numeric, charge numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS ms, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS me)
  SELECT h.house, coalesce(reports.service_name(h.serviceid), ''), h.counter_number,
    coalesce(round(public.counter_volume(h.counterid, m.ms, m.me), 3), 0), f.fullnumber, k.flat, k.fio, f.quota_name, f.people,
    f.square, f.volume, f.rate, f.charge
  FROM m CROSS JOIN reports.house_counters(m.ms, m.me, $3, $4, $5) h
    CROSS JOIN LATERAL reports.house_counter_flats(h.counterid, m.ms, m.me, $6) f
    CROSS JOIN LATERAL reports.account_card(f.accountid, m.me) k
  ORDER BY 1, 2, 3, k.address, 5
$$;

-- The counters on a day (Сводный по кол-ву приборов учета), by service: the house counters working, the flat counters
-- working, the accounts with the service on, those of them with a flat counter and their share (%).
CREATE FUNCTION reports.get_counters_aggregate(_address text, _addressgroup text, _sourceid bigint, _date date)
RETURNS TABLE (service_name text, house_counters bigint, flat_counters bigint, accounts_count bigint,
  accounts_with_counter bigint, share numeric)
LANGUAGE sql STABLE AS $$
  WITH a AS (SELECT a.* FROM reports.report_accounts(NULL, $1, ARRAY[$2], $3, NULL, -1, -1, 'Открытые лс', -1, $4) a),
  s AS (
    SELECT p.serviceid, a.fullnumber, EXISTS (SELECT 1 FROM public.counters c WHERE c.accountid = a.accountid AND c.serviceid = p.serviceid
      AND $4 BETWEEN c.periodstartdate AND c.periodenddate) AS has_counter
    FROM a JOIN public.account_service_periods p ON p.accountid = a.accountid AND p.servicegroupid = a.servicegroupid AND p.isactive
      AND $4 BETWEEN p.periodstartdate AND p.periodenddate GROUP BY 1, 2, 3),
  f AS (SELECT c.serviceid, count(*) AS n FROM a JOIN public.counters c ON c.accountid = a.accountid AND NOT c.is_group_base
          AND $4 BETWEEN c.periodstartdate AND c.periodenddate GROUP BY 1),
  h AS (SELECT h.serviceid, count(*) AS n FROM reports.house_counters($4, $4, $1, $2, $3) h GROUP BY 1),
  v AS (SELECT s.serviceid FROM s UNION SELECT f.serviceid FROM f UNION SELECT h.serviceid FROM h)
  SELECT coalesce(reports.service_name(v.serviceid), ''), coalesce(h.n, 0), coalesce(f.n, 0),
    (SELECT count(*) FROM s WHERE s.serviceid = v.serviceid), (SELECT count(*) FROM s WHERE s.serviceid = v.serviceid AND s.has_counter),
    coalesce(round(100.0 * (SELECT count(*) FROM s WHERE s.serviceid = v.serviceid AND s.has_counter)
      / nullif((SELECT count(*) FROM s WHERE s.serviceid = v.serviceid), 0), 2), 0)
  FROM v LEFT JOIN f ON f.serviceid = v.serviceid LEFT JOIN h ON h.serviceid = v.serviceid
  ORDER BY 1
$$;

-- The heating of the houses with a house counter by month (Потребление отопления для ОДПУ): for each heating house
-- counter under the address (of the heat region) and each month of the period, what it measured (Gcal), the square of
-- the flats charged for heating, their volume and amount, and the counter's volume per square metre.
CREATE FUNCTION reports.get_odpu_charge(_address text, _periodstart date, _periodend date, _sourceid bigint)
RETURNS TABLE (house text, counter_number text, month date, counter_volume numeric, flats_count bigint, square numeric,
  flats_volume numeric, flats_charge numeric, volume_per_square numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT x::date AS ms, (x + interval '1 month - 1 day')::date AS me
             FROM generate_series(date_trunc('month', $2), date_trunc('month', $3), interval '1 month') x),
  r AS (
    SELECT h.house, h.counter_number, m.ms, coalesce(round(public.counter_volume(h.counterid, m.ms, m.me), 3), 0) AS volume,
      (SELECT count(*) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, NULL)) AS flats,
      (SELECT coalesce(sum(f.square), 0) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, NULL) f) AS square,
      (SELECT coalesce(sum(f.volume), 0) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, NULL) f) AS flats_volume,
      (SELECT coalesce(sum(f.charge), 0) FROM reports.house_counter_flats(h.counterid, m.ms, m.me, NULL) f) AS flats_charge
    FROM m CROSS JOIN LATERAL reports.house_counters(m.ms, m.me, $1, NULL, $4) h WHERE h.serviceid = 1)
  SELECT r.house, r.counter_number, r.ms, r.volume, r.flats, r.square, r.flats_volume, r.flats_charge,
    CASE WHEN r.square <> 0 THEN round(r.volume / r.square, 6) ELSE 0 END
  FROM r ORDER BY 1, 2, 3
$$;

-- The factor of a house counter (Расчёт коэффициента по ОПУ): the house's counter of the service measured a volume in
-- the days given; the accounts of the house were charged their volumes for it; the factor is the counter's volume over
-- theirs (to 6 places), and each account's share of the counter's volume is its volume times the factor, at its rate.
CREATE FUNCTION reports.gethousecounterfactor(_periodstart date, _periodend date, _address text, _serviceid bigint,
  _sourceid bigint)
RETURNS TABLE (account_number text, flat text, fio text, quota_name text, people integer, square numeric, volume numeric,
  counter_volume numeric, accounts_volume numeric, factor numeric, volume_by_factor numeric, rate numeric, charge_by_factor numeric)
LANGUAGE sql STABLE AS $$
  WITH h AS (SELECT h.* FROM reports.house_counters($1, $2, $3, NULL, $5) h WHERE h.serviceid = $4 AND h.house = $3),
  c AS (SELECT coalesce(sum(round(public.counter_volume(h.counterid, $1, $2), 3)), 0) AS volume FROM h),
  f AS (SELECT DISTINCT ON (f.fullnumber) f.* FROM h CROSS JOIN LATERAL reports.house_counter_flats(h.counterid, $1, $2, NULL) f
         ORDER BY f.fullnumber),
  t AS (SELECT sum(f.volume) AS volume FROM f),
  x AS (SELECT c.volume, t.volume AS accounts, CASE WHEN t.volume <> 0 THEN round(c.volume / t.volume, 6) ELSE 0 END AS factor FROM c, t)
  SELECT f.fullnumber, k.flat, k.fio, f.quota_name, f.people, f.square, f.volume, x.volume, x.accounts, x.factor,
    round(f.volume * x.factor, 6), f.rate, round(f.volume * x.factor * coalesce(f.rate, 0), 2)
  FROM f CROSS JOIN x CROSS JOIN LATERAL reports.account_card(f.accountid, $2) k
  ORDER BY k.address, f.fullnumber
$$;
