-- The billing reports of BillingCenterModule's ReportService.6.cs, ReportService.7.cs
-- and ReportService.8.cs: the custom reports and the database jobs, the versions of
-- the database, the certificates of no debt, the warnings before a service is cut off (4 ГВС), the debtor inventories,
-- the reports on recalculations, penalties, instalment agreements, houses, persons and services. Each computes its
-- rows from the accounts and persons (100, 110), addresses (040, 200), services, rates and quotas (210), charges (400),
-- payments (500), the social office's files (600), the lawyers' suits (800) and the penalties (090), through the
-- helpers of 700 and 710 where they compute what is needed. Arguments arrive by position; the columns are those the
-- screens read.
CREATE SCHEMA IF NOT EXISTS reports;
CREATE SCHEMA IF NOT EXISTS version;

-- Custom reports and database jobs (CustomReportView, DatabaseJobView) ----------------------------------------------

-- A stored query with marks $1, $2 … that its parameters fill in their order: a report of the generator, or a job of
-- the database jobs' screen (category 'CustomReport', Infrastructure.Interface's Base.CustomReportDatabaseJobCategoryName).
CREATE TABLE reports.custom_report_categories (
  categoryid text PRIMARY KEY,
  categoryname text NOT NULL
);
-- The kinds of a parameter's value (the screens check and cast a value by its code).
CREATE TABLE reports.custom_report_parameter_types (
  type_id text PRIMARY KEY,
  type_name text NOT NULL
);
CREATE TABLE reports.custom_reports (
  report_id serial PRIMARY KEY,
  report_name text NOT NULL,
  report_query text NOT NULL,
  report_description text NOT NULL DEFAULT '',
  report_author text NOT NULL DEFAULT '',
  categoryid text NOT NULL REFERENCES reports.custom_report_categories
);
CREATE TABLE reports.custom_report_parameters (
  parameter_id bigserial PRIMARY KEY,
  report_id integer NOT NULL REFERENCES reports.custom_reports ON DELETE CASCADE,
  type_id text NOT NULL REFERENCES reports.custom_report_parameter_types,
  parameter_name text NOT NULL,
  parameter_order integer NOT NULL,
  parameter_default text NOT NULL DEFAULT '',
  UNIQUE (report_id, parameter_order)
);
-- Each run of a report or job (its error, '' when it ran), and the values its parameters had.
CREATE TABLE reports.custom_reports_log (
  log_id bigserial PRIMARY KEY,
  report_id bigint NOT NULL REFERENCES reports.custom_reports ON DELETE CASCADE,
  report_run_user text NOT NULL,
  report_run_date timestamptz NOT NULL,
  report_error text NOT NULL DEFAULT ''
);
CREATE TABLE reports.custom_reports_log_parameters (
  log_parameter_id bigserial PRIMARY KEY,
  log_id bigint NOT NULL REFERENCES reports.custom_reports_log ON DELETE CASCADE,
  report_parameter_name text NOT NULL,
  report_parameter_value text NOT NULL DEFAULT ''
);

-- The reports and jobs, read by position (id, name, query, description, author, category).
CREATE FUNCTION reports.get_custom_reports()
RETURNS TABLE (report_id integer, report_name text, report_query text, report_description text, report_author text,
  categoryid text)
LANGUAGE sql STABLE AS $$
  SELECT r.report_id, r.report_name, r.report_query, r.report_description, r.report_author, r.categoryid
  FROM reports.custom_reports r ORDER BY r.report_name, r.report_id
$$;

-- A report's parameters in their order: the job screen takes the first four columns by position (code, kind, name,
-- value), the generator the named ones.
CREATE FUNCTION reports.get_custom_reports_parameters(_report_id integer)
RETURNS TABLE (type_id text, type_name text, parameter_name text, parameter_default text, parameter_id bigint,
  report_id integer, parameter_order integer)
LANGUAGE sql STABLE AS $$
  SELECT p.type_id, t.type_name, p.parameter_name, p.parameter_default, p.parameter_id, p.report_id, p.parameter_order
  FROM reports.custom_report_parameters p JOIN reports.custom_report_parameter_types t ON t.type_id = p.type_id
  WHERE p.report_id = $1 ORDER BY p.parameter_order
$$;

-- Notes a run of a report (its error text, '' when it ran).
CREATE FUNCTION reports.custom_reports_log_add(_report_id bigint, _report_run_user text, _report_run_date timestamptz,
  _report_error text)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO reports.custom_reports_log (report_id, report_run_user, report_run_date, report_error)
  VALUES ($1, coalesce($2, ''), $3, coalesce($4, ''))
$$;

