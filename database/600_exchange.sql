-- The exchanges with the social protection office (ОСЗН), the banks' autopays and the GIS ЖКХ templates, as BillingCenterModule's
-- SocialPaymentService and ExchangeService call them: the directions of the social payments, the files of social
-- charges (SZN) and payments (SZP) read into the tables before they are booked, the verification of a booked file,
-- the debtors who paid or agreed on their debt (Приложение №4), the teachers' exchange, the autopays and the data
-- of the GIS ЖКХ templates with the results the portal gives back. Arguments arrive by position. The booking itself
-- is 500's (bank.add_payment_social_charge, bank.addtransaction); the debts are 500's (bank.account_charges).
CREATE SCHEMA IF NOT EXISTS bank;
CREATE SCHEMA IF NOT EXISTS exchange;

-- The parts of an account's address as the social office's files give them: the town, the street, the house and its
-- building ("д. 5/2": house 5, building 2) and the flat, these without their marks.
CREATE FUNCTION bank.address_parts(p_address text)
RETURNS TABLE (place text, street text, house text, corpus text, flat text) LANGUAGE sql IMMUTABLE AS $$
  SELECT p[3], coalesce(p[n - 2], ''), split_part(regexp_replace(coalesce(p[n - 1], ''), '^д\. ?', ''), '/', 1),
    split_part(regexp_replace(coalesce(p[n - 1], ''), '^д\. ?', ''), '/', 2), regexp_replace(p[n], '^кв\. ?', '')
  FROM (SELECT string_to_array($1, ',') AS p, cardinality(string_to_array($1, ',')) AS n) a
$$;

-- Social payment ways -------------------------------------------------------------------------------------------------

-- The kinds of the directions the social office transfers its payments in; the rows of a direction of kind 4 are
-- not to be loaded (ExchangeSocialAssignView stops at them).
CREATE TABLE public.social_payment_way_types (
  socialpaymentwaytypeid bigint PRIMARY KEY,
  name text NOT NULL
);
INSERT INTO public.social_payment_way_types VALUES (1, 'Перечисление на лицевой счёт'), (2, 'Выплата получателю'),
  (4, 'Игнорируемые');

-- The directions the social office names in its files (the last column of an SZN file), each of a kind; a social
-- charge booked from a file names its direction (bank.transactions.social_payment_way_id).
CREATE TABLE public.social_payment_ways (
  socialpaymentwayid bigserial PRIMARY KEY,
  name text NOT NULL UNIQUE,
  socialpaymentwaytypeid bigint NOT NULL REFERENCES public.social_payment_way_types,
  code integer NOT NULL DEFAULT 0
);

CREATE FUNCTION public.getsocialpaymentwaytypes()
RETURNS SETOF public.social_payment_way_types LANGUAGE sql STABLE AS $$
  SELECT * FROM public.social_payment_way_types ORDER BY socialpaymentwaytypeid
$$;

CREATE FUNCTION public.getsocialpaymentways()
RETURNS SETOF public.social_payment_ways LANGUAGE sql STABLE AS $$ SELECT * FROM public.social_payment_ways ORDER BY name $$;

CREATE FUNCTION public.getsocialpaymentway(_socialpaymentwayid bigint)
RETURNS SETOF public.social_payment_ways LANGUAGE sql STABLE AS $$
  SELECT * FROM public.social_payment_ways WHERE socialpaymentwayid = $1
$$;

-- The direction of the name a file gives.
CREATE FUNCTION public.getsocialpaymentway(_name text)
RETURNS SETOF public.social_payment_ways LANGUAGE sql STABLE AS $$
  SELECT * FROM public.social_payment_ways WHERE name = trim($1)
$$;

CREATE FUNCTION public.addsocialpaymentway(_name text, _socialpaymentwaytypeid bigint, _code integer)
RETURNS bigint LANGUAGE sql AS $$
  INSERT INTO public.social_payment_ways (name, socialpaymentwaytypeid, code) VALUES (trim($1), $2, $3) RETURNING socialpaymentwayid
$$;

CREATE FUNCTION public.updatesocialpaymentway(_socialpaymentwayid bigint, _name text, _socialpaymentwaytypeid bigint, _code integer)
RETURNS bigint LANGUAGE sql AS $$
  UPDATE public.social_payment_ways SET name = trim($2), socialpaymentwaytypeid = $3, code = $4 WHERE socialpaymentwayid = $1
  RETURNING socialpaymentwayid
$$;

-- Social charges: the SZN files (назначенные соцвыплаты) -----------------------------------------------------------

-- The rows of an SZN file of a month, each with the account it is linked to (NULL: not yet). The columns are the
-- file's, in its order: the recipient's account there (ls), name (fio1-3) and address (ul, ltype, d, korp, k), the
-- square (pl), the people registered (prop), the quotas, rates and amounts of heating (…1) and hot water (…2), the
-- total (itogo) and the direction (tipspd). What is booked: lbvs1 heating and lbvs2 hot water of the month, rezh2
-- and rdod1 their recalculations.
CREATE TABLE bank.obtain_subsidy_charges (
  obtainsubsidychargeid bigserial PRIMARY KEY,
  filename text NOT NULL,
  filedate date NOT NULL,
  rowindex integer NOT NULL,
  ls text NOT NULL DEFAULT '', fio1 text NOT NULL DEFAULT '', fio2 text NOT NULL DEFAULT '', fio3 text NOT NULL DEFAULT '',
  ul text NOT NULL DEFAULT '', ltype text NOT NULL DEFAULT '', d text NOT NULL DEFAULT '', korp text NOT NULL DEFAULT '',
  k text NOT NULL DEFAULT '',
  pl numeric(14,2) NOT NULL DEFAULT 0, prop numeric(14,2) NOT NULL DEFAULT 0, m1 numeric(14,2) NOT NULL DEFAULT 0,
  m2 numeric(14,2) NOT NULL DEFAULT 0, t1 numeric(14,2) NOT NULL DEFAULT 0, t2 numeric(14,2) NOT NULL DEFAULT 0,
  ttvs1 numeric(16,6) NOT NULL DEFAULT 0, ttvs2 numeric(16,6) NOT NULL DEFAULT 0, ntvs1 numeric(14,2) NOT NULL DEFAULT 0,
  ntvs2 numeric(14,2) NOT NULL DEFAULT 0, nvs1 numeric(14,2) NOT NULL DEFAULT 0, nvs2 numeric(14,2) NOT NULL DEFAULT 0,
  lbk1 numeric(14,2) NOT NULL DEFAULT 0, lbk2 numeric(14,2) NOT NULL DEFAULT 0, lbvs1 numeric(14,2) NOT NULL DEFAULT 0,
  lbvs2 numeric(14,2) NOT NULL DEFAULT 0, rezh1 numeric(14,2) NOT NULL DEFAULT 0, rezh2 numeric(14,2) NOT NULL DEFAULT 0,
  rdod1 numeric(14,2) NOT NULL DEFAULT 0, rdod2 numeric(14,2) NOT NULL DEFAULT 0, ragtig1 numeric(14,2) NOT NULL DEFAULT 0,
  ragtig2 numeric(14,2) NOT NULL DEFAULT 0, itogo numeric(14,2) NOT NULL DEFAULT 0,
  tipspd text NOT NULL DEFAULT '',
  accountid bigint REFERENCES public.accounts,
  import_date timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (filename, filedate, rowindex)
);

-- What the screens read back of a row: its account (0: none), its id and whether the account is open.
CREATE TYPE bank.obtain_subsidy_charge_result AS ("o_accountId" bigint, o_obtainsubsidychargeid bigint, o_isactive boolean);

