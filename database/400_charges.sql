-- The charges of the accounts' services per month, their registers, the recalculations of charged months and the
-- recalculation acts by a factor (BillingCenterModule's CalculationService, RecalculationService and RegisterService, read through
-- Infrastructure.Interface's ChargeRegister, TransactionRegister, RecalculationRegisterDetails and RecalculationAct). A charge is the
-- service's volume (from the counters' readings, the quota and the number of people, or the square) times its rate.
-- A month up to the heat region's last charge date (settings.heat_regions.last_charge_date) is closed: its charges
-- are neither made again nor deleted; a change that reaches into it is booked as a recalculation in an open month.
-- Arguments arrive by position.
CREATE SCHEMA IF NOT EXISTS registers;
CREATE SCHEMA IF NOT EXISTS calculations;
CREATE SCHEMA IF NOT EXISTS recalculations;
CREATE SCHEMA IF NOT EXISTS reports;

-- The kinds of registers (Infrastructure.Interface's TransactionRegisterType names 1 to 4).
CREATE TABLE registers.transaction_register_types (
  transactionregistertypeid bigint PRIMARY KEY,
  name text NOT NULL,
  description text NOT NULL DEFAULT ''
);
INSERT INTO registers.transaction_register_types VALUES
  (1, 'Реестр оплат', ''), (2, 'Реестр перерасчётов', 'Ручные перерасчёты, начисления соцзащиты, перерасчёты по изменениям'),
  (3, 'Реестр оплат соцзащиты', ''), (4, 'Реестр начисления пени', ''), (5, 'Реестр начислений', 'Начисления месяца');

-- Every register: of payments, charges, recalculations, penalties. A charge, penalty or change register belongs to a
-- heat region.
CREATE TABLE registers.transaction_registers (
  transactionregisterid bigserial PRIMARY KEY,
  transactionregistertypeid bigint NOT NULL REFERENCES registers.transaction_register_types,
  number integer NOT NULL DEFAULT 0,
  date date NOT NULL,
  note text NOT NULL DEFAULT '',
  sourceid bigint REFERENCES settings.heat_regions,
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now()
);

-- A register of charges (type 5): the month and the heat region's top address it is made for.
CREATE TABLE registers.charge_registers (
  transactionregisterid bigint PRIMARY KEY REFERENCES registers.transaction_registers ON DELETE CASCADE,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL,
  addressobjectid text NOT NULL REFERENCES public.address_objects
);

-- The number of the act that a charge register's service is handed over with.
CREATE TABLE registers.charge_register_acts (
  transactionregisterid bigint NOT NULL REFERENCES registers.charge_registers ON DELETE CASCADE,
  serviceid bigint NOT NULL REFERENCES public.services,
  act_number text NOT NULL,
  PRIMARY KEY (transactionregisterid, serviceid)
);

-- The kinds of recalculations (ids of Infrastructure.Interface's RecalculationTypeValue); those editable by hand are the ones the
-- registers' screen may delete.
CREATE TABLE registers.recalculation_types (
  recalculationtypeid bigint PRIMARY KEY,
  name text NOT NULL,
  ismanualeditable boolean NOT NULL DEFAULT false
);
INSERT INTO registers.recalculation_types VALUES
  (1, 'Перерасчёт по статусу услуги', false), (2, 'Перерасчёт по изменению регистрации', false),
  (3, 'Перерасчёт по изменению площади', false), (4, 'Перерасчёт по показаниям счётчика', false),
  (5, 'Перерасчёт по изменению типа норматива', false), (6, 'Перерасчёт по изменению тарифа', false),
  (7, 'Перерасчёт по коэффициенту', false), (8, 'Перерасчёт по льготе', false), (9, 'Ручной перерасчёт', true),
  (10, 'Перерасчёт для добавления оплат', true), (11, 'Начисления соцзащиты', true), (12, 'Списание', false),
  (13, 'Корректировка', false), (14, 'Начисление ОДН', false), (15, 'Перенос на забалансовый учёт', true),
  (16, 'Списание с забалансового учёта', true), (17, 'Перерасчёт по изменению норматива', false),
  (18, 'Перенос долга на пеню по долям', true), (19, 'Начисление пени', true), (20, 'Оплата пени', true),
  (21, 'Перерасчёт по показаниям при отключении услуги', false), (31, 'Удаление среднего по счётчику', true),
  (36, 'Списание кредита', true);

-- The reasons of recalculations (Infrastructure.Interface's RecalculationReason names 1 to 4); those for a factor are offered in the acts.
CREATE TABLE registers.recalculation_reasons (
  recalculationreasonid bigint PRIMARY KEY,
  name text NOT NULL,
  isforfactor boolean NOT NULL DEFAULT false
);
INSERT INTO registers.recalculation_reasons VALUES
  (1, 'Основное', true), (2, 'Перерасчёт прошлых лет', false), (3, 'Списание забалансовой задолженности', false),
  (4, 'Списание кредита', false), (5, 'Некачественное предоставление услуги', true),
  (6, 'Перерыв в предоставлении услуги', true);

-- What a register of recalculations (type 2) adds: its kind, reason and period. A change register (issystem) is
-- written when a change of an account (its service, square, people …) or of an address reaches into charged months;
-- the recalculation of an open month books its differences and notes that month.
CREATE TABLE registers.recalculation_register_details (
  transactionregisterid bigint PRIMARY KEY REFERENCES registers.transaction_registers ON DELETE CASCADE,
  recalculationtypeid bigint NOT NULL REFERENCES registers.recalculation_types,
  recalculationreasonid bigint NOT NULL REFERENCES registers.recalculation_reasons,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL,
  isact boolean NOT NULL DEFAULT false,
  isindividual boolean NOT NULL DEFAULT false,
  issystem boolean NOT NULL DEFAULT false,
  accountid bigint REFERENCES public.accounts,
  addressobjectid text,
  serviceid bigint,
  document_period_id bigint,
  recalculated_month date
);

-- An act of recalculation by a factor: a service at the act's addresses over a period within one month is charged
-- again by the factor (a share of the charge taken back), booked by the recalculation of an open month.
CREATE TABLE registers.recalculation_factor_acts (
  transactionregisterfactorid bigserial PRIMARY KEY,
  number integer NOT NULL,
  registerdate date NOT NULL,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL,
  serviceid bigint NOT NULL REFERENCES public.services,
  recalculationfactor numeric NOT NULL,
  companyobjectid text REFERENCES public.company_objects,
  sourceid bigint REFERENCES settings.heat_regions,
  recalculationreasonid bigint NOT NULL REFERENCES registers.recalculation_reasons,
  note text NOT NULL DEFAULT '',
  utilityid bigint,
  quotatypeid bigint,
  is_reverse_4_year_recalculation boolean NOT NULL DEFAULT false,
  transactionregisterid bigint REFERENCES registers.transaction_registers ON DELETE SET NULL,
  version_factor timestamp NOT NULL DEFAULT now()
);

CREATE TABLE registers.recalculation_factor_act_addresses (
  transactionregisterfactorid bigint NOT NULL REFERENCES registers.recalculation_factor_acts ON DELETE CASCADE,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  PRIMARY KEY (transactionregisterfactorid, addressobjectid)
);

-- The charges (type 1) and the recalculations (type 2) of an account's service per month, with what they were
-- computed from: the volume of the counters, the quota, the people, the square and the rate. A recalculation is
-- booked in an open month (date) for a charged one (target_month).
CREATE TABLE calculations.charges (
  transactionid bigserial PRIMARY KEY,
  transactiontypeid bigint NOT NULL,
  transactionregisterid bigint NOT NULL REFERENCES registers.transaction_registers ON DELETE CASCADE,
  accountid bigint NOT NULL REFERENCES public.accounts,
  serviceid bigint NOT NULL,
  servicegroupid bigint NOT NULL,
  scopeid bigint NOT NULL DEFAULT 1,
  date date NOT NULL,
  target_month date NOT NULL,
  period_start_date date NOT NULL,
  period_end_date date NOT NULL,
  amount numeric(14,2) NOT NULL,
  quotatypeid bigint,
  quota_name text,
  people_number integer,
  square numeric,
  rate numeric,
  quota_quantity numeric,
  quota_increasing_factor numeric,
  quota_quantity_higher numeric,
  volume numeric,
  house_estate_square numeric,
  factor numeric,
  service_quantity numeric,
  cnt_days integer,
  version timestamp NOT NULL DEFAULT now()
);
CREATE INDEX ON calculations.charges (accountid, target_month);
CREATE INDEX ON calculations.charges (transactionregisterid);

-- The accounts at an address (the address or below it), or at the houses of an address group (a company object).
CREATE FUNCTION calculations.accounts_of(p_address text, p_group text)
RETURNS TABLE (accountid bigint) LANGUAGE sql STABLE AS $$
  SELECT a.accountid FROM public.accounts a
  WHERE (coalesce($1, '') <> '' AND (a.addressobjectid = $1 OR starts_with(a.addressobjectid, $1 || ',')))
     OR (coalesce($2, '') <> '' AND EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = $2
           AND current_date BETWEEN l.periodstartdate AND l.periodenddate AND calculations.is_under(a.addressobjectid, l.addressobjectid)))
$$;

-- Whether the address lies at or below the other.
CREATE FUNCTION calculations.is_under(p_address text, p_top text)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT $1 = $2 OR starts_with($1, $2 || ',')
$$;

-- The last charge date of the heat region of an account, an address or an address group (of every region when
-- none is found): the months up to it are closed.
CREATE FUNCTION calculations.last_charge_date(p_accountid bigint, p_address text, p_group text)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT h.last_charge_date FROM settings.heat_regions h WHERE h.sourceid = coalesce(
      (SELECT o.sourceid FROM public.accounts a JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
       WHERE a.accountid = $1),
      (SELECT o.sourceid FROM public.address_objects o WHERE o.addressobjectid = $2),
      (SELECT c.sourceid FROM public.company_objects c WHERE c.companyobjectid = $3))),
    (SELECT max(h.last_charge_date) FROM settings.heat_regions h), DATE '1900-01-01')
