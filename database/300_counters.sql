-- Flat and house counters (meters), their readings, counter groups, house counter details and the installations of
-- house counters (BillingCenterModule's CounterService, the Счётчики screens, the account's counter editors, the readings' import
-- and export of the Обмен screens). Arguments arrive by position, as the calling code adds its parameters.
-- A period's open end is 9998-12-01 (Infrastructure.Interface's Base.DatePeriodMax). A reading dated on or before the last charge date of
-- its heat region (settings.heat_regions.last_charge_date) belongs to a closed month.

-- Counter models: the digits of the integer and the fractional part, for flat or house counters.
CREATE TABLE public.counter_types (
  countertypeid bigserial PRIMARY KEY,
  model text NOT NULL,
  unitid bigint NOT NULL DEFAULT 1,
  integerpartcapacity smallint NOT NULL DEFAULT 5,
  realpartcapacity smallint NOT NULL DEFAULT 3,
  ishousecounter boolean NOT NULL DEFAULT false
);

-- A counter: a flat counter of an account (accountid; a group counter has none), or a house counter (ОДПУ) of a
-- house service (houseserviceid, public.house_services of 210; the addresses it covers are house_service_addresses).
-- usagepercent: the share of the measured volume that is charged.
CREATE TABLE public.counters (
  counterid bigserial PRIMARY KEY,
  countertypeid bigint NOT NULL REFERENCES public.counter_types,
  serviceid bigint NOT NULL REFERENCES public.services,
  accountid bigint REFERENCES public.accounts,
  houseserviceid bigint UNIQUE REFERENCES public.house_services,
  name text NOT NULL,
  number text NOT NULL DEFAULT '',
  calibrationdate date NOT NULL,
  releasedate date NOT NULL DEFAULT '9998-12-01',
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  usagepercent numeric(6,2) NOT NULL DEFAULT 100,
  is_average boolean NOT NULL DEFAULT false,
  is_group_base boolean NOT NULL DEFAULT false,
  is_group_part boolean NOT NULL DEFAULT false,
  is_4act boolean NOT NULL DEFAULT false,
  period_start_4act date,
  period_end_4act date,
  transactionregisterid bigint,
  is_auto_closed boolean NOT NULL DEFAULT false,
  is_charge_quota_with_k boolean NOT NULL DEFAULT true,
  note4_closed text NOT NULL DEFAULT '',
  is_interactive boolean NOT NULL DEFAULT false,
  customers text NOT NULL DEFAULT '',
  clarification text NOT NULL DEFAULT '',
  q_base numeric(14,4) NOT NULL DEFAULT 0,
  q_base_gvs numeric(14,4) NOT NULL DEFAULT 0,
  t_in numeric(8,2) NOT NULL DEFAULT 0,
  version timestamp NOT NULL DEFAULT localtimestamp,
  CHECK (periodstartdate <= periodenddate)
);

-- The readings of a counter. The consumption of a reading is its value less the value of the counter's reading
-- before it (public.counter_registration_deltas). An initial reading (is_initial) starts a counter or a new period of
-- a house counter and consumes nothing. A reading of a group part counter made from a reading of its group counter
-- names that one (group_registrationid). transactionregisterid: the recalculation register (400) of a reading made
-- for a closed month.
CREATE TABLE public.counter_registrations (
  counterregistrationid bigserial PRIMARY KEY,
  counterid bigint NOT NULL REFERENCES public.counters ON DELETE CASCADE,
  date date NOT NULL,
  value numeric(16,7) NOT NULL,
  note text NOT NULL DEFAULT '',
  irregular_days integer NOT NULL DEFAULT 0,
  open_heat_delta numeric(16,7) NOT NULL DEFAULT 0,
  is_initial boolean NOT NULL DEFAULT false,
  group_registrationid bigint REFERENCES public.counter_registrations ON DELETE CASCADE,
  transactionregisterid bigint,
  gkh_import_result text NOT NULL DEFAULT '',
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp
);
CREATE INDEX ON public.counter_registrations (counterid, date);

-- Each reading with the reading of the same counter before it and the consumption between them.
CREATE VIEW public.counter_registration_deltas AS
  SELECT r.counterregistrationid, r.counterid, r.date, r.value, r.is_initial,
    lag(r.date) OVER w AS previous_date, lag(r.value) OVER w AS previous_value,
    CASE WHEN r.is_initial THEN 0 ELSE r.value - coalesce(lag(r.value) OVER w, r.value) END AS delta
  FROM public.counter_registrations r
  WINDOW w AS (PARTITION BY r.counterid ORDER BY r.date, r.counterregistrationid);

-- The flats of a group counter: each part is a flat counter of an account (is_group_part) that gets its share of the
-- group's consumption by the number of its people.
CREATE TABLE public.counter_group_parts (
  part_counterid bigint PRIMARY KEY REFERENCES public.counters ON DELETE CASCADE,
  group_counterid bigint NOT NULL REFERENCES public.counters ON DELETE CASCADE,
  count_person integer NOT NULL DEFAULT 0
);