CREATE FUNCTION bank.obtain_subsidy_charge_result(p_id bigint)
RETURNS SETOF bank.obtain_subsidy_charge_result LANGUAGE sql STABLE AS $$
  SELECT coalesce(c.accountid, 0), c.obtainsubsidychargeid, coalesce(a.closed IS NULL, true)
  FROM bank.obtain_subsidy_charges c LEFT JOIN public.accounts a ON a.accountid = c.accountid
  WHERE c.obtainsubsidychargeid = $1
$$;

-- Keeps a row of an SZN file (a row read again replaces it), linked to the account given, else to the one it was
-- linked to before.
CREATE FUNCTION bank.insertobtainsubsidycharge(_nn1 text, _nn2 text, _nn3 text, _nn4 text, _nn5 text, _nn6 text, _nn7 text,
  _nn8 text, _nn9 text, _nn10 numeric, _nn11 numeric, _nn12 numeric, _nn13 numeric, _nn14 numeric, _nn15 numeric,
  _nn16 numeric, _nn17 numeric, _nn18 numeric, _nn19 numeric, _nn20 numeric, _nn21 numeric, _nn22 numeric, _nn23 numeric,
  _nn24 numeric, _nn25 numeric, _nn26 numeric, _nn27 numeric, _nn28 numeric, _nn29 numeric, _nn30 numeric, _nn31 numeric,
  _nn32 numeric, _nn33 text, _filename text, _filedate date, _accountid bigint, _rowindex integer)
RETURNS SETOF bank.obtain_subsidy_charge_result LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  INSERT INTO bank.obtain_subsidy_charges AS c (filename, filedate, rowindex, ls, fio1, fio2, fio3, ul, ltype, d, korp, k, pl, prop,
    m1, m2, t1, t2, ttvs1, ttvs2, ntvs1, ntvs2, nvs1, nvs2, lbk1, lbk2, lbvs1, lbvs2, rezh1, rezh2, rdod1, rdod2, ragtig1, ragtig2,
    itogo, tipspd, accountid)
  VALUES (_filename, date_trunc('month', _filedate), _rowindex, coalesce(_nn1, ''), coalesce(_nn2, ''), coalesce(_nn3, ''),
    coalesce(_nn4, ''), coalesce(_nn5, ''), coalesce(_nn6, ''), coalesce(_nn7, ''), coalesce(_nn8, ''), coalesce(_nn9, ''),
    _nn10, _nn11, _nn12, _nn13, _nn14, _nn15, _nn16, _nn17, _nn18, _nn19, _nn20, _nn21, _nn22, _nn23, _nn24, _nn25, _nn26, _nn27,
    _nn28, _nn29, _nn30, _nn31, _nn32, coalesce(trim(_nn33), ''), nullif(_accountid, 0))
  ON CONFLICT (filename, filedate, rowindex) DO UPDATE SET ls = excluded.ls, fio1 = excluded.fio1, fio2 = excluded.fio2,
    fio3 = excluded.fio3, ul = excluded.ul, ltype = excluded.ltype, d = excluded.d, korp = excluded.korp, k = excluded.k,
    pl = excluded.pl, prop = excluded.prop, m1 = excluded.m1, m2 = excluded.m2, t1 = excluded.t1, t2 = excluded.t2,
    ttvs1 = excluded.ttvs1, ttvs2 = excluded.ttvs2, ntvs1 = excluded.ntvs1, ntvs2 = excluded.ntvs2, nvs1 = excluded.nvs1,
    nvs2 = excluded.nvs2, lbk1 = excluded.lbk1, lbk2 = excluded.lbk2, lbvs1 = excluded.lbvs1, lbvs2 = excluded.lbvs2,
    rezh1 = excluded.rezh1, rezh2 = excluded.rezh2, rdod1 = excluded.rdod1, rdod2 = excluded.rdod2, ragtig1 = excluded.ragtig1,
    ragtig2 = excluded.ragtig2, itogo = excluded.itogo, tipspd = excluded.tipspd,
    accountid = coalesce(excluded.accountid, c.accountid), import_date = localtimestamp
  RETURNING obtainsubsidychargeid INTO new_id;
  RETURN QUERY SELECT * FROM bank.obtain_subsidy_charge_result(new_id);
END
$$;

-- The quick load: only a row's account there and its direction.
CREATE FUNCTION bank.insertobtainsubsidycharge_light(_nn1 text, _nn33 text, _filename text, _filedate date, _rowindex integer)
RETURNS SETOF bank.obtain_subsidy_charge_result LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  INSERT INTO bank.obtain_subsidy_charges (filename, filedate, rowindex, ls, tipspd)
  VALUES (_filename, date_trunc('month', _filedate), _rowindex, coalesce(_nn1, ''), coalesce(trim(_nn33), ''))
  ON CONFLICT (filename, filedate, rowindex) DO UPDATE SET ls = excluded.ls, tipspd = excluded.tipspd, import_date = localtimestamp
  RETURNING obtainsubsidychargeid INTO new_id;
  RETURN QUERY SELECT * FROM bank.obtain_subsidy_charge_result(new_id);
END
$$;

-- Links a row to an account (0: unlinks it); the row's id.
CREATE FUNCTION bank.updateobtainsubsidycharge(_obtainsubsidychargeid bigint, _accountid bigint)
RETURNS bigint LANGUAGE sql AS $$
  UPDATE bank.obtain_subsidy_charges SET accountid = nullif($2, 0) WHERE obtainsubsidychargeid = $1 RETURNING obtainsubsidychargeid
$$;

-- Deletes the rows of a file of the month (the charges booked from it stay); how many.
CREATE FUNCTION bank.deleteobtainsubsidychargebyfile(_filename text, _filedate date)
RETURNS bigint LANGUAGE sql AS $$
  WITH d AS (DELETE FROM bank.obtain_subsidy_charges WHERE filename = $1 AND filedate = date_trunc('month', $2) RETURNING 1)
  SELECT count(*) FROM d
$$;

-- The social charges (type 7) booked from a file (the note of its register) of a month per account and service.
CREATE FUNCTION bank.social_booked(p_filename text, p_month date, p_transactiontypeid bigint)
RETURNS TABLE (accountid bigint, heating numeric, hot_water numeric) LANGUAGE sql STABLE AS $$
  SELECT t.accountid, sum(t.amount) FILTER (WHERE t.serviceid = 1), sum(t.amount) FILTER (WHERE t.serviceid <> 1)
  FROM bank.transactions t JOIN registers.transaction_registers r ON r.transactionregisterid = t.transactionregisterid
  WHERE r.note = $1 AND date_trunc('month', r.date) = date_trunc('month', $2) AND t.transactiontypeid = $3 AND t.scopeid = 3
  GROUP BY t.accountid
$$;