$$;

-- The name of the part of an address at the level given (3 the town, 5 the street), or of its house or flat.
CREATE FUNCTION calculations.address_part(p_address text, p_kind text)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT o.part_address FROM public.address_objects o
  WHERE calculations.is_under($1, o.addressobjectid)
    AND CASE $2 WHEN 'town' THEN o.level = 3 WHEN 'street' THEN o.level = 5
          WHEN 'house' THEN o.type IN (123, 126) ELSE o.type = 125 END
  ORDER BY length(o.addressobjectid) DESC LIMIT 1
$$;

-- The heating seasons of an address, the most specific first: those of the company objects its house is linked to,
-- then those of the address or above it.
CREATE FUNCTION calculations.heating_seasons_of(p_address text)
RETURNS TABLE (periodstartdate date, periodenddate date) LANGUAGE sql STABLE AS $$
  SELECT h.periodstartdate, h.periodenddate FROM public.heating_seasons h
  WHERE calculations.is_under($1, h.addressobjectid) OR EXISTS (SELECT 1 FROM public.company_object_address_links l
    WHERE l.companyobjectid = h.companyobjectid AND calculations.is_under($1, l.addressobjectid)
      AND l.periodstartdate <= h.periodenddate AND l.periodenddate >= h.periodstartdate)
  ORDER BY h.companyobjectid IS NULL, length(h.addressobjectid) DESC, h.periodstartdate DESC
$$;

-- The people of an account over a period: those registered at it (types 1, 2) in it, but for those temporarily away
-- (type 3) all of it.
CREATE FUNCTION calculations.people(p_accountid bigint, p_start date, p_end date)
RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT count(DISTINCT g.physicalpersonid)::integer FROM public.registrations g
  WHERE g.accountid = $1 AND g.registrationtypeid IN (1, 2) AND g.periodstartdate <= $3 AND g.periodenddate >= $2
    AND NOT EXISTS (SELECT 1 FROM public.registrations x WHERE x.accountid = $1 AND x.physicalpersonid = g.physicalpersonid
      AND x.registrationtypeid = 3 AND x.periodstartdate <= $2 AND x.periodenddate >= $3)
$$;

-- The charge lines of an account's month as its services, counters, people, square, rates and quotas give them now:
-- one line per period of an active service within the month (its days; heating by a quota within the heating
-- season). The volume: by a one-off quota (type 5) the volumes entered for the account at their own rates; else the
-- consumption its counters' readings of the month give (none is 0 by the quota type 4, "Счетчик"); without readings
-- the quota (210's quota of the account) times the people (a quota per person) or times the square; without a quota
-- the square (a service per m2), or the count of a service by count (natural number, at least 1), else 0. The amount
-- is the volume times the rate of the account's address. The house's common property square is shown beside.
CREATE FUNCTION calculations.compute(p_accountid bigint, p_month date)
RETURNS SETOF calculations.charges LANGUAGE plpgsql STABLE AS $$
DECLARE
  ms date := date_trunc('month', p_month)::date;
  me date := (date_trunc('month', p_month) + interval '1 month - 1 day')::date;
  acc public.accounts;
  sp record;
  s public.services;
  c calculations.charges;
  q public.quotas;
  ds date;
  de date;
  part numeric;
BEGIN
  SELECT * INTO acc FROM public.accounts a WHERE a.accountid = p_accountid;
  FOR sp IN
    SELECT p.*, greatest(p.periodstartdate, ms, acc.opened) AS pds, least(p.periodenddate, me, acc.closed) AS pde
    FROM public.account_service_periods p
    WHERE p.accountid = p_accountid AND p.isactive AND NOT p.is_season_off AND p.periodstartdate <= me AND p.periodenddate >= ms
      AND acc.opened <= least(p.periodenddate, me) AND (acc.closed IS NULL OR acc.closed >= greatest(p.periodstartdate, ms))
    ORDER BY p.serviceid, p.periodstartdate
  LOOP
    SELECT * INTO s FROM public.services v WHERE v.service_id = sp.serviceid;
    CONTINUE WHEN NOT s.is_computable;
    ds := sp.pds;
    de := sp.pde;
    IF sp.serviceid = 1 AND sp.quotatypeid NOT IN (3, 4) THEN
      SELECT greatest(ds, h.periodstartdate), least(de, h.periodenddate) INTO ds, de
      FROM calculations.heating_seasons_of(acc.addressobjectid) h WHERE h.periodstartdate <= de AND h.periodenddate >= ds
      LIMIT 1;
      CONTINUE WHEN NOT FOUND;
    END IF;
    c := NULL;
    c.transactiontypeid := 1;
    c.accountid := p_accountid;
    c.serviceid := sp.serviceid;
    c.servicegroupid := sp.servicegroupid;
    c.scopeid := 1;
    c.date := ms;
    c.target_month := ms;
    c.period_start_date := ds;
    c.period_end_date := de;
    c.cnt_days := de - ds + 1;
    part := c.cnt_days::numeric / (me - ms + 1);
    c.quotatypeid := sp.quotatypeid;
    c.quota_name := (SELECT t.name FROM public.quota_types t WHERE t.quotatypeid = sp.quotatypeid);
    c.people_number := calculations.people(p_accountid, ds, de);
    c.square := (SELECT d.square FROM public.account_periods d
      WHERE d.accountid = p_accountid AND d.periodstartdate <= de AND d.periodenddate >= ds
      ORDER BY d.periodstartdate DESC LIMIT 1);
    c.rate := coalesce(public.get_rate_quantity(acc.addressobjectid, sp.serviceid, ds), 0);
    c.house_estate_square := (SELECT h.square_common_estate FROM public.address_house_details h
      WHERE calculations.is_under(acc.addressobjectid, h.addressobjectid) AND ds BETWEEN h.periodstartdate AND h.periodenddate
      ORDER BY length(h.addressobjectid) DESC LIMIT 1);
    c.factor := 1;
    IF sp.quotatypeid = 5 THEN
      SELECT sum(u.value), round(sum(u.value * u.rate), 2) INTO c.volume, c.amount FROM public.service_usage_volumes u
      WHERE u.accountid = p_accountid AND u.serviceid = sp.serviceid AND u.date BETWEEN ds AND de;
      CONTINUE WHEN c.volume IS NULL;
      c.service_quantity := c.volume;
      c.rate := CASE WHEN c.volume <> 0 THEN round(c.amount / c.volume, 4) ELSE c.rate END;
      RETURN NEXT c;
      CONTINUE;
    END IF;
    SELECT * INTO q FROM public.quota_of_account(p_accountid, sp.serviceid, sp.quotatypeid, ds);
    c.quota_quantity := q.quantity;
    c.quota_increasing_factor := nullif(q.increasing_factor, -1);
    c.quota_quantity_higher := nullif(q.quantity_higher, -1);
    c.volume := round((SELECT sum(public.counter_volume(k.counterid, greatest(ds, k.periodstartdate), least(de, k.periodenddate)))
      FROM public.counters k WHERE k.accountid = p_accountid AND k.serviceid = sp.serviceid
        AND k.periodstartdate <= de AND k.periodenddate >= ds), 3);
    IF sp.quotatypeid = 4 THEN
      c.volume := coalesce(c.volume, 0);
    END IF;
    c.service_quantity := round(CASE
      WHEN c.volume IS NOT NULL THEN c.volume
      WHEN q.quantity IS NOT NULL AND s.isquotaperperson THEN q.quantity * c.people_number * part
      WHEN q.quantity IS NOT NULL THEN q.quantity * coalesce(c.square, 0) * part
      WHEN s.service_unit = 'м2' THEN coalesce(c.square, 0) * part
      WHEN sp.natural_number > 0 OR s.service_unit = 'шт.' THEN greatest(sp.natural_number, 1) * part
      ELSE 0 END, 6);
    c.amount := round(c.service_quantity * c.rate * c.factor, 2);
    RETURN NEXT c;
  END LOOP;
END
$$;

-- Books a charge line (its id is new).
CREATE FUNCTION calculations.save(c calculations.charges)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO calculations.charges (transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid, scopeid,
    date, target_month, period_start_date, period_end_date, amount, quotatypeid, quota_name, people_number, square, rate,
    quota_quantity, quota_increasing_factor, quota_quantity_higher, volume, house_estate_square, factor,
    service_quantity, cnt_days)
  VALUES ($1.transactiontypeid, $1.transactionregisterid, $1.accountid, $1.serviceid, $1.servicegroupid, $1.scopeid,
    $1.date, $1.target_month, $1.period_start_date, $1.period_end_date, $1.amount, $1.quotatypeid, $1.quota_name,
    $1.people_number, $1.square, $1.rate, $1.quota_quantity, $1.quota_increasing_factor,
    $1.quota_quantity_higher, $1.volume, $1.house_estate_square, $1.factor, $1.service_quantity, $1.cnt_days)
$$;

-- The heat region of an account, an address or an address group.
CREATE FUNCTION calculations.source_of(p_accountid bigint, p_address text, p_group text)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT o.sourceid FROM public.accounts a JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
     WHERE a.accountid = $1),
    (SELECT o.sourceid FROM public.address_objects o WHERE o.addressobjectid = $2),
    (SELECT c.sourceid FROM public.company_objects c WHERE c.companyobjectid = $3))
$$;