-- Notes the value of a parameter of the run noted under the same report, user and time.
CREATE FUNCTION reports.custom_reports_log_parameters_add(_report_id bigint, _report_run_user text,
  _report_run_date timestamptz, _report_parameter_name text, _report_parameter_value text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  run bigint := (SELECT max(l.log_id) FROM reports.custom_reports_log l
    WHERE l.report_id = _report_id AND l.report_run_user = coalesce(_report_run_user, '') AND l.report_run_date = _report_run_date);
BEGIN
  IF run IS NULL THEN
    RAISE EXCEPTION 'Запуск отчёта % от % не найден', _report_id, _report_run_date;
  END IF;
  INSERT INTO reports.custom_reports_log_parameters (log_id, report_parameter_name, report_parameter_value)
  VALUES (run, coalesce(_report_parameter_name, ''), coalesce(_report_parameter_value, ''));
END
$$;

-- The runs of a report, the last first, with their parameters' values; those that failed only when _show_errors is 1.
CREATE FUNCTION reports.get_custom_report_log_for_report(_report_id integer, _show_errors integer)
RETURNS TABLE (report_run_date timestamptz, report_run_user text, report_error text, report_parameters text)
LANGUAGE sql STABLE AS $$
  SELECT l.report_run_date, l.report_run_user, l.report_error,
    coalesce((SELECT string_agg(p.report_parameter_name || ': ' || p.report_parameter_value, '; ' ORDER BY p.log_parameter_id)
      FROM reports.custom_reports_log_parameters p WHERE p.log_id = l.log_id), '')
  FROM reports.custom_reports_log l
  WHERE l.report_id = $1 AND ($2 <> 1 OR l.report_error <> '')
  ORDER BY l.report_run_date DESC, l.log_id DESC
$$;

-- The versions of the database (Справочники › ApplicationVersionView) -------------------------------------------------

-- A release of the database (its number's parts l1.l2.l3) and the changes it brought, each by its task.
CREATE TABLE version.db_versions (
  version text PRIMARY KEY,
  l1 integer NOT NULL,
  l2 integer NOT NULL,
  l3 integer NOT NULL,
  release_date date NOT NULL,
  UNIQUE (l1, l2, l3)
);
CREATE TABLE version.db_version_changes (
  change_id bigserial PRIMARY KEY,
  version text NOT NULL REFERENCES version.db_versions ON DELETE CASCADE,
  task_number text NOT NULL,
  change text NOT NULL
);

CREATE FUNCTION version.get_db_versions()
RETURNS TABLE (version text, l1 integer, l2 integer, l3 integer, release_date date)
LANGUAGE sql STABLE AS $$
  SELECT v.version, v.l1, v.l2, v.l3, v.release_date FROM version.db_versions v ORDER BY v.l1 DESC, v.l2 DESC, v.l3 DESC
$$;

-- The changes of a version, or (the full history) those of every version up to it, the latest version first.
CREATE FUNCTION version.get_db_vers_hist(_database_version text, _full_hist boolean)
RETURNS TABLE (version text, release_date date, task_number text, change text)
LANGUAGE sql STABLE AS $$
  SELECT v.version, v.release_date, c.task_number, c.change
  FROM version.db_versions v JOIN version.db_version_changes c ON c.version = v.version
    JOIN version.db_versions x ON x.version = $1
  WHERE v.version = x.version OR $2 AND (v.l1, v.l2, v.l3) < (x.l1, x.l2, x.l3)
  ORDER BY v.l1 DESC, v.l2 DESC, v.l3 DESC, c.change_id
$$;

-- Certificates of no debt (DebtAbsenceInformationView) ---------------------------------------------------------------

-- The kinds of a certificate (the screen's list; a certificate keeps the code).
CREATE TABLE reports.information_account_debt_absence_types (
  information_type text PRIMARY KEY,
  information_type_name text NOT NULL,
  sort_order integer NOT NULL DEFAULT 0
);
-- The certificates issued for an account: when, by whom, their number in the heat region and why.
CREATE TABLE reports.information_account_debt_absence (
  information_id bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  information_date timestamptz NOT NULL,
  information_comment text NOT NULL,
  information_maker text NOT NULL,
  information_number text NOT NULL,
  information_type text NOT NULL REFERENCES reports.information_account_debt_absence_types,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions
);

-- An account's certificates in the heat region, the last first: by position id, date, comment, maker, number, kind.
CREATE FUNCTION reports.get_information_account_debt_absence(_account_id bigint, _source_id bigint)
RETURNS TABLE (information_id bigint, information_date timestamptz, information_comment text, information_maker text,
  information_number text, information_type text)
LANGUAGE sql STABLE AS $$
  SELECT i.information_id, i.information_date, i.information_comment, i.information_maker, i.information_number,
    i.information_type
  FROM reports.information_account_debt_absence i WHERE i.accountid = $1 AND i.sourceid = $2
  ORDER BY i.information_date DESC, i.information_id DESC
$$;

CREATE FUNCTION reports.add_information_account_debt_absence(_account_id bigint, _information_date timestamptz,
  _information_comment text, _information_maker text, _information_number text, _information_type text, _source_id bigint)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO reports.information_account_debt_absence (accountid, information_date, information_comment,
    information_maker, information_number, information_type, sourceid)
  VALUES ($1, $2, trim($3), $4, trim($5), $6, $7)
$$;

CREATE FUNCTION reports.get_information_account_debt_absence_types()
RETURNS TABLE (information_type text, information_type_name text)
LANGUAGE sql STABLE AS $$
  SELECT t.information_type, t.information_type_name FROM reports.information_account_debt_absence_types t
  ORDER BY t.sort_order, t.information_type
$$;

-- The number the next certificate of the heat region takes: one more than the greatest number issued this year.
CREATE FUNCTION reports.get_information_account_debt_absence_next_number(_source_id bigint)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(max(i.information_number::bigint), 0) + 1 FROM reports.information_account_debt_absence i
  WHERE i.sourceid = $1 AND i.information_number ~ '^\d{1,18}$'
    AND date_trunc('year', i.information_date) = date_trunc('year', current_timestamp)
$$;

-- What an account number owes for its services today (see reports.group_debt_on).
CREATE FUNCTION reports.get_information_account_debt_absence_debt(_accountid bigint, _servicegroupid bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT reports.group_debt_on($1, $2, current_date)
$$;

-- Saved filters of the debtors' reports (DeptWarningsView's albums) ---------------------------------------------------

-- The filters a report of debtors was built with (an "album"), saved so that a later report (the efficiency of the
-- measures taken, 710's reports.get_retaliation_efficiency) reads them by id; and the debtors it holds with their debt.
CREATE TABLE reports.filters_groups (
  filters_group_id bigserial PRIMARY KEY,
  report_name text NOT NULL DEFAULT '',
  comment text NOT NULL DEFAULT '',
  accountfullnumbers text[] NOT NULL DEFAULT '{}',
  periodstart date,
  periodend date,
  dateshear date,
  address text NOT NULL DEFAULT '',
  addressgroup text NOT NULL DEFAULT '',
  debtmin numeric NOT NULL DEFAULT 0,
  debtmax numeric NOT NULL DEFAULT 0,
  debtmonthcountmin integer NOT NULL DEFAULT 0,
  debtmonthcountmax integer NOT NULL DEFAULT 0,
  debittypeids bigint[] NOT NULL DEFAULT '{}',
  isincludelastcharge boolean NOT NULL DEFAULT false,
  accountsparam integer NOT NULL DEFAULT 3,              -- Infrastructure.Interface's AccountsParam: 1 with suits, 2 without, 3 all
  sourceid bigint,
  physicalfilter text NOT NULL DEFAULT 'all',
  tuning text NOT NULL DEFAULT '',
  debit_contract_status text NOT NULL DEFAULT '',
  account_status text NOT NULL DEFAULT '',
  currentusername text NOT NULL DEFAULT '',
  multiflat_filter integer NOT NULL DEFAULT -1,
  quotatypeid bigint NOT NULL DEFAULT -1,
  function_structure text NOT NULL DEFAULT '',
  accountid bigint,                                      -- the debtor an album of the debtors' register is made for
  servicegroupid bigint,
  version timestamp NOT NULL DEFAULT localtimestamp
);
CREATE TABLE reports.retaliation_for_debtor (
  retaliation_for_debtor_id bigserial PRIMARY KEY,
  filters_group_id bigint NOT NULL REFERENCES reports.filters_groups ON DELETE CASCADE,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  amount_debt numeric NOT NULL DEFAULT 0,
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (filters_group_id, accountid, servicegroupid)
);

-- Saves the filters of a report of debtors; the new album's id.
CREATE FUNCTION reports.save_filters_group(_accountfullnumbers text[], "_report_Name" text, _periodstart date,
  _periodend date, _dateshear date, _address text, _addressgroup text, _debtmin numeric, _debtmax numeric,
  _debtmonthcountmin bigint, _debtmonthcountmax bigint, "_debitTypeIds" bigint[], _isincludelastcharge boolean,
  "_accountsParam" integer, _sourceid bigint, _physicalfilter text, _tuning text, _debit_contract_status text,
  _account_status text, _currentusername text, _multiflat_filter integer, _quotatypeid bigint, _function_structure text,
  _accountid bigint, _servicegroupid bigint)
RETURNS bigint LANGUAGE sql AS $$
  INSERT INTO reports.filters_groups (accountfullnumbers, report_name, periodstart, periodend, dateshear, address,
    addressgroup, debtmin, debtmax, debtmonthcountmin, debtmonthcountmax, debittypeids, isincludelastcharge,
    accountsparam, sourceid, physicalfilter, tuning, debit_contract_status, account_status, currentusername,
    multiflat_filter, quotatypeid, function_structure, accountid, servicegroupid)
  VALUES (coalesce($1, '{}'), coalesce($2, ''), $3, $4, $5, coalesce($6, ''), coalesce($7, ''), coalesce($8, 0),
    coalesce($9, 0), coalesce($10, 0), coalesce($11, 0), coalesce($12, '{}'), coalesce($13, false), coalesce($14, 3), $15,
    coalesce($16, 'all'), coalesce($17, ''), coalesce($18, ''), coalesce($19, ''), coalesce($20, session_user),
    coalesce($21, -1), coalesce($22, -1), coalesce($23, ''), nullif($24, -1), nullif($25, -1))
  RETURNING filters_group_id
$$;

-- Deletes an album with its debtors: '' when done, else why not.
CREATE FUNCTION reports.delete_filters_group(_filters_group_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM reports.filters_groups WHERE filters_group_id = _filters_group_id;
  RETURN CASE WHEN FOUND THEN '' ELSE format('Альбом %s не найден', _filters_group_id) END;
END
$$;

-- The albums: the one given (all for -1 or less) of the report named (all for an empty name), the last first, with the
-- number of their debtors.
CREATE FUNCTION reports.get_filters_groups(_filters_group_id bigint, "_report_Name" text)
RETURNS TABLE (filters_group_id bigint, report_name text, comment text, periodstart date, periodend date, dateshear date,
  address text, addressgroup text, debtmin numeric, debtmax numeric, debtmonthcountmin integer, debtmonthcountmax integer,
  isincludelastcharge boolean, accountsparam integer, sourceid bigint, physicalfilter text, tuning text,
  currentusername text, account_status text, debit_contract_status text, multiflat_filter integer, quotatypeid bigint,
  function_structure text, count_rows bigint, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT g.filters_group_id, g.report_name, g.comment, g.periodstart, g.periodend, g.dateshear, g.address, g.addressgroup,
    g.debtmin, g.debtmax, g.debtmonthcountmin, g.debtmonthcountmax, g.isincludelastcharge, g.accountsparam, g.sourceid,
    g.physicalfilter, g.tuning, g.currentusername, g.account_status, g.debit_contract_status, g.multiflat_filter,
    g.quotatypeid, g.function_structure,
    (SELECT count(*) FROM reports.retaliation_for_debtor r WHERE r.filters_group_id = g.filters_group_id), g.version
  FROM reports.filters_groups g
  WHERE (coalesce($1, -1) < 0 OR g.filters_group_id = $1) AND (coalesce($2, '') = '' OR g.report_name = $2)
  ORDER BY g.version DESC, g.filters_group_id DESC
$$;

-- Adds a debtor with its debt to an album (or changes its debt); the account number.
CREATE FUNCTION reports.save_retaliation_for_debtor(_filters_group_id bigint, _accountid bigint, _servicegroupid bigint,
  _amount_debt numeric)
RETURNS text LANGUAGE sql AS $$
  INSERT INTO reports.retaliation_for_debtor (filters_group_id, accountid, servicegroupid, amount_debt)
  VALUES ($1, $2, $3, coalesce($4, 0))
  ON CONFLICT (filters_group_id, accountid, servicegroupid) DO UPDATE SET amount_debt = excluded.amount_debt, version = localtimestamp
  RETURNING (SELECT n.fullnumber FROM public.account_full_numbers n WHERE n.accountid = $2 AND n.servicegroupid = $3)
$$;

-- The debtors of an album with their number, address and debt.
CREATE FUNCTION reports.get_retaliation_for_debtor(_filters_group_id bigint)
RETURNS TABLE (retaliation_for_debtor_id bigint, retaliation_for_debtor_query_id bigint, accountid bigint,
  servicegroupid bigint, sourceid bigint, fullnumber text, addressobjectid text, amount_debt numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.retaliation_for_debtor_id, r.filters_group_id, r.accountid, r.servicegroupid, n.sourceid, n.fullnumber,
    a.addressobjectid, r.amount_debt
  FROM reports.retaliation_for_debtor r JOIN public.accounts a ON a.accountid = r.accountid
    JOIN public.account_full_numbers n ON n.accountid = r.accountid AND n.servicegroupid = r.servicegroupid
  WHERE r.filters_group_id = $1 ORDER BY a.addressobjectid, r.accountid
$$;

-- Warnings before a service is cut off for debt (Debtor4gvsView) ------------------------------------------------------

-- A list of debtors of a service (hot water, sewage or cold water) made with its filters on a date; its warnings: the
-- first (level 1), the second (level 2) and the list passed to the supplier to cut the service off (level 3). A
-- warning is signed once the debtor has signed for it.
CREATE TABLE reports.debtor_4gvs_parameters (
  debtor_4gvs_parameters_id bigserial PRIMARY KEY,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  serviceid bigint NOT NULL REFERENCES public.services,
  address text NOT NULL DEFAULT '',
  addressgroup text NOT NULL DEFAULT '',
  physicalfilter text NOT NULL DEFAULT 'all',
  multiplier bigint NOT NULL,
  dateshear date NOT NULL,
  except_with_signature boolean NOT NULL DEFAULT false,
  multiflat_filter integer NOT NULL DEFAULT -1,
  opened timestamp NOT NULL DEFAULT localtimestamp,
  opened_user text NOT NULL
);
CREATE TABLE reports.debtor_4gvs_values (
  debtor_4gvs_values_id bigserial PRIMARY KEY,
  debtor_4gvs_parameters_id bigint NOT NULL REFERENCES reports.debtor_4gvs_parameters ON DELETE CASCADE,
  warning_level integer NOT NULL CHECK (warning_level IN (1, 2, 3)),
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  amount numeric NOT NULL,                  -- the service's charge of a month, by which the debt is measured
  balance numeric NOT NULL,                 -- the debt of the service
  signature_user text NOT NULL DEFAULT '',  -- who noted the debtor's signature, '' while not signed
  signature_date timestamp,
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (debtor_4gvs_parameters_id, warning_level, accountid, servicegroupid)
);

-- An account number's debt for a service on a date (the debt at the end of the date's month, as 500's debt structure
-- counts it) and the service's charge of the last month charged by then.
CREATE FUNCTION reports.service_debt_on(p_accountid bigint, p_servicegroupid bigint, p_serviceid bigint, p_date date)
RETURNS TABLE (month_charge numeric, debt numeric) LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT sum(c.amount) FROM calculations.charges c
      WHERE c.accountid = $1 AND c.servicegroupid = $2 AND c.serviceid = $3 AND c.transactiontypeid = 1
        AND c.target_month = (SELECT max(x.target_month) FROM calculations.charges x WHERE x.accountid = $1
          AND x.servicegroupid = $2 AND x.serviceid = $3 AND x.transactiontypeid = 1 AND x.date <= $4)), 0),
    coalesce((SELECT d.debt FROM bank.account_debt_structure($1, $2, $4) d
      WHERE d.serviceid = $3 AND d.month = date_trunc('month', $4)), 0)
$$;

-- The debtors of a service among the account numbers given, on a date: the service on (or off for the season) then,
-- no instalment agreement in force, and a debt above the multiplier times the service's charge of a month.
CREATE FUNCTION reports.service_debtors(p_numbers text[], p_serviceid bigint, p_multiplier bigint, p_date date)
RETURNS TABLE (accountid bigint, servicegroupid bigint, month_charge numeric, debt numeric)
LANGUAGE sql STABLE AS $$
  SELECT n.accountid, n.servicegroupid, s.month_charge, s.debt
  FROM public.account_full_numbers n CROSS JOIN LATERAL reports.service_debt_on(n.accountid, n.servicegroupid, $2, $4) s
  WHERE n.fullnumber = ANY ($1) AND s.debt > 0 AND s.debt > $3 * s.month_charge
    AND EXISTS (SELECT 1 FROM public.account_service_periods p WHERE p.accountid = n.accountid AND p.serviceid = $2
      AND (p.isactive OR p.is_season_off) AND $4 BETWEEN p.periodstartdate AND p.periodenddate)
    AND NOT EXISTS (SELECT 1 FROM contract.debit_contracts c WHERE c.accountid = n.accountid
      AND c.servicegroupid = n.servicegroupid AND c.createdate <= $4 AND c.factenddate > $4)
$$;

-- Makes the list of the first warnings of a service's debtors picked by the filters (open accounts of the address or
-- address group, of the heat region, physical persons or not, houses of many flats or not) on the date: (its id, '');
-- without those who have signed a first warning of the service before, when asked; (-1, why) when there is none.
CREATE FUNCTION reports.save_debtor_4gvs(_address text, _addressgroup text, _physicalfilter text, _sourceid bigint,
  _multiplier bigint, _dateshear date, _except_with_signature boolean, _currentusername text, _serviceid bigint,
  _multiflat_filter integer)
RETURNS TABLE (id bigint, error_text text) LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  INSERT INTO reports.debtor_4gvs_parameters (sourceid, serviceid, address, addressgroup, physicalfilter, multiplier,
    dateshear, except_with_signature, multiflat_filter, opened_user)
  VALUES (_sourceid, _serviceid, coalesce(_address, ''), coalesce(_addressgroup, ''), coalesce(_physicalfilter, 'all'),
    _multiplier, _dateshear, coalesce(_except_with_signature, false), coalesce(_multiflat_filter, -1),
    coalesce(_currentusername, session_user))
  RETURNING debtor_4gvs_parameters_id INTO new_id;
  INSERT INTO reports.debtor_4gvs_values (debtor_4gvs_parameters_id, warning_level, accountid, servicegroupid, amount, balance)
  SELECT new_id, 1, d.accountid, d.servicegroupid, d.month_charge, d.debt
  FROM reports.service_debtors(ARRAY(SELECT r.fullnumber FROM reports.report_accounts(NULL, _address, ARRAY[_addressgroup],
      _sourceid, _physicalfilter, -1, _multiflat_filter, 'Открытые лс', 0, _dateshear) r), _serviceid, _multiplier, _dateshear) d
  WHERE NOT (coalesce(_except_with_signature, false) AND EXISTS (SELECT 1 FROM reports.debtor_4gvs_values v
    JOIN reports.debtor_4gvs_parameters p ON p.debtor_4gvs_parameters_id = v.debtor_4gvs_parameters_id
    WHERE p.serviceid = _serviceid AND v.accountid = d.accountid AND v.warning_level = 1 AND v.signature_user <> ''));
  IF NOT FOUND THEN
    DELETE FROM reports.debtor_4gvs_parameters WHERE debtor_4gvs_parameters_id = new_id;
    RETURN QUERY SELECT -1::bigint, 'По заданным условиям должников не найдено'::text;
    RETURN;
  END IF;
  RETURN QUERY SELECT new_id, ''::text;
END
$$;

-- The lists of the heat region made on dates of the month, the last first, with their warnings counted by level.
CREATE FUNCTION reports.get_debtor_4gvs_parameters(_sourceid bigint, _month date)
RETURNS TABLE (debtor_4gvs_parameters_id bigint, sourceid bigint, serviceid bigint, address text, addressgroup text,
  physicalfilter text, multiplier bigint, dateshear date, except_with_signature boolean, multiflat_filter integer,
  opened timestamp, opened_user text, rows_level1 bigint, signature_level1 bigint, rows_level2 bigint,
  signature_level2 bigint, rows_level3 bigint)
LANGUAGE sql STABLE AS $$
  SELECT p.debtor_4gvs_parameters_id, p.sourceid, p.serviceid, p.address, p.addressgroup, p.physicalfilter, p.multiplier,
    p.dateshear, p.except_with_signature, p.multiflat_filter, p.opened, p.opened_user,
    count(v.*) FILTER (WHERE v.warning_level = 1), count(v.*) FILTER (WHERE v.warning_level = 1 AND v.signature_user <> ''),
    count(v.*) FILTER (WHERE v.warning_level = 2), count(v.*) FILTER (WHERE v.warning_level = 2 AND v.signature_user <> ''),
    count(v.*) FILTER (WHERE v.warning_level = 3)
  FROM reports.debtor_4gvs_parameters p
    LEFT JOIN reports.debtor_4gvs_values v ON v.debtor_4gvs_parameters_id = p.debtor_4gvs_parameters_id
  WHERE p.sourceid = $1 AND date_trunc('month', p.dateshear) = date_trunc('month', $2)
  GROUP BY p.debtor_4gvs_parameters_id
  ORDER BY p.opened DESC, p.debtor_4gvs_parameters_id DESC
$$;

-- The warnings of a list's level with their debtors: number, tenant, address, debt, who noted the signature.
CREATE FUNCTION reports.get_debtor_4gvs_values(_id bigint, _warning_level integer)
RETURNS TABLE (debtor_4gvs_values_id bigint, debtor_4gvs_parameters_id bigint, warning_level integer, accountid bigint,
  servicegroupid bigint, fullnumber text, fio text, address text, amount numeric, balance numeric, signature boolean,
  signature_user text, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT v.debtor_4gvs_values_id, v.debtor_4gvs_parameters_id, v.warning_level, v.accountid, v.servicegroupid,
    n.fullnumber, bank.account_fio(v.accountid), a.addressobjectid, v.amount, v.balance, v.signature_user <> '',
    v.signature_user, v.version
  FROM reports.debtor_4gvs_values v JOIN public.accounts a ON a.accountid = v.accountid
    JOIN public.account_full_numbers n ON n.accountid = v.accountid AND n.servicegroupid = v.servicegroupid
  WHERE v.debtor_4gvs_parameters_id = $1 AND v.warning_level = $2
  ORDER BY a.addressobjectid, n.fullnumber
$$;

-- The warnings of a list's level to print: each debtor's number, tenant, address by parts, the service, its debt on
-- the list's date and the charge of a month it is measured by.
CREATE FUNCTION reports.get_debtor_4gvs_warning(_id bigint, _warning_level integer)
RETURNS TABLE (debtor_4gvs_values_id bigint, accountid bigint, fullnumber text, fio text, address text, town text,
  street text, house text, flat text, service_name text, balance numeric, amount numeric, multiplier bigint,
  dateshear date, warning_date date, signature_user text)
LANGUAGE sql STABLE AS $$
  SELECT v.debtor_4gvs_values_id, v.accountid, n.fullnumber, c.fio, c.address, c.town, c.street, c.house, c.flat,
    s.name, v.balance, v.amount, p.multiplier, p.dateshear, v.version::date, v.signature_user
  FROM reports.debtor_4gvs_values v
    JOIN reports.debtor_4gvs_parameters p ON p.debtor_4gvs_parameters_id = v.debtor_4gvs_parameters_id
    JOIN public.services s ON s.service_id = p.serviceid
    JOIN public.account_full_numbers n ON n.accountid = v.accountid AND n.servicegroupid = v.servicegroupid
    CROSS JOIN LATERAL reports.account_card(v.accountid, p.dateshear) c
  WHERE v.debtor_4gvs_parameters_id = $1 AND v.warning_level = $2
  ORDER BY c.address, n.fullnumber
$$;

-- Notes (or takes back) the debtor's signature for a warning: '' when done, else why not.
CREATE FUNCTION reports.save_debtor_4gvs_values_signature(_id bigint, _signature boolean, _currentusername text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  UPDATE reports.debtor_4gvs_values
  SET signature_user = CASE WHEN _signature THEN coalesce(_currentusername, session_user) ELSE '' END,
    signature_date = CASE WHEN _signature THEN localtimestamp END
  WHERE debtor_4gvs_values_id = _id;
  RETURN CASE WHEN FOUND THEN '' ELSE format('Предупреждение %s не найдено', _id) END;
END
$$;

-- Makes a list's warnings of the next level anew: the second from the signed first warnings, the list for the supplier
-- (3) from the second; of those debtors, those still in debt by the list's rule today. '' when done, else why not.
CREATE FUNCTION reports.save_debtor_4gvs_values_next_level(_id bigint, _warning_level integer)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  p reports.debtor_4gvs_parameters;
BEGIN
  SELECT * INTO p FROM reports.debtor_4gvs_parameters WHERE debtor_4gvs_parameters_id = _id;
  IF NOT FOUND THEN
    RETURN format('Список %s не найден', _id);
  END IF;
  IF _warning_level NOT IN (2, 3) THEN
    RETURN format('Нет уровня предупреждений %s', _warning_level);
  END IF;
  DELETE FROM reports.debtor_4gvs_values WHERE debtor_4gvs_parameters_id = _id AND warning_level >= _warning_level;
  INSERT INTO reports.debtor_4gvs_values (debtor_4gvs_parameters_id, warning_level, accountid, servicegroupid, amount, balance)
  SELECT _id, _warning_level, d.accountid, d.servicegroupid, d.month_charge, d.debt
  FROM reports.service_debtors(ARRAY(SELECT n.fullnumber FROM reports.debtor_4gvs_values v
      JOIN public.account_full_numbers n ON n.accountid = v.accountid AND n.servicegroupid = v.servicegroupid
      WHERE v.debtor_4gvs_parameters_id = _id AND v.warning_level = _warning_level - 1
        AND (_warning_level = 3 OR v.signature_user <> '')), p.serviceid, p.multiplier, current_date) d;
  IF NOT FOUND THEN
    RETURN CASE WHEN _warning_level = 2 THEN 'Нет подписанных первичных предупреждений должников, долг которых не погашен'
      ELSE 'Нет должников по вторичным предупреждениям, долг которых не погашен' END;
  END IF;
  RETURN '';
END
$$;

-- Deletes a list's last level of warnings (the whole list when only the first is made; all of it unless only the new
-- ones are to go): '' when done, else why not.
CREATE FUNCTION reports.delete_debtor_4gvs_parameters(_id bigint, _isonlynew boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  top integer := (SELECT max(v.warning_level) FROM reports.debtor_4gvs_values v WHERE v.debtor_4gvs_parameters_id = _id);
BEGIN
  IF NOT EXISTS (SELECT 1 FROM reports.debtor_4gvs_parameters WHERE debtor_4gvs_parameters_id = _id) THEN
    RETURN format('Список %s не найден', _id);
  END IF;
  IF _isonlynew AND top > 1 THEN
    DELETE FROM reports.debtor_4gvs_values WHERE debtor_4gvs_parameters_id = _id AND warning_level = top;
  ELSE
    DELETE FROM reports.debtor_4gvs_parameters WHERE debtor_4gvs_parameters_id = _id;
  END IF;
  RETURN '';
END
$$;

-- Accounts, houses and persons: the extract of an account, the house passport, persons and their personal data ------

-- What an account number's services owe on a date: the debt at the end of the date's month, every service summed
-- (500's debt structure).
CREATE FUNCTION reports.group_debt_on(p_accountid bigint, p_servicegroupid bigint, p_date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(d.debt), 0) FROM bank.account_debt_structure($1, $2, $3) d WHERE d.month = date_trunc('month', $3)
$$;

-- The extract of an account number on a date (AccountExtractionView): the account with its address, tenant, squares,
-- ownership, people and debt, a row each person registered then (one row without a person when none is).
CREATE FUNCTION reports.getaccountextraction(_fullnumber text, _periodstart date)
RETURNS TABLE (fullnumber text, accountid bigint, address text, town text, street text, house text, flat text,
  tenant_fio text, opened date, closed date, square numeric, livingsquare numeric, ownershipform text, people integer,
  debt numeric, fio text, birthday date, registration_type text, registration_start date, registration_end date)
LANGUAGE sql STABLE AS $$
  SELECT n.fullnumber, a.accountid, c.address, c.town, c.street, c.house, c.flat, c.fio, a.opened, a.closed,
    coalesce(c.square, 0), coalesce((SELECT d.livingsquare FROM public.account_periods d WHERE d.accountid = a.accountid
      AND $2 BETWEEN d.periodstartdate AND d.periodenddate ORDER BY d.periodstartdate DESC LIMIT 1), 0),
    coalesce((SELECT f.name FROM public.account_ownershipform_periods o JOIN public.ownership_forms f ON f.ownershipformid = o.ownershipformid
      WHERE o.accountid = a.accountid AND $2 BETWEEN o.periodstartdate AND o.periodenddate ORDER BY o.periodstartdate DESC LIMIT 1), ''),
    c.people, reports.group_debt_on(a.accountid, n.servicegroupid, $2),
    concat_ws(' ', p.surname, nullif(p.name, ''), nullif(p.middlename, '')), p.birthday, t.name, g.periodstartdate,
    nullif(g.periodenddate, DATE '9998-12-01')
  FROM public.account_full_numbers n JOIN public.accounts a ON a.accountid = n.accountid
    CROSS JOIN LATERAL reports.account_card(a.accountid, $2) c
    LEFT JOIN public.registrations g ON g.accountid = a.accountid AND $2 BETWEEN g.periodstartdate AND g.periodenddate
    LEFT JOIN public.physical_persons p ON p.physicalpersonid = g.physicalpersonid
    LEFT JOIN public.registration_types t ON t.registrationtypeid = g.registrationtypeid
  WHERE n.fullnumber = lpad(regexp_replace($1, '\D', '', 'g'), 12, '0')
  ORDER BY g.registrationtypeid, p.birthday, p.surname
$$;

-- The houses at an address (a house or above it; a flat gives its house) or linked to an address group (a company
-- object) today.
CREATE FUNCTION reports.houses_of(p_address text, p_group text)
RETURNS TABLE (addressobjectid text) LANGUAGE sql STABLE AS $$
  SELECT h.addressobjectid FROM public.address_objects h
  WHERE h.type IN (123, 126) AND (
    coalesce($1, '') <> '' AND (calculations.is_under(h.addressobjectid, $1) OR calculations.is_under($1, h.addressobjectid))
    OR coalesce($2, '') <> '' AND EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = $2
      AND current_date BETWEEN l.periodstartdate AND l.periodenddate
      AND (calculations.is_under(h.addressobjectid, l.addressobjectid) OR calculations.is_under(l.addressobjectid, h.addressobjectid))))
$$;

-- The electronic passport of the houses of an address or address group for the month (HousePassportView): each
-- house's description in force at the month's end, its flats, accounts open then with their squares and people, the
-- house counters, the services given and what was charged, paid and owed.
CREATE FUNCTION reports.get_house_passport(_sourceid bigint, _address text, _addressgroup text, _month date)
RETURNS TABLE (addressobjectid text, town text, street text, house text, build_year integer, quantity_floors integer,
  material text, administration text, management_company text, boiler text, square_common_estate numeric,
  hot_water boolean, is_multiflat boolean, flats bigint, accounts bigint, square numeric, livingsquare numeric,
  people bigint, house_counters bigint, services text, charged numeric, paid numeric, debt numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $4)::date AS s, (date_trunc('month', $4) + interval '1 month - 1 day')::date AS e),
  h AS (
    SELECT x.addressobjectid FROM reports.houses_of($2, $3) x JOIN public.address_objects o ON o.addressobjectid = x.addressobjectid
    WHERE coalesce($1, 0) <= 0 OR o.sourceid = $1),
  acc AS (
    SELECT h.addressobjectid AS house, a.accountid, n.servicegroupid
    FROM h, m, public.accounts a JOIN public.account_full_numbers n ON n.accountid = a.accountid
    WHERE calculations.is_under(a.addressobjectid, h.addressobjectid) AND a.opened <= m.e AND (a.closed IS NULL OR a.closed > m.e))
  SELECT h.addressobjectid, calculations.address_part(h.addressobjectid, 'town'), calculations.address_part(h.addressobjectid, 'street'),
    replace(calculations.address_part(h.addressobjectid, 'house'), 'д. ', ''),
    extract(year FROM d.build_date)::integer, d.quantity_floors, coalesce(t.name, ''), coalesce(ht.house_administration_type_name, ''),
    coalesce(reports.company_object_of(h.addressobjectid, 30, m.e), ''),
    coalesce(reports.company_object_of(h.addressobjectid, 4, m.e), ''),
    coalesce(d.square_common_estate, 0), coalesce(d.hot_water, false), coalesce(d.is_multiflat, true),
    (SELECT count(*) FROM public.address_objects f WHERE f.parentid = h.addressobjectid AND f.type = 125),
    (SELECT count(DISTINCT c.accountid) FROM acc c WHERE c.house = h.addressobjectid),
    coalesce((SELECT sum(p.square) FROM public.account_periods p WHERE p.accountid IN (SELECT c.accountid FROM acc c WHERE c.house = h.addressobjectid)
      AND m.e BETWEEN p.periodstartdate AND p.periodenddate), 0),
    coalesce((SELECT sum(p.livingsquare) FROM public.account_periods p WHERE p.accountid IN (SELECT c.accountid FROM acc c WHERE c.house = h.addressobjectid)
      AND m.e BETWEEN p.periodstartdate AND p.periodenddate), 0),
    coalesce((SELECT sum(calculations.people(x.accountid, m.e, m.e)) FROM (SELECT DISTINCT c.accountid FROM acc c WHERE c.house = h.addressobjectid) x), 0),
    (SELECT count(*) FROM public.counters k JOIN public.house_services s ON s.houseserviceid = k.houseserviceid
      WHERE s.addressobjectid = h.addressobjectid AND k.periodstartdate <= m.e AND k.periodenddate >= m.s),
    coalesce((SELECT string_agg(DISTINCT sv.name, ', ') FROM public.account_service_periods p JOIN public.services sv ON sv.service_id = p.serviceid
      WHERE p.accountid IN (SELECT c.accountid FROM acc c WHERE c.house = h.addressobjectid) AND p.isactive
        AND p.periodstartdate <= m.e AND p.periodenddate >= m.s), ''),
    coalesce((SELECT sum(j.amount) FROM calculations.charges j, acc c WHERE c.house = h.addressobjectid AND j.accountid = c.accountid
      AND j.servicegroupid = c.servicegroupid AND j.date BETWEEN m.s AND m.e), 0)
      + coalesce((SELECT sum(t.amount) FROM bank.transactions t, acc c WHERE c.house = h.addressobjectid AND t.accountid = c.accountid
        AND t.servicegroupid = c.servicegroupid AND t.transactiontypeid = 2 AND t.scopeid = 1 AND t.date BETWEEN m.s AND m.e), 0),
    coalesce((SELECT sum(t.amount) FROM bank.transactions t, acc c WHERE c.house = h.addressobjectid AND t.accountid = c.accountid
      AND t.servicegroupid = c.servicegroupid AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3) AND t.date BETWEEN m.s AND m.e), 0),
    coalesce((SELECT sum(reports.group_debt_on(c.accountid, c.servicegroupid, m.e)) FROM acc c WHERE c.house = h.addressobjectid), 0)
  FROM h CROSS JOIN m
    LEFT JOIN LATERAL (SELECT x.* FROM public.address_house_details x WHERE x.addressobjectid = h.addressobjectid
      AND m.e BETWEEN x.periodstartdate AND x.periodenddate ORDER BY x.periodstartdate DESC LIMIT 1) d ON true
    LEFT JOIN public.material_types t ON t.material_type_id = d.material_type_id
    LEFT JOIN public.house_administration_types ht ON ht.house_administration_type_id = d.house_administration_type_id
  ORDER BY h.addressobjectid
$$;

-- The persons of the accounts the filters pick on the date (PhysicalPersonAndPersonalDataView): the tenant, those
-- registered and the owners of each account (a row a person of an account, with its roles there), with their
-- personal data and whether they consented to its processing.
CREATE FUNCTION reports.get_physicalperson_and_personal_data(_sourceid bigint, _address text, _addressgroup text,
  _dateshear date, _physicalfilter text, _account_status text, _ownershipformid integer)
RETURNS TABLE (fullnumber text, accountid bigint, address text, physicalpersonid bigint, fio text, role text,
  birthday date, birthplace text, passport text, passportwhogave text, passportgavedate date, inn text,
  pensionernumber text, phone text, email text, postaddress text, consent boolean, consent_document text)
LANGUAGE sql STABLE AS $$
  WITH r AS (
    SELECT r.* FROM reports.report_accounts(NULL, $2, ARRAY[$3], $1, $5, -1, -1, $6, $7, $4) r),
  p AS (
    SELECT r.fullnumber, r.accountid, r.addressobjectid, l.physicalpersonid, 1 AS ord, 'Ответственный квартиросъёмщик' AS role
    FROM r JOIN public.flat_lodgers l ON l.accountid = r.accountid
    WHERE l.period_start <= $4 AND (l.period_end IS NULL OR l.period_end >= $4)
    UNION
    SELECT r.fullnumber, r.accountid, r.addressobjectid, g.physicalpersonid, 2, 'Регистрация: ' || lower(t.name)
    FROM r JOIN public.registrations g ON g.accountid = r.accountid
      JOIN public.registration_types t ON t.registrationtypeid = g.registrationtypeid
    WHERE $4 BETWEEN g.periodstartdate AND g.periodenddate
    UNION
    SELECT r.fullnumber, r.accountid, r.addressobjectid, o.own_physicalperson_id, 3,
      format('Собственник (%s/%s)', o.own_numerator_property, o.own_denominator_property)
    FROM r JOIN public.apartment_owners o ON o.own_account_id = r.accountid
    WHERE $4 BETWEEN o.own_start_date AND o.own_end_date),
  g AS (
    SELECT p.fullnumber, p.accountid, p.addressobjectid, p.physicalpersonid, min(p.ord) AS ord,
      string_agg(p.role, ', ' ORDER BY p.ord) AS roles
    FROM p GROUP BY 1, 2, 3, 4)
  SELECT g.fullnumber, g.accountid, g.addressobjectid, x.physicalpersonid,
    concat_ws(' ', x.surname, nullif(x.name, ''), nullif(x.middlename, '')), g.roles, x.birthday, x.birthplace,
    trim(x.passportseries || ' ' || x.passportnumber), x.passportwhogave, x.passportgavedate, x.inn, x.pensionernumber,
    concat_ws(', ', nullif(x.cell_phone_number, ''), nullif(x.home_phone_number, '')), x.email, x.postaddress,
    d.document_period_id IS NOT NULL, coalesce(d.document_name || ' ' || d.document_number, '')
  FROM g JOIN public.physical_persons x ON x.physicalpersonid = g.physicalpersonid
    LEFT JOIN contract.document_periods d ON d.document_period_id = x.storage_agreement_documentid
      AND d.document_date <= $4 AND d.document_date_closed > $4
  ORDER BY g.addressobjectid, g.fullnumber, g.ord, 5
$$;

-- Services of the accounts: those not charged, the norms of a new month, the services given and owed for, the
-- consumption of the common property of houses --------------------------------------------------------------------------

-- The accounts at an address open in the month whose services on in it were not charged for it (ServiceNoChargeView):
-- a row each such service, or one for an account with no service on.
CREATE FUNCTION reports.getservicenocharge("_periodMonthStart" date, _address text)
RETURNS TABLE (fullnumber text, accountid bigint, address text, fio text, serviceid bigint, service_name text,
  quota_type text, periodstartdate date, periodenddate date, reason text)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS s, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS e),
  a AS (
    SELECT n.fullnumber, n.accountid, n.servicegroupid, a.addressobjectid
    FROM m, calculations.accounts_of($2, NULL) f JOIN public.accounts a ON a.accountid = f.accountid
      JOIN public.account_full_numbers n ON n.accountid = a.accountid
    WHERE a.opened <= m.e AND (a.closed IS NULL OR a.closed >= m.s)),
  p AS (
    SELECT a.*, p.serviceid, p.quotatypeid, p.periodstartdate, p.periodenddate
    FROM a, m, public.account_service_periods p
    WHERE p.accountid = a.accountid AND p.servicegroupid = a.servicegroupid AND p.isactive
      AND p.periodstartdate <= m.e AND p.periodenddate >= m.s)
  SELECT p.fullnumber, p.accountid, p.addressobjectid, bank.account_fio(p.accountid), p.serviceid, s.name,
    coalesce(q.name, ''), p.periodstartdate, nullif(p.periodenddate, DATE '9998-12-01'), 'Нет начисления за месяц'
  FROM p CROSS JOIN m JOIN public.services s ON s.service_id = p.serviceid
    LEFT JOIN public.quota_types q ON q.quotatypeid = p.quotatypeid
  WHERE NOT EXISTS (SELECT 1 FROM calculations.charges c WHERE c.accountid = p.accountid AND c.serviceid = p.serviceid
    AND c.transactiontypeid = 1 AND c.target_month = m.s)
  UNION ALL
  SELECT a.fullnumber, a.accountid, a.addressobjectid, bank.account_fio(a.accountid), NULL, '', '', NULL, NULL,
    'Нет включённых услуг'
  FROM a WHERE NOT EXISTS (SELECT 1 FROM p WHERE p.accountid = a.accountid)
  ORDER BY 3, 1, 6
$$;

-- The norms (quotas) the accounts of the heat region are charged by in the new month (the period given) beside
-- those of the month before: each account's service on by a norm then; the changed ones first.
CREATE FUNCTION reports.get_norm_to_set_in_new_month(_sourceid bigint, _periodstart date, _periodend date)
RETURNS TABLE (fullnumber text, accountid bigint, address text, service_name text, quota_type text, utility text,
  quota_before numeric, quota_new numeric, quota_address text, quota_start date, is_changed boolean)
LANGUAGE sql STABLE AS $$
  WITH p AS (
    SELECT DISTINCT ON (p.accountid, p.serviceid) n.fullnumber, p.accountid, a.addressobjectid, p.serviceid, p.quotatypeid
    FROM public.account_service_periods p JOIN public.accounts a ON a.accountid = p.accountid
      JOIN public.account_full_numbers n ON n.accountid = p.accountid AND n.servicegroupid = p.servicegroupid
    WHERE n.sourceid = $1 AND p.isactive AND p.quotatypeid NOT IN (-1, 4, 5)
      AND p.periodstartdate <= $3 AND p.periodenddate >= $2 AND (a.closed IS NULL OR a.closed >= $2)
    ORDER BY p.accountid, p.serviceid, p.periodstartdate DESC),
  q AS (
    SELECT p.*, (SELECT x FROM public.quota_of_account(p.accountid, p.serviceid, p.quotatypeid, ($2 - 1)) x) AS before,
      (SELECT x FROM public.quota_of_account(p.accountid, p.serviceid, p.quotatypeid, $2) x) AS new
    FROM p)
  SELECT q.fullnumber, q.accountid, q.addressobjectid, s.name, t.name, coalesce(u.name, ''), (q.before).quantity,
    (q.new).quantity, (q.new).addressobjectid, (q.new).periodstartdate,
    (q.before).quotaid IS DISTINCT FROM (q.new).quotaid
  FROM q JOIN public.services s ON s.service_id = q.serviceid JOIN public.quota_types t ON t.quotatypeid = q.quotatypeid
    LEFT JOIN public.utilities u ON u.utilityid = (q.new).utilityid
  WHERE (q.new).quotaid IS NOT NULL
  ORDER BY 11 DESC, 3, 4
$$;

-- The consumption of cold water (also for hot water) by the common property of the houses of an address or address
-- group, by month of the period (ManageCompanyRerportView): the house counters' volume, what the flats were charged
-- for, the difference, and the squares it is shared by.
CREATE FUNCTION reports.get_manager_company_consumption(_address text, _addressgroup text, _month date, _periodend date)
RETURNS TABLE (addressobjectid text, management_company text, month date, serviceid bigint, service_name text,
  house_volume numeric, flats_volume numeric, common_volume numeric, square_common_estate numeric, flats_square numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (
    SELECT g::date AS s, (g + interval '1 month - 1 day')::date AS e
    FROM generate_series(date_trunc('month', $3), date_trunc('month', $4), interval '1 month') g),
  k AS (
    SELECT h.addressobjectid, m.s, m.e, c.serviceid, public.counter_volume(c.counterid, m.s, m.e) AS volume
    FROM reports.houses_of($1, $2) x JOIN public.house_services h ON h.addressobjectid = x.addressobjectid
      JOIN public.counters c ON c.houseserviceid = h.houseserviceid CROSS JOIN m
    WHERE c.serviceid IN (3, 8) AND c.periodstartdate <= m.e AND c.periodenddate >= m.s),
  g AS (SELECT k.addressobjectid, k.s, k.e, k.serviceid, sum(coalesce(k.volume, 0)) AS volume FROM k GROUP BY 1, 2, 3, 4)
  SELECT g.addressobjectid, coalesce(reports.company_object_of(g.addressobjectid, 30, g.e), ''), g.s, g.serviceid, s.name, g.volume,
    f.volume, g.volume - f.volume, coalesce(d.square_common_estate, 0), f.square
  FROM g JOIN public.services s ON s.service_id = g.serviceid
    CROSS JOIN LATERAL (SELECT coalesce(sum(coalesce(c.volume, c.service_quantity, 0)), 0) AS volume,
        coalesce((SELECT sum(p.square) FROM public.accounts a JOIN public.account_periods p ON p.accountid = a.accountid
          WHERE calculations.is_under(a.addressobjectid, g.addressobjectid) AND g.e BETWEEN p.periodstartdate AND p.periodenddate
            AND (a.closed IS NULL OR a.closed >= g.s)), 0) AS square
      FROM calculations.charges c JOIN public.accounts a ON a.accountid = c.accountid
      WHERE calculations.is_under(a.addressobjectid, g.addressobjectid) AND c.serviceid = g.serviceid AND c.target_month = g.s) f
    LEFT JOIN LATERAL (SELECT x.square_common_estate FROM public.address_house_details x WHERE x.addressobjectid = g.addressobjectid
      AND g.e BETWEEN x.periodstartdate AND x.periodenddate ORDER BY x.periodstartdate DESC LIMIT 1) d ON true
  ORDER BY 1, 3, 4
$$;

-- The services on in the month for the accounts the filters pick (of the address or address group, the heat region,
-- physical persons or not, open or closed, houses of many flats or not): a row each account and service.
CREATE FUNCTION reports.services_on(p_month date, p_sourceid bigint, p_address text, p_group text, p_physical text,
  p_status text, p_multiflat integer)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, addressobjectid text, house text,
  serviceid bigint, quotatypeid bigint, periodstartdate date, periodenddate date)
LANGUAGE sql STABLE AS $$
  SELECT DISTINCT ON (r.fullnumber, p.serviceid) r.fullnumber, r.accountid, r.servicegroupid, r.addressobjectid,
    reports.house_of(r.addressobjectid), p.serviceid, p.quotatypeid, p.periodstartdate, p.periodenddate
  FROM reports.report_accounts(NULL, $3, ARRAY[$4], $2, $5, -1, $7, $6, 0, (date_trunc('month', $1) + interval '1 month - 1 day')::date) r
    JOIN public.account_service_periods p ON p.accountid = r.accountid AND p.servicegroupid = r.servicegroupid
  WHERE p.isactive AND p.periodstartdate <= (date_trunc('month', $1) + interval '1 month - 1 day')::date
    AND p.periodenddate >= date_trunc('month', $1)
  ORDER BY r.fullnumber, p.serviceid, p.periodstartdate DESC
$$;

-- The services on in the month by account (ManageCompanyHouseServiceAccount).
CREATE FUNCTION reports.get_services_availability_byaccount(_month date, _sourceid bigint, _address text, _addressgroup text,
  _physicalfilter text, _account_status text, _multiflat_filter integer)
RETURNS TABLE (fullnumber text, accountid bigint, address text, fio text, management_company text, serviceid bigint,
  service_name text, quota_type text, periodstartdate date, periodenddate date)
LANGUAGE sql STABLE AS $$
  SELECT o.fullnumber, o.accountid, o.addressobjectid, bank.account_fio(o.accountid),
    coalesce(reports.company_object_of(o.addressobjectid, 30, (date_trunc('month', $1) + interval '1 month - 1 day')::date), ''),
    o.serviceid, s.name, coalesce(q.name, ''), o.periodstartdate, nullif(o.periodenddate, DATE '9998-12-01')
  FROM reports.services_on($1, $2, $3, $4, $5, $6, $7) o JOIN public.services s ON s.service_id = o.serviceid
    LEFT JOIN public.quota_types q ON q.quotatypeid = o.quotatypeid
  ORDER BY o.addressobjectid, o.fullnumber, s.name
$$;

-- The services on in the month by house (the heat region's report, ManageCompanyHouseServicePT): the accounts that
-- have each service and their square.
CREATE FUNCTION reports.get_services_availability_heatregion(_month date, _sourceid bigint, _address text, _addressgroup text,
  _physicalfilter text, _account_status text, _multiflat_filter integer)
RETURNS TABLE (house text, management_company text, serviceid bigint, service_name text, accounts bigint, square numeric)
LANGUAGE sql STABLE AS $$
  SELECT o.house, coalesce(reports.company_object_of(o.house, 30, (date_trunc('month', $1) + interval '1 month - 1 day')::date), ''),
    o.serviceid, s.name, count(DISTINCT o.accountid),
    coalesce(sum((SELECT p.square FROM public.account_periods p WHERE p.accountid = o.accountid
      AND (date_trunc('month', $1) + interval '1 month - 1 day')::date BETWEEN p.periodstartdate AND p.periodenddate
      ORDER BY p.periodstartdate DESC LIMIT 1)), 0)
  FROM reports.services_on($1, $2, $3, $4, $5, $6, $7) o JOIN public.services s ON s.service_id = o.serviceid
  GROUP BY o.house, o.serviceid, s.name
  ORDER BY 1, 4
$$;

-- The same by management company (ManageCompanyHouseService, for the heat regions of management companies): each
-- company's houses and accounts that have each service.
CREATE FUNCTION reports.get_services_availability_uk(_month date, _sourceid bigint, _address text, _addressgroup text,
  _physicalfilter text, _account_status text, _multiflat_filter integer)
RETURNS TABLE (management_company text, houses bigint, serviceid bigint, service_name text, accounts bigint, square numeric)
LANGUAGE sql STABLE AS $$
  SELECT h.management_company, count(DISTINCT h.house), h.serviceid, h.service_name, sum(h.accounts), sum(h.square)
  FROM reports.get_services_availability_heatregion($1, $2, $3, $4, $5, $6, $7) h
  GROUP BY 1, 3, 4
  ORDER BY 1, 4
$$;

-- The services on in the month of the accounts that owe (a debt at the month's start, or left of the month's charge at
-- its end): each with its debt at the start, charged, paid and owed at the end.
CREATE FUNCTION reports.get_services_availability_account_debt(_month date, _sourceid bigint, _address text, _addressgroup text,
  _physicalfilter text, _account_status text, _multiflat_filter integer)
RETURNS TABLE (fullnumber text, accountid bigint, address text, fio text, management_company text, serviceid bigint,
  service_name text, opening numeric, charge numeric, payment numeric, closing numeric)
LANGUAGE sql STABLE AS $$
  WITH o AS (SELECT * FROM reports.services_on($1, $2, $3, $4, $5, $6, $7)),
  d AS (
    SELECT o.*, coalesce(d.debt - d.charge + d.payment, 0) AS opening, coalesce(d.charge, 0) AS charge,
      coalesce(d.payment, 0) AS payment, coalesce(d.debt, 0) AS closing
    FROM o LEFT JOIN LATERAL (SELECT x.* FROM bank.account_debt_structure(o.accountid, o.servicegroupid, $1) x
      WHERE x.serviceid = o.serviceid AND x.month = date_trunc('month', $1)) d ON true)
  SELECT d.fullnumber, d.accountid, d.addressobjectid, bank.account_fio(d.accountid),
    coalesce(reports.company_object_of(d.addressobjectid, 30, (date_trunc('month', $1) + interval '1 month - 1 day')::date), ''),
    d.serviceid, s.name, d.opening, d.charge, d.payment, d.closing
  FROM d JOIN public.services s ON s.service_id = d.serviceid
  WHERE d.accountid IN (SELECT x.accountid FROM d x GROUP BY x.accountid HAVING sum(x.opening) > 0 OR sum(x.closing) > 0)
  ORDER BY d.addressobjectid, d.fullnumber, s.name
$$;

-- The management companies of the heat region and the houses they manage at the month's start, for the titles of the
-- commission's acts.
CREATE FUNCTION reports.getmc_title(_periodstart date, _sourceid bigint, _servicegroupid bigint)
RETURNS TABLE (companyobjectid text, management_company text, houses text, accounts bigint)
LANGUAGE sql STABLE AS $$
  SELECT c.companyobjectid, coalesce(nullif(c.level_last, ''), c.companyobjectid),
    string_agg(DISTINCT l.addressobjectid, '; '),
    (SELECT count(*) FROM public.accounts a JOIN public.account_full_numbers n ON n.accountid = a.accountid
     WHERE n.servicegroupid = $3 AND (a.closed IS NULL OR a.closed > $1) AND EXISTS (SELECT 1 FROM public.company_object_address_links x
       WHERE x.companyobjectid = c.companyobjectid AND calculations.is_under(a.addressobjectid, x.addressobjectid)
         AND date_trunc('month', $1) BETWEEN x.periodstartdate AND x.periodenddate))
  FROM public.company_objects c JOIN public.company_object_address_links l ON l.companyobjectid = c.companyobjectid
  WHERE c.companyobjecttypeid = 30 AND c.sourceid = $2 AND date_trunc('month', $1) BETWEEN l.periodstartdate AND l.periodenddate
  GROUP BY c.companyobjectid
  ORDER BY 2
$$;

-- Instalment agreements (DebitContractPaymentView) --------------------------------------------------------------------

-- The instalment agreements (110's contract.debit_contracts) of the accounts the filters pick, signed by the end of the
-- month, with their state then: the plan of the month and up to its end, what the account paid since signing (the
-- first payment counted apart) in the month and up to its end, the shortfall and what is left; the agreement's own
-- details, and its account's debt at the month's end.
CREATE TYPE reports.debit_contract_row AS (debitcontractid bigint, fullnumber text, accountid bigint, servicegroupid bigint,
  address text, fio text, number text, createdate date, contractamount numeric, pre_payment numeric, planstartdate date,
  planenddate date, factenddate date, is_manually_closed boolean, in_force boolean, plan_month numeric, paid_month numeric,
  plan_to_date numeric, paid_to_date numeric, shortfall numeric, rest numeric, last_plans numeric, account_debt numeric,
  state text);
CREATE FUNCTION reports.debit_contracts_of(p_sourceid bigint, p_address text, p_group text, p_month date, p_status text)
RETURNS SETOF reports.debit_contract_row LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $4)::date AS s, (date_trunc('month', $4) + interval '1 month - 1 day')::date AS e),
  c AS (
    SELECT c.*, r.fullnumber, r.addressobjectid, m.s, m.e,
      coalesce((SELECT sum(p.planamount) FROM contract.debit_contract_plans p WHERE p.debitcontractid = c.debitcontractid
        AND p.plandate BETWEEN m.s AND m.e), 0) AS plan_month,
      coalesce((SELECT sum(p.planamount) FROM contract.debit_contract_plans p WHERE p.debitcontractid = c.debitcontractid
        AND p.plandate <= m.e), 0) AS plan_to_date,
      coalesce((SELECT sum(p.planamount) FROM (SELECT p.planamount FROM contract.debit_contract_plans p
        WHERE p.debitcontractid = c.debitcontractid AND p.plandate <= m.e ORDER BY p.plandate DESC LIMIT 2) p), 0) AS last_plans,
      coalesce((SELECT sum(t.amount) FROM bank.transactions t WHERE t.accountid = c.accountid AND t.servicegroupid = c.servicegroupid
        AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3) AND t.date BETWEEN greatest(c.createdate, m.s) AND m.e), 0) AS paid_month,
      coalesce((SELECT sum(t.amount) FROM bank.transactions t WHERE t.accountid = c.accountid AND t.servicegroupid = c.servicegroupid
        AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3) AND t.date BETWEEN c.createdate AND m.e), 0) AS paid_to_date
    FROM m, reports.report_accounts(NULL, $2, ARRAY[$3], $1, 'all', -1, -1, $5, 0, (date_trunc('month', $4) + interval '1 month - 1 day')::date) r
      JOIN contract.debit_contracts c ON c.accountid = r.accountid AND c.servicegroupid = r.servicegroupid
    WHERE c.createdate <= m.e)
  SELECT c.debitcontractid, c.fullnumber, c.accountid, c.servicegroupid, c.addressobjectid, bank.account_fio(c.accountid),
    c.number, c.createdate, c.contractamount, c.pre_payment, c.planstartdate, c.planenddate,
    nullif(c.factenddate, DATE '9998-12-01'), c.is_manually_closed, c.factenddate > c.s, c.plan_month, c.paid_month,
    c.plan_to_date, c.paid_to_date, greatest(c.plan_to_date - c.paid_to_date, 0),
    greatest(c.contractamount - c.pre_payment - c.paid_to_date, 0), c.last_plans,
    reports.group_debt_on(c.accountid, c.servicegroupid, c.e),
    CASE WHEN c.factenddate <= c.e THEN CASE WHEN c.is_manually_closed THEN 'Расторгнуто' ELSE 'Закрыто' END
      WHEN c.paid_to_date >= c.contractamount - c.pre_payment THEN 'Исполнено'
      WHEN c.plan_to_date > c.paid_to_date THEN 'Просрочено' ELSE 'Исполняется' END
  FROM c
  ORDER BY c.addressobjectid, c.createdate, c.debitcontractid
