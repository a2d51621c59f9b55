-- Flat and house counters (meters), their readings, counter groups, house counter details and the installations of
-- house counters (001's CounterService, the Счётчики screens, the account's counter editors, the readings' import
-- and export of the Обмен screens). Arguments arrive by position, as the calling code adds its parameters.
-- A period's open end is 9998-12-01 (004's Base.DatePeriodMax). A reading dated on or before the last charge date of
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

-- A counter as the program reads it (004's Counter, FlatCounter): its address is its account's (or, for a group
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
  IF NOT EXISTS (SELECT 1 FROM public.services s WHERE s.service_id = _serviceid) THEN
    err := err || 'Услуга не найдена' || E'\r\n';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.counter_types t WHERE t.countertypeid = _countertypeid) THEN
    err := err || 'Модель счетчика не найдена' || E'\r\n';
  END IF;
  IF coalesce(trim(_name), '') = '' THEN
    err := err || 'Не указано наименование счетчика' || E'\r\n';
  END IF;
  IF _periodstart > _periodend THEN
    err := err || 'Дата установки счетчика не должна быть больше даты его снятия' || E'\r\n';
  END IF;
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
  IF coalesce(trim(_name), '') = '' THEN
    err := err || 'Не указано наименование счетчика' || E'\r\n';
  END IF;
  IF _periodstart > _periodend THEN
    err := err || 'Дата установки счетчика не должна быть больше даты его снятия' || E'\r\n';
  END IF;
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
RETURNS bigint LANGUAGE sql AS $$
  UPDATE public.counters SET periodenddate = $2, releasedate = $2, version = localtimestamp
  WHERE counterid = $1 AND periodstartdate <= $2
    AND NOT EXISTS (SELECT 1 FROM public.counter_registrations r WHERE r.counterid = $1 AND r.date > $2)
  RETURNING counterid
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

-- A reading as the program reads it (004's CounterRegistration), with its consumption.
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

-- What is wrong with a reading of a counter (p_id: the reading it replaces, -1 for a new one), in the words of 004's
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
  IF p_value IS NULL OR p_value < 0 THEN
    err := err || 'Показание счетчика должно быть не меньше нуля' || E'\r\n';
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

-- A house counter as the program reads it (004's HouseCounter): its house, the addresses it covers, its installation,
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
  IF NOT EXISTS (SELECT 1 FROM public.services s WHERE s.service_id = _serviceid) THEN
    err := err || 'Услуга не найдена' || E'\r\n';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.counter_types t WHERE t.countertypeid = _countertypeid) THEN
    err := err || 'Модель счетчика не найдена' || E'\r\n';
  END IF;
  IF coalesce(trim(_name), '') = '' THEN
    err := err || 'Не указано наименование счетчика' || E'\r\n';
  END IF;
  IF _periodstart > _periodend THEN
    err := err || 'Дата установки счетчика не должна быть больше даты его снятия' || E'\r\n';
  END IF;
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

-- The addresses a house counter (its house service) covers, the latest first.
CREATE FUNCTION public.get_address_4house_counter(_houseserviceid bigint)
RETURNS TABLE (house_service_address_id bigint, houseserviceid bigint, addressobjectid text, address text,
  address_house text, flat text, periodstartdate date, periodenddate date, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT a.house_service_address_id, a.houseserviceid, a.addressobjectid, a.addressobjectid,
    CASE WHEN o.type = 125 THEN o.parentid ELSE o.addressobjectid END,
    CASE WHEN o.type = 125 THEN o.part_address ELSE '' END,
    a.periodstartdate, a.periodenddate, a.version
  FROM public.house_service_addresses a JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
  WHERE a.houseserviceid = $1
  ORDER BY a.periodenddate DESC, o.code, a.periodstartdate
$$;

-- Adds (id -1) or changes an address of a house counter; a flat must be of the counter's house.
CREATE FUNCTION public.save_address_4house_counter(_id bigint, _houseserviceid bigint, _address text, _periodstart date,
  _periodend date)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.house_services h WHERE h.houseserviceid = _houseserviceid
                 AND (trim(_address) = h.addressobjectid OR trim(_address) LIKE h.addressobjectid || ',%')) THEN
    RAISE EXCEPTION 'Адрес % не относится к дому счетчика', _address;
  END IF;
  IF _periodstart > _periodend THEN
    RAISE EXCEPTION 'Начало периода адреса позже его конца';
  END IF;
  IF _id > 0 THEN
    UPDATE public.house_service_addresses SET periodstartdate = _periodstart, periodenddate = _periodend,
      version = localtimestamp
    WHERE house_service_address_id = _id;
  ELSE
    INSERT INTO public.house_service_addresses (houseserviceid, addressobjectid, periodstartdate, periodenddate)
    VALUES (_houseserviceid, trim(_address), _periodstart, _periodend);
  END IF;
END
$$;

CREATE FUNCTION public.delete_address_4house_counter(_id bigint)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM public.house_service_addresses WHERE house_service_address_id = $1
$$;