-- The verification of a booked SZN file (Сверка данных с СЗ): each row with what the file gives for heating and hot
-- water (the month's and the recalculations) and what was booked for its account; as text, the cells the screen's
-- workbook takes.
CREATE FUNCTION bank.obtainsubsidycharge_oszn_verification(_filename text, _filedate character)
RETURNS TABLE ("Строка" text, "Лицевой СЗ" text, "ФИО" text, "Адрес" text, "Лицевой счёт" text, "Отопление в файле" text,
  "Отопление проведено" text, "ГВС в файле" text, "ГВС проведено" text, "Расхождение" text)
LANGUAGE sql STABLE AS $$
  SELECT (c.rowindex + 1)::text, c.ls, concat_ws(' ', c.fio1, c.fio2, c.fio3), concat_ws(', ', c.ul, c.ltype, c.d, c.k),
    coalesce((bank.account_number(c.accountid, -1)).fullnumber, 'не связан'), (c.lbvs1 + c.rezh2)::text, coalesce(b.heating, 0)::text,
    (c.lbvs2 + c.rdod1)::text, coalesce(b.hot_water, 0)::text,
    (c.lbvs1 + c.rezh2 + c.lbvs2 + c.rdod1 - coalesce(b.heating, 0) - coalesce(b.hot_water, 0))::text
  FROM bank.obtain_subsidy_charges c
    LEFT JOIN bank.social_booked($1, bank.parse_date($2), 7) b ON b.accountid = c.accountid
      AND c.rowindex = (SELECT min(x.rowindex) FROM bank.obtain_subsidy_charges x
                        WHERE x.filename = c.filename AND x.filedate = c.filedate AND x.accountid = c.accountid)
  WHERE c.filename = $1 AND c.filedate = date_trunc('month', bank.parse_date($2))
  ORDER BY c.rowindex
$$;

-- Social payments: the SZP files (оплаченные соцвыплаты) -----------------------------------------------------------

-- The rows of an SZP file of a month: the recipient's account there and name, what was paid for heating and hot
-- water and in all, and the account it is linked to (NULL: not yet).
CREATE TABLE bank.obtain_subsidy_payments (
  obtainsubsidypaymentid bigserial PRIMARY KEY,
  filename text NOT NULL,
  filedate date NOT NULL,
  rowindex integer NOT NULL,
  lchet text NOT NULL DEFAULT '',
  surname text NOT NULL DEFAULT '',
  name text NOT NULL DEFAULT '',
  middlename text NOT NULL DEFAULT '',
  otopl numeric(14,2) NOT NULL DEFAULT 0,
  gvs numeric(14,2) NOT NULL DEFAULT 0,
  vsego numeric(14,2) NOT NULL DEFAULT 0,
  accountid bigint REFERENCES public.accounts,
  import_date timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (filename, filedate, rowindex)
);

-- Keeps a row of an SZP file (a row read again replaces it), linked to the account given, else to the one it was
-- linked to before, else to the account of the number the file gives; returns its account (0: none) and id.
CREATE FUNCTION bank.insertobtainsubsidypayment(_nn1 text, _nn2 text, _nn3 text, _nn4 text, _otopl numeric, _gvs numeric,
  _vsego numeric, _filename text, _filedate date, _accountid bigint, _rowindex integer)
RETURNS TABLE ("o_accountId" bigint, o_obtainsubsidypaymentid bigint) LANGUAGE sql AS $$
  INSERT INTO bank.obtain_subsidy_payments AS p (filename, filedate, rowindex, lchet, surname, name, middlename, otopl, gvs, vsego,
    accountid)
  VALUES ($8, date_trunc('month', $9), $11, coalesce(trim($1), ''), coalesce(trim($2), ''), coalesce(trim($3), ''),
    coalesce(trim($4), ''), $5, $6, $7,
    coalesce(nullif($10, 0), (SELECT n.accountid FROM public.account_full_numbers n
                              WHERE n.fullnumber = lpad(regexp_replace(coalesce($1, ''), '\D', '', 'g'), 12, '0') LIMIT 1)))
  ON CONFLICT (filename, filedate, rowindex) DO UPDATE SET lchet = excluded.lchet, surname = excluded.surname, name = excluded.name,
    middlename = excluded.middlename, otopl = excluded.otopl, gvs = excluded.gvs, vsego = excluded.vsego,
    accountid = CASE WHEN $10 > 0 THEN $10 ELSE coalesce(p.accountid, excluded.accountid) END, import_date = localtimestamp
  RETURNING coalesce(p.accountid, 0), p.obtainsubsidypaymentid
$$;

CREATE FUNCTION bank.updateobtainsubsidypayment(_obtainsubsidypaymentid bigint, _accountid bigint)
RETURNS bigint LANGUAGE sql AS $$
  UPDATE bank.obtain_subsidy_payments SET accountid = nullif($2, 0) WHERE obtainsubsidypaymentid = $1 RETURNING obtainsubsidypaymentid
$$;

CREATE FUNCTION bank.deleteobtainsubsidypaymentbyfile(_filename text, _filedate date)
RETURNS bigint LANGUAGE sql AS $$
  WITH d AS (DELETE FROM bank.obtain_subsidy_payments WHERE filename = $1 AND filedate = date_trunc('month', $2) RETURNING 1)
  SELECT count(*) FROM d
$$;

-- The accounts a row of an SZP file may be for: those whose tenant has the row's name, in the heat region (-1: any).
CREATE FUNCTION bank.search_account_4obtainsubsidy(_obtainsubsidypaymentid bigint, _sourceid bigint)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT n.* FROM public.account_full_numbers_of(ARRAY(
    SELECT l.accountid FROM bank.obtain_subsidy_payments o
      JOIN public.physical_persons p ON upper(p.surname) = upper(o.surname) AND upper(p.name) = upper(o.name)
        AND (o.middlename = '' OR upper(p.middlename) = upper(o.middlename))
      JOIN public.flat_lodgers l ON l.physicalpersonid = p.physicalpersonid
    WHERE o.obtainsubsidypaymentid = $1)) n
  WHERE $2 = -1 OR n.sourceid = $2
$$;

-- The verification of a booked SZP file: each row with what the file gives and what was booked for its account as
-- social payments (type 3, scope 3) from the file.
CREATE FUNCTION bank.obtainsubsidypayment_oszn_verification(_filename text, _filedate character)
RETURNS TABLE ("Строка" text, "Лицевой СЗ" text, "ФИО" text, "Лицевой счёт" text, "Отопление в файле" text, "ГВС в файле" text,
  "Всего в файле" text, "Проведено" text, "Расхождение" text)
LANGUAGE sql STABLE AS $$
  SELECT (p.rowindex + 1)::text, p.lchet, concat_ws(' ', p.surname, p.name, p.middlename),
    coalesce((bank.account_number(p.accountid, -1)).fullnumber, 'не связан'), p.otopl::text, p.gvs::text, p.vsego::text,
    (coalesce(b.heating, 0) + coalesce(b.hot_water, 0))::text, (p.vsego - coalesce(b.heating, 0) - coalesce(b.hot_water, 0))::text
  FROM bank.obtain_subsidy_payments p
    LEFT JOIN bank.social_booked($1, bank.parse_date($2), 3) b ON b.accountid = p.accountid
      AND p.rowindex = (SELECT min(x.rowindex) FROM bank.obtain_subsidy_payments x
                        WHERE x.filename = p.filename AND x.filedate = p.filedate AND x.accountid = p.accountid)
  WHERE p.filename = $1 AND p.filedate = date_trunc('month', bank.parse_date($2))
  ORDER BY p.rowindex
$$;

-- The verification of a file of subsidies paid (500's bank.obtain_subsidies): each row with what its account was
-- charged for the service and month.
CREATE FUNCTION bank.obtainsubsidy_oszn_verification(_filename text, _filedate character)
RETURNS TABLE ("Строка" text, "Лицевой СЗ" text, "ФИО" text, "Адрес" text, "Услуга" text, "Лицевой счёт" text,
  "Начисление для субсидии" text, "Субсидия" text, "Начислено" text, "Расхождение" text)
LANGUAGE sql STABLE AS $$
  SELECT (o.rowindex + 1)::text, o.lchet, o.fio, o.address, o.obtain_name,
    coalesce((bank.account_number(o.accountid, -1)).fullnumber, 'не связан'), o.basechargeforsubsidy::text, o.subsidy::text,
    coalesce(c.amount, 0)::text, (o.basechargeforsubsidy - coalesce(c.amount, 0))::text
  FROM bank.obtain_subsidies o
    LEFT JOIN bank.obtain_subsidy_service_links l ON l.obtain_name = o.obtain_name
    LEFT JOIN LATERAL (SELECT sum(x.amount) AS amount FROM calculations.charges x
                       WHERE x.accountid = o.accountid AND x.serviceid = l.serviceid AND x.target_month = o.periodstartdate) c ON true
  WHERE o.filename = $1 AND o.periodstartdate = date_trunc('month', bank.parse_date($2))
  ORDER BY o.rowindex, o.obtainsubsidyid
$$;

-- Приложение №4: the recipients of social charges (linked in an SZN file or charged by one) who in the month paid
-- their debt (owed at its start for the months charged before, and nothing after its payments) or agreed on it
-- (a debt agreement of the month, 110's contract.debit_contracts); at an address (all for none) of the heat region.
CREATE FUNCTION bank.get_accounts_without_debt(_sourceid bigint, _month date, _address text)
RETURNS TABLE (lchet text, famil text, imja text, otch text, nasp text, ylic text, dom text, korp text, kw text, plosh numeric,
  data date, debittype text, payment_fact boolean, agreement_fact boolean)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $2)::date AS first, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS last),
  n AS (
    SELECT DISTINCT ON (a.accountid) a.accountid, a.addressobjectid, f.servicegroupid, f.fullnumber
    FROM public.accounts a JOIN public.account_full_numbers f ON f.accountid = a.accountid
    WHERE ($1 = -1 OR f.sourceid = $1) AND (coalesce($3, '') = '' OR public.address_covers($3, a.addressobjectid))
      AND (EXISTS (SELECT 1 FROM bank.obtain_subsidy_charges c WHERE c.accountid = a.accountid AND c.filedate <= $2)
           OR EXISTS (SELECT 1 FROM bank.transactions t WHERE t.accountid = a.accountid AND t.transactiontypeid = 7 AND t.date <= $2))
    ORDER BY a.accountid, f.servicegroupid),
  d AS (
    SELECT n.*, c.charged, p.before, p.until, p.last_date,
      (SELECT min(k.createdate) FROM contract.debit_contracts k, m WHERE k.accountid = n.accountid AND k.createdate BETWEEN m.first AND m.last)
        AS agreed
    FROM n CROSS JOIN m
      CROSS JOIN LATERAL (SELECT coalesce(sum(c.amount), 0) AS charged FROM bank.account_charges(n.accountid, n.servicegroupid) c
                          WHERE c.month < m.first) c
      CROSS JOIN LATERAL (SELECT coalesce(sum(t.amount) FILTER (WHERE t.date < m.first), 0) AS before,
                            coalesce(sum(t.amount) FILTER (WHERE t.date <= m.last), 0) AS until,
                            max(t.date) FILTER (WHERE t.date BETWEEN m.first AND m.last) AS last_date
                          FROM bank.transactions t WHERE t.accountid = n.accountid AND t.servicegroupid = n.servicegroupid
                            AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3, 6)) p)
  SELECT d.fullnumber, p.surname, p.name, p.middlename, ap.place, ap.street, ap.house, ap.corpus, ap.flat,
    coalesce((SELECT s.square FROM public.account_periods s, m WHERE s.accountid = d.accountid
              AND m.last BETWEEN s.periodstartdate AND s.periodenddate ORDER BY s.periodstartdate DESC LIMIT 1), 0),
    CASE WHEN d.charged - d.before > 0 AND d.charged - d.until <= 0 THEN least(d.last_date, d.agreed) ELSE d.agreed END,
    coalesce((SELECT t.name FROM public.account_debittype_periods x JOIN public.debit_types t ON t.debittypeid = x.debittypeid, m
              WHERE x.accountid = d.accountid AND m.last BETWEEN x.periodstartdate AND x.periodenddate
              ORDER BY x.periodstartdate DESC LIMIT 1), ''),
    d.charged - d.before > 0 AND d.charged - d.until <= 0, d.agreed IS NOT NULL
  FROM d CROSS JOIN LATERAL bank.address_parts(d.addressobjectid) ap
    LEFT JOIN LATERAL (SELECT p.* FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
                       WHERE l.accountid = d.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1) p ON true
  WHERE (d.charged - d.before > 0 AND d.charged - d.until <= 0) OR d.agreed IS NOT NULL
  ORDER BY ap.street, ap.house, ap.flat, d.fullnumber