$$;

-- The payments by the agreements of the month (of those in force in it only, for the active ones' report).
CREATE FUNCTION reports.get_debit_contract_payment(_sourceid bigint, _address text, _addressgroup text, _month date,
  _account_status text, "_isActive" boolean)
RETURNS SETOF reports.debit_contract_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.debit_contracts_of($1, $2, $3, $4, $5) c WHERE NOT $6 OR c.in_force
$$;

-- The agreements in force in the month at the address (every address of the heat region without one), how each is kept.
CREATE FUNCTION reports.getdebitcontract_month(_month date, _address text, _sourceid bigint)
RETURNS SETOF reports.debit_contract_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.debit_contracts_of($3, $2, NULL, $1, 'Все') c WHERE c.in_force
$$;

-- The agreements in force not paid in time: what the plan asked by the month's end exceeds what was paid by more
-- than the amount given.
CREATE FUNCTION reports.get_debit_contract_overdue(_address text, _addressgroup text, _month date, _sourceid bigint, _amount numeric)
RETURNS SETOF reports.debit_contract_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.debit_contracts_of($4, $1, $2, $3, 'Все') c WHERE c.in_force AND c.shortfall > coalesce($5, 0)
$$;

-- The agreements to be dissolved: overdue (see above) by at least the last two payments of the plan.
CREATE FUNCTION reports.get_debit_contract_dissolution(_address text, _addressgroup text, _month date, _sourceid bigint, _amount numeric)
RETURNS SETOF reports.debit_contract_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.get_debit_contract_overdue($1, $2, $3, $4, $5) c WHERE c.shortfall >= c.last_plans
$$;

-- An agreement to print: its account, tenant, address and terms, a row each payment of its plan.
CREATE FUNCTION reports.get_debit_contract_document(_id bigint)
RETURNS TABLE (debitcontractid bigint, fullnumber text, fio text, address text, number text, createdate date,
  openingbalance numeric, contractamount numeric, pre_payment numeric, planstartdate date, planenddate date,
  plandate date, planamount numeric)
LANGUAGE sql STABLE AS $$
  SELECT c.debitcontractid, n.fullnumber, bank.account_fio(c.accountid), a.addressobjectid, c.number, c.createdate,
    c.openingbalance, c.contractamount, c.pre_payment, c.planstartdate, c.planenddate, p.plandate, p.planamount
  FROM contract.debit_contracts c JOIN public.accounts a ON a.accountid = c.accountid
    JOIN public.account_full_numbers n ON n.accountid = c.accountid AND n.servicegroupid = c.servicegroupid
    LEFT JOIN contract.debit_contract_plans p ON p.debitcontractid = c.debitcontractid
  WHERE c.debitcontractid = $1
  ORDER BY p.plandate
$$;

-- Penalty bills and warnings (FineView) -------------------------------------------------------------------------------

-- The code of a payment for a bill: the account number, the month (MMYY) and the amount in kopecks.
CREATE FUNCTION reports.payment_code(p_fullnumber text, p_month date, p_amount numeric)
RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT $1 || to_char($2, 'MMYY') || lpad(greatest(round($3 * 100), 0)::bigint::text, 10, '0')
$$;

-- The penalty bills of the month: each account number the filters pick whose penalty owed at the month's end (090's
-- penalty moves: computed and recalculated less paid) is at least the amount given; with its debt for the services
-- between the bounds given, when only those with a debt are wanted. A row each month of debt the penalty was computed
-- on (that debt, its due date, the days and penalty up to the month's end), the account's lines on each.
CREATE FUNCTION reports.getbill_penalty(_address text, _addressgroup text, _month date, _sourceid bigint,
  _account_status text, _closingbalance numeric, _with_debt boolean, _debtmin numeric, _debtmax numeric,
  _ownershipformid integer)
RETURNS TABLE (accountid bigint, servicegroupid bigint, fullnumber text, fio text, address text, town text, street text,
  house text, flat text, month date, penalty_opening numeric, penalty_charged numeric, penalty_recalculated numeric,
  penalty_paid numeric, penalty_closing numeric, debt numeric, debt_month date, month_debt numeric, due_date date,
  penalty_days integer, month_penalty numeric, bill_code128 text, panalty_code128 text)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $3)::date AS s, (date_trunc('month', $3) + interval '1 month - 1 day')::date AS e),
  r AS (SELECT r.* FROM m, reports.report_accounts(NULL, $1, ARRAY[$2], $4, 'all', -1, -1, $5, $10, m.e) r),
  p AS (
    SELECT r.fullnumber, r.accountid, r.servicegroupid, m.s, m.e,
      coalesce(sum(CASE WHEN v.kind IN ('payment', 'payment_recalculation') THEN -v.amount ELSE v.amount END) FILTER (WHERE v.date < m.s), 0) AS opening,
      coalesce(sum(v.amount) FILTER (WHERE v.kind = 'charge' AND v.date >= m.s), 0) AS charged,
      coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('recalculation', 'action') AND v.date >= m.s), 0) AS recalculated,
      coalesce(sum(v.amount) FILTER (WHERE v.kind IN ('payment', 'payment_recalculation') AND v.date >= m.s), 0) AS paid
    FROM r CROSS JOIN m LEFT JOIN LATERAL penalty.penalty_moves(r.accountid, r.servicegroupid) v ON v.date <= m.e
    GROUP BY r.fullnumber, r.accountid, r.servicegroupid, m.s, m.e),
  b AS (
    SELECT p.*, p.opening + p.charged + p.recalculated - p.paid AS closing, reports.group_debt_on(p.accountid, p.servicegroupid, p.e) AS debt
    FROM p)
  SELECT b.accountid, b.servicegroupid, b.fullnumber, c.fio, c.address, c.town, c.street, c.house, c.flat, b.s, b.opening,
    b.charged, b.recalculated, b.paid, b.closing, b.debt, d.debt_month, d.first_debt, d.due_date, d.days, d.penalty,
    reports.payment_code(b.fullnumber, b.s, greatest(b.debt, 0)), reports.payment_code(b.fullnumber, b.s, b.closing)
  FROM b CROSS JOIN LATERAL reports.account_card(b.accountid, b.e) c
    LEFT JOIN LATERAL (
      SELECT o.debt_month, o.first_debt, o.due_date, sum(x.days)::integer AS days, sum(x.penalty) AS penalty
      FROM penalty.overdue_debts o JOIN penalty.overdue_debt_periods x ON x.overdue_debt_id = o.id
      WHERE o.accountid = b.accountid AND o.servicegroupid = b.servicegroupid AND x.period_start <= b.e
      GROUP BY o.debt_month, o.first_debt, o.due_date) d ON true
  WHERE b.closing > 0 AND b.closing >= coalesce($6, 0)
    AND (NOT $7 OR b.debt > 0 AND b.debt BETWEEN coalesce($8, 0) AND coalesce($9, b.debt))
  ORDER BY c.address, b.fullnumber, d.debt_month