-- The next number of a register of the type.
CREATE FUNCTION registers.getnexttransactionregisternumber(_transactionregistertypeid bigint)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(max(r.number), 0) + 1 FROM registers.transaction_registers r WHERE r.transactionregistertypeid = $1
$$;

-- A change register: written by the areas whose records are changes (an account's services and squares, its
-- registrations, rates, quotas, counters and readings) when the change starts in a charged month of the account's
-- (or the address's) heat region; its id goes into the changed record. NULL when the change starts in an open month.
CREATE FUNCTION registers.add_change_register(p_recalculationtypeid bigint, p_accountid bigint, p_addressobjectid text,
  p_serviceid bigint, p_periodstart date, p_periodend date, p_note text, p_document_period_id bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  lcd date := calculations.last_charge_date(p_accountid, p_addressobjectid, NULL);
  id bigint;
BEGIN
  IF p_periodstart > lcd THEN
    RETURN NULL;
  END IF;
  INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note, sourceid)
  VALUES (2, registers.getnexttransactionregisternumber(2), greatest(current_date, lcd + 1), coalesce(p_note, ''),
    calculations.source_of(p_accountid, p_addressobjectid, NULL))
  RETURNING transactionregisterid INTO id;
  INSERT INTO registers.recalculation_register_details (transactionregisterid, recalculationtypeid, recalculationreasonid,
    periodstartdate, periodenddate, issystem, isindividual, accountid, addressobjectid, serviceid, document_period_id)
  VALUES (id, p_recalculationtypeid, 1, p_periodstart, least(p_periodend, lcd), true, p_accountid IS NOT NULL,
    p_accountid, p_addressobjectid, p_serviceid, nullif(p_document_period_id, -1));
  RETURN id;
END
$$;

-- Cuts the periods of a table's rows of one key that overlap [start, end], so that a new row may take that span: a
-- row reaching over both ends is split, one reaching over an end is shortened, one within the span is deleted.
-- p_key is the condition on the rows' key (e.g. 'accountid = 1 AND serviceid = 3'), p_id the table's id column.
CREATE FUNCTION calculations.free_period(p_table text, p_id text, p_key text, p_start date, p_end date)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  cols text := (SELECT string_agg(quote_ident(a.attname), ', ') FROM pg_attribute a
    WHERE a.attrelid = p_table::regclass AND a.attnum > 0 AND NOT a.attisdropped AND a.attname NOT IN (p_id, 'periodstartdate'));
BEGIN
  EXECUTE format('INSERT INTO %s (%s, periodstartdate) SELECT %s, $2 + 1 FROM %s t WHERE %s AND t.periodstartdate < $1 AND t.periodenddate > $2',
    p_table, cols, cols, p_table, p_key) USING p_start, p_end;
  EXECUTE format('UPDATE %s t SET periodenddate = $1 - 1 WHERE %s AND t.periodstartdate < $1 AND t.periodenddate >= $1',
    p_table, p_key) USING p_start, p_end;
  EXECUTE format('UPDATE %s t SET periodstartdate = $2 + 1 WHERE %s AND t.periodstartdate >= $1 AND t.periodstartdate <= $2 AND t.periodenddate > $2',
    p_table, p_key) USING p_start, p_end;
  EXECUTE format('DELETE FROM %s t WHERE %s AND t.periodstartdate >= $1 AND t.periodenddate <= $2', p_table, p_key)
    USING p_start, p_end;
END
$$;

-- The registers of charges: one (of the id) or all (-1), the newest first.
CREATE FUNCTION registers.get_charge_registers(_id bigint)
RETURNS TABLE (transactionregisterid bigint, number integer, date date, note text, version timestamp,
  periodstartdate date, periodenddate date, addressobjectid text, address_text text, recalculationtransactionregisterid bigint)
LANGUAGE sql STABLE AS $$
  SELECT r.transactionregisterid, r.number, r.date, r.note, r.version, c.periodstartdate, c.periodenddate,
    c.addressobjectid, c.addressobjectid, NULL::bigint
  FROM registers.transaction_registers r JOIN registers.charge_registers c ON c.transactionregisterid = r.transactionregisterid
  WHERE $1 = -1 OR r.transactionregisterid = $1
  ORDER BY c.periodstartdate DESC, r.number DESC
$$;

-- A new register of charges for a month of a heat region (its top address); the month must be open.
CREATE FUNCTION registers.addchargeregister(_periodstart date, _periodend date, _address text, _datecreate date,
  _number integer, _note text)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  id bigint;
  lcd date := calculations.last_charge_date(NULL, _address, NULL);
BEGIN
  IF _periodstart <= lcd THEN
    RAISE EXCEPTION 'Месяц % закрыт: последнее начисление %', to_char(_periodstart, 'MM.YYYY'), to_char(lcd, 'DD.MM.YYYY');
  END IF;
  INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note, sourceid)
  VALUES (5, _number, _datecreate, coalesce(_note, ''), calculations.source_of(NULL, _address, NULL))
  RETURNING transactionregisterid INTO id;
  INSERT INTO registers.charge_registers VALUES (id, _periodstart, _periodend, _address);
  RETURN id;
END
$$;

-- The services charged in a register, with their act numbers.
CREATE FUNCTION registers.get_charge_register_services(_transactionregisterid bigint)
RETURNS TABLE (serviceid bigint, act_number text) LANGUAGE sql STABLE AS $$
  SELECT s.serviceid, coalesce(a.act_number, '')
  FROM (SELECT DISTINCT c.serviceid FROM calculations.charges c WHERE c.transactionregisterid = $1) s
    LEFT JOIN registers.charge_register_acts a ON a.transactionregisterid = $1 AND a.serviceid = s.serviceid
  ORDER BY s.serviceid
$$;