$$;

-- The teachers' exchange (педагоги, дополнительное соглашение №1 от 31.12.2013) ----------------------------------------

-- The rows of the social office's file of teachers of a month and heat region (the screen inserts them), each with the
-- services the office pays (its names, 500's bank.obtain_subsidy_service_links tell the services here) and what it
-- pays for them, linked to an account here (NULL: not yet).
CREATE TABLE bank.osznteachertoaccountidlink (
  osznteacherid bigserial PRIMARY KEY,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  monthdate date NOT NULL,
  filename text NOT NULL DEFAULT '',
  lchet text NOT NULL DEFAULT '', famil text NOT NULL DEFAULT '', imja text NOT NULL DEFAULT '', otch text NOT NULL DEFAULT '',
  drog text NOT NULL DEFAULT '', nasp text NOT NULL DEFAULT '', ylic text NOT NULL DEFAULT '', dom text NOT NULL DEFAULT '',
  korp text NOT NULL DEFAULT '', kw text NOT NULL DEFAULT '',
  first_obtain_service_name text NOT NULL DEFAULT '', second_obtain_service_name text NOT NULL DEFAULT '',
  third_obtain_service_name text NOT NULL DEFAULT '',
  first_obtain_service_social_payment numeric(14,2) NOT NULL DEFAULT 0,
  second_obtain_service_social_payment numeric(14,2) NOT NULL DEFAULT 0,
  third_obtain_service_social_payment numeric(14,2) NOT NULL DEFAULT 0,
  accountid bigint REFERENCES public.accounts,
  servicegroupid bigint
);

-- The account a teacher's row stands for: the one its account there was linked to in an earlier month, else the one
-- of that number (full or imported) whose tenant has the surname, else the one at the house and flat given whose
-- tenant has the whole name; in the heat region.
CREATE FUNCTION bank.oszn_teacher_account(p_sourceid bigint, p_month date, p_lchet text, p_famil text, p_imja text, p_otch text,
  p_dom text, p_kw text)
RETURNS TABLE (accountid bigint, servicegroupid bigint) LANGUAGE sql STABLE AS $$
  SELECT x.accountid, x.servicegroupid FROM (
    SELECT 1 AS o, t.accountid, t.servicegroupid, t.monthdate AS m FROM bank.osznteachertoaccountidlink t
    WHERE t.sourceid = $1 AND t.monthdate < $2 AND t.lchet = trim($3) AND t.accountid IS NOT NULL
    UNION ALL
    SELECT CASE WHEN n.fullnumber = lpad(regexp_replace(trim($3), '\D', '', 'g'), 12, '0') OR a.importednumber = trim($3) THEN 2 ELSE 3 END,
      a.accountid, n.servicegroupid, NULL
    FROM public.accounts a JOIN public.account_full_numbers n ON n.accountid = a.accountid AND n.sourceid = $1
      JOIN public.flat_lodgers l ON l.accountid = a.accountid AND l.period_end IS NULL
      JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid AND upper(p.surname) = upper(trim($4))
      CROSS JOIN LATERAL bank.address_parts(a.addressobjectid) ap
    WHERE a.closed IS NULL AND trim($3) <> ''
      AND ((n.fullnumber = lpad(regexp_replace(trim($3), '\D', '', 'g'), 12, '0') AND regexp_replace(trim($3), '\D', '', 'g') <> '')
           OR a.importednumber = trim($3)
           OR (upper(p.name) = upper(trim($5)) AND upper(p.middlename) = upper(trim($6)) AND ap.house = trim($7) AND ap.flat = trim($8)))) x
  ORDER BY x.o, x.m DESC NULLS LAST, x.accountid LIMIT 1
$$;

CREATE FUNCTION bank.osznteacherdeletedata(_sourceid bigint, _monthdate date)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM bank.osznteachertoaccountidlink WHERE sourceid = $1 AND monthdate = date_trunc('month', $2)
$$;

-- Links the month's rows not yet linked to the accounts they stand for.
CREATE FUNCTION bank.osznteachertrytosetaccountidforall(_sourceid bigint, _monthdate date)
RETURNS void LANGUAGE sql AS $$
  UPDATE bank.osznteachertoaccountidlink t SET accountid = f.accountid, servicegroupid = f.servicegroupid
  FROM bank.osznteachertoaccountidlink r
    CROSS JOIN LATERAL bank.oszn_teacher_account(r.sourceid, r.monthdate, r.lchet, r.famil, r.imja, r.otch, r.dom, r.kw) f
  WHERE t.osznteacherid = r.osznteacherid AND r.sourceid = $1 AND r.monthdate = date_trunc('month', $2) AND r.accountid IS NULL
$$;

CREATE FUNCTION bank.osznteachergetdata(_sourceid bigint, _monthdate date)
RETURNS TABLE (lchet text, famil text, imja text, otch text, drog text, nasp text, ylic text, dom text, korp text, kw text,
  accountid bigint, servicegroupid bigint, first_obtain_service_name text, second_obtain_service_name text,
  third_obtain_service_name text, first_obtain_service_social_payment text, second_obtain_service_social_payment text,
  third_obtain_service_social_payment text)
LANGUAGE sql STABLE AS $$
  SELECT t.lchet, t.famil, t.imja, t.otch, t.drog, t.nasp, t.ylic, t.dom, t.korp, t.kw, t.accountid, t.servicegroupid,
    t.first_obtain_service_name, t.second_obtain_service_name, t.third_obtain_service_name,
    t.first_obtain_service_social_payment::text, t.second_obtain_service_social_payment::text, t.third_obtain_service_social_payment::text
  FROM bank.osznteachertoaccountidlink t WHERE t.sourceid = $1 AND t.monthdate = date_trunc('month', $2) ORDER BY t.osznteacherid
$$;

-- Links the month's row of the number and name given to the account given (without one: unlinks it); '' when done,
-- else the row the account is linked to already.
CREATE FUNCTION bank.osznteachersetlink(_sourceid bigint, _monthdate date, _accountfullnumber text, _surname text, _name text,
  _middlename text, _accountid bigint DEFAULT 0, _servicegroupid bigint DEFAULT 0)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  other text := (SELECT concat_ws(' ', t.lchet, t.famil, t.imja, t.otch) FROM bank.osznteachertoaccountidlink t
                 WHERE t.sourceid = _sourceid AND t.monthdate = date_trunc('month', _monthdate) AND t.accountid = _accountid
                   AND _accountid > 0 AND t.lchet <> _accountfullnumber LIMIT 1);
BEGIN
  IF other IS NOT NULL THEN
    RETURN other;
  END IF;
  UPDATE bank.osznteachertoaccountidlink t SET accountid = nullif(_accountid, 0), servicegroupid = nullif(_servicegroupid, 0)
  WHERE t.sourceid = _sourceid AND t.monthdate = date_trunc('month', _monthdate) AND t.lchet = _accountfullnumber
    AND t.famil = _surname AND t.imja = _name AND t.otch = _middlename;
  RETURN '';
END
$$;

-- Links the month's row of the number and name given (unless linked) to the account it stands for; its link.
CREATE FUNCTION bank.oszntrytosetlink(_sourceid bigint, _monthdate date, _accountfullnumber text, _surname text, _name text,
  _middlename text)
RETURNS TABLE (accountid bigint, servicegroupid bigint) LANGUAGE sql AS $$
  UPDATE bank.osznteachertoaccountidlink t SET accountid = coalesce(t.accountid, f.accountid),
    servicegroupid = CASE WHEN t.accountid IS NULL THEN f.servicegroupid ELSE t.servicegroupid END
  FROM bank.oszn_teacher_account($1, date_trunc('month', $2)::date, $3, $4, $5, $6,
    (SELECT r.dom FROM bank.osznteachertoaccountidlink r WHERE r.sourceid = $1 AND r.monthdate = date_trunc('month', $2) AND r.lchet = $3 LIMIT 1),
    (SELECT r.kw FROM bank.osznteachertoaccountidlink r WHERE r.sourceid = $1 AND r.monthdate = date_trunc('month', $2) AND r.lchet = $3 LIMIT 1)) f
  WHERE t.sourceid = $1 AND t.monthdate = date_trunc('month', $2) AND t.lchet = $3 AND t.famil = $4 AND t.imja = $5 AND t.otch = $6
  RETURNING t.accountid, t.servicegroupid
$$;

-- The exchange file of a month: each row of the social office's file with our account number and, for each of its
-- three services, the office's name and payment and what its account was charged for the service in the month, paid
-- for it and owes at the month's end.
CREATE FUNCTION bank.oszn_teacher_export_data_201403(_sourceid bigint, _monthdate date)
RETURNS TABLE (lchet text, famil text, imja text, otch text, drog text, nasp text, ylic text, dom text, korp text, kw text, nomls text,
  usluga_1 text, svt_1 numeric, nach_1 numeric, opl_1 numeric, dolg_1 numeric,
  usluga_2 text, svt_2 numeric, nach_2 numeric, opl_2 numeric, dolg_2 numeric,
  usluga_3 text, svt_3 numeric, nach_3 numeric, opl_3 numeric, dolg_3 numeric)
LANGUAGE sql STABLE AS $$
  SELECT t.lchet, t.famil, t.imja, t.otch, t.drog, t.nasp, t.ylic, t.dom, t.korp, t.kw,
    coalesce((bank.account_number(t.accountid, t.servicegroupid)).fullnumber, ''),
    t.first_obtain_service_name, t.first_obtain_service_social_payment, s1.charge, s1.payment, s1.debt,
    t.second_obtain_service_name, t.second_obtain_service_social_payment, s2.charge, s2.payment, s2.debt,
    t.third_obtain_service_name, t.third_obtain_service_social_payment, s3.charge, s3.payment, s3.debt
  FROM bank.osznteachertoaccountidlink t
    CROSS JOIN LATERAL bank.oszn_teacher_service(t.accountid, t.servicegroupid, t.first_obtain_service_name, t.monthdate) s1
    CROSS JOIN LATERAL bank.oszn_teacher_service(t.accountid, t.servicegroupid, t.second_obtain_service_name, t.monthdate) s2
    CROSS JOIN LATERAL bank.oszn_teacher_service(t.accountid, t.servicegroupid, t.third_obtain_service_name, t.monthdate) s3
  WHERE t.sourceid = $1 AND t.monthdate = date_trunc('month', $2)
  ORDER BY t.osznteacherid
$$;

-- What an account was charged in a month for the service of the social office's name, paid for it and owes at the
-- month's end (zeros without an account or a known service).
CREATE FUNCTION bank.oszn_teacher_service(p_accountid bigint, p_servicegroupid bigint, p_obtain_name text, p_month date)
RETURNS TABLE (charge numeric, payment numeric, debt numeric) LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(d.charge) FILTER (WHERE d.month = $4), 0), coalesce(sum(d.payment) FILTER (WHERE d.month = $4), 0),
    coalesce(sum(d.debt) FILTER (WHERE d.month = $4), 0)
  FROM bank.obtain_subsidy_service_links l
    CROSS JOIN LATERAL bank.account_debt_structure($1, $2, $4) d
  WHERE l.obtain_name = trim($3) AND d.serviceid = l.serviceid AND $1 IS NOT NULL