$$;

-- Recalculations of the current period by month (CurrentYearRecalcMonthDetalizationView) ----------------------------

-- The recalculations of the services (the realization) booked in the month for the accounts the filters pick (of the
-- address or address group, physical persons or not, of the heat region), of the services given (the hot water's
-- parts as hot water when combined): 400's charges of kind 2 dated in it and 500's recalculations (by hand) of a
-- register dated in it; by the month each is for, with what the month was charged, the volume, the quota and rate it
-- was recalculated by (400's), and its register. Left out: the recalculations that move money rather than
-- services (payments added, social charges, write-offs, corrections, off-balance moves, penalty and credit moves).
-- past marks those of former years (for a month before the month's year, or of the reasons past years and write-offs).
CREATE FUNCTION reports.recalc_lines(p_month date, p_address text, p_group text, p_services bigint[], p_physical text,
  p_sourceid bigint, p_combine boolean)
RETURNS TABLE (fullnumber text, accountid bigint, servicegroupid bigint, addressobjectid text, serviceid bigint,
  target_month date, amount numeric, charge numeric, volume numeric, quotatypeid bigint, quota_quantity numeric,
  rate numeric, registerid bigint, past boolean)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $1)::date AS s, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS e),
  r AS (SELECT r.* FROM m, reports.report_accounts(NULL, $2, ARRAY[$3], $6, $5, -1, -1, 'Все', 0, m.e) r),
  l AS (
    SELECT c.accountid, c.servicegroupid, c.serviceid, c.target_month, c.amount,
      coalesce(c.service_quantity, c.volume, 0) AS volume, c.quotatypeid, c.quota_quantity, c.rate, c.transactionregisterid
    FROM calculations.charges c, m WHERE c.transactiontypeid = 2 AND c.scopeid = 1 AND c.date BETWEEN m.s AND m.e
    UNION ALL
    SELECT t.accountid, t.servicegroupid, t.serviceid, t.date, t.amount, 0, NULL, NULL, NULL, t.transactionregisterid
    FROM bank.transactions t JOIN registers.transaction_registers g ON g.transactionregisterid = t.transactionregisterid, m
    WHERE t.transactiontypeid = 2 AND t.scopeid = 1 AND g.date BETWEEN m.s AND m.e)
  SELECT r.fullnumber, r.accountid, r.servicegroupid, r.addressobjectid, reports.shown_service(l.serviceid, $7),
    date_trunc('month', l.target_month)::date, l.amount,
    coalesce((SELECT sum(c.amount) FROM calculations.charges c WHERE c.accountid = l.accountid AND c.servicegroupid = l.servicegroupid
      AND c.serviceid = l.serviceid AND c.transactiontypeid = 1 AND c.target_month = date_trunc('month', l.target_month)), 0),
    l.volume, l.quotatypeid, l.quota_quantity, l.rate, l.transactionregisterid,
    l.target_month < date_trunc('year', $1) OR coalesce(d.recalculationreasonid, 1) IN (2, 3, 4)
  FROM l JOIN r ON r.accountid = l.accountid AND r.servicegroupid = l.servicegroupid
    LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = l.transactionregisterid
  WHERE (coalesce(cardinality($4), 0) = 0 OR reports.shown_service(l.serviceid, $7) = ANY ($4) OR l.serviceid = ANY ($4))
    AND coalesce(d.recalculationtypeid, 9) NOT IN (10, 11, 12, 13, 15, 16, 18, 19, 20, 36)