-- The addresses a house counter covers: its house, or a group of the house's flats, over periods.
CREATE TABLE public.house_service_addresses (
  house_service_address_id bigserial PRIMARY KEY,
  houseserviceid bigint NOT NULL REFERENCES public.house_services ON DELETE CASCADE,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- What a house counter measured in a month for the house's non-residential part: the quantity and the general square.
CREATE TABLE public.house_counter_details (
  housecounterdetailid bigserial PRIMARY KEY,
  counterid bigint NOT NULL REFERENCES public.counters ON DELETE CASCADE,
  detail_month date NOT NULL,
  generalsquare numeric(14,2) NOT NULL DEFAULT 0,
  quantity numeric(16,7) NOT NULL DEFAULT 0,
  editdate timestamp NOT NULL DEFAULT localtimestamp,
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (counterid, detail_month)
);

CREATE SCHEMA IF NOT EXISTS calculations;

-- The installation of a house counter (the service «Установка ОДПУ»): its cost, shared by the accounts the counter
-- covers in proportion to their squares, charged in equal monthly payments from the start month on.
CREATE TABLE calculations.counter_installations (
  counter_installation_id bigserial PRIMARY KEY,
  counterid bigint NOT NULL UNIQUE REFERENCES public.counters ON DELETE CASCADE,
  serviceid bigint NOT NULL REFERENCES public.services,
  installation_amount numeric(14,2) NOT NULL,
  square_all numeric(14,2) NOT NULL DEFAULT 0,
  start_charge_month date NOT NULL,
  count_month integer NOT NULL CHECK (count_month > 0),
  note text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- An account's share of an installation: its square, its part of the cost and its monthly payment.
CREATE TABLE calculations.counter_installation_details (
  counter_installation_detail_id bigserial PRIMARY KEY,
  counter_installation_id bigint NOT NULL REFERENCES calculations.counter_installations ON DELETE CASCADE,
  accountid bigint NOT NULL REFERENCES public.accounts,
  initial_square numeric(14,2) NOT NULL,
  initial_debt numeric(14,2) NOT NULL,
  monthly_payment numeric(14,2) NOT NULL,
  note text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (counter_installation_id, accountid)
);

-- What an account was charged for an installation in a month: the monthly payment, or a special amount set by
-- hand (is_extra), and the interest on the debt left.
CREATE TABLE calculations.counter_installation_charges (
  counter_installation_charge_id bigserial PRIMARY KEY,
  counter_installation_detail_id bigint NOT NULL REFERENCES calculations.counter_installation_details ON DELETE CASCADE,
  charge_month date NOT NULL,
  amount numeric(14,2) NOT NULL,
  percent_amount numeric(14,2) NOT NULL DEFAULT 0,
  is_extra boolean NOT NULL DEFAULT false,
  note text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (counter_installation_detail_id, charge_month)
);

-- The heating of a house with an open heat supply, by account and month: the heat its house counter measured less
-- the heat of the hot water its flats used, shared by square (calculations.add_charge_recalculation_4open_heat).
CREATE TABLE calculations.open_heat_calculations (
  open_heat_calculation_id bigserial PRIMARY KEY,
  counterid bigint NOT NULL REFERENCES public.counters ON DELETE CASCADE,
  month date NOT NULL,
  accountid bigint NOT NULL REFERENCES public.accounts,
  square numeric(14,2) NOT NULL,
  heat_quantity numeric(16,7) NOT NULL,
  act_volume numeric(16,7) NOT NULL DEFAULT 0,
  act_heat numeric(16,7) NOT NULL DEFAULT 0,
  recalculation_quantity numeric(16,7) NOT NULL DEFAULT 0,
  average_heat numeric(16,7) NOT NULL DEFAULT 0,
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (counterid, month, accountid)
);

CREATE SCHEMA IF NOT EXISTS exchange;

-- The lines of the readings' files loaded by CounterRegistrationImportView (the columns of the file's format, by
-- the number of its columns), each with the account and counter it is linked to and the reading made from it.
CREATE TABLE exchange.counter_registration_imports (
  counter_registration_import_id bigserial PRIMARY KEY,
  file_name text NOT NULL DEFAULT '',
  import_format_column_count integer NOT NULL,
  import_database_name text NOT NULL DEFAULT '',
  import_ordinal_number text NOT NULL DEFAULT '',
  import_place text NOT NULL DEFAULT '',
  import_address text NOT NULL DEFAULT '',
  import_tp text NOT NULL DEFAULT '',
  import_fullname text NOT NULL DEFAULT '',
  import_fullnumber text NOT NULL DEFAULT '',
  import_counter_id text NOT NULL DEFAULT '',
  import_organization text NOT NULL DEFAULT '',
  import_kt text NOT NULL DEFAULT '',
  import_rate text NOT NULL DEFAULT '',
  import_value numeric(16,7) NOT NULL,
  import_kt_value text NOT NULL DEFAULT '',
  import_date date NOT NULL,
  import_counter_number text NOT NULL DEFAULT '',
  import_counter_type text NOT NULL DEFAULT '',
  import_registered_count text NOT NULL DEFAULT '',
  import_note text NOT NULL DEFAULT '',
  import_ddma text NOT NULL DEFAULT '',
  import_ddmb text NOT NULL DEFAULT '',
  import_ddmc text NOT NULL DEFAULT '',
  import_ddm_condition text NOT NULL DEFAULT '',
  accountid bigint REFERENCES public.accounts,
  counterid bigint REFERENCES public.counters ON DELETE SET NULL,
  counterregistrationid bigint REFERENCES public.counter_registrations ON DELETE SET NULL,
  import_time timestamp NOT NULL DEFAULT localtimestamp,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- The address a counter is at: its account's flat, the house of a house counter, or for a group counter the flat of
-- its first part.
CREATE FUNCTION public.counter_address(p_counterid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT a.addressobjectid FROM public.accounts a WHERE a.accountid = c.accountid),
    (SELECT h.addressobjectid FROM public.house_services h WHERE h.houseserviceid = c.houseserviceid),
    (SELECT a.addressobjectid FROM public.counter_group_parts g JOIN public.counters p ON p.counterid = g.part_counterid
       JOIN public.accounts a ON a.accountid = p.accountid
     WHERE g.group_counterid = c.counterid ORDER BY p.periodstartdate, p.counterid LIMIT 1))
  FROM public.counters c WHERE c.counterid = $1
$$;

-- The last charge date of the heat region of an address (of the nearest object above it that names a region).
CREATE FUNCTION public.address_last_charge_date(p_address text)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT h.last_charge_date FROM public.address_objects a JOIN settings.heat_regions h ON h.sourceid = a.sourceid
  WHERE $1 = a.addressobjectid OR $1 LIKE a.addressobjectid || ',%'
  ORDER BY length(a.addressobjectid) DESC LIMIT 1
$$;

CREATE FUNCTION public.counter_last_charge_date(p_counterid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce(public.address_last_charge_date(public.counter_address($1)),
    (SELECT max(h.last_charge_date) FROM settings.heat_regions h))
$$;

-- Whether the address x is the address a or lies below it.
CREATE FUNCTION public.counter_address_covers(a text, x text)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT coalesce(a, '') = '' OR x = a OR x LIKE a || ',%'
$$;

-- The volume a counter measured in a period: the consumption of its readings dated in it, times the share charged;
-- NULL when it has no reading in the period. For the charges (400).
CREATE FUNCTION public.counter_volume(_counterid bigint, _periodstart date, _periodend date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT sum(d.delta) * (SELECT c.usagepercent FROM public.counters c WHERE c.counterid = $1) / 100
  FROM public.counter_registration_deltas d
  WHERE d.counterid = $1 AND d.date BETWEEN $2 AND $3
$$;

-- A counter as the program reads it (Infrastructure.Interface's Counter, FlatCounter): its address is its account's (or, for a group
-- counter, its first flat's), count_person the people of a group part.
CREATE VIEW public.counter_list AS
  SELECT c.counterid, c.countertypeid, c.number, c.name, c.usagepercent, c.calibrationdate, c.releasedate,
    c.periodstartdate, c.periodenddate, c.is_average, c.is_group_base, c.is_group_part, c.clarification, c.customers,
    c.is_interactive, c.q_base, c.q_base_gvs, c.t_in, c.is_4act, c.transactionregisterid, c.period_start_4act,
    c.period_end_4act, c.is_auto_closed, c.is_charge_quota_with_k, c.version, c.note4_closed, c.accountid,
    c.serviceid, c.houseserviceid, public.counter_address(c.counterid) AS address,
    coalesce((SELECT g.count_person FROM public.counter_group_parts g WHERE g.part_counterid = c.counterid), 0)::bigint AS count_person
  FROM public.counters c;

CREATE FUNCTION public.getcountertypes(p_ishousecounter boolean)
RETURNS TABLE (countertypeid bigint, model text, unitid bigint, integerpartcapacity smallint, realpartcapacity smallint)
LANGUAGE sql STABLE AS $$
  SELECT t.countertypeid, t.model, t.unitid, t.integerpartcapacity, t.realpartcapacity FROM public.counter_types t
  WHERE t.ishousecounter = $1 ORDER BY t.model
$$;

CREATE FUNCTION public.getcountertype(p_countertypeid bigint)
RETURNS TABLE (countertypeid bigint, model text, unitid bigint, integerpartcapacity smallint, realpartcapacity smallint)
LANGUAGE sql STABLE AS $$
  SELECT t.countertypeid, t.model, t.unitid, t.integerpartcapacity, t.realpartcapacity FROM public.counter_types t
  WHERE t.countertypeid = $1
$$;

-- The counters of an account, the open ones first.
CREATE FUNCTION public.getflatcounters(p_accountid bigint)
RETURNS SETOF public.counter_list LANGUAGE sql STABLE AS $$
  SELECT * FROM public.counter_list c WHERE c.accountid = $1
  ORDER BY c.periodenddate DESC, c.serviceid, c.periodstartdate DESC, c.counterid
$$;

-- What is wrong with a counter's service, model, name or period, one line each; '' when nothing.
CREATE FUNCTION public.counter_errors(p_serviceid bigint, p_countertypeid bigint, p_name text, p_periodstart date, p_periodend date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT concat(
    CASE WHEN NOT EXISTS (SELECT 1 FROM public.services s WHERE s.service_id = $1) THEN 'Услуга не найдена' || E'\r\n' END,
    CASE WHEN NOT EXISTS (SELECT 1 FROM public.counter_types t WHERE t.countertypeid = $2) THEN 'Модель счетчика не найдена' || E'\r\n' END,
    CASE WHEN coalesce(trim($3), '') = '' THEN 'Не указано наименование счетчика' || E'\r\n' END,
    CASE WHEN $4 > $5 THEN 'Дата установки счетчика не должна быть больше даты его снятия' || E'\r\n' END)
$$;

-- Adds a counter of an account (none for a group counter) with its initial reading on its start date; returns its
-- id, or what is wrong.
CREATE FUNCTION public.addflatcounter(_accountid bigint, _serviceid bigint, _countertypeid bigint, _name text,
  _number text, _periodstart date, _periodend date, _calibrationdate date, _usagepercent numeric, _initvalue numeric,
  _is_group_base boolean, _is_group_part boolean, _is_4act boolean, _periodstart_4act date, _periodend_4act date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  err text := '';
  new_id bigint;
BEGIN
  IF NOT _is_group_base AND NOT EXISTS (SELECT 1 FROM public.accounts a WHERE a.accountid = _accountid) THEN
    err := err || 'Лицевой счет не найден' || E'\r\n';
  END IF;
  err := err || public.counter_errors(_serviceid, _countertypeid, _name, _periodstart, _periodend);
  IF err <> '' THEN
    RETURN err;
  END IF;
  INSERT INTO public.counters (countertypeid, serviceid, accountid, name, number, calibrationdate, releasedate,
    periodstartdate, periodenddate, usagepercent, is_group_base, is_group_part, is_4act, period_start_4act, period_end_4act)
  VALUES (_countertypeid, _serviceid, CASE WHEN _is_group_base THEN NULL ELSE _accountid END, trim(_name),
    coalesce(trim(_number), ''), _calibrationdate, _periodend, _periodstart, _periodend, coalesce(_usagepercent, 100),
    _is_group_base, _is_group_part, _is_4act,
    CASE WHEN _is_4act THEN _periodstart_4act END, CASE WHEN _is_4act THEN _periodend_4act END)
  RETURNING counterid INTO new_id;
  INSERT INTO public.counter_registrations (counterid, date, value, is_initial, note)
  VALUES (new_id, _periodstart, coalesce(_initvalue, 0), true, 'Начальное показание');
  RETURN new_id::text;
END
$$;

-- Changes a counter; its readings must stay within its period. Returns its id, or what is wrong.
CREATE FUNCTION public.update_counter(_counterid bigint, _countertypeid bigint, _name text, _number text,
  _periodstart date, _periodend date, _calibrationdate date, _usagepercent numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  err text := '';
  c public.counters;
BEGIN
  SELECT * INTO c FROM public.counters WHERE counterid = _counterid;
  IF NOT FOUND THEN
    RETURN 'Счетчик не найден';
  END IF;
  err := public.counter_errors(c.serviceid, coalesce(_countertypeid, c.countertypeid), _name, _periodstart, _periodend);
  IF EXISTS (SELECT 1 FROM public.counter_registrations r WHERE r.counterid = _counterid AND NOT r.is_initial AND r.date > _periodend) THEN
    err := err || 'Дата снятия счетчика не должна быть меньше даты его последнего показания' || E'\r\n';
  END IF;
  IF EXISTS (SELECT 1 FROM public.counter_registrations r WHERE r.counterid = _counterid AND NOT r.is_initial AND r.date < _periodstart) THEN
    err := err || 'Дата установки счетчика не должна быть больше даты его первого показания' || E'\r\n';
  END IF;
  IF err <> '' THEN
    RETURN err;
  END IF;
  UPDATE public.counters SET countertypeid = coalesce(_countertypeid, countertypeid), name = trim(_name),
    number = coalesce(trim(_number), ''), periodstartdate = _periodstart, periodenddate = _periodend,
    releasedate = _periodend, calibrationdate = _calibrationdate, usagepercent = coalesce(_usagepercent, usagepercent),
    version = localtimestamp
  WHERE counterid = _counterid;
  -- The initial reading moves with the start date.
  UPDATE public.counter_registrations SET date = _periodstart WHERE counterid = _counterid AND is_initial
    AND date = c.periodstartdate;
  -- A group counter's flats close with it.
  UPDATE public.counters p SET periodenddate = least(p.periodenddate, _periodend), releasedate = least(p.releasedate, _periodend)
  FROM public.counter_group_parts g WHERE g.group_counterid = _counterid AND p.counterid = g.part_counterid;
  RETURN _counterid::text;
END
$$;

-- Closes a counter on the date; returns its id (0 when there is no such counter or a later reading).
CREATE FUNCTION public.releaseflatcounter(p_counterid bigint, p_date date)
RETURNS bigint LANGUAGE plpgsql AS $$
BEGIN
  UPDATE public.counters SET periodenddate = p_date, releasedate = p_date, version = localtimestamp
  WHERE counterid = p_counterid AND periodstartdate <= p_date
    AND NOT EXISTS (SELECT 1 FROM public.counter_registrations r WHERE r.counterid = p_counterid AND r.date > p_date);
  RETURN CASE WHEN FOUND THEN p_counterid ELSE 0 END;
END
$$;

-- Why a counter may not be deleted: it was set up in a charged month, or a reading of it is in one.
CREATE FUNCTION public.counter_delete_reasons(p_counterid bigint)
RETURNS SETOF text LANGUAGE sql STABLE AS $$
  SELECT 'Дата установки счетчика ' || to_char(c.periodstartdate, 'DD.MM.YYYY')
    || ' не больше даты последнего начисления ' || to_char(public.counter_last_charge_date(c.counterid), 'DD.MM.YYYY')
  FROM public.counters c WHERE c.counterid = $1 AND c.periodstartdate <= public.counter_last_charge_date(c.counterid)
  UNION ALL
  SELECT 'Есть показание от ' || to_char(r.date, 'DD.MM.YYYY') || ' в закрытом месяце'
  FROM public.counter_registrations r
  WHERE r.counterid = $1 AND NOT r.is_initial AND r.date <= public.counter_last_charge_date($1)
$$;

-- Deletes a counter of an account (a group counter with its flats' counters); returns its id, or the reasons it was
-- not deleted.
CREATE FUNCTION public.deleteflatcounter(p_counterid bigint)
RETURNS TABLE (result text) LANGUAGE plpgsql AS $$
DECLARE
  parts bigint[];
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.counters c WHERE c.counterid = p_counterid AND c.houseserviceid IS NULL) THEN
    RETURN QUERY SELECT 'Счетчик не найден';
    RETURN;
  END IF;
  parts := ARRAY(SELECT g.part_counterid FROM public.counter_group_parts g WHERE g.group_counterid = p_counterid);
  RETURN QUERY SELECT DISTINCT r FROM unnest(p_counterid || parts) id, public.counter_delete_reasons(id) r;
  IF FOUND THEN
    RETURN;
  END IF;
  DELETE FROM public.counters WHERE counterid = ANY (p_counterid || parts);
  RETURN QUERY SELECT p_counterid::text;
END
$$;

-- A reading as the program reads it (Infrastructure.Interface's CounterRegistration), with its consumption.
CREATE VIEW public.counter_registration_list AS
  SELECT r.counterregistrationid, r.counterid, r.value, d.delta, r.date, r.note, r.gkh_import_result,
    r.transactionregisterid, r.irregular_days, r.version, r.open_heat_delta,
    (d.delta - r.open_heat_delta) AS calculate_dif_odpu
  FROM public.counter_registrations r JOIN public.counter_registration_deltas d USING (counterregistrationid);

-- The readings of a counter, the latest first.
CREATE FUNCTION public.getcounterregistrations(_counterid bigint)
RETURNS SETOF public.counter_registration_list LANGUAGE sql STABLE AS $$
  SELECT * FROM public.counter_registration_list r WHERE r.counterid = $1 ORDER BY r.date DESC, r.counterregistrationid DESC
$$;

-- The last reading of a counter.
CREATE FUNCTION public.getcounterregistration(_counterid bigint)
RETURNS SETOF public.counter_registration_list LANGUAGE sql STABLE AS $$
  SELECT * FROM public.getcounterregistrations($1) LIMIT 1
$$;

-- What is wrong with a reading of a counter (p_id: the reading it replaces, -1 for a new one), in the words of Infrastructure.Interface's
-- CounterRegistration; '' when it may be saved. A reading of a charged month (on or before the last charge date) is
-- a recalculation: it corrects a reading of that date.
CREATE FUNCTION public.counter_registration_errors(p_counterid bigint, p_id bigint, p_value numeric, p_date date)
RETURNS text LANGUAGE plpgsql STABLE AS $$
DECLARE
  c public.counters;
  err text := '';
  lcd date := public.counter_last_charge_date(p_counterid);
BEGIN
  SELECT * INTO c FROM public.counters WHERE counterid = p_counterid;
  IF NOT FOUND THEN
    RETURN 'Счетчик не найден' || E'\r\n';
  END IF;
  IF p_date < c.periodstartdate THEN
    err := err || 'Дата показания счетчика не может быть меньше даты установки счетчика' || E'\r\n';
  END IF;
  IF p_date > c.periodenddate THEN
    err := err || 'Дата показания счетчика не может быть больше даты снятия счетчика' || E'\r\n';
  END IF;
  IF p_date <= lcd THEN
    IF NOT EXISTS (SELECT 1 FROM public.counter_registrations r
                   WHERE r.counterid = p_counterid AND r.date = p_date AND r.counterregistrationid <> p_id) THEN
      err := err || 'Дата показания счетчика должна быть больше даты последнего начисления' || E'\r\n';
    END IF;
    RETURN err;
  END IF;
  IF EXISTS (SELECT 1 FROM public.counter_registrations r
             WHERE r.counterid = p_counterid AND r.counterregistrationid <> p_id AND r.value > p_value) THEN
    err := err || 'Нельзя вносить меньшее показание счетчика' || E'\r\n';
  END IF;
  IF EXISTS (SELECT 1 FROM public.counter_registrations r
             WHERE r.counterid = p_counterid AND r.counterregistrationid <> p_id AND r.date >= p_date AND NOT r.is_initial)
     OR EXISTS (SELECT 1 FROM public.counter_registrations r
             WHERE r.counterid = p_counterid AND r.counterregistrationid <> p_id AND r.date > p_date) THEN
    err := err || 'Новая дата показания счетчика должна быть больше даты внесенных показаний' || E'\r\n';
  END IF;
  RETURN err;
END
$$;

-- Shares the consumption of a group counter's reading among its flats open on its date by their people (equally
-- when none is given): each flat's counter gets a reading of its last value plus its share.
CREATE FUNCTION public.counter_group_share(p_registrationid bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  r public.counter_registration_deltas;
  persons numeric;
  flats integer;
BEGIN
  SELECT * INTO r FROM public.counter_registration_deltas WHERE counterregistrationid = p_registrationid;
  DELETE FROM public.counter_registrations WHERE group_registrationid = p_registrationid;
  SELECT sum(g.count_person), count(*) INTO persons, flats
  FROM public.counter_group_parts g JOIN public.counters p ON p.counterid = g.part_counterid
  WHERE g.group_counterid = r.counterid AND r.date BETWEEN p.periodstartdate AND p.periodenddate;
  IF r.is_initial OR flats = 0 THEN
    RETURN;
  END IF;
  INSERT INTO public.counter_registrations (counterid, date, value, note, group_registrationid)
  SELECT p.counterid, r.date,
    coalesce((SELECT x.value FROM public.counter_registrations x WHERE x.counterid = p.counterid AND x.date <= r.date
              ORDER BY x.date DESC, x.counterregistrationid DESC LIMIT 1), 0)
      + round(r.delta * CASE WHEN persons > 0 THEN g.count_person / persons ELSE 1.0 / flats END, 7),
    'Доля показания группового счетчика', r.counterregistrationid
  FROM public.counter_group_parts g JOIN public.counters p ON p.counterid = g.part_counterid
  WHERE g.group_counterid = r.counterid AND r.date BETWEEN p.periodstartdate AND p.periodenddate;
END
$$;

-- Adds a reading; returns its id, or what is wrong with it. A reading of a charged month gets a change register
-- (400) for its recalculation; a group counter's reading is shared among its flats.
CREATE FUNCTION public.addcounterregistration(_counterid bigint, _value numeric, _date date, _note text,
  _irregular_days integer, _open_heat_delta numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  err text := public.counter_registration_errors(_counterid, -1, _value, _date);
  c public.counters;
  new_id bigint;
  register_id bigint;
BEGIN
  IF err <> '' THEN
    RETURN err;
  END IF;
  SELECT * INTO c FROM public.counters WHERE counterid = _counterid;
  IF _date <= public.counter_last_charge_date(_counterid) THEN
    register_id := registers.add_change_register(4, c.accountid, public.counter_address(_counterid), c.serviceid,
      _date, public.counter_last_charge_date(_counterid), coalesce(_note, ''), NULL);
  END IF;
  INSERT INTO public.counter_registrations (counterid, date, value, note, irregular_days, open_heat_delta, transactionregisterid)
  VALUES (_counterid, _date, _value, coalesce(_note, ''), coalesce(_irregular_days, 0), coalesce(_open_heat_delta, 0), register_id)
  RETURNING counterregistrationid INTO new_id;
  IF c.is_group_base THEN
    PERFORM public.counter_group_share(new_id);
  END IF;
  RETURN new_id::text;
END
$$;

-- Changes a reading; returns its id, or what is wrong with it.
CREATE FUNCTION public.updatecounterregistration(_counterregistrationid bigint, _value numeric, _date date,
  _transactionregisterid bigint, _note text, _irregular_days integer, _open_heat_delta numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  r public.counter_registrations;
  err text;
BEGIN
  SELECT * INTO r FROM public.counter_registrations WHERE counterregistrationid = _counterregistrationid;
  IF NOT FOUND THEN
    RETURN 'Показание счетчика не найдено';
  END IF;
  IF r.date <= public.counter_last_charge_date(r.counterid) AND (r.transactionregisterid IS NULL OR _date <> r.date) THEN
    RETURN 'Показание закрытого месяца изменять нельзя';
  END IF;
  err := public.counter_registration_errors(r.counterid, r.counterregistrationid, _value, _date);
  IF err <> '' THEN
    RETURN err;
  END IF;
  UPDATE public.counter_registrations SET value = _value, date = _date, note = coalesce(_note, ''),
    irregular_days = coalesce(_irregular_days, 0), open_heat_delta = coalesce(_open_heat_delta, 0), version = localtimestamp
  WHERE counterregistrationid = _counterregistrationid;
  IF (SELECT c.is_group_base FROM public.counters c WHERE c.counterid = r.counterid) THEN
    PERFORM public.counter_group_share(_counterregistrationid);
  END IF;
  RETURN _counterregistrationid::text;
END
$$;

-- Deletes a reading (with the shares it gave a group's flats); '' when done, else why not.
CREATE FUNCTION public.deletecounterregistration(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  r public.counter_registrations;
  lcd date;
BEGIN
  SELECT * INTO r FROM public.counter_registrations WHERE counterregistrationid = _id;
  IF NOT FOUND THEN
    RETURN 'Показание счетчика не найдено';
  END IF;
  lcd := public.counter_last_charge_date(r.counterid);
  IF r.date <= lcd AND NOT (r.transactionregisterid IS NOT NULL AND r.version > lcd) THEN
    RETURN 'Удалять можно только показание, внесенное после даты последнего начисления ' || to_char(lcd, 'DD.MM.YYYY');
  END IF;
  DELETE FROM public.counter_registrations WHERE counterregistrationid = _id;
  RETURN '';
END
$$;

-- Adds the readings sent by the customers' portal or read from a file of the «Город» system, one text per reading
-- ("accountfullnumber=…;accountid=…;counterid=…;date=…;value=…;k=…", the value times k). The counter must be one of
-- the account's (by its id or number). Returns each counter with the new reading's id or what is wrong.
CREATE FUNCTION public.addcounterregistrationweb(_data text[], _note text)
RETURNS TABLE (counterid bigint, result text) LANGUAGE plpgsql AS $$
DECLARE
  line text;
  f jsonb;
  v_counterid bigint;
  v_date date;
  v_value numeric;
  v_date_text text;
BEGIN
  FOREACH line IN ARRAY coalesce(_data, '{}') LOOP
    SELECT jsonb_object_agg(trim(split_part(p, '=', 1)), trim(substr(p, strpos(p, '=') + 1)))
    INTO f FROM unnest(string_to_array(line, ';')) p WHERE strpos(p, '=') > 0;
    v_counterid := CASE WHEN f->>'counterid' ~ '^-?\d+$' THEN (f->>'counterid')::bigint ELSE -1 END;
    counterid := v_counterid;
    v_date_text := f->>'date';
    v_date := CASE
      WHEN v_date_text ~ '^\d{1,2}\.\d{1,2}\.\d{4}' THEN to_date(v_date_text, 'DD.MM.YYYY')
      WHEN v_date_text ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(v_date_text, 'MM/DD/YYYY')
      WHEN v_date_text ~ '^\d{4}-\d{1,2}-\d{1,2}' THEN to_date(v_date_text, 'YYYY-MM-DD') END;
    v_value := CASE WHEN f->>'value' ~ '^-?\d+$' AND f->>'k' ~ '^\d+$' AND (f->>'k')::numeric > 0
                    THEN (f->>'value')::numeric / (f->>'k')::numeric END;
    IF v_date IS NULL OR v_value IS NULL THEN
      result := 'Неверный формат даты или показания';
    ELSIF NOT EXISTS (SELECT 1 FROM public.counters c LEFT JOIN public.account_full_numbers n ON n.accountid = c.accountid
                      WHERE c.counterid = v_counterid AND c.houseserviceid IS NULL
                        AND (c.accountid::text = f->>'accountid' OR n.fullnumber = f->>'accountfullnumber')) THEN
      result := 'Счетчик ' || v_counterid || ' не найден у лицевого счета ' || coalesce(f->>'accountfullnumber', '');
    ELSE
      result := rtrim(public.addcounterregistration(v_counterid, v_value, v_date, coalesce(_note, ''), 0, 0), E'\r\n');
    END IF;
    RETURN NEXT;
  END LOOP;
END
$$;

-- Checks a reading sent for a counter against its readings: 'less_than_preceding' when it is lower than the last
-- one, 'delta_exceeding_30' when it adds more than 30 units of a water service, 'incorrect' when the consumption is
-- more than p_factor times the average monthly consumption of its readings, else ''.
CREATE FUNCTION public.verify_counter_registration_value(_counterid bigint, _value numeric, _factor numeric)
RETURNS text LANGUAGE sql STABLE AS $$
  WITH last AS (
    SELECT r.value, r.date FROM public.counter_registrations r WHERE r.counterid = $1
    ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1),
  average AS (
    SELECT sum(d.delta) / greatest(1, (max(d.date) - min(d.previous_date)) / 30.4) AS per_month
    FROM public.counter_registration_deltas d WHERE d.counterid = $1 AND d.previous_date IS NOT NULL AND NOT d.is_initial)
  SELECT CASE
    WHEN $2 < l.value THEN 'less_than_preceding'
    WHEN $2 - l.value > 30 AND s.service_unit = 'м3' THEN 'delta_exceeding_30'
    WHEN a.per_month > 0 AND $2 - l.value > $3 * a.per_month THEN 'incorrect'
    ELSE '' END
  FROM public.counters c
  LEFT JOIN last l ON true
  LEFT JOIN average a ON true
  LEFT JOIN public.services s ON s.service_id = c.serviceid
  WHERE c.counterid = $1
$$;

-- The group counters of a service (-1: of every service) whose flats lie at or below the address.
CREATE FUNCTION public.get_group_counters(_address text, _serviceid bigint)
RETURNS SETOF public.counter_list LANGUAGE sql STABLE AS $$
  SELECT * FROM public.counter_list c
  WHERE c.is_group_base AND ($2 <= 0 OR c.serviceid = $2) AND public.counter_address_covers($1, coalesce(c.address, ''))
  ORDER BY c.address, c.name, c.counterid
$$;

-- The flats' counters of a group counter.
CREATE FUNCTION public.get_group_part_counters(_counterid bigint)
RETURNS SETOF public.counter_list LANGUAGE sql STABLE AS $$
  SELECT c.* FROM public.counter_list c JOIN public.counter_group_parts g ON g.part_counterid = c.counterid
  WHERE g.group_counterid = $1 ORDER BY c.address, c.counterid
$$;

-- Joins a flat's counter to a group counter with the flat's people; '' when done, else what is wrong.
CREATE FUNCTION public.add_group_part_counter(_group_counterid bigint, _part_counterid bigint, _address text, _count_person integer)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.counters c WHERE c.counterid = _group_counterid AND c.is_group_base) THEN
    RETURN 'Групповой счетчик не найден';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.counters c JOIN public.accounts a ON a.accountid = c.accountid
                 WHERE c.counterid = _part_counterid AND (coalesce(_address, '') = '' OR a.addressobjectid = _address)) THEN
    RETURN 'Счетчик квартиры ' || coalesce(_address, '') || ' не найден';
  END IF;
  INSERT INTO public.counter_group_parts (part_counterid, group_counterid, count_person)
  VALUES (_part_counterid, _group_counterid, greatest(coalesce(_count_person, 0), 0))
  ON CONFLICT (part_counterid) DO UPDATE SET group_counterid = excluded.group_counterid, count_person = excluded.count_person;
  UPDATE public.counters SET is_group_part = true WHERE counterid = _part_counterid;
  RETURN '';
END
$$;

-- An address without its company and region: "г. Энск, ул. Ленина, д. 5".
CREATE FUNCTION public.address_short(p_address text)
RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT array_to_string((string_to_array($1, ','))[3:], ', ')
$$;

-- A house counter as the program reads it (Infrastructure.Interface's HouseCounter): its house, the addresses it covers, its installation,
-- its last initial reading and, for an interactive counter, whether the month after the last charge has its initial
-- reading.
CREATE VIEW public.house_counter_list AS
  SELECT c.*, h.addressobjectid AS address_house,
    public.address_short(h.addressobjectid) || coalesce((SELECT ': ' || string_agg(o.part_address, ', ' ORDER BY o.code)
      FROM public.house_service_addresses a JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
      WHERE a.houseserviceid = c.houseserviceid AND a.addressobjectid <> h.addressobjectid
        AND a.periodenddate > public.counter_last_charge_date(c.counterid)), '') AS description,
    coalesce((SELECT 'Установка ОДПУ: ' || i.installation_amount || ' руб. с ' || to_char(i.start_charge_month, 'MM.YYYY')
        || ' на ' || i.count_month || ' мес.'
      FROM calculations.counter_installations i WHERE i.counterid = c.counterid), '') AS installation_service,
    coalesce((SELECT to_char(r.date, 'DD.MM.YYYY') || ': ' || trim(to_char(r.value, 'FM999999999990.9999999'), '.')
      FROM public.counter_registrations r WHERE r.counterid = c.counterid AND r.is_initial
      ORDER BY r.date DESC LIMIT 1), '') AS last_initial_period,
    CASE WHEN NOT c.is_interactive THEN ''
      WHEN EXISTS (SELECT 1 FROM public.counter_registrations r WHERE r.counterid = c.counterid AND r.is_initial
                   AND r.date > public.counter_last_charge_date(c.counterid)) THEN 'Период создан'
      ELSE 'Период не создан' END AS odpu_period_status
  FROM public.counter_list c JOIN public.house_services h ON h.houseserviceid = c.houseserviceid;

-- The house counter of a house service.
CREATE FUNCTION public.get_house_counters(_address text, _serviceid bigint, _houseserviceid bigint)
RETURNS SETOF public.house_counter_list LANGUAGE sql STABLE AS $$
  SELECT * FROM public.house_counter_list c WHERE c.houseserviceid = $3
$$;

-- The house counters of a service (-1: every service) at or below the address: the open ones (open after the last
-- charge date), or all.
CREATE FUNCTION public.get_house_counters(_address text, _serviceid bigint, _houseserviceid bigint, _isopen boolean)
RETURNS SETOF public.house_counter_list LANGUAGE sql STABLE AS $$
  SELECT * FROM public.house_counter_list c
  WHERE ($3 <= 0 OR c.houseserviceid = $3) AND ($2 <= 0 OR c.serviceid = $2)
    AND (public.counter_address_covers($1, c.address_house)
         OR EXISTS (SELECT 1 FROM public.house_service_addresses a
                    WHERE a.houseserviceid = c.houseserviceid AND public.counter_address_covers($1, a.addressobjectid)))
    AND (NOT $4 OR c.periodenddate > public.counter_last_charge_date(c.counterid))
  ORDER BY c.address_house, c.serviceid, c.periodstartdate DESC
$$;

-- Adds a house counter at a house (or at a flat of it, for a counter of a group of flats): its house service, the
-- address it covers and its initial reading; returns the house service's id, or what is wrong.
CREATE FUNCTION public.add_house_counter(_address text, _serviceid bigint, _countertypeid bigint, _name text,
  _number text, _periodstart date, _periodend date, _calibrationdate date, _usagepercent numeric, _initvalue numeric,
  _is_interactive boolean, _customers text, _clarification text, _q_base numeric, _q_base_gvs numeric, _t_in numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  o public.address_objects;
  house text;
  err text := '';
  hs_id bigint;
  new_id bigint;
BEGIN
  SELECT * INTO o FROM public.address_objects WHERE addressobjectid = trim(_address);
  house := CASE WHEN o.type = 125 THEN o.parentid WHEN o.type IN (123, 126) THEN o.addressobjectid END;
  IF house IS NULL THEN
    err := err || 'ОДПУ должен быть связан с домом или квартирой' || E'\r\n';
  END IF;
  err := err || public.counter_errors(_serviceid, _countertypeid, _name, _periodstart, _periodend);
  IF err <> '' THEN
    RETURN err;
  END IF;
  INSERT INTO public.house_services (addressobjectid, serviceid, sourceid)
  VALUES (house, _serviceid, (SELECT a.sourceid FROM public.address_objects a WHERE a.addressobjectid = house))
  RETURNING houseserviceid INTO hs_id;
  INSERT INTO public.house_service_periods (houseserviceid, periodstartdate, periodenddate, isactive, quotatypeid, change_comment)
  VALUES (hs_id, _periodstart, _periodend, true, 4, 'ОДПУ ' || trim(_name));
  INSERT INTO public.counters (countertypeid, serviceid, houseserviceid, name, number, calibrationdate, releasedate,
    periodstartdate, periodenddate, usagepercent, is_interactive, customers, clarification, q_base, q_base_gvs, t_in)
  VALUES (_countertypeid, _serviceid, hs_id, trim(_name), coalesce(trim(_number), ''), _calibrationdate, _periodend,
    _periodstart, _periodend, coalesce(_usagepercent, 100), coalesce(_is_interactive, false), coalesce(_customers, ''),
    coalesce(_clarification, ''), coalesce(_q_base, 0), coalesce(_q_base_gvs, 0), coalesce(_t_in, 0))
  RETURNING counterid INTO new_id;
  INSERT INTO public.house_service_addresses (houseserviceid, addressobjectid, periodstartdate, periodenddate)
  VALUES (hs_id, o.addressobjectid, _periodstart, _periodend);
  INSERT INTO public.counter_registrations (counterid, date, value, is_initial, note)
  VALUES (new_id, _periodstart, coalesce(_initvalue, 0), true, 'Начальное показание');
  RETURN hs_id::text;
END
$$;

-- Changes a house counter (and the period of its house service and addresses); '' when done, else what is wrong.
CREATE FUNCTION public.update_house_counter(_counterid bigint, _countertypeid bigint, _name text, _number text,
  _periodstart date, _periodend date, _calibrationdate date, _usagepercent numeric, _houseserviceid bigint,
  _is_interactive boolean, _customers text, _clarification text, _q_base numeric, _q_base_gvs numeric, _t_in numeric,
  _is_average boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  result text;
  old public.counters;
BEGIN
  SELECT * INTO old FROM public.counters WHERE counterid = _counterid AND houseserviceid = _houseserviceid;
  IF NOT FOUND THEN
    RETURN 'Счетчик не найден';
  END IF;
  result := public.update_counter(_counterid, _countertypeid, _name, _number, _periodstart, _periodend, _calibrationdate, _usagepercent);
  IF result <> _counterid::text THEN
    RETURN result;
  END IF;
  UPDATE public.counters SET is_interactive = coalesce(_is_interactive, false), customers = coalesce(_customers, ''),
    clarification = coalesce(_clarification, ''), q_base = coalesce(_q_base, 0), q_base_gvs = coalesce(_q_base_gvs, 0),
    t_in = coalesce(_t_in, 0), is_average = coalesce(_is_average, false)
  WHERE counterid = _counterid;
  UPDATE public.house_service_periods SET periodenddate = _periodend
  WHERE houseserviceid = _houseserviceid AND periodenddate = old.periodenddate;
  UPDATE public.house_service_periods SET periodstartdate = _periodstart
  WHERE houseserviceid = _houseserviceid AND periodstartdate = old.periodstartdate;
  UPDATE public.house_service_addresses SET periodenddate = _periodend
  WHERE houseserviceid = _houseserviceid AND (periodenddate > _periodend OR periodenddate = old.periodenddate);
  RETURN '';
END
$$;

-- Deletes a house counter with its house service; returns the house service's id, or the reasons it was not deleted.
CREATE FUNCTION public.deletehousecounter(_houseserviceid bigint)
RETURNS TABLE ("errorText" text) LANGUAGE plpgsql AS $$
DECLARE
  v_counterid bigint := (SELECT c.counterid FROM public.counters c WHERE c.houseserviceid = _houseserviceid);
BEGIN
  IF v_counterid IS NULL THEN
    RETURN QUERY SELECT 'Счетчик не найден';
    RETURN;
  END IF;
  RETURN QUERY SELECT r FROM public.counter_delete_reasons(v_counterid) r
    UNION ALL (SELECT 'Есть начисления за установку счетчика' FROM calculations.counter_installations i
      JOIN calculations.counter_installation_details d USING (counter_installation_id)
      JOIN calculations.counter_installation_charges x USING (counter_installation_detail_id)
    WHERE i.counterid = v_counterid LIMIT 1);
  IF FOUND THEN
    RETURN;
  END IF;
  DELETE FROM public.counters WHERE counterid = v_counterid;
  DELETE FROM public.house_services WHERE houseserviceid = _houseserviceid;
  RETURN QUERY SELECT _houseserviceid::text;
END
$$;

-- What a house counter measured by month for the house's non-residential part.
CREATE FUNCTION public.gethousecounterdetail(p_counterid bigint)
RETURNS SETOF public.house_counter_details LANGUAGE sql STABLE AS $$
  SELECT * FROM public.house_counter_details d WHERE d.counterid = $1 ORDER BY d.detail_month
$$;

-- Saves the month's detail of a house counter (a new one for id -1, or the month's one); returns its id, or what is
-- wrong.
CREATE FUNCTION public.savehousecounterdetail(_id bigint, _counterid bigint, _generalsquare numeric, _quantity numeric,
  _detail_month date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  month date := date_trunc('month', _detail_month)::date;
  c public.counters;
  saved bigint;
BEGIN
  SELECT * INTO c FROM public.counters WHERE counterid = _counterid AND houseserviceid IS NOT NULL;
  IF NOT FOUND THEN
    RETURN 'Счетчик не найден';
  END IF;
  IF month < date_trunc('month', c.periodstartdate) OR month > c.periodenddate THEN
    RETURN 'Месяц показания по дому вне периода работы счетчика';
  END IF;
  IF month <= public.counter_last_charge_date(_counterid) THEN
    RETURN 'Месяц показания по дому должен быть после даты последнего начисления';
  END IF;
  IF _id > 0 THEN
    UPDATE public.house_counter_details SET detail_month = month, generalsquare = coalesce(_generalsquare, 0),
      quantity = coalesce(_quantity, 0), editdate = localtimestamp, version = localtimestamp
    WHERE housecounterdetailid = _id AND counterid = _counterid RETURNING housecounterdetailid INTO saved;
  END IF;
  IF saved IS NULL THEN
    INSERT INTO public.house_counter_details (counterid, detail_month, generalsquare, quantity)
    VALUES (_counterid, month, coalesce(_generalsquare, 0), coalesce(_quantity, 0))
    ON CONFLICT (counterid, detail_month) DO UPDATE SET generalsquare = excluded.generalsquare,
      quantity = excluded.quantity, editdate = localtimestamp, version = localtimestamp
    RETURNING housecounterdetailid INTO saved;
  END IF;
  RETURN saved::text;
END
$$;

CREATE FUNCTION public.deletehousecounterdetail(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF (SELECT d.detail_month <= public.counter_last_charge_date(d.counterid) FROM public.house_counter_details d
      WHERE d.housecounterdetailid = _id) THEN
    RETURN 'Показание по дому закрытого месяца удалять нельзя';
  END IF;
  DELETE FROM public.house_counter_details WHERE housecounterdetailid = _id;
  RETURN '';
END
$$;

-- Whether a house counter may take readings by interactive sets: it is open after the last charge date and no
-- other open house counter of its service covers its house interactively.
CREATE FUNCTION public.house_counter_get_can_check_into_interactive(_counterid bigint)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT coalesce((
    SELECT c.periodenddate > public.counter_last_charge_date(c.counterid)
      AND NOT EXISTS (SELECT 1 FROM public.house_counter_list o
                      WHERE o.counterid <> c.counterid AND o.is_interactive AND o.serviceid = c.serviceid
                        AND o.address_house = c.address_house AND o.periodenddate > public.counter_last_charge_date(o.counterid))
    FROM public.house_counter_list c WHERE c.counterid = $1), false)
$$;

-- Adds the initial reading of a new period, on the first of the month given, to the interactive house counters of a
-- service (-1: every service) at or below the address that are open then: the value of their last reading before it.
-- Says how many were made, or "Ошибка …".
CREATE FUNCTION public.add_counter_registration_initial(_date date, _address text, _serviceid bigint, _counterid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  month date := date_trunc('month', _date)::date;
  made integer;
BEGIN
  IF month <= coalesce(public.address_last_charge_date(_address), (SELECT max(h.last_charge_date) FROM settings.heat_regions h)) THEN
    RETURN 'Ошибка: месяц нового периода должен быть после даты последнего начисления. Период не создан.';
  END IF;
  WITH made AS (
    INSERT INTO public.counter_registrations (counterid, date, value, is_initial, note)
    SELECT c.counterid, month,
      coalesce((SELECT r.value FROM public.counter_registrations r WHERE r.counterid = c.counterid AND r.date < month
                ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1), 0),
      true, 'Начальное показание периода'
    FROM public.get_house_counters(_address, _serviceid, _counterid, true) c
    WHERE c.is_interactive AND month BETWEEN c.periodstartdate AND c.periodenddate
      AND NOT EXISTS (SELECT 1 FROM public.counter_registrations r WHERE r.counterid = c.counterid AND r.date >= month)
    RETURNING 1)
  SELECT count(*) INTO made FROM made;
  IF made = 0 THEN
    RETURN 'Ошибка: нет интерактивных ОДПУ без показаний с ' || to_char(month, 'DD.MM.YYYY') || '. Период не создан.';
  END IF;
  RETURN 'Создано периодов: ' || made || ' с ' || to_char(month, 'DD.MM.YYYY');
END
$$;

-- The accounts a house counter covers on a date: those at the addresses it covers then (the flats of its house, or
-- its flats), open on that date.
CREATE FUNCTION public.house_counter_accounts(p_counterid bigint, p_date date)
RETURNS SETOF public.accounts LANGUAGE sql STABLE AS $$
  SELECT DISTINCT a.* FROM public.counters c
    JOIN public.house_service_addresses h ON h.houseserviceid = c.houseserviceid AND $2 BETWEEN h.periodstartdate AND h.periodenddate
    JOIN public.accounts a ON a.addressobjectid = h.addressobjectid OR a.addressobjectid LIKE h.addressobjectid || ',%'
  WHERE c.counterid = $1 AND a.opened <= $2 AND (a.closed IS NULL OR a.closed >= $2)
$$;

-- The accounts a heating house counter covers that have no heating counter of their own and whose heating is charged
-- by the norm spread over 12 months (quota type 3) on the date: with p_onlyanalyse, how many there are; else their
-- heating goes over to the seasonal differentiated norm (quota type 14) from that date.
CREATE FUNCTION public.update_quotatype_by_house_counter(_counterid bigint, _periodstart date, _onlyanalyse boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  p public.account_service_periods;
  changed integer := 0;
BEGIN
  FOR p IN
    SELECT s.* FROM public.house_counter_accounts(_counterid, _periodstart) a
      JOIN public.account_service_periods s ON s.accountid = a.accountid AND s.serviceid = 1
        AND _periodstart BETWEEN s.periodstartdate AND s.periodenddate AND s.quotatypeid = 3
    WHERE (SELECT c.serviceid FROM public.counters c WHERE c.counterid = _counterid) = 1
      AND NOT EXISTS (SELECT 1 FROM public.counters f WHERE f.accountid = a.accountid AND f.serviceid = 1
                      AND _periodstart BETWEEN f.periodstartdate AND f.periodenddate)
  LOOP
    changed := changed + 1;
    IF NOT _onlyanalyse THEN
      PERFORM public.account_service_switch(p.accountid, p.serviceid, p.sourceid, p.isactive, _periodstart,
        p.periodenddate, 14, p.houseserviceid, 'Сезонный дифференцированный норматив по ОДПУ', NULL, p.is_season_off,
        p.natural_number, NULL);
    END IF;
  END LOOP;
  IF _onlyanalyse THEN
    RETURN changed::text;
  END IF;
  RETURN 'Тип норматива изменен у лицевых счетов: ' || changed;
END
$$;

-- The month after the last charge date of a house counter's region: the month being charged.
CREATE FUNCTION calculations.counter_charge_month(p_counterid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT (public.counter_last_charge_date($1) + 1)::date
$$;

-- The installation of a house counter (by its id, or the counter's): its cost, how many accounts share it and what
-- they still owe.
CREATE FUNCTION calculations.get_counter_installation(_counter_installation_id bigint, _counterid bigint)
RETURNS TABLE (counter_installation_id bigint, counterid bigint, serviceid bigint, installation_amount numeric,
  square_all numeric, start_charge_month date, count_month integer, note text, account_count integer,
  account_debt numeric, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT i.counter_installation_id, i.counterid, i.serviceid, i.installation_amount, i.square_all, i.start_charge_month,
    i.count_month, i.note,
    (SELECT count(*)::integer FROM calculations.counter_installation_details d WHERE d.counter_installation_id = i.counter_installation_id),
    coalesce((SELECT sum(d.initial_debt) FROM calculations.counter_installation_details d
              WHERE d.counter_installation_id = i.counter_installation_id), 0)
      - coalesce((SELECT sum(x.amount) FROM calculations.counter_installation_details d
                  JOIN calculations.counter_installation_charges x USING (counter_installation_detail_id)
                  WHERE d.counter_installation_id = i.counter_installation_id), 0),
    i.version
  FROM calculations.counter_installations i
  WHERE CASE WHEN $1 > 0 THEN i.counter_installation_id = $1 ELSE i.counterid = $2 END
$$;

-- The accounts' shares of an installation, with what each still owes, what it is charged in the month being charged
-- (amount93: the monthly payment, or a special amount: amount_extra) and the interest on it (amount94).
CREATE FUNCTION calculations.get_counter_installation_detail(_counter_installation_id bigint)
RETURNS TABLE (counter_installation_detail_id bigint, accountid bigint, account_fullnumber text, flat text,
  initial_square numeric, initial_debt numeric, remain_debt numeric, monthly_payment numeric, count_month integer,
  start_charge_month date, amount_extra numeric, amount93 numeric, amount94 numeric, note text, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT d.counter_installation_detail_id, d.accountid,
    coalesce((SELECT min(n.fullnumber) FROM public.account_full_numbers n WHERE n.accountid = d.accountid), ''),
    o.part_address, d.initial_square, d.initial_debt,
    d.initial_debt - coalesce((SELECT sum(x.amount) FROM calculations.counter_installation_charges x
      WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND x.charge_month <= m.month), 0),
    d.monthly_payment, i.count_month, i.start_charge_month,
    coalesce((SELECT x.amount FROM calculations.counter_installation_charges x
      WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND x.charge_month = m.month AND x.is_extra), 0),
    coalesce((SELECT x.amount FROM calculations.counter_installation_charges x
      WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND x.charge_month = m.month), 0),
    coalesce((SELECT x.percent_amount FROM calculations.counter_installation_charges x
      WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND x.charge_month = m.month), 0),
    d.note, d.version
  FROM calculations.counter_installation_details d
    JOIN calculations.counter_installations i USING (counter_installation_id)
    CROSS JOIN LATERAL (SELECT date_trunc('month', calculations.counter_charge_month(i.counterid))::date AS month) m
    JOIN public.accounts a ON a.accountid = d.accountid
    JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
  WHERE d.counter_installation_id = $1
  ORDER BY o.code, d.accountid
$$;

-- An account's total square on a date (100's account_periods).
CREATE FUNCTION public.counter_account_square(p_accountid bigint, p_date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT p.square FROM public.account_periods p WHERE p.accountid = $1
                   AND $2 BETWEEN p.periodstartdate AND p.periodenddate ORDER BY p.periodstartdate DESC LIMIT 1), 0)
$$;

-- Saves the installation of a house counter. A new one is shared by the accounts the counter covers in its start
-- month, by their squares; a saved one changes only its note. '' when done, else what is wrong.
CREATE FUNCTION calculations.save_counter_installation(_counter_installation_id bigint, _counterid bigint,
  _amount numeric, _periodstart date, _count_month integer, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  month date := date_trunc('month', _periodstart)::date;
  new_id bigint;
  total numeric;
BEGIN
  IF _counter_installation_id > 0 THEN
    UPDATE calculations.counter_installations SET note = coalesce(_note, ''), version = localtimestamp
    WHERE counter_installation_id = _counter_installation_id;
    RETURN '';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.counters c WHERE c.counterid = _counterid AND c.houseserviceid IS NOT NULL) THEN
    RETURN 'Счетчик не найден';
  END IF;
  IF EXISTS (SELECT 1 FROM calculations.counter_installations i WHERE i.counterid = _counterid) THEN
    RETURN 'Установка этого счетчика уже внесена';
  END IF;
  IF month <= public.counter_last_charge_date(_counterid) THEN
    RETURN 'Месяц начала начислений должен быть после даты последнего начисления';
  END IF;
  IF coalesce(_amount, 0) <= 0 OR coalesce(_count_month, 0) <= 0 THEN
    RETURN 'Сумма установки и количество месяцев должны быть больше нуля';
  END IF;
  SELECT sum(public.counter_account_square(a.accountid, month)) INTO total FROM public.house_counter_accounts(_counterid, month) a;
  IF coalesce(total, 0) <= 0 THEN
    RETURN 'Нет лицевых счетов с площадью по адресам счетчика';
  END IF;
  INSERT INTO calculations.counter_installations (counterid, serviceid, installation_amount, square_all,
    start_charge_month, count_month, note)
  VALUES (_counterid, (SELECT min(s.service_id) FROM public.services s WHERE s.is_counter_installation), _amount, total,
    month, _count_month, coalesce(_note, ''))
  RETURNING counter_installation_id INTO new_id;
  INSERT INTO calculations.counter_installation_details (counter_installation_id, accountid, initial_square, initial_debt, monthly_payment)
  SELECT new_id, a.accountid, s.square, round(_amount * s.square / total, 2), round(_amount * s.square / total / _count_month, 2)
  FROM public.house_counter_accounts(_counterid, month) a
    CROSS JOIN LATERAL (SELECT public.counter_account_square(a.accountid, month) AS square) s
  WHERE s.square > 0;
  RETURN '';
END
$$;

-- Deletes an installation that nothing has been charged for in a closed month.
CREATE FUNCTION calculations.delete_counter_installation(_counter_installation_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM calculations.counter_installations i
             JOIN calculations.counter_installation_details d USING (counter_installation_id)
             JOIN calculations.counter_installation_charges x USING (counter_installation_detail_id)
             WHERE i.counter_installation_id = _counter_installation_id
               AND x.charge_month <= public.counter_last_charge_date(i.counterid)) THEN
    RETURN 'По установке есть начисления в закрытых месяцах';
  END IF;
  DELETE FROM calculations.counter_installations WHERE counter_installation_id = _counter_installation_id;
  RETURN '';
END
$$;

-- The refinancing rate (090's penalty.refinancing_rates, % a year) in force on a date.
CREATE FUNCTION public.counter_refinancing_rate(p_date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT r.rr_value FROM penalty.refinancing_rates r WHERE r.rr_start_date <= $1 ORDER BY r.rr_start_date DESC LIMIT 1
$$;

-- Charges the month being charged for an installation: each account whose payments have begun and that still owes
-- is charged its monthly payment (its special amount when one is set; never more than it owes), with the interest
-- on what it owes at the refinancing rate (none without a rate).
CREATE FUNCTION calculations.calculate_counter_installation(_counter_installation_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  i calculations.counter_installations;
  month date;
BEGIN
  SELECT * INTO i FROM calculations.counter_installations WHERE counter_installation_id = _counter_installation_id;
  IF NOT FOUND THEN
    RETURN 'Установка счетчика не найдена';
  END IF;
  month := date_trunc('month', calculations.counter_charge_month(i.counterid))::date;
  IF month < i.start_charge_month THEN
    RETURN 'Начисления по установке начинаются с ' || to_char(i.start_charge_month, 'MM.YYYY');
  END IF;
  DELETE FROM calculations.counter_installation_charges x USING calculations.counter_installation_details d
  WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND d.counter_installation_id = i.counter_installation_id
    AND x.charge_month = month AND NOT x.is_extra;
  INSERT INTO calculations.counter_installation_charges (counter_installation_detail_id, charge_month, amount, percent_amount)
  SELECT d.counter_installation_detail_id, month, least(d.monthly_payment, r.remain),
    round(r.remain * coalesce(public.counter_refinancing_rate(month), 0) / 100 / 12, 2)
  FROM calculations.counter_installation_details d
    CROSS JOIN LATERAL (SELECT d.initial_debt - coalesce((SELECT sum(x.amount) FROM calculations.counter_installation_charges x
      WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND x.charge_month < month), 0) AS remain) r
  WHERE d.counter_installation_id = i.counter_installation_id AND r.remain > 0
    AND NOT EXISTS (SELECT 1 FROM calculations.counter_installation_charges x
                    WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND x.charge_month = month);
  RETURN '';
END
$$;

-- Deletes what an installation charged in a month (a closed month keeps its charges).
CREATE FUNCTION calculations.delete_calculate_counter_installation(_counter_installation_id bigint, _month date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  i calculations.counter_installations;
BEGIN
  SELECT * INTO i FROM calculations.counter_installations WHERE counter_installation_id = _counter_installation_id;
  IF date_trunc('month', _month) <= public.counter_last_charge_date(i.counterid) THEN
    RETURN 'Начисления закрытого месяца удалять нельзя';
  END IF;
  DELETE FROM calculations.counter_installation_charges x USING calculations.counter_installation_details d
  WHERE x.counter_installation_detail_id = d.counter_installation_detail_id AND d.counter_installation_id = _counter_installation_id
    AND x.charge_month = date_trunc('month', _month);
  RETURN '';
END
$$;

-- Sets an account's charge of the month being charged for an installation to a special amount: at least its monthly
-- payment, at most what it owes.
CREATE FUNCTION calculations.change_amount_extra_2counter_installation_charge(_counter_installation_detail_id bigint,
  _amount numeric, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  d record;
BEGIN
  SELECT x.* INTO d FROM calculations.counter_installation_details t
    JOIN calculations.counter_installations i USING (counter_installation_id)
    CROSS JOIN LATERAL calculations.get_counter_installation_detail(i.counter_installation_id) x
  WHERE t.counter_installation_detail_id = _counter_installation_detail_id
    AND x.counter_installation_detail_id = _counter_installation_detail_id;
  IF NOT FOUND THEN
    RETURN 'Начисление по установке не найдено';
  END IF;
  IF _amount < d.monthly_payment OR _amount > d.remain_debt + d.amount93 THEN
    RETURN 'Сумма должна быть не меньше ежемесячного платежа ' || d.monthly_payment || ' и не больше долга '
      || (d.remain_debt + d.amount93);
  END IF;
  INSERT INTO calculations.counter_installation_charges (counter_installation_detail_id, charge_month, amount, is_extra, note)
  SELECT _counter_installation_detail_id, date_trunc('month', calculations.counter_charge_month(i.counterid)),
    _amount, _amount <> d.monthly_payment, coalesce(_note, '')
  FROM calculations.counter_installation_details t JOIN calculations.counter_installations i USING (counter_installation_id)
  WHERE t.counter_installation_detail_id = _counter_installation_detail_id
  ON CONFLICT (counter_installation_detail_id, charge_month) DO UPDATE SET amount = excluded.amount,
    is_extra = excluded.is_extra, note = excluded.note, version = localtimestamp;
  RETURN '';
END
$$;

-- Whether an object lies at or below the address, or (for an empty address) in a house linked to the address group
-- (a company object, 200's company_object_address_links) on the date.
CREATE FUNCTION public.counter_in_scope(p_address text, p_addressgroup text, p_object text, p_date date)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN coalesce($1, '') <> '' THEN public.counter_address_covers($1, $3)
    WHEN coalesce($2, '') <> '' THEN EXISTS (SELECT 1 FROM public.company_object_address_links l
      WHERE l.companyobjectid = trim($2) AND $4 BETWEEN l.periodstartdate AND l.periodenddate
        AND public.counter_address_covers(l.addressobjectid, $3))
    ELSE true END
$$;

-- Whether a house has an open heat supply (hot water taken from the heating) on a date (200's house details).
CREATE FUNCTION public.counter_house_is_open_heat(p_house text, p_date date)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT d.is_open_heat_water FROM public.address_house_details d WHERE d.addressobjectid = $1
                   AND $2 BETWEEN d.periodstartdate AND d.periodenddate ORDER BY d.periodstartdate DESC LIMIT 1), false)
$$;

-- The heat of a heating house counter of a house with an open heat supply in a month: the open system's heat of its
-- readings of the month, the hot water its accounts' counters measured and the heat of that water (q_base_gvs Gcal a
-- cubic metre), the heat left for heating and the squares it is shared by.
CREATE FUNCTION calculations.open_heat_of_month(p_counterid bigint, p_month date)
RETURNS TABLE (heat_total numeric, water_volume numeric, water_heat numeric, heating numeric, square_total numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $2)::date AS first, (date_trunc('month', $2) + interval '1 month - 1 day')::date AS last),
  t AS (
    SELECT coalesce(sum(r.open_heat_delta), 0) AS heat_total
    FROM public.counter_registrations r, m WHERE r.counterid = $1 AND r.date BETWEEN m.first AND m.last),
  w AS (
    SELECT coalesce(sum(public.counter_volume(f.counterid, m.first, m.last)), 0) AS water_volume
    FROM m, public.house_counter_accounts($1, (SELECT last FROM m)) a
      JOIN public.counters f ON f.accountid = a.accountid AND f.serviceid = 9 AND NOT f.is_group_base),
  s AS (
    SELECT coalesce(sum(public.counter_account_square(a.accountid, m.last)), 0) AS square_total
    FROM m, public.house_counter_accounts($1, (SELECT last FROM m)) a)
  SELECT t.heat_total, w.water_volume, round(w.water_volume * c.q_base_gvs, 7),
    greatest(t.heat_total - round(w.water_volume * c.q_base_gvs, 7), 0), s.square_total
  FROM t, w, s, public.counters c WHERE c.counterid = $1
$$;

-- Calculates the heating of the house of an open heat supply house counter, by account, for each month of its
-- readings from the last twelve months on: the month's heating shared by square, what the account's act counters of
-- hot water cancel and its change from the month's calculation before (the recalculation). '' when done.
CREATE FUNCTION calculations.add_charge_recalculation_4open_heat(_counterid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  c public.house_counter_list;
  v_month date;
  h record;
BEGIN
  SELECT * INTO c FROM public.house_counter_list WHERE counterid = _counterid;
  IF NOT FOUND THEN
    RETURN 'Счетчик не найден';
  END IF;
  IF c.serviceid <> 1 OR NOT public.counter_house_is_open_heat(c.address_house, calculations.counter_charge_month(_counterid)) THEN
    RETURN 'Расчет выполняется только для ОДПУ отопления дома с открытой системой теплоснабжения';
  END IF;
  FOR v_month IN
    SELECT DISTINCT date_trunc('month', r.date)::date FROM public.counter_registrations r
    WHERE r.counterid = _counterid AND NOT r.is_initial
      AND r.date >= date_trunc('month', calculations.counter_charge_month(_counterid)) - interval '12 months'
    ORDER BY 1
  LOOP
    SELECT * INTO h FROM calculations.open_heat_of_month(_counterid, v_month);
    IF h.square_total <= 0 THEN
      CONTINUE;
    END IF;
    INSERT INTO calculations.open_heat_calculations AS o (counterid, month, accountid, square, heat_quantity, act_volume,
      act_heat, recalculation_quantity, average_heat)
    SELECT _counterid, v_month, a.accountid, s.square, round(h.heating * s.square / h.square_total, 7), v.act, round(v.act * c.q_base_gvs, 7),
      0, v.average
    FROM public.house_counter_accounts(_counterid, (v_month + interval '1 month - 1 day')::date) a
      CROSS JOIN LATERAL (SELECT public.counter_account_square(a.accountid, (v_month + interval '1 month - 1 day')::date) AS square) s
      CROSS JOIN LATERAL (SELECT
        coalesce((SELECT sum(public.counter_volume(f.counterid, v_month, (v_month + interval '1 month - 1 day')::date))
                  FROM public.counters f WHERE f.accountid = a.accountid AND f.serviceid = 9 AND f.is_4act), 0) AS act,
        coalesce((SELECT sum(public.counter_volume(f.counterid, v_month, (v_month + interval '1 month - 1 day')::date))
                  FROM public.counters f WHERE f.accountid = a.accountid AND f.serviceid = 1 AND f.is_average), 0) AS average) v
    ON CONFLICT (counterid, month, accountid) DO UPDATE SET square = excluded.square,
      recalculation_quantity = excluded.heat_quantity - o.heat_quantity, heat_quantity = excluded.heat_quantity,
      act_volume = excluded.act_volume, act_heat = excluded.act_heat, average_heat = excluded.average_heat,
      version = localtimestamp;
  END LOOP;
  RETURN '';
END
$$;

-- The open heat supply calculation of a house counter's house in a month, as text lines joined by ";".
CREATE FUNCTION calculations.get_calculation_4open_heat_by_house(_address text, _counterid bigint, _month date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT concat_ws(';',
    'Месяц: ' || to_char(date_trunc('month', $3), 'MM.YYYY'),
    'Тепловая энергия по ОДПУ (отопление и подогрев воды): ' || round(h.heat_total, 4) || ' Гкал',
    'Горячая вода по ИПУ: ' || round(h.water_volume, 4) || ' м3, ' || round(h.water_heat, 4) || ' Гкал',
    'Отопление: ' || round(h.heating, 4) || ' Гкал',
    'Площадь лицевых счетов: ' || h.square_total || ' м2',
    'Отопление на 1 м2: ' || CASE WHEN h.square_total > 0 THEN round(h.heating / h.square_total, 7) ELSE 0 END || ' Гкал',
    'Рассчитано лицевых счетов: ' || (SELECT count(*) FROM calculations.open_heat_calculations o
                                      WHERE o.counterid = $2 AND o.month = date_trunc('month', $3)))
  FROM calculations.open_heat_of_month($2, $3) h
$$;

-- The open heat supply calculation of a house counter's house in a month by account.
CREATE FUNCTION calculations.get_calculation_4open_heat_by_account(_address text, _counterid bigint, _month date)
RETURNS TABLE (month date, accountid bigint, account_fullnumber text, fio text, flat text, square numeric,
  heat_quantity numeric, act_volume numeric, act_heat numeric, recalculation_quantity numeric, average_heat numeric)
LANGUAGE sql STABLE AS $$
  SELECT o.month, o.accountid,
    coalesce((SELECT min(n.fullnumber) FROM public.account_full_numbers n WHERE n.accountid = o.accountid), ''),
    coalesce((SELECT concat_ws(' ', p.surname, p.name, p.middlename) FROM public.flat_lodgers l
              JOIN public.physical_persons p USING (physicalpersonid)
              WHERE l.accountid = o.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1), ''),
    x.part_address, o.square, o.heat_quantity, o.act_volume, o.act_heat, o.recalculation_quantity, o.average_heat
  FROM calculations.open_heat_calculations o JOIN public.accounts a ON a.accountid = o.accountid
    JOIN public.address_objects x ON x.addressobjectid = a.addressobjectid
  WHERE o.counterid = $2 AND o.month = date_trunc('month', $3)
    AND public.counter_address_covers($1, a.addressobjectid)
  ORDER BY x.code
$$;

CREATE SCHEMA IF NOT EXISTS reports;

-- A counter's readings as its reading sheet shows them for a month: the last reading before the month (or the initial
-- reading of a counter set up in it), the one made in it (new_id -1: none), the months without a reading up to the month (0 when it has one) and the months its value
-- has not changed.
CREATE FUNCTION public.counter_sheet_row(p_counterid bigint, p_month date)
RETURNS TABLE (reg_date date, reg_value numeric, new_id bigint, new_date date, new_value numeric, dif_value numeric,
  open_heat_delta numeric, irregular_days integer, last_value_comment text, count_month_without_value integer,
  count_month_same_value integer)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT date_trunc('month', $2)::date AS first),
  prev AS (SELECT r.* FROM public.counter_registrations r, m WHERE r.counterid = $1
             AND (r.date < m.first OR r.is_initial AND r.date < m.first + interval '1 month')
           ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1),
  cur AS (SELECT r.* FROM public.counter_registrations r, m WHERE r.counterid = $1 AND NOT r.is_initial
          AND r.date >= m.first AND r.date < m.first + interval '1 month'
          ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1),
  same AS (SELECT count(*) AS n FROM (
             SELECT d.delta, sum(CASE WHEN d.delta <> 0 THEN 1 ELSE 0 END) OVER (ORDER BY d.date DESC, d.counterregistrationid DESC) AS changed
             FROM public.counter_registration_deltas d, m WHERE d.counterid = $1 AND d.date < m.first AND NOT d.is_initial) x
           WHERE x.changed = 0)
  SELECT prev.date, prev.value, coalesce(cur.counterregistrationid, -1), cur.date, cur.value, cur.value - prev.value,
    coalesce(cur.open_heat_delta, 0), coalesce(cur.irregular_days, 0), coalesce(cur.note, prev.note, ''),
    CASE WHEN cur.counterregistrationid IS NOT NULL OR prev.date IS NULL THEN 0
      ELSE ((extract(year FROM m.first) - extract(year FROM prev.date)) * 12 + extract(month FROM m.first) - extract(month FROM prev.date))::integer END,
    same.n::integer
  FROM m, same LEFT JOIN prev ON true LEFT JOIN cur ON true
$$;

-- The reading sheet of the flat counters open in a month (not the flats of a group counter, whose readings are
-- shares of the group's), at an address or of an address group,
-- of a service (-1: every service): those with at least _count_month_not_reg months without a reading and at least
-- _count_month_not_reg_equal months of the same value, for the counts above 0.
CREATE FUNCTION reports.getcounterpathsheet(_address text, _addressgroup text, _date date, _serviceid bigint,
  _count_month_not_reg integer, _count_month_not_reg_equal integer)
RETURNS TABLE (account_number text, account_address text, account_personname text, counter_number text,
  service_name text, reg_date text, reg_value numeric, new_date_text text, new_value numeric, dif_value numeric,
  new_id bigint, last_value_comment text, count_month_without_value integer, count_month_same_value integer,
  counterid bigint, accountid bigint, servicegroupid bigint, account_address_full text)
LANGUAGE sql STABLE AS $$
  SELECT n.fullnumber, public.address_short(a.addressobjectid),
    coalesce((SELECT concat_ws(' ', p.surname, p.name, p.middlename) FROM public.flat_lodgers l
              JOIN public.physical_persons p USING (physicalpersonid)
              WHERE l.accountid = a.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1), ''),
    c.name || ' № ' || c.number, s.name, to_char(r.reg_date, 'DD.MM.YYYY'), r.reg_value,
    coalesce(to_char(r.new_date, 'MM.YYYY'), ''), r.new_value, r.dif_value, r.new_id, r.last_value_comment,
    r.count_month_without_value, r.count_month_same_value, c.counterid, a.accountid, n.servicegroupid, a.addressobjectid
  FROM public.counters c
    JOIN public.accounts a ON a.accountid = c.accountid
    JOIN public.services s ON s.service_id = c.serviceid
    CROSS JOIN LATERAL (SELECT x.fullnumber, x.servicegroupid FROM public.account_full_numbers x
                        WHERE x.accountid = a.accountid ORDER BY x.servicegroupid LIMIT 1) n
    CROSS JOIN LATERAL public.counter_sheet_row(c.counterid, $3) r
  WHERE c.houseserviceid IS NULL AND NOT c.is_group_part AND NOT c.is_average
    AND c.periodstartdate < date_trunc('month', $3) + interval '1 month' AND c.periodenddate >= date_trunc('month', $3)
    AND ($4 <= 0 OR c.serviceid = $4)
    AND public.counter_in_scope($1, $2, a.addressobjectid, $3)
    AND ($5 <= 0 OR r.count_month_without_value >= $5)
    AND ($6 <= 0 OR r.count_month_same_value >= $6)
  ORDER BY a.addressobjectid, s.name, c.name
$$;

-- The reading sheet of the house counters open in a month, with what they measured for the house's non-residential
-- part in it, the squares of the accounts they cover and the house's common property square.
CREATE FUNCTION reports.getcounterpathsheet_housecounter(_address text, _addressgroup text, _date date,
  _serviceid bigint, _count_month_not_reg integer, _count_month_not_reg_equal integer)
RETURNS TABLE (house_address text, counter_number text, service_name text, reg_date text, reg_value numeric,
  new_date_text text, new_value numeric, dif_value numeric, open_heat_delta numeric, last_value_comment text,
  sumsquare numeric, sumgeneralsquare numeric, generalsquare numeric, quantity numeric,
  count_month_without_value integer, count_month_same_value integer, irregular_days integer, "counterId" bigint,
  new_id bigint, "housecounterdetailId" bigint, address text, is_open_heat_water boolean)
LANGUAGE sql STABLE AS $$
  SELECT c.description, c.name || ' № ' || c.number, s.name, to_char(r.reg_date, 'DD.MM.YYYY'), r.reg_value,
    coalesce(to_char(r.new_date, 'MM.YYYY'), ''), r.new_value, r.dif_value, r.open_heat_delta, r.last_value_comment,
    (SELECT sum(public.counter_account_square(a.accountid, $3)) FROM public.house_counter_accounts(c.counterid, $3) a),
    (SELECT d.square_common_estate FROM public.address_house_details d WHERE d.addressobjectid = c.address_house
       AND $3 BETWEEN d.periodstartdate AND d.periodenddate ORDER BY d.periodstartdate DESC LIMIT 1),
    x.generalsquare, x.quantity, r.count_month_without_value, r.count_month_same_value, r.irregular_days,
    c.counterid, r.new_id, coalesce(x.housecounterdetailid, -1), c.address_house,
    public.counter_house_is_open_heat(c.address_house, $3)
  FROM public.house_counter_list c
    JOIN public.services s ON s.service_id = c.serviceid
    CROSS JOIN LATERAL public.counter_sheet_row(c.counterid, $3) r
    LEFT JOIN public.house_counter_details x ON x.counterid = c.counterid AND x.detail_month = date_trunc('month', $3)
  WHERE c.periodstartdate < date_trunc('month', $3) + interval '1 month' AND c.periodenddate >= date_trunc('month', $3)
    AND ($4 <= 0 OR c.serviceid = $4)
    AND public.counter_in_scope($1, $2, c.address_house, $3)
    AND ($5 <= 0 OR r.count_month_without_value >= $5)
    AND ($6 <= 0 OR r.count_month_same_value >= $6)
  ORDER BY c.address_house, s.name, c.name
$$;

-- The flat counters closed automatically (by the 354th decree's rules) from a date on, with their last readings.
CREATE FUNCTION reports.get_ipu_autoclosed_by354decision(_address text, _addressgroup text, _date date,
  _serviceid bigint, _count_month_not_reg integer, _periodend date)
RETURNS TABLE (account_number text, account_address text, counter_number text, service_name text,
  periodstartdate date, periodenddate date, note4_closed text, last_date date, last_value numeric,
  is_charge_quota_with_k boolean)
LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT min(n.fullnumber) FROM public.account_full_numbers n WHERE n.accountid = a.accountid), ''),
    public.address_short(a.addressobjectid), c.name || ' № ' || c.number, s.name, c.periodstartdate, c.periodenddate,
    c.note4_closed, l.date, l.value, c.is_charge_quota_with_k
  FROM public.counters c
    JOIN public.accounts a ON a.accountid = c.accountid
    JOIN public.services s ON s.service_id = c.serviceid
    LEFT JOIN LATERAL (SELECT r.date, r.value FROM public.counter_registrations r WHERE r.counterid = c.counterid
                       ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1) l ON true
  WHERE c.is_auto_closed AND c.periodenddate >= $6 AND ($4 <= 0 OR c.serviceid = $4)
    AND public.counter_in_scope($1, $2, a.addressobjectid, $3)
    AND ($5 <= 0 OR ((extract(year FROM $3) - extract(year FROM l.date)) * 12 + extract(month FROM $3) - extract(month FROM l.date)) >= $5)
  ORDER BY a.addressobjectid, c.name
$$;

-- How the flat counters of a month were read, by account: the counters open, the readings made in the month and
-- those still missing.
CREATE FUNCTION reports.getcounterpathsheet_fill(_address text, _addressgroup text, _date date, _serviceid bigint,
  _count_month_not_reg integer, _count_month_not_reg_equal integer)
RETURNS TABLE (account_number text, account_address text, account_personname text, count_counters integer,
  count_filled integer, count_not_filled integer, services text)
LANGUAGE sql STABLE AS $$
  SELECT s.account_number, s.account_address, s.account_personname, count(*)::integer,
    count(*) FILTER (WHERE s.new_id > 0)::integer, count(*) FILTER (WHERE s.new_id <= 0)::integer,
    string_agg(DISTINCT s.service_name, ', ')
  FROM reports.getcounterpathsheet($1, $2, $3, $4, $5, $6) s
  GROUP BY s.account_number, s.account_address, s.account_personname
  ORDER BY s.account_address
$$;

-- A line of a readings' file as the program reads it (Infrastructure.Interface's CounterRegistrationImport): -1 for no account, counter or
-- reading.
CREATE VIEW exchange.counter_registration_import_list AS
  SELECT i.counter_registration_import_id, i.import_database_name, i.import_ordinal_number, i.import_place,
    i.import_address, i.import_tp, i.import_fullname, i.import_fullnumber, i.import_counter_id, i.import_organization,
    i.import_kt, i.import_rate, i.import_value, i.import_kt_value, i.import_date, i.import_counter_number,
    i.import_counter_type, i.import_registered_count, i.import_note, i.import_ddma, i.import_ddmb, i.import_ddmc,
    i.import_ddm_condition, i.import_format_column_count, i.file_name, coalesce(i.accountid, -1) AS accountid,
    coalesce(i.counterid, -1) AS counterid, coalesce(i.counterregistrationid, -1) AS counterregistrationid, i.version
  FROM exchange.counter_registration_imports i;

-- The account of an account number as a file writes it (with or without its dashes), or of its imported number.
CREATE FUNCTION exchange.counter_import_account(p_number text)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT n.accountid FROM public.account_full_numbers n WHERE n.fullnumber = regexp_replace($1, '\D', '', 'g') LIMIT 1),
    (SELECT a.accountid FROM public.accounts a WHERE a.importednumber = trim($1) AND trim($1) <> '' LIMIT 1))
$$;

-- Stores a line of a readings' file and links it to its account (by its account number) and counter: the account's
-- counter of the file's counter id, else of its number, open in the reading's month, else the counter a line of an
-- earlier file with the same account and counter number was linked to.
CREATE FUNCTION exchange.obtain_counter_registration_import(_database_name text, _ordinal_number text, _place text,
  _address text, _tp text, _fio text, _fullnumber text, _counter_id text, _organization text, _kt text, _rate text,
  _value numeric, _kt_value text, _date date, _number text, _type text, _registered_count text, _note text,
  _ddma text, _ddmb text, _ddmc text, _ddm_condition text, _column_count integer, _file_name text)
RETURNS SETOF exchange.counter_registration_import_list LANGUAGE plpgsql AS $$
DECLARE
  v_accountid bigint := exchange.counter_import_account(_fullnumber);
  v_counterid bigint;
  new_id bigint;
BEGIN
  SELECT c.counterid INTO v_counterid FROM public.counters c
  WHERE c.accountid = v_accountid AND NOT c.is_group_base AND NOT c.is_group_part AND NOT c.is_average
    AND c.periodstartdate < date_trunc('month', _date) + interval '1 month' AND c.periodenddate >= date_trunc('month', _date)
    AND (c.counterid::text = trim(coalesce(_counter_id, '')) OR c.number = trim(coalesce(_number, '')) AND trim(_number) <> '')
  ORDER BY c.counterid::text = trim(coalesce(_counter_id, '')) DESC, c.periodstartdate DESC LIMIT 1;
  IF v_counterid IS NULL THEN
    SELECT i.counterid INTO v_counterid FROM exchange.counter_registration_imports i
    WHERE i.accountid = v_accountid AND i.import_counter_number = coalesce(_number, '') AND i.counterid IS NOT NULL
    ORDER BY i.import_date DESC, i.counter_registration_import_id DESC LIMIT 1;
  END IF;
  INSERT INTO exchange.counter_registration_imports (file_name, import_format_column_count, import_database_name,
    import_ordinal_number, import_place, import_address, import_tp, import_fullname, import_fullnumber, import_counter_id,
    import_organization, import_kt, import_rate, import_value, import_kt_value, import_date, import_counter_number,
    import_counter_type, import_registered_count, import_note, import_ddma, import_ddmb, import_ddmc,
    import_ddm_condition, accountid, counterid)
  VALUES (coalesce(_file_name, ''), _column_count, coalesce(_database_name, ''), coalesce(_ordinal_number, ''),
    coalesce(_place, ''), coalesce(_address, ''), coalesce(_tp, ''), coalesce(_fio, ''), coalesce(_fullnumber, ''),
    coalesce(_counter_id, ''), coalesce(_organization, ''), coalesce(_kt, ''), coalesce(_rate, ''), _value,
    coalesce(_kt_value, ''), _date, coalesce(_number, ''), coalesce(_type, ''), coalesce(_registered_count, ''),
    coalesce(_note, ''), coalesce(_ddma, ''), coalesce(_ddmb, ''), coalesce(_ddmc, ''), coalesce(_ddm_condition, ''),
    v_accountid, CASE WHEN v_accountid IS NOT NULL THEN v_counterid END)
  RETURNING counter_registration_import_id INTO new_id;
  RETURN QUERY SELECT * FROM exchange.counter_registration_import_list l WHERE l.counter_registration_import_id = new_id;
END
$$;

-- Links a file's line to an account's counter (counter 0: unlinks it); a reading made from the line is deleted.
-- '' when done, else what is wrong.
CREATE FUNCTION exchange.update_counter_registration_import(_id bigint, _accountid bigint, _counterid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  i exchange.counter_registration_imports;
  err text;
BEGIN
  SELECT * INTO i FROM exchange.counter_registration_imports WHERE counter_registration_import_id = _id;
  IF NOT FOUND THEN
    RETURN 'Строка файла не найдена';
  END IF;
  IF _counterid > 0 AND NOT EXISTS (SELECT 1 FROM public.counters c WHERE c.counterid = _counterid AND c.accountid = _accountid) THEN
    RETURN 'Счетчик не относится к выбранному лицевому счету';
  END IF;
  IF i.counterregistrationid IS NOT NULL THEN
    err := public.deletecounterregistration(i.counterregistrationid);
    IF err <> '' THEN
      RETURN err;
    END IF;
  END IF;
  UPDATE exchange.counter_registration_imports SET accountid = CASE WHEN _counterid > 0 THEN _accountid END,
    counterid = CASE WHEN _counterid > 0 THEN _counterid END, counterregistrationid = NULL, version = localtimestamp
  WHERE counter_registration_import_id = _id;
  RETURN '';
END
$$;

-- Makes the readings of the file's lines given (linked, not made yet); each line's new reading id, or what is wrong.
CREATE FUNCTION exchange.add_counter_registration_import(_ids bigint[])
RETURNS TABLE (counter_registration_import_id bigint, result_text text) LANGUAGE plpgsql AS $$
DECLARE
  i exchange.counter_registration_imports;
  made text;
BEGIN
  FOR i IN SELECT * FROM exchange.counter_registration_imports x WHERE x.counter_registration_import_id = ANY (_ids)
           ORDER BY x.counter_registration_import_id LOOP
    counter_registration_import_id := i.counter_registration_import_id;
    IF i.counterregistrationid IS NOT NULL THEN
      result_text := 'Показание уже внесено';
    ELSIF i.counterid IS NULL THEN
      result_text := 'Строка не связана со счетчиком';
    ELSE
      made := public.addcounterregistration(i.counterid, i.import_value, i.import_date,
        'Импорт из файла ' || i.file_name, 0, 0);
      result_text := rtrim(made, E'\r\n');
      IF made ~ '^\d+$' THEN
        UPDATE exchange.counter_registration_imports SET counterregistrationid = made::bigint, version = localtimestamp
        WHERE exchange.counter_registration_imports.counter_registration_import_id = i.counter_registration_import_id;
      END IF;
    END IF;
    RETURN NEXT;
  END LOOP;
END
$$;

-- The readings' files loaded: a file is its name, the month of its readings and its number of columns.
CREATE FUNCTION exchange.get_counter_registration_import_files()
RETURNS TABLE (file_name text, file_date date, count_row bigint, count_imported bigint, import_date timestamp,
  count_column integer)
LANGUAGE sql STABLE AS $$
  SELECT i.file_name, date_trunc('month', i.import_date)::date, count(*), count(i.counterregistrationid),
    min(i.import_time), i.import_format_column_count
  FROM exchange.counter_registration_imports i
  GROUP BY i.file_name, date_trunc('month', i.import_date), i.import_format_column_count
  ORDER BY 2 DESC, 1
$$;

CREATE FUNCTION exchange.get_counter_registration_import_4export(_file_name text, _date date, _column_count integer)
RETURNS SETOF exchange.counter_registration_import_list LANGUAGE sql STABLE AS $$
  SELECT * FROM exchange.counter_registration_import_list l
  WHERE l.file_name = $1 AND date_trunc('month', l.import_date) = date_trunc('month', $2) AND l.import_format_column_count = $3
  ORDER BY l.counter_registration_import_id
$$;

-- Deletes the reading made from a file's line; '' when done, else why not.
CREATE FUNCTION exchange.delete_counter_registration_imported(_id bigint, _counterregistrationid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  err text;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM exchange.counter_registration_imports i
                 WHERE i.counter_registration_import_id = _id AND i.counterregistrationid = _counterregistrationid) THEN
    RETURN 'Показание по этой строке не вносилось';
  END IF;
  err := public.deletecounterregistration(_counterregistrationid);
  IF err = '' THEN
    UPDATE exchange.counter_registration_imports SET counterregistrationid = NULL, version = localtimestamp
    WHERE counter_registration_import_id = _id;
  END IF;
  RETURN err;
END
$$;

-- Deletes a loaded file with the readings made from it; '' when done, else why not.
CREATE FUNCTION exchange.delete_counter_registration_import_file(_file_name text, _date date, _column_count integer)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  i exchange.counter_registration_imports;
  err text;
BEGIN
  FOR i IN SELECT * FROM exchange.counter_registration_imports x
           WHERE x.file_name = _file_name AND date_trunc('month', x.import_date) = date_trunc('month', _date)
             AND x.import_format_column_count = _column_count AND x.counterregistrationid IS NOT NULL LOOP
    err := public.deletecounterregistration(i.counterregistrationid);
    IF err <> '' THEN
      RAISE EXCEPTION '%', err;
    END IF;
  END LOOP;
  DELETE FROM exchange.counter_registration_imports x
  WHERE x.file_name = _file_name AND date_trunc('month', x.import_date) = date_trunc('month', _date)
    AND x.import_format_column_count = _column_count;
  RETURN '';
EXCEPTION WHEN raise_exception THEN
  RETURN SQLERRM;
END
$$;

-- The register of the open flat counters for the bank (not the flats of a group counter, whose readings are shares of
-- the group's): one text line of fields per counter, the database's name first.
CREATE FUNCTION exchange.get_counters_register_export()
RETURNS TABLE (current_database text, account_number text, counterid text, counter_name text, counter_number text,
  service_name text, last_date text, last_value text, address text)
LANGUAGE sql STABLE AS $$
  SELECT current_database()::text, n.fullnumber, c.counterid::text, c.name, c.number, s.name,
    coalesce(to_char(l.date, 'DD.MM.YYYY'), ''), coalesce(trim(to_char(l.value, 'FM999999999990.999'), '.'), ''),
    public.address_short(a.addressobjectid)
  FROM public.counters c
    JOIN public.accounts a ON a.accountid = c.accountid AND a.closed IS NULL
    JOIN public.services s ON s.service_id = c.serviceid
    CROSS JOIN LATERAL (SELECT x.fullnumber FROM public.account_full_numbers x WHERE x.accountid = a.accountid
                        ORDER BY x.servicegroupid LIMIT 1) n
    LEFT JOIN LATERAL (SELECT r.date, r.value FROM public.counter_registrations r WHERE r.counterid = c.counterid
                       ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1) l ON true
  WHERE NOT c.is_group_part AND NOT c.is_average AND NOT c.is_4act
    AND c.periodenddate > public.counter_last_charge_date(c.counterid)
  ORDER BY a.addressobjectid, c.counterid
$$;

-- The register of the flat counters open in a month at an address (not a group counter's flats) for the «Город» system: one line a counter,
-- "N;account number-counter id;counter;last value;its date;service;address", the lines joined by line breaks (the
-- readings come back in a file of the same form).
CREATE FUNCTION exchange.get_counters_register_export_2gorod(_address text, _month date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT string_agg(concat_ws(';', x.n, x.fullnumber || '-' || x.counterid, x.name || ' № ' || x.number,
      coalesce(trim(to_char(x.value, 'FM999999999990.999'), '.'), '0'), coalesce(to_char(x.date, 'DD.MM.YYYY'), ''),
      x.service, public.address_short(x.addressobjectid)), E'\r\n' ORDER BY x.n)
  FROM (
    SELECT row_number() OVER (ORDER BY a.addressobjectid, c.counterid) AS n, n.fullnumber, c.counterid, c.name, c.number,
      l.value, l.date, s.name AS service, a.addressobjectid
    FROM public.counters c
      JOIN public.accounts a ON a.accountid = c.accountid
      JOIN public.services s ON s.service_id = c.serviceid
      CROSS JOIN LATERAL (SELECT f.fullnumber FROM public.account_full_numbers f WHERE f.accountid = a.accountid
                          ORDER BY f.servicegroupid LIMIT 1) n
      LEFT JOIN LATERAL (SELECT r.date, r.value FROM public.counter_registrations r WHERE r.counterid = c.counterid
                         AND r.date < date_trunc('month', $2) + interval '1 month'
                         ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1) l ON true
    WHERE NOT c.is_group_part AND NOT c.is_average AND NOT c.is_4act
      AND c.periodstartdate < date_trunc('month', $2) + interval '1 month' AND c.periodenddate >= date_trunc('month', $2)
      AND public.counter_address_covers($1, a.addressobjectid)) x
$$;