$$;

-- The protocol of a month's exchange: each row of the file and whether it is linked to an account here.
CREATE FUNCTION bank.osznteacherexportreport(_sourceid bigint, _monthdate date)
RETURNS TABLE ("Лицевой СЗ" text, "ФИО" text, "Адрес" text, "Лицевой счёт" text, "Результат" text) LANGUAGE sql STABLE AS $$
  SELECT t.lchet, concat_ws(' ', t.famil, t.imja, t.otch), concat_ws(', ', nullif(t.nasp, ''), nullif(t.ylic, ''), nullif(t.dom, ''),
    nullif(t.korp, ''), nullif(t.kw, '')), coalesce((bank.account_number(t.accountid, t.servicegroupid)).fullnumber, ''),
    CASE WHEN t.accountid IS NULL THEN 'Лицевой счёт не найден' ELSE 'Связан' END
  FROM bank.osznteachertoaccountidlink t WHERE t.sourceid = $1 AND t.monthdate = date_trunc('month', $2) ORDER BY t.osznteacherid
$$;

-- Autopays (Импорт лицевых с автоплатежом) -----------------------------------------------------------------------------

-- The rows of a bank's file of autopays: the account, when the autopay was attached, its next payment, when it was
-- switched off (9998-12-01: not) and the last payment made by it (9998-12-01 and 0: none), for the first month not
-- yet charged.
CREATE TABLE exchange.autopays (
  autopay_id bigserial PRIMARY KEY,
  filename text NOT NULL,
  rowindex integer NOT NULL,
  lchet text NOT NULL DEFAULT '',
  target_month date NOT NULL,
  attachment_date date NOT NULL,
  next_payment_date date NOT NULL,
  closed_date date NOT NULL DEFAULT '9998-12-01',
  payment_date date NOT NULL DEFAULT '9998-12-01',
  amount numeric(14,2) NOT NULL DEFAULT 0,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  transactionregisterid bigint,
  import_date timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (filename, rowindex)
);