$$;

-- The recalculations of the month by the month each is for, grouped by the key given: each group's sum for each month
-- of the month's year (a month's sum for an account and service taken no further than the month's charge), the sum
-- of the year and of former years.
CREATE TYPE reports.recalc_month_row AS (group_name text, service_name text, accounts bigint, m01 numeric, m02 numeric,
  m03 numeric, m04 numeric, m05 numeric, m06 numeric, m07 numeric, m08 numeric, m09 numeric, m10 numeric, m11 numeric,
  m12 numeric, year_amount numeric, year_volume numeric, past_amount numeric);
CREATE FUNCTION reports.recalc_by_months(p_month date, p_address text, p_group text, p_services bigint[], p_physical text,
  p_sourceid bigint, p_key text, p_typeid bigint DEFAULT 4)
RETURNS SETOF reports.recalc_month_row LANGUAGE sql STABLE AS $$
  WITH a AS (
    SELECT l.accountid, l.addressobjectid, l.fullnumber, l.serviceid, l.target_month, l.past,
      CASE WHEN l.past THEN sum(l.amount) ELSE sign(sum(l.amount)) * least(abs(sum(l.amount)), max(l.charge)) END AS amount,
      sum(l.volume) AS volume
    FROM reports.recalc_lines($1, $2, $3, $4, $5, $6, false) l
    GROUP BY l.accountid, l.addressobjectid, l.fullnumber, l.serviceid, l.target_month, l.past),
  k AS (
    SELECT a.*, CASE $7
      WHEN 'account' THEN a.fullnumber || ', ' || a.addressobjectid || ', ' || bank.account_fio(a.accountid)
      WHEN 'town' THEN calculations.address_part(a.addressobjectid, 'town')
      WHEN 'house' THEN reports.house_of(a.addressobjectid)
      ELSE coalesce(reports.company_object_of(a.addressobjectid, $8, (date_trunc('month', $1) + interval '1 month - 1 day')::date),
        'Не указано') END AS key
    FROM a)
  SELECT k.key, s.name, count(DISTINCT k.accountid),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 1), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 2), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 3), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 4), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 5), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 6), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 7), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 8), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 9), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 10), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 11), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past AND extract(month FROM k.target_month) = 12), 0),
    coalesce(sum(k.amount) FILTER (WHERE NOT k.past), 0), coalesce(sum(k.volume) FILTER (WHERE NOT k.past), 0),
    coalesce(sum(k.amount) FILTER (WHERE k.past), 0)
  FROM k JOIN public.services s ON s.service_id = k.serviceid
  GROUP BY k.key, s.name
  ORDER BY 1, 2