-- Sets (or, empty, clears) the act number of a register's service; '' when done.
CREATE FUNCTION registers.save_actnumber_chargeregister(_transactionregisterid bigint, _serviceid bigint, _number text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM registers.charge_register_acts a WHERE a.transactionregisterid = $1 AND a.serviceid = $2;
  IF trim(coalesce($3, '')) <> '' THEN
    INSERT INTO registers.charge_register_acts VALUES ($1, $2, trim($3));
  END IF;
  RETURN '';
END
$$;

-- Clears the act numbers of all a register's services.
CREATE FUNCTION registers.delete_actnumber_chargeregister(_id bigint)
RETURNS text LANGUAGE sql AS $$
  DELETE FROM registers.charge_register_acts a WHERE a.transactionregisterid = $1;
  SELECT ''
$$;

-- Whether charges are being made by another user right now: their message, or '' (a charge holds the lock while
-- it runs).
CREATE FUNCTION calculations.get_is_current_charge(_address text, _address_group text)
RETURNS text LANGUAGE sql AS $$
  SELECT CASE WHEN pg_try_advisory_xact_lock(hashtext('calculations.charge')) THEN ''
    ELSE 'Сейчас идёт начисление другим пользователем, повторите позже' END
$$;

-- Makes the charges of a register's month for the accounts of an address or an address group (only the electricity
-- services, if asked) again from their data: '' when done, else why not. A closed month is refused.
CREATE FUNCTION calculations.add_charge(_transactionregisterid bigint, _address text, _address_group text,
  _only_electro boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  reg registers.charge_registers;
  lcd date;
  acc bigint;
  line calculations.charges;
BEGIN
  PERFORM pg_advisory_xact_lock(hashtext('calculations.charge'));
  SELECT * INTO reg FROM registers.charge_registers c WHERE c.transactionregisterid = _transactionregisterid;
  IF NOT FOUND THEN
    RETURN 'Реестр начислений не найден';
  END IF;
  lcd := calculations.last_charge_date(NULL, reg.addressobjectid, NULL);
  IF reg.periodstartdate <= lcd THEN
    RETURN format('Месяц %s закрыт: последнее начисление %s', to_char(reg.periodstartdate, 'MM.YYYY'), to_char(lcd, 'DD.MM.YYYY'));
  END IF;
  FOR acc IN SELECT f.accountid FROM calculations.accounts_of(_address, _address_group) f
    JOIN public.accounts a ON a.accountid = f.accountid WHERE calculations.is_under(a.addressobjectid, reg.addressobjectid)
  LOOP
    DELETE FROM calculations.charges c USING public.services s
    WHERE c.accountid = acc AND c.transactiontypeid = 1 AND c.date = reg.periodstartdate AND s.service_id = c.serviceid
      AND (NOT _only_electro OR s.is_electro);
    FOR line IN SELECT * FROM calculations.compute(acc, reg.periodstartdate) c
      WHERE NOT _only_electro OR (SELECT s.is_electro FROM public.services s WHERE s.service_id = c.serviceid)
    LOOP
      line.transactionregisterid := _transactionregisterid;
      PERFORM calculations.save(line);
    END LOOP;
  END LOOP;
  RETURN '';
END
$$;

-- The charges of the accounts of an address or an address group over the period (only electricity, if asked), as
-- the charges screen lists them.
CREATE FUNCTION calculations.getcalculations(_periodstart date, _periodend date, _address text, _address_group text,
  _only_electro boolean)
RETURNS TABLE (accountid bigint, accountnumber text, poselenie text, street text, house text, flat text,
  servicename text, quotaname text, transactionamount numeric, peoplenumber integer, square numeric, rate_with_vat numeric,
  quotaquantity numeric, quotaincreasingfactor numeric, quotaquantityhigher numeric, volume numeric,
  house_estate_square numeric, amount numeric, factor numeric, servicequantity numeric, cntdays integer, servicegroupname text)
LANGUAGE sql STABLE AS $$
  SELECT c.accountid, n.fullnumberformatted, calculations.address_part(a.addressobjectid, 'town'),
    calculations.address_part(a.addressobjectid, 'street'), calculations.address_part(a.addressobjectid, 'house'),
    calculations.address_part(a.addressobjectid, 'flat'), s.name, c.quota_name, c.amount, c.people_number, c.square,
    c.rate, c.quota_quantity, c.quota_increasing_factor, c.quota_quantity_higher, c.volume, c.house_estate_square,
    round(c.service_quantity * c.rate, 2), c.factor, c.service_quantity, c.cnt_days, g.name
  FROM calculations.charges c
    JOIN public.accounts a ON a.accountid = c.accountid
    JOIN public.services s ON s.service_id = c.serviceid
    LEFT JOIN settings.service_groups g ON g.servicegroupid = c.servicegroupid
    LEFT JOIN public.account_full_numbers_of(ARRAY[c.accountid]) n ON n.servicegroupid = c.servicegroupid
  WHERE c.transactiontypeid = 1 AND c.date BETWEEN date_trunc('month', $1) AND $2
    AND c.accountid IN (SELECT f.accountid FROM calculations.accounts_of($3, $4) f)
    AND (NOT $5 OR s.is_electro)
  ORDER BY a.addressobjectid, c.accountid, s.name, c.period_start_date
$$;

-- Deletes the recalculations booked in a month for the accounts (of the electricity services only, if asked): the
-- changes and acts they came from wait for the next recalculation again.
CREATE FUNCTION calculations.drop_recalculations(p_accounts bigint[], p_month date, p_only_electro boolean)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM calculations.charges c USING public.services s
  WHERE c.transactiontypeid = 2 AND c.date = date_trunc('month', $2) AND c.accountid = ANY ($1)
    AND s.service_id = c.serviceid AND (NOT $3 OR s.is_electro);
  UPDATE registers.recalculation_register_details d SET recalculated_month = NULL
  WHERE d.recalculated_month = date_trunc('month', $2) AND (d.accountid = ANY ($1)
    OR d.accountid IS NULL AND EXISTS (SELECT 1 FROM public.accounts a WHERE a.accountid = ANY ($1)
      AND calculations.is_under(a.addressobjectid, d.addressobjectid)));
$$;

-- Deletes the charges of a register's month and the recalculations booked in it for the accounts of an address or
-- an address group: '' when done, else why not. A closed month is refused.
CREATE FUNCTION calculations.delete_charge_and_recalculation(_transactionregisterid bigint, _address text,
  _address_group text, _only_electro boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  reg registers.charge_registers;
  lcd date;
  accs bigint[];
BEGIN
  SELECT * INTO reg FROM registers.charge_registers c WHERE c.transactionregisterid = _transactionregisterid;
  IF NOT FOUND THEN
    RETURN 'Реестр начислений не найден';
  END IF;
  lcd := calculations.last_charge_date(NULL, reg.addressobjectid, NULL);
  IF reg.periodstartdate <= lcd THEN
    RETURN format('Месяц %s закрыт: последнее начисление %s', to_char(reg.periodstartdate, 'MM.YYYY'), to_char(lcd, 'DD.MM.YYYY'));
  END IF;
  accs := ARRAY(SELECT f.accountid FROM calculations.accounts_of(_address, _address_group) f);
  DELETE FROM calculations.charges c USING public.services s
  WHERE c.transactionregisterid = _transactionregisterid AND c.transactiontypeid = 1 AND c.accountid = ANY (accs)
    AND s.service_id = c.serviceid AND (NOT _only_electro OR s.is_electro);
  PERFORM calculations.drop_recalculations(accs, reg.periodstartdate, _only_electro);
  RETURN '';
END
$$;

-- The houses of the accounts of an address or an address group.
CREATE FUNCTION calculations.houses_of(p_address text, p_group text)
RETURNS TABLE (addressobjectid text) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT h.addressobjectid FROM calculations.accounts_of($1, $2) f
    JOIN public.accounts a ON a.accountid = f.accountid
    JOIN public.address_objects h ON h.type IN (123, 126) AND calculations.is_under(a.addressobjectid, h.addressobjectid)
$$;

-- The house counters (ОДПУ) of the houses of an address or a group in use in the month, with their readings of it.
CREATE FUNCTION calculations.house_counters_of(p_address text, p_group text, p_month date)
RETURNS TABLE (address text, service text, serviceid bigint, readings bigint) LANGUAGE sql STABLE AS $$
  SELECT h.addressobjectid, s.name, k.serviceid, (SELECT count(*) FROM public.counter_registrations g
    WHERE g.counterid = k.counterid AND NOT g.is_initial AND date_trunc('month', g.date) = date_trunc('month', $3))
  FROM public.counters k JOIN public.house_services h ON h.houseserviceid = k.houseserviceid
    JOIN public.services s ON s.service_id = k.serviceid
  WHERE h.addressobjectid IN (SELECT x.addressobjectid FROM calculations.houses_of($1, $2) x)
    AND k.periodstartdate <= (date_trunc('month', $3) + interval '1 month - 1 day') AND k.periodenddate >= date_trunc('month', $3)
  ORDER BY 1, 2
$$;

-- Houses with a house counter without a reading of the month to charge.
CREATE FUNCTION calculations.validate_opu_registration_empty(_address text, _address_group text, _month date)
RETURNS TABLE (address text, service text) LANGUAGE sql STABLE AS $$
  SELECT k.address, k.service FROM calculations.house_counters_of($1, $2, $3) k WHERE k.readings = 0
$$;

-- Houses with a house counter read more than once in the month to charge.
CREATE FUNCTION calculations.validate_opu_registration_spare(_address text, _address_group text, _month date)
RETURNS TABLE (address text, service text) LANGUAGE sql STABLE AS $$
  SELECT k.address, k.service FROM calculations.house_counters_of($1, $2, $3) k WHERE k.readings > 1
$$;

-- Houses whose calculated heating quota (type 14, made from the house counter's readings) of the month was set by a
-- change whose recalculation is already booked: that recalculation must be deleted before the month is charged again.
CREATE FUNCTION calculations.validate_calculated_quota_recalculation_link(_address text, _address_group text, _month date)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT q.addressobjectid FROM public.quotas q
  WHERE q.serviceid = 1 AND q.quotatypeid = 14 AND q.addressobjectid IN (SELECT h.addressobjectid FROM calculations.houses_of($1, $2) h)
    AND q.periodstartdate <= (date_trunc('month', $3) + interval '1 month - 1 day') AND q.periodenddate >= date_trunc('month', $3)
    AND EXISTS (SELECT 1 FROM calculations.charges c WHERE c.transactionregisterid = q.transactionregisterid)
  ORDER BY 1
$$;

-- Houses with a heating house counter but no heating season of the current heating year (one begun within the year
-- up to the end of the month to charge).
CREATE FUNCTION calculations.validate_calculated_heating_season(_address text, _address_group text, _month date)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT k.address FROM calculations.house_counters_of($1, $2, $3) k
  WHERE k.serviceid = 1 AND NOT EXISTS (SELECT 1 FROM calculations.heating_seasons_of(k.address) h
    WHERE h.periodstartdate BETWEEN date_trunc('month', $3) - interval '11 months' AND date_trunc('month', $3) + interval '1 month - 1 day')
  ORDER BY 1
$$;

-- Books in an open month the difference between an account's charge of a charged month as its data gives it now and
-- what was booked for that month (its charge and recalculations, acts by a factor aside), per service (of the one
-- given, or all), into the change register.
CREATE FUNCTION recalculations.book(p_accountid bigint, p_target date, p_month date, p_register bigint, p_serviceid bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  svc bigint;
  line calculations.charges;
  lines calculations.charges[];
  booked numeric;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM calculations.charges c WHERE c.accountid = p_accountid AND c.transactiontypeid = 1
      AND c.target_month = p_target) THEN
    RETURN;
  END IF;
  lines := ARRAY(SELECT c FROM calculations.compute(p_accountid, p_target) c WHERE p_serviceid IS NULL OR c.serviceid = p_serviceid);
  FOR svc IN SELECT l.serviceid FROM unnest(lines) l
    UNION SELECT c.serviceid FROM calculations.charges c WHERE c.accountid = p_accountid AND c.target_month = p_target
      AND c.scopeid = 1 AND (p_serviceid IS NULL OR c.serviceid = p_serviceid)
  LOOP
    booked := (SELECT coalesce(sum(c.amount), 0) FROM calculations.charges c WHERE c.accountid = p_accountid
      AND c.target_month = p_target AND c.serviceid = svc AND c.scopeid = 1 AND NOT EXISTS (SELECT 1
        FROM registers.recalculation_register_details d WHERE d.transactionregisterid = c.transactionregisterid AND d.isact));
    SELECT * INTO line FROM unnest(lines) l WHERE l.serviceid = svc ORDER BY l.period_start_date DESC LIMIT 1;
    IF NOT FOUND THEN
      line := NULL;
      line.serviceid := svc;
      line.accountid := p_accountid;
      line.scopeid := 1;
      line.servicegroupid := (SELECT c.servicegroupid FROM calculations.charges c WHERE c.accountid = p_accountid
        AND c.target_month = p_target AND c.serviceid = svc LIMIT 1);
      line.target_month := p_target;
      line.period_start_date := p_target;
      line.period_end_date := (p_target + interval '1 month - 1 day')::date;
      line.cnt_days := 0;
    END IF;
    line.amount := (SELECT coalesce(sum(l.amount), 0) FROM unnest(lines) l WHERE l.serviceid = svc) - booked;
    CONTINUE WHEN line.amount = 0;
    line.transactiontypeid := 2;
    line.transactionregisterid := p_register;
    line.date := p_month;
    PERFORM calculations.save(line);
  END LOOP;
END
$$;

-- Whether recalculations are being made by another user right now: their message, or ''.
CREATE FUNCTION recalculations.get_is_current_recalculation(_address text, _address_group text)
RETURNS text LANGUAGE sql AS $$
  SELECT CASE WHEN pg_try_advisory_xact_lock(hashtext('recalculations.recalculate')) THEN ''
    ELSE 'Сейчас идут перерасчёты другим пользователем, повторите позже' END
$$;

-- Recalculates, for the accounts of an address or an address group, the charged months that their changes (the
-- change registers) reach into, booking the differences in the open month given; and books the acts by a factor at
-- their addresses that are not yet booked for them: an act takes back the factor's share of the service's charge for
-- the act's days among the days charged. '' when done, else why not. A closed month is refused.
CREATE FUNCTION recalculations.recalculate(_address text, _address_group text, _month date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  mon date := date_trunc('month', _month)::date;
  lcd date := calculations.last_charge_date(NULL, _address, _address_group);
  accs bigint[];
  d record;
  a record;
  t date;
  act registers.recalculation_factor_acts;
  charged numeric;
  days numeric;
  overlap numeric;
  line calculations.charges;
BEGIN
  PERFORM pg_advisory_xact_lock(hashtext('recalculations.recalculate'));
  IF mon <= lcd THEN
    RETURN format('Месяц перерасчётов %s закрыт: последнее начисление %s', to_char(mon, 'MM.YYYY'), to_char(lcd, 'DD.MM.YYYY'));
  END IF;
  accs := ARRAY(SELECT f.accountid FROM calculations.accounts_of(_address, _address_group) f);
  FOR d IN SELECT * FROM registers.recalculation_register_details x
    WHERE x.issystem AND (x.recalculated_month IS NULL OR x.recalculated_month = mon) AND x.periodstartdate <= lcd
      AND (x.accountid = ANY (accs) OR x.accountid IS NULL AND x.addressobjectid IS NOT NULL)
    ORDER BY x.transactionregisterid
  LOOP
    FOR a IN SELECT c.accountid FROM public.accounts c WHERE c.accountid = ANY (accs)
      AND (c.accountid = d.accountid OR d.accountid IS NULL AND calculations.is_under(c.addressobjectid, d.addressobjectid))
    LOOP
      FOR t IN SELECT generate_series(date_trunc('month', d.periodstartdate), least(d.periodenddate, lcd), interval '1 month')::date
      LOOP
        PERFORM recalculations.book(a.accountid, t, mon, d.transactionregisterid, d.serviceid);
      END LOOP;
    END LOOP;
    UPDATE registers.recalculation_register_details x SET recalculated_month = mon
    WHERE x.transactionregisterid = d.transactionregisterid AND (d.accountid IS NOT NULL OR NOT EXISTS (SELECT 1
      FROM public.accounts c WHERE calculations.is_under(c.addressobjectid, d.addressobjectid) AND c.accountid <> ALL (accs)));
  END LOOP;
  FOR act IN SELECT * FROM registers.recalculation_factor_acts x WHERE x.registerdate < mon + interval '1 month'
    AND x.periodstartdate < mon + interval '1 month'
  LOOP
    t := date_trunc('month', act.periodstartdate)::date;
    FOR a IN SELECT c.accountid FROM public.accounts c WHERE c.accountid = ANY (accs)
      AND EXISTS (SELECT 1 FROM registers.recalculation_factor_act_addresses x
        WHERE x.transactionregisterfactorid = act.transactionregisterfactorid AND calculations.is_under(c.addressobjectid, x.addressobjectid))
      AND NOT EXISTS (SELECT 1 FROM calculations.charges x WHERE x.transactionregisterid = act.transactionregisterid AND x.accountid = c.accountid)
      AND (act.quotatypeid IS NULL OR EXISTS (SELECT 1 FROM public.account_service_periods p WHERE p.accountid = c.accountid
        AND p.serviceid = act.serviceid AND p.quotatypeid = act.quotatypeid AND p.periodstartdate <= act.periodenddate
        AND p.periodenddate >= act.periodstartdate))
    LOOP
      SELECT * INTO line FROM calculations.charges x WHERE x.accountid = a.accountid AND x.transactiontypeid = 1
        AND x.target_month = t AND x.serviceid = act.serviceid ORDER BY x.period_start_date DESC LIMIT 1;
      CONTINUE WHEN NOT FOUND;
      SELECT sum(x.amount), sum(x.cnt_days), sum(greatest(0, least(x.period_end_date, act.periodenddate)
          - greatest(x.period_start_date, act.periodstartdate) + 1))
      INTO charged, days, overlap FROM calculations.charges x WHERE x.accountid = a.accountid
        AND x.transactiontypeid = 1 AND x.target_month = t AND x.serviceid = act.serviceid;
      IF act.transactionregisterid IS NULL THEN
        INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note, sourceid)
        VALUES (2, act.number, act.registerdate, act.note, act.sourceid) RETURNING transactionregisterid INTO act.transactionregisterid;
        INSERT INTO registers.recalculation_register_details (transactionregisterid, recalculationtypeid, recalculationreasonid,
          periodstartdate, periodenddate, isact)
        VALUES (act.transactionregisterid, 7, act.recalculationreasonid, act.periodstartdate, act.periodenddate, true);
        UPDATE registers.recalculation_factor_acts x SET transactionregisterid = act.transactionregisterid
        WHERE x.transactionregisterfactorid = act.transactionregisterfactorid;
      END IF;
      line.transactiontypeid := 2;
      line.transactionregisterid := act.transactionregisterid;
      line.date := mon;
      line.period_start_date := act.periodstartdate;
      line.period_end_date := act.periodenddate;
      line.cnt_days := overlap;
      line.factor := act.recalculationfactor;
      line.amount := -round(charged * act.recalculationfactor * overlap / nullif(days, 0), 2);
      CONTINUE WHEN coalesce(line.amount, 0) = 0;
      PERFORM calculations.save(line);
    END LOOP;
  END LOOP;
  RETURN '';
END
$$;

-- The recalculations booked in a month for the accounts of an address or an address group.
CREATE FUNCTION recalculations.getrecalculations(_address text, _address_group text, _month date)
RETURNS TABLE (registerdate date, accountid bigint, fullnumber text, address text, abonentname text, servicename text,
  registerlevel text, generalstartdate date, generalenddate date, amount numeric, periodstartdate date, periodenddate date,
  square numeric, generalsquare numeric, isactive boolean, peoplenumber integer, rate_with_vat numeric,
  quotaquantity numeric, volume numeric, manualfactor numeric, cntdays integer, servicegroupname text)
LANGUAGE sql STABLE AS $$
  SELECT r.date, c.accountid, n.fullnumberformatted, a.addressobjectid,
    (SELECT concat_ws(' ', p.surname, p.name, p.middlename) FROM public.flat_lodgers l
       JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
     WHERE l.accountid = c.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1),
    s.name, t.name, d.periodstartdate, d.periodenddate, c.amount, c.period_start_date, c.period_end_date, c.square,
    c.house_estate_square, c.cnt_days > 0, c.people_number, c.rate, c.quota_quantity, c.volume, c.factor, c.cnt_days, g.name
  FROM calculations.charges c
    JOIN public.accounts a ON a.accountid = c.accountid
    JOIN public.services s ON s.service_id = c.serviceid
    JOIN registers.transaction_registers r ON r.transactionregisterid = c.transactionregisterid
    JOIN registers.recalculation_register_details d ON d.transactionregisterid = c.transactionregisterid
    JOIN registers.recalculation_types t ON t.recalculationtypeid = d.recalculationtypeid
    LEFT JOIN settings.service_groups g ON g.servicegroupid = c.servicegroupid
    LEFT JOIN public.account_full_numbers_of(ARRAY[c.accountid]) n ON n.servicegroupid = c.servicegroupid
  WHERE c.transactiontypeid = 2 AND c.date = date_trunc('month', $3)
    AND c.accountid IN (SELECT f.accountid FROM calculations.accounts_of($1, $2) f)
  ORDER BY a.addressobjectid, c.accountid, s.name, c.target_month, c.transactionid
$$;

-- Deletes the recalculations booked in a month for the accounts of an address or an address group (or the one
-- account given): '' when done, else why not. A closed month is refused.
CREATE FUNCTION recalculations.deletetransactionsforrecalculationbyaddress(_address text, _address_group text,
  _accountid bigint, _month date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  lcd date := calculations.last_charge_date(NULL, _address, _address_group);
BEGIN
  IF date_trunc('month', _month) <= lcd THEN
    RETURN format('Месяц перерасчётов %s закрыт: последнее начисление %s', to_char(_month, 'MM.YYYY'), to_char(lcd, 'DD.MM.YYYY'));
  END IF;
  PERFORM calculations.drop_recalculations(ARRAY(SELECT f.accountid FROM calculations.accounts_of(_address, _address_group) f
    WHERE _accountid < 1 OR f.accountid = _accountid), _month, false);
  RETURN '';
END
$$;

-- The recalculations booked in a month for earlier years, for the accounts of an address or an address group, with
-- the change's comment and document: the report of past years' recalculations and the files it exports.
CREATE FUNCTION reports.get_recalculation_ancient_year(_address text, _address_group text, _month date)
RETURNS TABLE (address text, account_number text, fio text, month_date text, service_name text, amount numeric,
  recalculation_type_name text, change_comment text, document_name text, accountid bigint, servicegroupid bigint,
  document_period_id bigint, file_path text)
LANGUAGE sql STABLE AS $$
  SELECT a.addressobjectid, n.fullnumberformatted,
    (SELECT concat_ws(' ', p.surname, p.name, p.middlename) FROM public.flat_lodgers l
       JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
     WHERE l.accountid = c.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1),
    to_char(c.target_month, 'MM.YYYY'), s.name, c.amount, t.name, r.note, dp.document_name, c.accountid,
    c.servicegroupid, d.document_period_id, dp.file_path
  FROM calculations.charges c
    JOIN public.accounts a ON a.accountid = c.accountid
    JOIN public.services s ON s.service_id = c.serviceid
    JOIN registers.transaction_registers r ON r.transactionregisterid = c.transactionregisterid
    JOIN registers.recalculation_register_details d ON d.transactionregisterid = c.transactionregisterid
    JOIN registers.recalculation_types t ON t.recalculationtypeid = d.recalculationtypeid
    LEFT JOIN contract.document_periods dp ON dp.document_period_id = d.document_period_id
    LEFT JOIN public.account_full_numbers_of(ARRAY[c.accountid]) n ON n.servicegroupid = c.servicegroupid
  WHERE c.transactiontypeid = 2 AND c.date = date_trunc('month', $3)
    AND extract(year FROM c.target_month) < extract(year FROM c.date)
    AND c.accountid IN (SELECT f.accountid FROM calculations.accounts_of($1, $2) f)
  ORDER BY a.addressobjectid, c.target_month, s.name
$$;

-- Every register as Infrastructure.Interface's TransactionRegister reads it: its sum (its charges, recalculations, penalties and the
-- bank's transactions), its address (of a charge register, or of a change's account or address) and heat region.
CREATE TYPE registers.register_row AS (transactionregisterid bigint, transactionregistertypeid bigint, number integer,
  date date, note text, sum_amount numeric, address text, heatregion_name text, event_user text, sourceid bigint);

CREATE FUNCTION registers.register_rows()
RETURNS SETOF registers.register_row LANGUAGE sql STABLE AS $$
  SELECT r.transactionregisterid, r.transactionregistertypeid, r.number, r.date, r.note,
    coalesce((SELECT sum(c.amount) FROM calculations.charges c WHERE c.transactionregisterid = r.transactionregisterid), 0)
      + coalesce((SELECT sum(t.amount) FROM bank.transactions t WHERE t.transactionregisterid = r.transactionregisterid), 0)
      + coalesce((SELECT sum(t.amount) FROM penalty.charge_transactions t WHERE t.transactionregisterid = r.transactionregisterid), 0),
    coalesce(cr.addressobjectid, (SELECT a.addressobjectid FROM public.accounts a WHERE a.accountid = d.accountid),
      d.addressobjectid, ''),
    coalesce(h.heatregion_name, ''), r.event_user, r.sourceid
  FROM registers.transaction_registers r
    LEFT JOIN registers.charge_registers cr ON cr.transactionregisterid = r.transactionregisterid
    LEFT JOIN registers.recalculation_register_details d ON d.transactionregisterid = r.transactionregisterid
    LEFT JOIN settings.heat_regions h ON h.sourceid = r.sourceid
$$;

CREATE FUNCTION registers.gettransactionregister(_id bigint)
RETURNS SETOF registers.register_row LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.register_rows() r WHERE r.transactionregisterid = $1
$$;

-- The registers of a type (the penalty registers' list), the newest first.
CREATE FUNCTION registers.get_registers_by_type(_typeid bigint)
RETURNS SETOF registers.register_row LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.register_rows() r WHERE r.transactionregistertypeid = $1 ORDER BY r.date DESC, r.number DESC
$$;

CREATE FUNCTION registers.add_transaction_register(_transactionregistertypeid bigint, _number integer, _note text, _date date)
RETURNS bigint LANGUAGE sql AS $$
  INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note)
  VALUES ($1, $2, $4, coalesce($3, '')) RETURNING transactionregisterid
$$;

CREATE FUNCTION registers.gettransactionregistertypes()
RETURNS SETOF registers.transaction_register_types LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.transaction_register_types ORDER BY 1
$$;

CREATE FUNCTION registers.gettransactionregistertype(_transactionregistertypeid bigint)
RETURNS SETOF registers.transaction_register_types LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.transaction_register_types t WHERE t.transactionregistertypeid = $1
$$;

CREATE FUNCTION registers.getrecalculationtypes()
RETURNS SETOF registers.recalculation_types LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.recalculation_types ORDER BY 1
$$;

CREATE FUNCTION registers.getrecalculationtype(_recalculationtypeid bigint)
RETURNS SETOF registers.recalculation_types LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.recalculation_types t WHERE t.recalculationtypeid = $1
$$;

-- The reasons of recalculations: the one of the id, or all (0).
CREATE FUNCTION registers.get_recalculationreasons(_recalculationreasonid bigint)
RETURNS SETOF registers.recalculation_reasons LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.recalculation_reasons r WHERE $1 = 0 OR r.recalculationreasonid = $1 ORDER BY 1
$$;

-- Deletes a register of charges (type 5: its month must be open) or of penalties (type 4: not older than the last
-- charge date) with what it booked (090's penalty charges too); its id when done.
CREATE FUNCTION registers.deletechargeregister(_transactionregisterid bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  r registers.transaction_registers;
  lcd date;
BEGIN
  SELECT * INTO r FROM registers.transaction_registers t WHERE t.transactionregisterid = $1;
  IF NOT FOUND OR r.transactionregistertypeid NOT IN (4, 5) THEN
    RAISE EXCEPTION 'Реестр начислений % не найден', $1;
  END IF;
  lcd := calculations.last_charge_date(NULL, NULL, NULL);
  IF r.sourceid IS NOT NULL THEN
    lcd := (SELECT h.last_charge_date FROM settings.heat_regions h WHERE h.sourceid = r.sourceid);
  END IF;
  IF r.transactionregistertypeid = 5 AND (SELECT c.periodstartdate FROM registers.charge_registers c
      WHERE c.transactionregisterid = $1) <= lcd OR r.transactionregistertypeid = 4 AND r.date < lcd THEN
    RAISE EXCEPTION 'Реестр № % закрытого месяца не удаляется: последнее начисление %', r.number, to_char(lcd, 'DD.MM.YYYY');
  END IF;
  IF r.transactionregistertypeid = 4 THEN
    DELETE FROM penalty.charge_transactions t WHERE t.transactionregisterid = $1;
  END IF;
  DELETE FROM registers.transaction_registers t WHERE t.transactionregisterid = $1;
  RETURN $1;
END
$$;

-- The register of charges of the open month in which the account is charged (to charge it again after a change of
-- its readings), else 0.
CREATE FUNCTION registers.get_exists_chargehouse_4account(_accountid bigint)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT c.transactionregisterid FROM calculations.charges c
    JOIN registers.charge_registers r ON r.transactionregisterid = c.transactionregisterid
    WHERE c.accountid = $1 AND c.transactiontypeid = 1 AND r.periodstartdate > calculations.last_charge_date($1, NULL, NULL)
    ORDER BY r.periodstartdate DESC LIMIT 1), 0)
$$;

-- A service of an account over a period (switched on or off, by a quota type): it takes that span from the
-- account's other periods of the service, and, reaching into charged months, writes a change register for their
-- recalculation. Gives the change's comment as it stands.
CREATE FUNCTION registers.add_account_service_period(_sourceid bigint, _accountid bigint, _serviceid bigint,
  _quotatypeid bigint, _houseserviceid bigint, _status boolean, _periodstart date, _periodend date, _comment text,
  _document_period_id bigint, _season_off boolean, _natural_number integer)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  reg bigint;
  source bigint;
BEGIN
  IF _periodend < _periodstart THEN
    RAISE EXCEPTION 'Окончание периода (%) раньше его начала (%)', _periodend, _periodstart;
  END IF;
  reg := registers.add_change_register(1, _accountid, NULL, _serviceid, _periodstart, _periodend, _comment, _document_period_id);
  PERFORM calculations.free_period('public.account_service_periods', 'accountserviceperiodid',
    format('accountid = %s AND serviceid = %s', _accountid, _serviceid), _periodstart, _periodend);
  source := coalesce(nullif(_sourceid, -1), calculations.source_of(_accountid, NULL, NULL));
  INSERT INTO public.account_service_periods (accountid, serviceid, servicegroupid, sourceid, quotatypeid, houseserviceid,
    periodstartdate, periodenddate, isactive, is_season_off, natural_number, change_comment, transactionregisterid,
    document_period_id)
  VALUES (_accountid, _serviceid, public.account_service_group(_accountid, _serviceid, source, _periodstart), source,
    coalesce(_quotatypeid, -1), CASE WHEN _houseserviceid > 0 THEN _houseserviceid END, _periodstart, _periodend, _status,
    coalesce(_season_off, false), coalesce(_natural_number, 0), coalesce(_comment, ''), reg, nullif(_document_period_id, -1));
  RETURN coalesce(_comment, '') || CASE WHEN reg IS NULL THEN ''
    ELSE format(' (перерасчёт с %s, реестр %s)', to_char(_periodstart, 'DD.MM.YYYY'), reg) END;
END
$$;

-- Ends an account's service period; ended within charged months, the months cut off are recalculated.
CREATE FUNCTION registers.close_account_service_period(_id bigint, _document_period_id bigint, _periodend date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  p public.account_service_periods;
BEGIN
  SELECT * INTO p FROM public.account_service_periods s WHERE s.accountserviceperiodid = _id;
  IF NOT FOUND OR _periodend < p.periodstartdate THEN
    RETURN 'Период услуги не найден или закрывается раньше его начала';
  END IF;
  UPDATE public.account_service_periods s SET periodenddate = _periodend, service_close_document_period_id = nullif(_document_period_id, -1),
    transactionregisterid = coalesce(CASE WHEN _periodend < p.periodenddate THEN registers.add_change_register(1, p.accountid,
      NULL, p.serviceid, _periodend + 1, p.periodenddate, p.change_comment, _document_period_id) END, s.transactionregisterid)
  WHERE s.accountserviceperiodid = _id;
  RETURN '';
END
$$;

-- An account's square over a period: it takes that span from the account's other squares, and, reaching into charged
-- months, writes a change register for their recalculation. '' when done, else why not.
CREATE FUNCTION registers.addrecalculationbysquare(_accountid bigint, _periodstart date, _periodend date, _square numeric,
  _livingsquare numeric, _note text, _document_period_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  reg bigint;
BEGIN
  IF _periodend < _periodstart THEN
    RETURN format('Окончание периода (%s) раньше его начала (%s)', to_char(_periodend, 'DD.MM.YYYY'), to_char(_periodstart, 'DD.MM.YYYY'));
  END IF;
  reg := registers.add_change_register(3, _accountid, NULL, NULL, _periodstart, _periodend, _note, _document_period_id);
  PERFORM calculations.free_period('public.account_periods', 'accountperiodid', format('accountid = %s', _accountid),
    _periodstart, _periodend);
  INSERT INTO public.account_periods (accountid, square, livingsquare, periodstartdate, periodenddate, transactionregisterid,
    note, document_period_id)
  VALUES (_accountid, _square, _livingsquare, _periodstart, _periodend, reg, coalesce(_note, ''), nullif(_document_period_id, -1));
  RETURN '';
END
$$;

-- A new register of recalculations by hand (of a type and reason, over a period): its id. Its date must be open.
CREATE FUNCTION registers.addrecalculationmanualregister(_recalculationtypeid bigint, _recalculationreasonid bigint,
  _number integer, _date date, _periodstart date, _periodend date, _note text)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  id bigint;
  lcd date := calculations.last_charge_date(NULL, NULL, NULL);
BEGIN
  IF _date <= lcd THEN
    RAISE EXCEPTION 'Дата реестра % не позже даты последнего начисления %', to_char(_date, 'DD.MM.YYYY'), to_char(lcd, 'DD.MM.YYYY');
  END IF;
  INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note)
  VALUES (2, _number, _date, coalesce(_note, '')) RETURNING transactionregisterid INTO id;
  INSERT INTO registers.recalculation_register_details (transactionregisterid, recalculationtypeid, recalculationreasonid,
    periodstartdate, periodenddate)
  VALUES (id, _recalculationtypeid, _recalculationreasonid, _periodstart, _periodend);
  RETURN id;
END
$$;

-- Changes the reason and the note of a register of recalculations of an open month: '' when done, else why not.
CREATE FUNCTION registers.update_recalculation_register_details(_transactionregisterid bigint, _recalculationreasonid bigint,
  _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  r registers.transaction_registers;
BEGIN
  SELECT * INTO r FROM registers.transaction_registers t WHERE t.transactionregisterid = $1;
  IF r.date <= calculations.last_charge_date(NULL, NULL, NULL) THEN
    RETURN format('Реестр № %s от %s закрытого месяца не изменяется', r.number, to_char(r.date, 'DD.MM.YYYY'));
  END IF;
  UPDATE registers.recalculation_register_details d SET recalculationreasonid = $2 WHERE d.transactionregisterid = $1;
  UPDATE registers.transaction_registers t SET note = coalesce($3, ''), version = now() WHERE t.transactionregisterid = $1;
  RETURN '';
END
$$;

-- Deletes a register of recalculations of an open month with what it booked.
CREATE FUNCTION registers.deleterecalculationregister(_transactionregisterid bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  r registers.transaction_registers;
BEGIN
  SELECT * INTO r FROM registers.transaction_registers t WHERE t.transactionregisterid = $1;
  IF r.date <= calculations.last_charge_date(NULL, NULL, NULL) OR EXISTS (SELECT 1 FROM calculations.charges c
      WHERE c.transactionregisterid = $1 AND c.date <= calculations.last_charge_date(c.accountid, NULL, NULL)) THEN
    RAISE EXCEPTION 'Реестр перерасчётов № % закрытого месяца не удаляется', r.number;
  END IF;
  DELETE FROM registers.transaction_registers t WHERE t.transactionregisterid = $1;
END
$$;

-- The registers of recalculations: by the group of parameters (heat region: -1 all, -2 none; type and reason: -1 all;
-- the register's date within the period; a flag set requires it), else by the register's number or id.
CREATE FUNCTION registers.getrecalculationregisterdetailsbyfilter(_filterbyparametersgroup boolean, _sourceid bigint,
  _recalculationtypeid bigint, _recalculationreasonid bigint, _periodstart date, _periodend date, _isact boolean,
  _isindividual boolean, _issystem boolean, _number integer, _transactionregisterid bigint)
RETURNS TABLE (transactionregisterid bigint, transactionregistertypeid bigint, number integer, date date, note text,
  sum_amount numeric, address text, heatregion_name text, event_user text, recalculationtypeid bigint,
  recalculationreasonid bigint, periodstartdate date, periodenddate date, isact boolean, isindividual boolean, issystem boolean)
LANGUAGE sql STABLE AS $$
  SELECT r.transactionregisterid, r.transactionregistertypeid, r.number, r.date, r.note, r.sum_amount, r.address,
    r.heatregion_name, r.event_user, d.recalculationtypeid, d.recalculationreasonid, d.periodstartdate, d.periodenddate,
    d.isact, d.isindividual, d.issystem
  FROM registers.register_rows() r JOIN registers.recalculation_register_details d ON d.transactionregisterid = r.transactionregisterid
  WHERE CASE WHEN $1 THEN ($2 = -1 OR $2 = -2 AND r.sourceid IS NULL OR r.sourceid = $2)
      AND ($3 < 1 OR d.recalculationtypeid = $3) AND ($4 < 1 OR d.recalculationreasonid = $4)
      AND r.date BETWEEN $5 AND $6 AND (NOT $7 OR d.isact) AND (NOT $8 OR d.isindividual) AND (NOT $9 OR d.issystem)
    ELSE $10 <> -1 AND r.number = $10 OR $11 <> -1 AND r.transactionregisterid = $11 END
  ORDER BY r.date DESC, r.number DESC
$$;

-- The transactions of a register (a manual recalculation's, the bank's, or its charges) as payments of accounts.
CREATE FUNCTION registers.gettransactions(_transactionregisterid bigint)
RETURNS TABLE (transactionid bigint, date date, amount numeric, serviceid bigint, scopeid bigint, version timestamp,
  accountid bigint, servicegroupid bigint, sourceid bigint, mask text, fullnumber text, fullnumberformatted text,
  gkh_unified_account_number text, addressobjectid text, address text)
LANGUAGE sql STABLE AS $$
  SELECT t.transactionid, t.date, t.amount, t.serviceid, t.scopeid, t.version, n.accountid, n.servicegroupid, n.sourceid,
    n.mask, n.fullnumber, n.fullnumberformatted, n.gkh_unified_account_number, n.addressobjectid, n.address
  FROM (SELECT b.transactionid, b.date, b.amount, b.serviceid, b.scopeid, b.version, b.accountid, b.servicegroupid
        FROM bank.transactions b WHERE b.transactionregisterid = $1
        UNION ALL
        SELECT c.transactionid, c.target_month, c.amount, c.serviceid, c.scopeid, c.version, c.accountid, c.servicegroupid
        FROM calculations.charges c WHERE c.transactionregisterid = $1) t
    JOIN LATERAL (SELECT * FROM public.account_full_numbers_of(ARRAY[t.accountid]) x
      ORDER BY x.servicegroupid = t.servicegroupid DESC LIMIT 1) n ON true
  ORDER BY n.addressobjectid, t.date, t.serviceid
$$;

-- The acts of recalculation by a factor: the one of the id; or by the group of parameters (acts whose period meets
-- the one given; service, reason, utility, quota type below 1 and heat region -1: all, heat region -2: none); else by
-- the act's number or its recalculation register.
CREATE FUNCTION registers.get_recalculation_factor_acts(_filterbyparametersgroup boolean, _number integer,
  _transactionregisterid bigint, _id bigint, _periodstart date, _periodend date, _serviceid bigint, _sourceid bigint,
  _recalculationreasonid bigint, _utilityid bigint, _quotatypeid bigint)
RETURNS TABLE (transactionregisterfactorid bigint, transactionregistertypeid bigint, number integer, registerdate date,
  periodstartdate date, periodenddate date, serviceid bigint, recalculationactdetailsid bigint, transactionregisterid bigint,
  isindividual boolean, recalculationfactor numeric, issystem boolean, sourceid bigint, companyobjectid text, note text,
  recalculationreasonid bigint, version_factor timestamp, quotatypeid bigint, utilityid bigint,
  is_reverse_4_year_recalculation boolean)
LANGUAGE sql STABLE AS $$
  SELECT a.transactionregisterfactorid, 2::bigint, a.number, a.registerdate, a.periodstartdate, a.periodenddate, a.serviceid,
    coalesce(a.transactionregisterid, -1), coalesce(a.transactionregisterid, -1), false, a.recalculationfactor, false,
    coalesce(a.sourceid, -1), a.companyobjectid, a.note, a.recalculationreasonid, a.version_factor, a.quotatypeid,
    a.utilityid, a.is_reverse_4_year_recalculation
  FROM registers.recalculation_factor_acts a
  WHERE CASE WHEN $4 > 0 THEN a.transactionregisterfactorid = $4
    WHEN $1 THEN a.periodstartdate <= $6 AND a.periodenddate >= $5 AND ($7 < 1 OR a.serviceid = $7)
      AND ($8 = -1 OR $8 = -2 AND a.sourceid IS NULL OR a.sourceid = $8) AND ($9 < 1 OR a.recalculationreasonid = $9)
      AND ($10 < 1 OR a.utilityid = $10) AND ($11 < 1 OR a.quotatypeid = $11)
    ELSE $2 <> -1 AND a.number = $2 OR $3 <> -1 AND a.transactionregisterid = $3 END
  ORDER BY a.registerdate DESC, a.number DESC
$$;

-- The addresses of an act by a factor, as the address panels read them.
CREATE FUNCTION public.getaddressobjectbytrregfactorid(_transactionregisterfactorid bigint)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(o, false) FROM registers.recalculation_factor_act_addresses x
    JOIN public.address_objects o ON o.addressobjectid = x.addressobjectid
  WHERE x.transactionregisterfactorid = $1 ORDER BY o.addressobjectid
$$;

-- Why an act by a factor may not change: it is of a closed month, or its recalculation is booked in one.
CREATE FUNCTION registers.factor_act_closed(p_id bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT format('Акт № %s от %s закрытого месяца не изменяется и не удаляется', a.number, to_char(a.registerdate, 'DD.MM.YYYY'))
  FROM registers.recalculation_factor_acts a
  WHERE a.transactionregisterfactorid = $1 AND (a.registerdate <= calculations.last_charge_date(NULL, NULL, NULL)
    OR EXISTS (SELECT 1 FROM calculations.charges c WHERE c.transactionregisterid = a.transactionregisterid
      AND c.date <= calculations.last_charge_date(c.accountid, NULL, NULL)))
$$;

-- Saves an act by a factor (a new one for the id -1): its id as text, or a text with "Error" and why not. A saved
-- act's recalculation that is booked (in an open month) is taken back, to be booked again by its new terms.
CREATE FUNCTION registers.save_recalculation_factor_act(_id bigint, _number integer, _registerdate date, _periodstart date,
  _periodend date, _serviceid bigint, _factor numeric, _company text, _sourceid bigint, _recalculationreasonid bigint,
  _note text, _utilityid bigint, _quotatypeid bigint, _is_reverse_4_year_recalculation boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  id bigint := _id;
BEGIN
  IF date_trunc('month', _periodstart) <> date_trunc('month', _periodend) OR _periodend < _periodstart THEN
    RETURN 'Error: период акта должен быть внутри одного месяца';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.company_objects c WHERE c.companyobjectid = _company) THEN
    RETURN format('Error: организация "%s" не найдена', _company);
  END IF;
  IF id > 0 THEN
    IF registers.factor_act_closed(id) IS NOT NULL THEN
      RETURN 'Error: ' || registers.factor_act_closed(id);
    END IF;
    DELETE FROM registers.transaction_registers r USING registers.recalculation_factor_acts a
    WHERE a.transactionregisterfactorid = id AND r.transactionregisterid = a.transactionregisterid;
    UPDATE registers.recalculation_factor_acts a SET number = _number, registerdate = _registerdate,
      periodstartdate = _periodstart, periodenddate = _periodend, serviceid = _serviceid, recalculationfactor = _factor,
      companyobjectid = _company, sourceid = nullif(_sourceid, -1), recalculationreasonid = _recalculationreasonid,
      note = coalesce(_note, ''), utilityid = nullif(_utilityid, -1), quotatypeid = nullif(_quotatypeid, -1),
      is_reverse_4_year_recalculation = _is_reverse_4_year_recalculation, version_factor = now()
    WHERE a.transactionregisterfactorid = id;
  ELSE
    INSERT INTO registers.recalculation_factor_acts (number, registerdate, periodstartdate, periodenddate, serviceid,
      recalculationfactor, companyobjectid, sourceid, recalculationreasonid, note, utilityid, quotatypeid,
      is_reverse_4_year_recalculation)
    VALUES (_number, _registerdate, _periodstart, _periodend, _serviceid, _factor, _company, nullif(_sourceid, -1),
      _recalculationreasonid, coalesce(_note, ''), nullif(_utilityid, -1), nullif(_quotatypeid, -1),
      _is_reverse_4_year_recalculation)
    RETURNING transactionregisterfactorid INTO id;
  END IF;
  RETURN id::text;
END
$$;

-- Deletes an act by a factor with its addresses and its recalculation: '' when done, else why not.
CREATE FUNCTION registers.delete_recalculation_factor_act(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF registers.factor_act_closed(_id) IS NOT NULL THEN
    RETURN registers.factor_act_closed(_id);
  END IF;
  DELETE FROM registers.transaction_registers r USING registers.recalculation_factor_acts a
  WHERE a.transactionregisterfactorid = _id AND r.transactionregisterid = a.transactionregisterid;
  DELETE FROM registers.recalculation_factor_acts a WHERE a.transactionregisterfactorid = _id;
  RETURN '';
END
$$;

CREATE FUNCTION registers.delete_address_2recalculation_factor_act(_id bigint)
RETURNS text LANGUAGE sql AS $$
  DELETE FROM registers.recalculation_factor_act_addresses x WHERE x.transactionregisterfactorid = $1;
  SELECT ''
$$;

-- Adds an address to an act by a factor: '' when done, else why not.
CREATE FUNCTION registers.add_address_2recalculation_factor_act(_id bigint, _address text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects o WHERE o.addressobjectid = _address) THEN
    RETURN format('Адрес "%s" не найден', _address);
  END IF;
  INSERT INTO registers.recalculation_factor_act_addresses VALUES (_id, _address) ON CONFLICT DO NOTHING;
  RETURN '';
END
$$;

-- The registers of the heating recalculations of the past year for the accounts charged by the year's average
-- (quota type 3), booked in the open month of each heat region (recalculation type 17, reason 2).
CREATE FUNCTION registers.heat_year_average_registers()
RETURNS TABLE (transactionregisterid bigint) LANGUAGE sql STABLE AS $$
  SELECT r.transactionregisterid FROM registers.transaction_registers r
    JOIN registers.recalculation_register_details d ON d.transactionregisterid = r.transactionregisterid
    JOIN settings.heat_regions h ON h.sourceid = r.sourceid
  WHERE d.recalculationtypeid = 17 AND d.recalculationreasonid = 2 AND NOT d.issystem
    AND r.date = date_trunc('month', h.last_charge_date + 1)
$$;

CREATE FUNCTION registers.delete_recalculation_4heat_year_average()
RETURNS text LANGUAGE sql AS $$
  DELETE FROM registers.transaction_registers r WHERE r.transactionregisterid IN (SELECT * FROM registers.heat_year_average_registers());
  SELECT ''
$$;

-- Recalculates the past year's heating of the accounts charged by the year's average (quota type 3) in the houses
-- with a heating house counter: each month's consumption of the house, shared by the squares charged for heating,
-- times the rate, less what was booked for the month; one register per house and month, in the open month of the
-- heat region. Those of the open month made before are made again. '' when done.
CREATE FUNCTION registers.add_recalculation_4heat_year_average()
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  h record;
  t date;
  used numeric;
  heated numeric;
  reg bigint;
  line calculations.charges;
BEGIN
  PERFORM registers.delete_recalculation_4heat_year_average();
  FOR h IN SELECT v.addressobjectid, k.counterid, date_trunc('month', r.last_charge_date + 1)::date AS mon, r.sourceid
    FROM public.counters k JOIN public.house_services v ON v.houseserviceid = k.houseserviceid
      JOIN settings.heat_regions r ON r.sourceid = v.sourceid
    WHERE k.serviceid = 1
  LOOP
    FOR t IN SELECT generate_series(date_trunc('year', h.mon) - interval '1 year', date_trunc('year', h.mon) - interval '1 month',
      interval '1 month')::date
    LOOP
      used := public.counter_volume(h.counterid, t, (t + interval '1 month - 1 day')::date);
      heated := (SELECT sum(c.square) FROM calculations.charges c JOIN public.accounts a ON a.accountid = c.accountid
        WHERE c.transactiontypeid = 1 AND c.serviceid = 1 AND c.target_month = t
          AND calculations.is_under(a.addressobjectid, h.addressobjectid));
      CONTINUE WHEN used IS NULL OR coalesce(heated, 0) = 0;
      reg := NULL;
      FOR line IN SELECT DISTINCT ON (c.accountid) c.* FROM calculations.charges c JOIN public.accounts a ON a.accountid = c.accountid
        WHERE c.transactiontypeid = 1 AND c.serviceid = 1 AND c.target_month = t AND c.quotatypeid = 3
          AND calculations.is_under(a.addressobjectid, h.addressobjectid)
        ORDER BY c.accountid, c.period_start_date DESC
      LOOP
        IF reg IS NULL THEN
          INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note, sourceid)
          VALUES (2, registers.getnexttransactionregisternumber(2), h.mon,
            format('Отопление за %s по показаниям ОДПУ', to_char(t, 'MM.YYYY')), h.sourceid)
          RETURNING transactionregisterid INTO reg;
          INSERT INTO registers.recalculation_register_details (transactionregisterid, recalculationtypeid,
            recalculationreasonid, periodstartdate, periodenddate, addressobjectid, serviceid, recalculated_month)
          VALUES (reg, 17, 2, t, (t + interval '1 month - 1 day')::date, h.addressobjectid, 1, h.mon);
        END IF;
        line.volume := round(used * line.square / heated, 6);
        line.service_quantity := line.volume;
        line.amount := round(line.volume * line.rate, 2) - (SELECT sum(c.amount) FROM calculations.charges c
          WHERE c.accountid = line.accountid AND c.serviceid = 1 AND c.target_month = t AND NOT EXISTS (SELECT 1
            FROM registers.recalculation_register_details d WHERE d.transactionregisterid = c.transactionregisterid AND d.isact));
        CONTINUE WHEN line.amount = 0;
        line.transactiontypeid := 2;
        line.transactionregisterid := reg;
        line.date := h.mon;
        PERFORM calculations.save(line);
      END LOOP;
    END LOOP;
  END LOOP;
  RETURN '';
END
$$;