-- An autopay as Autopay reads it, with the account's number.
CREATE VIEW exchange.autopay_rows AS
  SELECT p.autopay_id, p.rowindex::bigint AS rowindex, p.lchet, p.filename, p.target_month, p.attachment_date AS "attachment_Date",
    p.next_payment_date, p.closed_date, p.payment_date AS "payment_Date", p.amount, p.transactionregisterid AS "transactionRegisterID",
    n.accountid, n.servicegroupid, n.sourceid, n.mask, n.fullnumber, n.fullnumberformatted, n.gkh_unified_account_number,
    n.addressobjectid, n.address, p.import_date
  FROM exchange.autopays p CROSS JOIN LATERAL bank.account_number(p.accountid, p.servicegroupid) n;

-- Keeps an autopay row of a file (a row read again replaces it); returns it.
CREATE FUNCTION exchange.save_autopay(_rowindex integer, _lchet text, _month date, _attachment_date date, _next_payment_date date,
  _closed_date date, _payment_date date, _amount numeric, _accountid bigint, _servicegroupid bigint, _transactionregisterid bigint,
  _filename text)
RETURNS SETOF exchange.autopay_rows LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  INSERT INTO exchange.autopays (filename, rowindex, lchet, target_month, attachment_date, next_payment_date, closed_date, payment_date,
    amount, accountid, servicegroupid, transactionregisterid)
  VALUES (_filename, _rowindex, coalesce(_lchet, ''), date_trunc('month', _month), _attachment_date, _next_payment_date, _closed_date,
    _payment_date, _amount, _accountid, _servicegroupid, nullif(_transactionregisterid, -1))
  ON CONFLICT (filename, rowindex) DO UPDATE SET lchet = excluded.lchet, target_month = excluded.target_month,
    attachment_date = excluded.attachment_date, next_payment_date = excluded.next_payment_date, closed_date = excluded.closed_date,
    payment_date = excluded.payment_date, amount = excluded.amount, accountid = excluded.accountid,
    servicegroupid = excluded.servicegroupid, transactionregisterid = excluded.transactionregisterid, import_date = localtimestamp
  RETURNING autopay_id INTO new_id;
  RETURN QUERY SELECT * FROM exchange.autopay_rows WHERE autopay_id = new_id;
END
$$;

CREATE FUNCTION exchange.get_autopay(_filename text)
RETURNS SETOF exchange.autopay_rows LANGUAGE sql STABLE AS $$
  SELECT * FROM exchange.autopay_rows WHERE filename = $1 ORDER BY rowindex
$$;

CREATE FUNCTION exchange.get_autopay_files()
RETURNS TABLE (filename text, target_month date, count_rows bigint, import_date timestamp, "transactionRegisterID" bigint)
LANGUAGE sql STABLE AS $$
  SELECT p.filename, max(p.target_month), count(*), max(p.import_date), max(p.transactionregisterid)
  FROM exchange.autopays p GROUP BY p.filename ORDER BY max(p.import_date) DESC, p.filename
$$;

-- Deletes an autopay (an id above 0), else the rows of the file; '' when done.
CREATE FUNCTION exchange.delete_autopay(_id bigint, _filename text)
RETURNS text LANGUAGE sql AS $$
  DELETE FROM exchange.autopays WHERE CASE WHEN $1 > 0 THEN autopay_id = $1 ELSE filename = $2 END;
  SELECT '';
$$;

-- GIS ЖКХ templates (ExchangeByTemplateView) ---------------------------------------------------------------------------

-- What the portal answered for the rows of a file loaded there (the result file the screen reads back): the kind of
-- template, the row's key (the account's number, the payment document, the counter …), a detail and the answer.
CREATE TABLE exchange.gkh_results (
  gkh_result_id bigserial PRIMARY KEY,
  kind text NOT NULL,
  key text NOT NULL,
  detail text NOT NULL DEFAULT '',
  result text NOT NULL DEFAULT '',
  import_date timestamp NOT NULL DEFAULT localtimestamp
);