$$;

CREATE FUNCTION reports.get_current_year_recalc_month_detalization_byaccount(_month date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.recalc_month_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_months($1, $2, $3, $4, $5, $6, 'account')
$$;

-- By the company objects of the kind given (boiler houses, wells, municipalities) the houses are linked to.
CREATE FUNCTION reports.get_current_year_recalc_month_detalization_byaddressgroup(_month date, _address text,
  _addressgroup text, "_companyObjectTypeId" bigint, _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.recalc_month_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_months($1, $2, $3, $5, $6, $7, 'company object', $4)
$$;

CREATE FUNCTION reports.get_current_year_recalc_month_detalization_bycity(_month date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.recalc_month_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_months($1, $2, $3, $4, $5, $6, 'town')
$$;

CREATE FUNCTION reports.get_current_year_recalc_month_detalization_byhouse(_month date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.recalc_month_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_months($1, $2, $3, $4, $5, $6, 'house')
$$;

-- By boiler house as booked (the recalculations of former periods in their own column).
CREATE FUNCTION reports.get_current_year_recalc_month_detalization_byadrgroupandperiod(_month date, _address text,
  _addressgroup text, _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.recalc_month_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_months($1, $2, $3, $4, $5, $6, 'company object', 4)
$$;

-- The recalculations of the month by boiler house, service, kind of quota and rate (and account, or the quota's
-- value, for the two other groupings): the accounts, volume and sum; of the current year only when asked.
CREATE TYPE reports.recalc_boiler_row AS (boiler text, service_name text, quota_type text, quota_quantity numeric,
  rate numeric, fullnumber text, address text, accounts bigint, volume numeric, amount numeric);
CREATE FUNCTION reports.recalc_by_boiler(p_combine boolean, p_current_year boolean, p_month date, p_address text,
  p_group text, p_services bigint[], p_physical text, p_sourceid bigint, p_by_account boolean, p_by_quota boolean)
RETURNS SETOF reports.recalc_boiler_row LANGUAGE sql STABLE AS $$
  SELECT coalesce(reports.company_object_of(l.addressobjectid, 4, (date_trunc('month', $3) + interval '1 month - 1 day')::date),
      'Не указано'), s.name, coalesce(q.name, 'Не указан'), CASE WHEN $10 THEN l.quota_quantity END, l.rate,
    CASE WHEN $9 THEN l.fullnumber ELSE '' END, CASE WHEN $9 THEN l.addressobjectid ELSE '' END,
    count(DISTINCT l.accountid), sum(l.volume), sum(l.amount)
  FROM reports.recalc_lines($3, $4, $5, $6, $7, $8, $1) l JOIN public.services s ON s.service_id = l.serviceid
    LEFT JOIN public.quota_types q ON q.quotatypeid = l.quotatypeid
  WHERE NOT ($2 AND l.past)
  GROUP BY 1, 2, 3, 4, 5, 6, 7
  ORDER BY 1, 2, 3, 4, 5, 6
$$;

CREATE FUNCTION reports.get_current_year_recalc_month_quantity_4boiler(_combine_hot_water boolean, _is_current_year boolean,
  _month date, _address text, _addressgroup text, _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS SETOF reports.recalc_boiler_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_boiler($1, $2, $3, $4, $5, $6, $7, $8, false, false)
$$;

CREATE FUNCTION reports.get_current_year_recalc_month_quantity_4boiler_accountid(_combine_hot_water boolean,
  _is_current_year boolean, _month date, _address text, _addressgroup text, _serviceids bigint[], _physicalfilter text,
  _sourceid bigint)
RETURNS SETOF reports.recalc_boiler_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_boiler($1, $2, $3, $4, $5, $6, $7, $8, true, false)
$$;

CREATE FUNCTION reports.get_current_year_recalc_month_quantity_4boiler_quota(_combine_hot_water boolean,
  _is_current_year boolean, _month date, _address text, _addressgroup text, _serviceids bigint[], _physicalfilter text,
  _sourceid bigint)
RETURNS SETOF reports.recalc_boiler_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.recalc_by_boiler($1, $2, $3, $4, $5, $6, $7, $8, false, true)
$$;

-- The recalculations of the year up to the month that look wrong: for a month that one of an account's services
-- exceeds the charge of (in either direction), or for a month the account was not open in; with their registers.
CREATE FUNCTION reports.get_exceed_recalculation4_charge(_month date, _address text, _addressgroup text,
  _serviceids bigint[], _physicalfilter text, _sourceid bigint)
RETURNS TABLE (fullnumber text, address text, fio text, service_name text, target_month date, charge numeric,
  recalculation numeric, registers text, reason text)
LANGUAGE sql STABLE AS $$
  WITH l AS (
    SELECT l.* FROM generate_series(date_trunc('year', $1), date_trunc('month', $1), interval '1 month') g
      CROSS JOIN LATERAL reports.recalc_lines(g::date, $2, $3, $4, $5, $6, false) l),
  a AS (
    SELECT l.fullnumber, l.accountid, l.addressobjectid, l.serviceid, l.target_month, max(l.charge) AS charge,
      sum(l.amount) AS amount, string_agg(DISTINCT l.registerid::text, ', ') AS registers
    FROM l GROUP BY 1, 2, 3, 4, 5)
  SELECT a.fullnumber, a.addressobjectid, bank.account_fio(a.accountid), s.name, a.target_month, a.charge, a.amount,
    a.registers,
    CASE WHEN x.opened > (a.target_month + interval '1 month - 1 day')::date OR x.closed < a.target_month
      THEN 'Лицевой счёт не открыт в месяце перерасчёта' ELSE 'Перерасчёт больше начисления' END
  FROM a JOIN public.accounts x ON x.accountid = a.accountid JOIN public.services s ON s.service_id = a.serviceid
  WHERE abs(a.amount) > abs(a.charge) OR x.opened > (a.target_month + interval '1 month - 1 day')::date OR x.closed < a.target_month
  ORDER BY a.addressobjectid, a.fullnumber, s.name, a.target_month
$$;

-- Debtor inventory (DebtorInventoryView) ------------------------------------------------------------------------------

-- An account number's debt on a date in groups: the whole of it (the services' debt and what was moved off the
-- balance), that of the months of the period given (the oldest paid first) split into the months past the limitation
-- period (three years from the month's end, when it falls due, to the date) and those within it, the first and last
-- month of the period's debt; of the services given (all for none).
CREATE FUNCTION reports.inventory_debt(p_fullnumber text, p_start date, p_end date, p_date date, p_services bigint[])
RETURNS TABLE (debt_total numeric, offbalance numeric, debt_period numeric, debt_out_limitation numeric,
  debt_in_limitation numeric, first_month date, last_month date)
LANGUAGE sql STABLE AS $$
  WITH d AS (SELECT * FROM reports.debt_months($1, $4, date_trunc('month', $4)::date, $5)),
  o AS (
    SELECT coalesce(sum(v.amount), 0) AS offbalance FROM public.account_full_numbers n
      JOIN reports.moves v ON v.accountid = n.accountid AND v.servicegroupid = n.servicegroupid
    WHERE n.fullnumber = $1 AND v.kind = 'off_balance' AND v.date <= $4
      AND (coalesce(cardinality($5), 0) = 0 OR v.serviceid = ANY ($5)))
  SELECT coalesce((SELECT sum(d.debt) FROM d), 0) + o.offbalance, o.offbalance,
    coalesce(sum(d.debt), 0),
    coalesce(sum(d.debt) FILTER (WHERE d.month + interval '1 month' <= $4 - interval '3 years'), 0),
    coalesce(sum(d.debt) FILTER (WHERE d.month + interval '1 month' > $4 - interval '3 years'), 0),
    min(d.month) FILTER (WHERE d.debt > 0), (max(d.month) FILTER (WHERE d.debt > 0) + interval '1 month - 1 day')::date
  FROM o LEFT JOIN d ON d.month BETWEEN date_trunc('month', $2) AND $3
  GROUP BY o.offbalance
$$;

-- The suits (not deleted) of an account number over a period and their writs, their numbers joined.
CREATE FUNCTION reports.suit_numbers(p_accountid bigint, p_servicegroupid bigint, p_start date, p_end date)
RETURNS TABLE (suits text, writs text) LANGUAGE sql STABLE AS $$
  SELECT coalesce(string_agg(DISTINCT nullif(s.suit_number, ''), ', '), ''), coalesce(string_agg(DISTINCT w.writ_full_number, ', '), '')
  FROM jurist.suits s LEFT JOIN jurist.execution_writs w ON w.suit_id = s.suit_id
  WHERE s.account_id = $1 AND s.servicegroupid = $2 AND s.suit_state_id <> 99 AND s.period_start <= $4 AND s.period_end >= $3
$$;

-- The accounts of an inventory (a document of kind 38, 110's contract.account_debtor_inventory) or of a register of
-- debts to write off (kinds 3, 4, 5: 800's jurist.writeoff_document_debt_links) with the periods of their debt.
CREATE FUNCTION reports.inventory_accounts(p_document_period_id bigint)
RETURNS TABLE (accountid bigint, servicegroupid bigint, periodstartdate date, periodenddate date, document_date date)
LANGUAGE sql STABLE AS $$
  SELECT i.accountid, i.servicegroupid, i.periodstartdate, i.periodenddate, d.document_date
  FROM contract.account_debtor_inventory i JOIN contract.document_periods d ON d.document_period_id = i.document_period_id
  WHERE i.document_period_id = $1
  UNION
  SELECT l.accountid, l.servicegroupid, l.period_start, l.period_end, d.document_date
  FROM jurist.writeoff_document_debt_links l JOIN contract.document_periods d ON d.document_period_id = l.document_period_id
  WHERE l.document_period_id = $1
$$;

-- The rows of an inventory by account (the act, Приложение 6, and its part past the limitation period) and, by
-- account and service, its information (Приложение 2) with the suits and writs of the period.
CREATE TYPE reports.inventory_row AS (accountid bigint, servicegroupid bigint, fullnumber text, address text, fio text,
  closed date, periodstartdate date, periodenddate date, serviceid bigint, service_name text, debt_total numeric,
  debt_confirmed numeric, offbalance numeric, debt_period numeric, debt_out_limitation numeric, debt_in_limitation numeric,
  first_month date, last_month date, suits text, writs text);

CREATE FUNCTION reports.inventory_rows(p_accounts reports.inventory_row[], p_date date, p_by_service boolean)
RETURNS SETOF reports.inventory_row LANGUAGE sql STABLE AS $$
  SELECT a.accountid, a.servicegroupid, n.fullnumber, x.addressobjectid, bank.account_fio(a.accountid), x.closed,
    a.periodstartdate, a.periodenddate, s.service_id, coalesce(s.name, ''), d.debt_total, d.debt_total, d.offbalance,
    d.debt_period, d.debt_out_limitation, d.debt_in_limitation, d.first_month, d.last_month, j.suits, j.writs
  FROM unnest($1) a JOIN public.accounts x ON x.accountid = a.accountid
    JOIN public.account_full_numbers n ON n.accountid = a.accountid AND n.servicegroupid = a.servicegroupid
    LEFT JOIN LATERAL (SELECT v.service_id, v.name FROM public.services v WHERE $3 AND v.service_id IN (SELECT c.serviceid
      FROM bank.account_charges(a.accountid, a.servicegroupid) c)) s ON true
    CROSS JOIN LATERAL reports.inventory_debt(n.fullnumber, a.periodstartdate, a.periodenddate, $2,
      CASE WHEN s.service_id IS NOT NULL THEN ARRAY[s.service_id] END) d
    CROSS JOIN LATERAL reports.suit_numbers(a.accountid, a.servicegroupid, a.periodstartdate, a.periodenddate) j
  WHERE NOT $3 OR d.debt_total <> 0
  ORDER BY x.addressobjectid, n.fullnumber, s.name
$$;

-- An inventory or a register of debts to write off: by account (the act; without _is_write_off) or by account and
-- service (its information, with _is_write_off), on the document's date.
CREATE FUNCTION reports.get_debtor_inventory(_document_period_id bigint, _is_write_off boolean)
RETURNS SETOF reports.inventory_row LANGUAGE sql STABLE AS $$
  SELECT r.* FROM (SELECT max(a.document_date) AS d, array_agg(ROW(a.accountid, a.servicegroupid, NULL, NULL, NULL, NULL,
      a.periodstartdate, a.periodenddate, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)::reports.inventory_row) AS a
    FROM reports.inventory_accounts($1) a) x
    CROSS JOIN LATERAL reports.inventory_rows(x.a, x.d, $2) r
  WHERE x.a IS NOT NULL
$$;

-- The accounts of the heat region (by its code) whose debt on the date is to be compensated as impossible to recover:
-- the closed ones with a debt (without _is_active), or the open ones with a debt and a debt moved off the balance (or,
-- with _is_null_offbalance, without one); each over the months of its debt.
CREATE FUNCTION reports.subsidy_inventory_accounts(p_regioncode text, p_date date, p_is_active boolean, p_null_offbalance boolean)
RETURNS reports.inventory_row[] LANGUAGE sql STABLE AS $$
  SELECT coalesce(array_agg(ROW(n.accountid, n.servicegroupid, NULL, NULL, NULL, NULL, d.first_month, d.last_month, NULL, NULL,
    NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)::reports.inventory_row ORDER BY n.fullnumber), '{}')
  FROM settings.heat_regions h JOIN public.account_full_numbers n ON n.sourceid = h.sourceid
    JOIN public.accounts a ON a.accountid = n.accountid
    CROSS JOIN LATERAL reports.inventory_debt(n.fullnumber, '1900-01-01', $2, $2, NULL) d
  WHERE h.regioncode = $1 AND d.debt_period > 0
    AND CASE WHEN $3 THEN (a.closed IS NULL OR a.closed > $2) AND (d.offbalance = 0) = $4 ELSE a.closed <= $2 END
$$;

CREATE FUNCTION reports.get_debtor_inventory_4subsidy(_regioncode text, _date date, _is_active boolean, _is_null_offbalance boolean)
RETURNS SETOF reports.inventory_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.inventory_rows(reports.subsidy_inventory_accounts($1, $2, $3, $4), $2, false)
$$;

CREATE FUNCTION reports.get_debtor_inventory_4subsidy_detail(_regioncode text, _date date, _is_active boolean, _is_null_offbalance boolean)
RETURNS SETOF reports.inventory_row LANGUAGE sql STABLE AS $$
  SELECT * FROM reports.inventory_rows(reports.subsidy_inventory_accounts($1, $2, $3, $4), $2, true)
$$;

-- Those accounts as the screen lists them (Infrastructure.Interface's AccountDebtorInventory): each with the months of its debt.
CREATE FUNCTION reports.get_debtor_inventory_4subsidy_group(_regioncode text, _date date, _is_active boolean, _is_null_offbalance boolean)
RETURNS TABLE (account_debtor_inventory_id bigint, accountid bigint, servicegroupid bigint, sourceid bigint, fullnumber text,
  addressobjectid text, periodstartdate date, periodenddate date, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT row_number() OVER (ORDER BY n.fullnumber), a.accountid, a.servicegroupid, n.sourceid, n.fullnumber, x.addressobjectid,
    a.periodstartdate, a.periodenddate, localtimestamp::timestamp
  FROM unnest(reports.subsidy_inventory_accounts($1, $2, $3, $4)) a JOIN public.accounts x ON x.accountid = a.accountid
    JOIN public.account_full_numbers n ON n.accountid = a.accountid AND n.servicegroupid = a.servicegroupid
  ORDER BY n.fullnumber
$$;

-- The printed register of those accounts: each account's debt by the year it was charged in.
CREATE FUNCTION reports.get_debtor_inventory_4subsidy_group_year(_regioncode text, _date date, _is_active boolean,
  _is_null_offbalance boolean)
RETURNS TABLE (accountid bigint, fullnumber text, address text, fio text, year integer, debt numeric, months integer)
LANGUAGE sql STABLE AS $$
  SELECT a.accountid, n.fullnumber, x.addressobjectid, bank.account_fio(a.accountid), extract(year FROM d.month)::integer,
    sum(d.debt), count(*)::integer
  FROM unnest(reports.subsidy_inventory_accounts($1, $2, $3, $4)) a JOIN public.accounts x ON x.accountid = a.accountid
    JOIN public.account_full_numbers n ON n.accountid = a.accountid AND n.servicegroupid = a.servicegroupid
    CROSS JOIN LATERAL reports.debt_months(n.fullnumber, $2, date_trunc('month', $2)::date, NULL) d
  WHERE d.debt > 0
  GROUP BY a.accountid, n.fullnumber, x.addressobjectid, 5
  ORDER BY x.addressobjectid, n.fullnumber, 5
$$;

-- The settings of the inventory's commission of the heat region in force on the date.
CREATE FUNCTION reports.get_debtor_inventory_report_setting(_date date, _sourceid bigint)
RETURNS TABLE (nameshort text, namefull text, settingvalue text) LANGUAGE sql STABLE AS $$
  SELECT t.nameshort, t.namefull, settings.setting_value(t.nameshort, $2, $1)
  FROM settings.setting_types t
  WHERE t.sourceid = $2 AND t.servicegroupid IS NULL AND t.nameshort LIKE 'DebtorInventory%'
    AND settings.setting_value(t.nameshort, $2, $1) IS NOT NULL
  ORDER BY t.nameshort
$$;

-- Social payments' recipients in debt (Обмен › SocialRecipientWith3YearDebtView) -------------------------------------

-- The recipients of social payments at the address of the heat region open at the end of the month (positive social
-- charges, 500's transactions of kind 7, in the month or the months before it, as many as given) whose debt for
-- heating and hot water at its end exceeds what these were charged in the last two months charged, and is at least
-- the amount given: each with its address by parts, square, debt and whether an instalment agreement covers the month
-- (or was made after it).
CREATE FUNCTION reports.get_social_recipient_with_3year_debt(_address text, _sourceid bigint, _periodstart date,
  _periodend date, _minsumdebt numeric, _monthcount_for_soc_analyse integer)
RETURNS TABLE (accountfullnumber text, accountid bigint, surname text, name text, middlename text, fio text, address text,
  city text, street text, house text, flat text, square numeric, social_charge numeric, last_charges numeric,
  debtorbalance numeric, contractexists integer)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $4)::date AS s, (date_trunc('month', $4) + interval '1 month - 1 day')::date AS e),
  r AS (
    SELECT r.*, m.s, m.e,
      (SELECT sum(t.amount) FROM bank.transactions t WHERE t.accountid = r.accountid AND t.servicegroupid = r.servicegroupid
        AND t.transactiontypeid = 7 AND t.date BETWEEN (m.s - make_interval(months => greatest($6, 1) - 1)) AND m.e) AS social
    FROM m, reports.report_accounts(NULL, $1, '{}', $2, 'all', -1, -1, 'Открытые лс', 0, m.e) r),
  d AS (
    SELECT r.*,
      (SELECT coalesce(sum(x.debt), 0) FROM bank.account_debt_structure(r.accountid, r.servicegroupid, r.e) x
        WHERE x.serviceid IN (1, 2, 8, 9) AND x.month = r.s AND x.month >= date_trunc('month', $3)) AS debt,
      (SELECT coalesce(sum(c.amount), 0) FROM calculations.charges c WHERE c.accountid = r.accountid AND c.servicegroupid = r.servicegroupid
        AND c.serviceid IN (1, 2, 8, 9) AND c.transactiontypeid = 1 AND c.target_month IN (SELECT DISTINCT x.target_month
          FROM calculations.charges x WHERE x.accountid = r.accountid AND x.transactiontypeid = 1 AND x.target_month <= r.s
          ORDER BY x.target_month DESC LIMIT 2)) AS last_charges
    FROM r WHERE r.social > 0)
  SELECT d.fullnumber, d.accountid, c.surname, c.name, c.middlename, c.fio, c.address, c.town, c.street, c.house, c.flat,
    coalesce(c.square, 0), d.social, d.last_charges, d.debt,
    CASE WHEN EXISTS (SELECT 1 FROM contract.debit_contracts k WHERE k.accountid = d.accountid AND k.servicegroupid = d.servicegroupid
      AND (k.createdate > d.e OR k.createdate <= d.e AND k.factenddate > d.s)) THEN 1 ELSE 0 END
  FROM d CROSS JOIN LATERAL reports.account_card(d.accountid, d.e) c
  WHERE d.debt > d.last_charges AND d.debt >= coalesce($5, 0)
  ORDER BY c.address, d.fullnumber
$$;

-- The state duty and court costs of an account's suits (InquiryChargePaymentView) ------------------------------------

-- The suits (not deleted) of an account made over the period, each with the state duty and the other costs claimed
-- (800's jurist.suit_overheads; the suit's duty when it has none), what was paid of them and what is left.
CREATE FUNCTION jurist.overhead_cost_balance_report(_accountid bigint, _sourceid bigint, _periodstart date, _periodend date)
RETURNS TABLE (suit_id bigint, suit_number text, suit_state text, created_date date, period_start date, period_end date,
  fullnumber text, address text, duty numeric, other_costs numeric, costs numeric, paid numeric, balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.suit_number, coalesce(t.description, ''), s.created_date, s.period_start, s.period_end, s.account_number,
    s.address, x.duty, x.other, x.duty + x.other, jurist.suit_paid(s.suit_id, 4), x.duty + x.other - jurist.suit_paid(s.suit_id, 4)
  FROM jurist.suits s LEFT JOIN jurist.suit_states t ON t.suit_state_id = s.suit_state_id
    CROSS JOIN LATERAL (SELECT coalesce((SELECT sum(o.sovc_amount) FROM jurist.suit_overheads o WHERE o.sovc_suit_id = s.suit_id
        AND o.sovc_ovt_id = 14), s.suit_duty, 0) AS duty,
      coalesce((SELECT sum(o.sovc_amount) FROM jurist.suit_overheads o WHERE o.sovc_suit_id = s.suit_id AND o.sovc_ovt_id <> 14), 0) AS other) x
  WHERE s.account_id = $1 AND s.suit_state_id <> 99 AND coalesce(s.created_date, s.period_end) BETWEEN $3 AND $4
    AND ($2 <= 0 OR EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.accountid = s.account_id AND n.sourceid = $2))
    AND x.duty + x.other > 0
  ORDER BY s.created_date, s.suit_id
$$;