-- The numbers the portal gave the flat counters.
CREATE TABLE exchange.gkh_counters (
  counterid bigint PRIMARY KEY REFERENCES public.counters ON DELETE CASCADE,
  gkh_counter_number text NOT NULL,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- The accounts' numbers in the groups they are charged in, open in the month, with the portal's numbers: the
-- unified account number (ЕЛС), the one of the group («ЕЛС-01») and the payment document of the month.
CREATE FUNCTION exchange.gkh_accounts(p_month date)
RETURNS TABLE (accountid bigint, servicegroupid bigint, fullnumber text, fullnumberformatted text, addressobjectid text,
  gkh_unified_account_number text, gkh_unified_account_number_with_service text, gkh_payment_document_number text, payment_month text)
LANGUAGE sql STABLE AS $$
  SELECT n.accountid, n.servicegroupid, n.fullnumber, n.fullnumberformatted, n.addressobjectid, coalesce(n.gkh_unified_account_number, ''),
    coalesce(n.gkh_unified_account_number || '-' || lpad(n.servicegroupid::text, 2, '0'), ''), n.fullnumber || '-' || to_char($1, 'YYYYMM'),
    to_char($1, 'MM.YYYY')
  FROM public.accounts a CROSS JOIN LATERAL public.account_full_numbers_of(ARRAY[a.accountid]) n
  WHERE a.opened <= (date_trunc('month', $1) + interval '1 month - 1 day') AND (a.closed IS NULL OR a.closed >= date_trunc('month', $1))
$$;

-- Импорт лицевых: the accounts open in the month with their tenants, houses, squares and people.
CREATE FUNCTION exchange.get_gkh_account_4import(_month date)
RETURNS TABLE (rn bigint, accountid bigint, servicegroupid bigint, fullnumberformatted text, gkh_unified_account_number text,
  account_address_house text, account_address_flat text, fias_house text, account_surname text, account_name text,
  account_middlename text, square text, livingsquare text, square_common_estate text, account_registration text)
LANGUAGE sql STABLE AS $$
  SELECT row_number() OVER (ORDER BY g.addressobjectid, g.fullnumber), g.accountid, g.servicegroupid, g.fullnumberformatted,
    g.gkh_unified_account_number, array_to_string((string_to_array(g.addressobjectid, ','))[3:cardinality(string_to_array(g.addressobjectid, ',')) - 1], ', '),
    (bank.address_parts(g.addressobjectid)).flat, NULL::text, coalesce(p.surname, ''), coalesce(p.name, ''), coalesce(p.middlename, ''),
    coalesce(s.square, 0)::text, coalesce(s.livingsquare, 0)::text, coalesce(s.square, 0)::text,
    calculations.people(g.accountid, date_trunc('month', $1)::date, (date_trunc('month', $1) + interval '1 month - 1 day')::date)::text
  FROM exchange.gkh_accounts($1) g
    LEFT JOIN LATERAL (SELECT p.* FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
                       WHERE l.accountid = g.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1) p ON true
    LEFT JOIN LATERAL (SELECT s.* FROM public.account_periods s WHERE s.accountid = g.accountid
                         AND (date_trunc('month', $1) + interval '1 month - 1 day')::date BETWEEN s.periodstartdate AND s.periodenddate
                       ORDER BY s.periodstartdate DESC LIMIT 1) s ON true
$$;

-- Импорт начислений: the payment documents of the month (the accounts with the portal's number charged in it), with
-- the charge, the debt at the month's start and end, and the bank the group is paid to.
CREATE FUNCTION exchange.get_gkh_account_charge(_month date)
RETURNS TABLE (accountid bigint, servicegroupid bigint, gkh_unified_account_number text, gkh_unified_account_number_with_service text,
  gkh_payment_document_number text, payment_month text, fullnumberformatted text, amount_charge text, opening_balance text,
  closing_balance text, bic text, bank_account text)
LANGUAGE sql STABLE AS $$
  SELECT g.accountid, g.servicegroupid, g.gkh_unified_account_number, g.gkh_unified_account_number_with_service,
    g.gkh_payment_document_number, g.payment_month, g.fullnumberformatted, d.charge::text, (d.debt - d.charge + d.payment)::text,
    d.debt::text, coalesce(r.bank_bic, ''), coalesce(r.account_number, '')
  FROM exchange.gkh_accounts($1) g
    CROSS JOIN LATERAL (SELECT sum(x.charge) AS charge, sum(x.payment) AS payment, sum(x.debt) AS debt
                        FROM bank.account_debt_structure(g.accountid, g.servicegroupid, $1) x
                        WHERE x.month = date_trunc('month', $1) HAVING sum(x.charge) <> 0) d
    LEFT JOIN LATERAL (SELECT r.* FROM bank.servicegroup_bank_requisites r WHERE r.servicegroupid = g.servicegroupid
                       ORDER BY r.servicegroup_bank_requisites_id LIMIT 1) r ON true
  WHERE g.gkh_unified_account_number <> ''
  ORDER BY g.fullnumber
$$;

-- The services of the month's payment documents: each service's unit, quota, rate and charge.
CREATE FUNCTION exchange.get_gkh_account_charge_service(_month date)
RETURNS TABLE (gkh_unified_account_number text, gkh_unified_account_number_with_service text, gkh_payment_document_number text,
  payment_month text, service_name text, unit_type text, quota_type_name text, quota_value text, rate_with_vat text, charge text)
LANGUAGE sql STABLE AS $$
  SELECT g.gkh_unified_account_number, g.gkh_unified_account_number_with_service, g.gkh_payment_document_number, g.payment_month,
    s.name, coalesce(s.service_unit, ''), coalesce(max(c.quota_name), ''), coalesce(max(c.quota_quantity), 0)::text,
    coalesce(max(c.rate), 0)::text, sum(c.amount)::text
  FROM exchange.gkh_accounts($1) g
    JOIN calculations.charges c ON c.accountid = g.accountid AND c.servicegroupid = g.servicegroupid AND c.date = date_trunc('month', $1)
    JOIN public.services s ON s.service_id = c.serviceid
  WHERE g.gkh_unified_account_number <> ''
  GROUP BY g.fullnumber, g.gkh_unified_account_number, g.gkh_unified_account_number_with_service, g.gkh_payment_document_number,
    g.payment_month, s.name, s.service_unit
  HAVING sum(c.amount) <> 0
  ORDER BY g.fullnumber, s.name
$$;

-- The flat counters in service in the month, with their last reading by the month's end and the portal's number.
CREATE FUNCTION exchange.gkh_flat_counters(p_month date)
RETURNS TABLE (counterid bigint, accountid bigint, servicegroupid bigint, fullnumberformatted text, gkh_unified_account_number text,
  counter_number text, counter_name text, counter_model text, counter_period_start text, account_address text,
  gkh_counter_number text, gkh_unical_number text, service_name text, gkh_unit text, current_value_by_rate1 text,
  current_value_date text, reading_date date)
LANGUAGE sql STABLE AS $$
  SELECT c.counterid, c.accountid, n.servicegroupid, n.fullnumberformatted, coalesce(n.gkh_unified_account_number, ''), c.number, c.name,
    t.model, to_char(c.periodstartdate, 'DD.MM.YYYY'), array_to_string((string_to_array(n.addressobjectid, ','))[3:], ', '),
    coalesce(k.gkh_counter_number, ''), '', s.name, coalesce(s.service_unit, ''), coalesce(trim_scale(r.value)::text, ''),
    coalesce(to_char(r.date, 'DD.MM.YYYY'), ''), r.date
  FROM public.counters c JOIN public.counter_types t ON t.countertypeid = c.countertypeid
    JOIN public.services s ON s.service_id = c.serviceid
    CROSS JOIN LATERAL bank.account_number(c.accountid, -1) n
    LEFT JOIN exchange.gkh_counters k ON k.counterid = c.counterid
    LEFT JOIN LATERAL (SELECT r.* FROM public.counter_registrations r WHERE r.counterid = c.counterid
                         AND r.date < date_trunc('month', $1) + interval '1 month' ORDER BY r.date DESC LIMIT 1) r ON true
  WHERE c.accountid IS NOT NULL AND c.periodstartdate < date_trunc('month', $1) + interval '1 month'
    AND c.periodenddate >= date_trunc('month', $1)
$$;

-- Импорт новых ИПУ: the flat counters in service in the month the portal has no number of yet.
CREATE FUNCTION exchange.get_gkh_account_counter_4import(_month date)
RETURNS TABLE (accountid bigint, servicegroupid bigint, fullnumberformatted text, gkh_unified_account_number text, counter_number text,
  counter_name text, counter_model text, counter_period_start text, account_address text, gkh_counter_number text,
  gkh_unical_number text, service_name text, gkh_unit text, current_value_by_rate1 text, current_value_date text)
LANGUAGE sql STABLE AS $$
  SELECT c.accountid, c.servicegroupid, c.fullnumberformatted, c.gkh_unified_account_number, c.counter_number, c.counter_name,
    c.counter_model, c.counter_period_start, c.account_address, c.gkh_counter_number, c.gkh_unical_number, c.service_name, c.gkh_unit,
    c.current_value_by_rate1, c.current_value_date
  FROM exchange.gkh_flat_counters($1) c WHERE c.gkh_counter_number = '' ORDER BY c.fullnumberformatted, c.counter_number
$$;

-- Импорт показаний ИПУ: the readings of the month of the counters the portal has a number of.
CREATE FUNCTION exchange.get_gkh_account_counter_registration_4import(_month date)
RETURNS TABLE (accountid bigint, servicegroupid bigint, fullnumberformatted text, gkh_unified_account_number text, counter_number text,
  account_address text, gkh_counter_number text, service_name text, current_value_by_rate1 text, current_value_date text)
LANGUAGE sql STABLE AS $$
  SELECT c.accountid, c.servicegroupid, c.fullnumberformatted, c.gkh_unified_account_number, c.counter_number, c.account_address,
    c.gkh_counter_number, c.service_name, c.current_value_by_rate1, c.current_value_date
  FROM exchange.gkh_flat_counters($1) c
  WHERE c.gkh_counter_number <> '' AND c.reading_date >= date_trunc('month', $1)
  ORDER BY c.fullnumberformatted, c.counter_number
$$;

-- Импорт платы: the payments of the month of the accounts with the portal's number.
CREATE FUNCTION exchange.get_gkh_account_payment(_month date)
RETURNS TABLE (accountid bigint, servicegroupid bigint, fullnumberformatted text, gkh_unified_account_number text,
  gkh_unified_account_number_with_service text, gkh_payment_row_number bigint, payment_month text, payment_amount numeric,
  payment_date text)
LANGUAGE sql STABLE AS $$
  SELECT p.accountid, p.servicegroupid, g.fullnumberformatted, g.gkh_unified_account_number, g.gkh_unified_account_number_with_service,
    row_number() OVER (ORDER BY p.date, p.transactiongroupid), to_char(p.chargeperiod, 'MM.YYYY'), p.amount, to_char(p.date, 'DD.MM.YYYY')
  FROM (SELECT t.accountid, t.servicegroupid, t.transactiongroupid, g.date, g.chargeperiod, sum(t.amount) AS amount
        FROM bank.transactions t JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
        WHERE t.transactiontypeid = 3 AND t.scopeid = 1 AND g.date >= date_trunc('month', $1) AND g.date < date_trunc('month', $1) + interval '1 month'
        GROUP BY 1, 2, 3, 4, 5) p
    JOIN exchange.gkh_accounts($1) g ON g.accountid = p.accountid AND g.servicegroupid = p.servicegroupid
  WHERE g.gkh_unified_account_number <> ''
$$;

-- Keeps the portal's answers of a result file, each row "key;…;answer" given as its fields; how many were kept.
CREATE FUNCTION exchange.save_gkh_results(p_kind text, p_rows text[], p_key integer, p_detail integer)
RETURNS integer LANGUAGE sql AS $$
  WITH r AS (
    INSERT INTO exchange.gkh_results (kind, key, detail, result)
    SELECT $1, trim(f[$3]), coalesce(trim(f[$4]), ''), coalesce(trim(f[cardinality(f)]), '')
    FROM unnest($2) x CROSS JOIN LATERAL string_to_array(x, ';') f
    WHERE coalesce(trim(f[$3]), '') <> ''
    RETURNING 1)
  SELECT count(*)::integer FROM r
$$;

-- Each row "номер лицевого;ЕЛС;ЕЛС с услугой;результат": the accounts of the numbers get the portal's numbers given.
CREATE FUNCTION exchange.save_result_4gkh_unified_account_number_create(_data text[])
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  kept integer := exchange.save_gkh_results('account', _data, 1, 2);
  numbered integer;
BEGIN
  WITH r AS (
    SELECT DISTINCT ON (n.accountid) n.accountid, upper(coalesce(nullif(trim(f[2]), ''), split_part(trim(f[3]), '-', 1))) AS gkh
    FROM unnest(_data) x CROSS JOIN LATERAL string_to_array(x, ';') f
      JOIN public.account_full_numbers n ON n.fullnumber = lpad(regexp_replace(coalesce(f[1], ''), '\D', '', 'g'), 12, '0')
    WHERE coalesce(nullif(trim(f[2]), ''), trim(f[3])) <> '' AND regexp_replace(coalesce(f[1], ''), '\D', '', 'g') <> ''),
  u AS (UPDATE public.accounts a SET gkh_unified_account_number = r.gkh FROM r WHERE a.accountid = r.accountid RETURNING 1)
  SELECT count(*) INTO numbered FROM u;
  RETURN format('Сохранено результатов: %s, присвоено номеров ЕЛС: %s', kept, numbered);
END
$$;

-- Each row "номер ПД;месяц;результат".
CREATE FUNCTION exchange.save_result_4gkh_account_charge(_data text[])
RETURNS text LANGUAGE sql AS $$ SELECT format('Сохранено результатов: %s', exchange.save_gkh_results('charge', $1, 1, 2)) $$;

-- Each row "номер ПД;услуга;результат".
CREATE FUNCTION exchange.save_result_4gkh_account_charge_service(_data text[])
RETURNS text LANGUAGE sql AS $$ SELECT format('Сохранено результатов: %s', exchange.save_gkh_results('charge_service', $1, 1, 2)) $$;

-- Each row "номер лицевого;ЕЛС;номер ИПУ в ГИС;заводской номер;результат": the counters of the accounts and numbers get
-- the portal's numbers given.
CREATE FUNCTION exchange.save_result_4gkh_account_counter(_data text[])
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  kept integer := exchange.save_gkh_results('counter', _data, 4, 3);
  numbered integer;
BEGIN
  WITH r AS (
    SELECT DISTINCT ON (c.counterid) c.counterid, trim(f[3]) AS gkh
    FROM unnest(_data) x CROSS JOIN LATERAL string_to_array(x, ';') f
      JOIN public.account_full_numbers n ON n.fullnumber = lpad(regexp_replace(coalesce(f[1], ''), '\D', '', 'g'), 12, '0')
      JOIN public.counters c ON c.accountid = n.accountid AND c.number = trim(f[4])
    WHERE coalesce(trim(f[3]), '') <> '' AND regexp_replace(coalesce(f[1], ''), '\D', '', 'g') <> ''),
  u AS (INSERT INTO exchange.gkh_counters (counterid, gkh_counter_number) SELECT r.counterid, r.gkh FROM r
        ON CONFLICT (counterid) DO UPDATE SET gkh_counter_number = excluded.gkh_counter_number, version = localtimestamp RETURNING 1)
  SELECT count(*) INTO numbered FROM u;
  RETURN format('Сохранено результатов: %s, присвоено номеров ИПУ: %s', kept, numbered);
END
$$;

-- Each row "номер ИПУ в ГИС;дата показания;результат".
CREATE FUNCTION exchange.save_result_4gkh_account_counter_registration(_data text[])
RETURNS text LANGUAGE sql AS $$ SELECT format('Сохранено результатов: %s', exchange.save_gkh_results('counter_registration', $1, 1, 2)) $$;
