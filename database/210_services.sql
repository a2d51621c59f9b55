-- The services' reference books (BillingCenterModule's ServiceService, ServiceGroupService, UtilityService, RateService,
-- QuotaService and ReportTemplateService): the services a service group charges, the utilities (the kinds of
-- flats' amenities that quotas are set for) and those of each account, the rates and the quotas (consumption
-- norms) by address and period, the heating seasons, the services of houses, the archival services, the
-- addresses excluded from a heat region's bill settings and the report templates. Arguments arrive by position.
-- An address applies to the objects below it: an address object's id is the full address, its parts from the
-- company down joined by commas, so "a applies to x" reads: x is a, or x begins with a and a comma. Open periods end
-- on 9998-12-01 (Infrastructure.Interface's Base.DatePeriodMax).

-- Whether the address a is the address x or lies above it.
CREATE FUNCTION public.address_covers(a text, x text)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT x = a OR left(x, length(a) + 1) = a || ','
$$;

-- The services of a service group over time.
CREATE TABLE settings.service_group_services (
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  serviceid bigint NOT NULL REFERENCES public.services,
  periodstartdate date NOT NULL DEFAULT '1900-01-01',
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  PRIMARY KEY (servicegroupid, serviceid, periodstartdate),
  CHECK (periodstartdate <= periodenddate)
);

-- The utilities (благоустройство) and the services whose quotas are set per utility (an account's utilities
-- over time are public.account_utilities of 100_accounts.sql).
CREATE TABLE public.utilities (
  utilityid bigint PRIMARY KEY,
  name text NOT NULL
);

CREATE TABLE public.utility_services (
  utilityid bigint NOT NULL REFERENCES public.utilities ON DELETE CASCADE,
  serviceid bigint NOT NULL REFERENCES public.services,
  PRIMARY KEY (utilityid, serviceid)
);

-- A service's rate at an address (and below it) for a period; withvat is 'Y' or 'N'. A rate made by a
-- recalculation names its transaction register.
CREATE TABLE public.rates (
  rateid bigserial PRIMARY KEY,
  serviceid bigint NOT NULL REFERENCES public.services,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  quantity numeric NOT NULL,
  quantity_juridical numeric NOT NULL DEFAULT 0,
  withvat text NOT NULL DEFAULT 'N' CHECK (withvat IN ('Y', 'N')),
  document_period_id bigint,
  transactionregisterid bigint,
  note text NOT NULL DEFAULT '',
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now(),
  CHECK (periodstartdate <= periodenddate)
);

-- The kinds of quotas (Infrastructure.Interface's QuotaType names 4 the counter, 5 the one-shot, 14 the seasonal calculated one) and
-- the services each kind is offered for.
CREATE TABLE public.quota_types (
  quotatypeid bigint PRIMARY KEY,
  name text NOT NULL,
  name_for_oszn_service1 text,
  name_for_oszn_service8 text
);

CREATE TABLE public.quota_type_services (
  quotatypeid bigint NOT NULL REFERENCES public.quota_types,
  serviceid bigint NOT NULL REFERENCES public.services,
  PRIMARY KEY (quotatypeid, serviceid)
);

-- A quota (consumption norm): the quantity of a service per person (or per m2, as the service's quota unit
-- says) for a utility, a kind of quota and a heat region, at an address (and below it), for a period; a heating
-- quota may be set for the houses of a number of floors (0 for any) and of a wall material. -1 marks an unset
-- increasing factor or higher quantity.
CREATE TABLE public.quotas (
  quotaid bigserial PRIMARY KEY,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  quotatypeid bigint NOT NULL REFERENCES public.quota_types,
  utilityid bigint NOT NULL REFERENCES public.utilities,
  serviceid bigint NOT NULL REFERENCES public.services,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  quantity numeric NOT NULL,
  increasing_factor numeric NOT NULL DEFAULT -1,
  quantity_higher numeric NOT NULL DEFAULT -1,
  quantity_juridical numeric NOT NULL DEFAULT 0,
  quantity_4heat_alt numeric NOT NULL DEFAULT 0,
  quantity_4odn numeric NOT NULL DEFAULT 0,
  quantity_floors integer NOT NULL DEFAULT 0,
  material_type_id bigint NOT NULL DEFAULT 1,
  transactionregisterid bigint,
  note text NOT NULL DEFAULT '',
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now(),
  CHECK (periodstartdate <= periodenddate)
);

-- An electricity quota: the quantity for a utility by the number of rooms (flat_count) and of registered people
-- (reg_count) of a flat, each between its bounds, at an address (and below it), in a service group.
CREATE TABLE public.quotas_electric (
  id bigserial PRIMARY KEY,
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  utilityid bigint NOT NULL REFERENCES public.utilities,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  flat_count_min bigint NOT NULL,
  flat_count_max bigint NOT NULL,
  reg_count_min bigint NOT NULL,
  reg_count_max bigint NOT NULL,
  quantity numeric NOT NULL,
  increasing_factor numeric NOT NULL DEFAULT -1,
  quantity_higher numeric NOT NULL DEFAULT -1,
  transactionregisterid bigint,
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now(),
  CHECK (periodstartdate <= periodenddate),
  CHECK (flat_count_min <= flat_count_max AND reg_count_min <= reg_count_max)
);

-- The heating seasons of an address (and below it) or of an address group (a company object: the addresses linked to
-- it, 200's public.company_object_address_links).
CREATE TABLE public.heating_seasons (
  heating_season_id bigserial PRIMARY KEY,
  addressobjectid text REFERENCES public.address_objects,
  companyobjectid text REFERENCES public.company_objects ON UPDATE CASCADE,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  note text NOT NULL DEFAULT '',
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now(),
  CHECK ((addressobjectid IS NULL) <> (companyobjectid IS NULL)),
  CHECK (periodstartdate <= periodenddate)
);

-- The house services (общедомовые) of a house, in a heat region, and their periods: switched on or off, with
-- the kind of quota they are charged by. A house counter (300's public.counters) has a house service of its own.
CREATE TABLE public.house_services (
  houseserviceid bigserial PRIMARY KEY,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  serviceid bigint NOT NULL REFERENCES public.services,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions
);

CREATE TABLE public.house_service_periods (
  houseserviceid bigint NOT NULL REFERENCES public.house_services ON DELETE CASCADE,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  isactive boolean NOT NULL DEFAULT true,
  quotatypeid bigint NOT NULL REFERENCES public.quota_types,
  transactionregisterid bigint,
  change_comment text NOT NULL DEFAULT '',
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now(),
  PRIMARY KEY (houseserviceid, periodstartdate),
  CHECK (periodstartdate <= periodenddate)
);

-- The archival services: a service no longer charged at an address (and below it) over a period, in the
-- service group that charged it.
CREATE TABLE public.archival_services (
  archivalserviceid bigserial PRIMARY KEY,
  serviceid bigint NOT NULL REFERENCES public.services,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  note text NOT NULL DEFAULT '',
  event_user text NOT NULL DEFAULT current_user,
  version timestamp NOT NULL DEFAULT now(),
  CHECK (periodstartdate <= periodenddate)
);

-- The addresses (and those below them) that a heat region's bill settings leave out.
CREATE TABLE settings.exclusion_address_source_links (
  exclusionid bigserial PRIMARY KEY,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  UNIQUE (sourceid, addressobjectid)
);

-- The report templates (files) of a type for an address; the active one of a type and address is used.
CREATE TABLE public.report_templates (
  reporttemplateid bigserial PRIMARY KEY,
  templatetype text NOT NULL,
  addressobjectid text NOT NULL,
  isactive boolean NOT NULL DEFAULT true,
  filename text NOT NULL,
  filevalue bytea NOT NULL,
  filecomment text NOT NULL DEFAULT '',
  createdate timestamp NOT NULL DEFAULT now(),
  workdate date NOT NULL DEFAULT current_date
);

-- Services ------------------------------------------------------------------------------------------------------

CREATE FUNCTION public.get_service(_serviceid bigint)
RETURNS SETOF public.services LANGUAGE sql STABLE AS $$
  SELECT * FROM public.services WHERE service_id = $1
$$;

-- The services charged in a heat region's service groups (on the date, or at any time without one), of the kind
-- asked (house or flat services), leaving out those no longer in use and the virtual ones.
CREATE FUNCTION public.getrealservicesbysourceid(_sourceid bigint, _ishouseservice boolean, _date date DEFAULT NULL)
RETURNS SETOF public.services LANGUAGE sql STABLE AS $$
  SELECT s.* FROM public.services s
  WHERE s.ishouseservice = $2 AND NOT s.is_obsolete AND NOT s.is_virtual
    AND EXISTS (SELECT 1 FROM settings.service_group_services gs JOIN settings.service_groups g ON g.servicegroupid = gs.servicegroupid
      WHERE gs.serviceid = s.service_id AND g.sourceid = $1 AND ($3 IS NULL OR $3 BETWEEN gs.periodstartdate AND gs.periodenddate))
  ORDER BY s.name
$$;

-- The services an account is charged (has periods of), in all its service groups or in one.
CREATE FUNCTION public.getservicesbyaccountid(_accountid bigint)
RETURNS SETOF public.services LANGUAGE sql STABLE AS $$
  SELECT s.* FROM public.services s
  WHERE EXISTS (SELECT 1 FROM public.account_service_periods p WHERE p.accountid = $1 AND p.serviceid = s.service_id)
  ORDER BY s.name
$$;

CREATE FUNCTION public.get_accountfullnumber_services(_accountid bigint, _servicegroupid bigint)
RETURNS SETOF public.services LANGUAGE sql STABLE AS $$
  SELECT s.* FROM public.services s
  WHERE EXISTS (SELECT 1 FROM public.account_service_periods p
    WHERE p.accountid = $1 AND p.servicegroupid = $2 AND p.serviceid = s.service_id)
  ORDER BY s.name
$$;

-- The services for common house needs (ОДН) whose quantity comes from the service given.
CREATE FUNCTION public.getservicesodn_byservice(_serviceid bigint)
RETURNS SETOF public.services LANGUAGE sql STABLE AS $$
  SELECT * FROM public.services WHERE quantityfromserviceid = $1 ORDER BY name
$$;

CREATE FUNCTION public.getservicebyhouseserviceid(_houseserviceid bigint)
RETURNS SETOF public.services LANGUAGE sql STABLE AS $$
  SELECT s.* FROM public.services s JOIN public.house_services h ON h.serviceid = s.service_id WHERE h.houseserviceid = $1
$$;

-- The services some service group charges in the month of the date: id and name.
CREATE FUNCTION public.get_active_services_on_month(_month date)
RETURNS TABLE (serviceid bigint, name text) LANGUAGE sql STABLE AS $$
  SELECT s.service_id, s.name FROM public.services s
  WHERE EXISTS (SELECT 1 FROM settings.service_group_services gs WHERE gs.serviceid = s.service_id
    AND gs.periodstartdate <= (date_trunc('month', $1) + interval '1 month - 1 day')::date
    AND gs.periodenddate >= date_trunc('month', $1)::date)
  ORDER BY s.service_id
$$;

-- Service groups ------------------------------------------------------------------------------------------------

-- The service groups of a heat region that charge some service on or after the date (only those charging one of
-- the services given, when given), with their heat region.
CREATE FUNCTION public.getsourceservicegroups(_sourceid bigint, _services bigint[], _datefrom date)
RETURNS TABLE (sourceid bigint, servicegroupid bigint) LANGUAGE sql STABLE AS $$
  SELECT g.sourceid, g.servicegroupid FROM settings.service_groups g
  WHERE g.sourceid = $1 AND EXISTS (SELECT 1 FROM settings.service_group_services gs
    WHERE gs.servicegroupid = g.servicegroupid AND gs.periodenddate >= $3 AND ($2 IS NULL OR gs.serviceid = ANY ($2)))
  ORDER BY g.sortid, g.servicegroupid
$$;

CREATE FUNCTION public.getsourceservicegroups(_sourceid bigint, _datefrom date)
RETURNS TABLE (sourceid bigint, servicegroupid bigint) LANGUAGE sql STABLE AS $$
  SELECT * FROM public.getsourceservicegroups($1, NULL, $2)
$$;

CREATE FUNCTION public.servicegroup_list()
RETURNS TABLE (servicegroupid bigint, sourceid bigint, s_name text) LANGUAGE sql STABLE AS $$
  SELECT servicegroupid, sourceid, name FROM settings.service_groups ORDER BY sourceid, sortid, servicegroupid
$$;

CREATE FUNCTION public.servicegroup_list_by_hr(heat_region bigint)
RETURNS TABLE (servicegroupid bigint, sourceid bigint, s_name text) LANGUAGE sql STABLE AS $$
  SELECT * FROM public.servicegroup_list() l WHERE l.sourceid = $1
$$;

-- The service group of the heat region that charges the service over (part of) the period.
CREATE FUNCTION public.archivalservicegetservicegroupid(_serviceid bigint, _periodstartdate date, _periodenddate date, _sourceid bigint)
RETURNS TABLE (servicegroupid bigint) LANGUAGE sql STABLE AS $$
  SELECT g.servicegroupid FROM settings.service_groups g JOIN settings.service_group_services gs ON gs.servicegroupid = g.servicegroupid
  WHERE g.sourceid = $4 AND gs.serviceid = $1 AND gs.periodstartdate <= $3 AND gs.periodenddate >= $2
  ORDER BY gs.periodenddate DESC, g.sortid, g.servicegroupid LIMIT 1
$$;

-- The heat regions whose accounts a register's recalculations are booked for (by their service groups).
CREATE FUNCTION public.gettransactionregistersourceids(_transactionregisterid bigint)
RETURNS TABLE (sourceid bigint) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT g.sourceid FROM settings.service_groups g
  WHERE g.servicegroupid IN (SELECT t.servicegroupid FROM bank.transactions t WHERE t.transactionregisterid = $1
                             UNION SELECT c.servicegroupid FROM calculations.charges c WHERE c.transactionregisterid = $1)
  ORDER BY 1
$$;

-- The addresses a heat region's bill settings leave out.
CREATE FUNCTION settings.get_exclusion_address_source_links(_sourceid bigint)
RETURNS TABLE (exclusionid bigint, sourceid bigint, address text) LANGUAGE sql STABLE AS $$
  SELECT e.exclusionid, e.sourceid, e.addressobjectid FROM settings.exclusion_address_source_links e
  WHERE e.sourceid = $1 ORDER BY e.addressobjectid
$$;

-- Leaves an address of the heat region out of its bill settings; '' when done, else why not.
CREATE FUNCTION settings.add_exclusion_address_source_link(_sourceid bigint, _address text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects a WHERE a.addressobjectid = _address AND a.sourceid = _sourceid) THEN
    RETURN 'Адрес не найден в выбранной УК';
  END IF;
  IF EXISTS (SELECT 1 FROM settings.exclusion_address_source_links e WHERE e.sourceid = _sourceid AND e.addressobjectid = _address) THEN
    RETURN 'Адрес уже связан с выбранной УК';
  END IF;
  INSERT INTO settings.exclusion_address_source_links (sourceid, addressobjectid) VALUES (_sourceid, _address);
  RETURN '';
END $$;

CREATE FUNCTION settings.delete_exclusion_address_source_link(_exclusionid bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM settings.exclusion_address_source_links WHERE exclusionid = _exclusionid;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Связь адреса не найдена' END;
END $$;

-- Utilities -----------------------------------------------------------------------------------------------------

-- A utility by id, or all of them for 0.
CREATE FUNCTION public.getutilities(_id bigint)
RETURNS SETOF public.utilities LANGUAGE sql STABLE AS $$
  SELECT * FROM public.utilities WHERE $1 = 0 OR utilityid = $1 ORDER BY name
$$;

-- The utilities whose quotas are set for the service.
CREATE FUNCTION public.get_utilityservices(_serviceid bigint)
RETURNS SETOF public.utilities LANGUAGE sql STABLE AS $$
  SELECT u.* FROM public.utilities u JOIN public.utility_services us ON us.utilityid = u.utilityid
  WHERE us.serviceid = $1 ORDER BY u.name
$$;

CREATE FUNCTION public.getutilitiesforaccountid(_accountid bigint, _periodstart date, _periodend date)
RETURNS SETOF public.utilities LANGUAGE sql STABLE AS $$
  SELECT u.* FROM public.utilities u
  WHERE EXISTS (SELECT 1 FROM public.account_utilities au WHERE au.accountid = $1 AND au.utilityid = u.utilityid
    AND au.periodstartdate <= $3 AND au.periodenddate >= $2)
  ORDER BY u.name
$$;

-- Deletes a utility that no account and no quota uses; '' when done, else why not.
CREATE FUNCTION public.deleteutility(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM public.account_utilities WHERE utilityid = _id)
     OR EXISTS (SELECT 1 FROM public.quotas WHERE utilityid = _id)
     OR EXISTS (SELECT 1 FROM public.quotas_electric WHERE utilityid = _id) THEN
    RETURN 'Благоустройство используется лицевыми счетами или нормативами';
  END IF;
  DELETE FROM public.utilities WHERE utilityid = _id;
  RETURN '';
END $$;

CREATE FUNCTION public.getaccountutility(_accountutilityid bigint)
RETURNS SETOF public.account_utilities LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_utilities WHERE accountutilityid = $1
$$;

CREATE FUNCTION public.getaccountutilities(_accountid bigint)
RETURNS SETOF public.account_utilities LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_utilities WHERE accountid = $1 ORDER BY periodstartdate, accountutilityid
$$;

-- The utility of an account on a date (NULL when it has none then).
CREATE FUNCTION public.account_utility_at(_accountid bigint, _date date)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT utilityid FROM public.account_utilities WHERE accountid = $1 AND $2 BETWEEN periodstartdate AND periodenddate
  ORDER BY periodstartdate DESC LIMIT 1
$$;

-- Gives an account a utility over a period: an account has one utility at a time, so the periods the new one
-- covers are cut back (ended the day before it starts, started the day after it ends, or dropped when within it).
-- Returns the new period's id.
CREATE FUNCTION public.addaccountutility(_accountid bigint, _utilityid bigint, _periodstart date, _periodend date, _change_comment text)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  IF _periodstart > _periodend THEN
    RAISE EXCEPTION 'Окончание периода раньше его начала';
  END IF;
  DELETE FROM public.account_utilities
  WHERE accountid = _accountid AND periodstartdate >= _periodstart AND periodenddate <= _periodend;
  INSERT INTO public.account_utilities (accountid, utilityid, periodstartdate, periodenddate, change_comment)
  SELECT accountid, utilityid, _periodend + 1, periodenddate, change_comment FROM public.account_utilities
  WHERE accountid = _accountid AND periodstartdate < _periodstart AND periodenddate > _periodend;
  UPDATE public.account_utilities SET periodenddate = _periodstart - 1
  WHERE accountid = _accountid AND periodstartdate < _periodstart AND periodenddate >= _periodstart;
  UPDATE public.account_utilities SET periodstartdate = _periodend + 1
  WHERE accountid = _accountid AND periodstartdate BETWEEN _periodstart AND _periodend AND periodenddate > _periodend;
  INSERT INTO public.account_utilities (accountid, utilityid, periodstartdate, periodenddate, change_comment)
  VALUES (_accountid, _utilityid, _periodstart, _periodend, coalesce(_change_comment, ''))
  RETURNING accountutilityid INTO new_id;
  RETURN new_id;
END $$;

-- Changes a period of an account's utility (its dates and comment); '' when done, else why not.
CREATE FUNCTION public.update_account_utility(_accountutilityid bigint, _periodstart date, _periodend date, _change_comment text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  u public.account_utilities;
BEGIN
  SELECT * INTO u FROM public.account_utilities WHERE accountutilityid = _accountutilityid;
  IF NOT FOUND THEN
    RETURN 'Период благоустройства не найден';
  END IF;
  IF _periodstart > _periodend THEN
    RETURN 'Окончание периода раньше его начала';
  END IF;
  IF EXISTS (SELECT 1 FROM public.account_utilities WHERE accountid = u.accountid AND accountutilityid <> _accountutilityid
             AND periodstartdate <= _periodend AND periodenddate >= _periodstart) THEN
    RETURN 'Период пересекается с другим благоустройством лицевого счета';
  END IF;
  UPDATE public.account_utilities SET periodstartdate = _periodstart, periodenddate = _periodend,
    change_comment = coalesce(_change_comment, ''), version = now()
  WHERE accountutilityid = _accountutilityid;
  RETURN '';
END $$;

-- The change register (400's registers.add_change_register) of a rate or quota added from a charged month of its heat
-- region, so that the charges from that month on are recalculated; NULL when it starts in an open month.
CREATE FUNCTION public.change_register_of(_recalculationtypeid bigint, _sourceid bigint, _address text, _serviceid bigint,
  _periodstart date, _periodend date, _note text, _document_period_id bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM settings.heat_regions h WHERE h.sourceid = _sourceid AND _periodstart <= h.last_charge_date) THEN
    RETURN registers.add_change_register(_recalculationtypeid, NULL, _address, _serviceid, _periodstart, _periodend, _note,
      _document_period_id);
  END IF;
  RETURN NULL;
END $$;

-- Rates ---------------------------------------------------------------------------------------------------------

-- The rate of a service at an address on a date: that of the nearest address at or above it (0 when none, which
-- RateService's callers read as no rate).
CREATE FUNCTION public.get_rate_quantity(_address text, _serviceid bigint, _date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT r.quantity FROM public.rates r
  WHERE r.serviceid = $2 AND public.address_covers(r.addressobjectid, $1) AND $3 BETWEEN r.periodstartdate AND r.periodenddate
  ORDER BY length(r.addressobjectid) DESC, r.periodstartdate DESC LIMIT 1), 0)
$$;

-- The rates of a service over (part of) a period at the address, above it (those that apply to it) and below it
-- (every one for an empty address).
CREATE FUNCTION public.get_rates(_address text, _serviceid bigint, _periodstart date, _periodend date)
RETURNS TABLE (rateid bigint, serviceid bigint, addressobjectid text, address text, periodstartdate date, periodenddate date,
  quantity numeric, quantity_juridical numeric, withvat text, transactionregisterid bigint, document_period_id bigint,
  note text, version timestamp) LANGUAGE sql STABLE AS $$
  SELECT r.rateid, r.serviceid, r.addressobjectid, r.addressobjectid, r.periodstartdate, r.periodenddate, r.quantity,
    r.quantity_juridical, r.withvat, r.transactionregisterid, r.document_period_id, r.note, r.version
  FROM public.rates r
  WHERE r.serviceid = $2 AND r.periodstartdate <= $4 AND r.periodenddate >= $3
    AND (coalesce($1, '') = '' OR public.address_covers(r.addressobjectid, $1) OR public.address_covers($1, r.addressobjectid))
  ORDER BY length(r.addressobjectid), r.addressobjectid, r.periodstartdate
$$;

-- Adds (id < 1) or changes a rate; '' when done, else why not. A service has one rate at an address at a time:
-- a period that overlaps another rate of the service at the same address is refused.
CREATE FUNCTION public.save_rate(_id bigint, _serviceid bigint, _address text, _periodstart date, _periodend date,
  _quantity numeric, _quantity_juridical numeric, _withvat boolean, _document_period_id bigint, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  other public.rates;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = _address) THEN
    RETURN 'Не выбран адрес';
  END IF;
  IF _periodstart IS NULL OR _periodend IS NULL OR _periodstart > _periodend THEN
    RETURN 'Начало периода тарифа позже его окончания';
  END IF;
  IF _quantity < 0 OR _quantity_juridical < 0 THEN
    RETURN 'Тариф не может быть меньше нуля';
  END IF;
  SELECT * INTO other FROM public.rates r
  WHERE r.serviceid = _serviceid AND r.addressobjectid = _address AND r.rateid <> _id
    AND r.periodstartdate <= _periodend AND r.periodenddate >= _periodstart
  ORDER BY r.periodstartdate LIMIT 1;
  IF FOUND THEN
    RETURN format('Период пересекается с тарифом %s (%s - %s) по этому адресу', other.quantity,
      to_char(other.periodstartdate, 'DD.MM.YYYY'), to_char(other.periodenddate, 'DD.MM.YYYY'));
  END IF;
  IF _id < 1 THEN
    INSERT INTO public.rates (serviceid, addressobjectid, periodstartdate, periodenddate, quantity, quantity_juridical,
      withvat, document_period_id, note, transactionregisterid)
    VALUES (_serviceid, _address, _periodstart, _periodend, _quantity, coalesce(_quantity_juridical, 0),
      CASE WHEN _withvat THEN 'Y' ELSE 'N' END, _document_period_id, coalesce(_note, ''),
      public.change_register_of(6, (SELECT sourceid FROM public.address_objects WHERE addressobjectid = _address), _address,
        _serviceid, _periodstart, _periodend, _note, _document_period_id));
  ELSE
    UPDATE public.rates SET serviceid = _serviceid, addressobjectid = _address, periodstartdate = _periodstart,
      periodenddate = _periodend, quantity = _quantity, quantity_juridical = coalesce(_quantity_juridical, 0),
      withvat = CASE WHEN _withvat THEN 'Y' ELSE 'N' END, document_period_id = _document_period_id,
      note = coalesce(_note, ''), event_user = current_user, version = now()
    WHERE rateid = _id;
    IF NOT FOUND THEN
      RETURN 'Тариф не найден';
    END IF;
  END IF;
  RETURN '';
END $$;

-- Deletes a rate not yet charged by; '' when done, else why not.
CREATE FUNCTION public.delete_rate(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  r record;
BEGIN
  SELECT rt.*, a.sourceid INTO r FROM public.rates rt JOIN public.address_objects a ON a.addressobjectid = rt.addressobjectid
  WHERE rt.rateid = _id;
  IF NOT FOUND THEN
    RETURN 'Тариф не найден';
  END IF;
  IF public.period_is_charged(r.sourceid, r.periodstartdate, r.transactionregisterid, r.version) THEN
    RETURN 'По тарифу уже есть начисления, его можно только закрыть';
  END IF;
  DELETE FROM public.rates WHERE rateid = _id;
  RETURN '';
END $$;

-- Quotas --------------------------------------------------------------------------------------------------------

-- Whether a row made on the given version was made after its heat region's last charge date (after the
-- database was closed for that month).
CREATE FUNCTION public.created_after_db_close(_sourceid bigint, _version timestamp)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT $2::date > h.last_charge_date FROM settings.heat_regions h WHERE h.sourceid = $1), true)
$$;

-- A kind of quota by id, or all of them for 0.
CREATE FUNCTION public.getquotatypes(_id bigint)
RETURNS SETOF public.quota_types LANGUAGE sql STABLE AS $$
  SELECT * FROM public.quota_types WHERE $1 = 0 OR quotatypeid = $1 ORDER BY quotatypeid
$$;

-- The kinds of quotas offered for a service (for every service when no service is given): the kind, the service
-- and the kind's name, in this order.
CREATE FUNCTION public.getquotatypestoservice(_serviceid bigint)
RETURNS TABLE (quotatypeid bigint, serviceid bigint, name text) LANGUAGE sql STABLE AS $$
  SELECT t.quotatypeid, ts.serviceid, t.name FROM public.quota_type_services ts JOIN public.quota_types t ON t.quotatypeid = ts.quotatypeid
  WHERE $1 < 1 OR ts.serviceid = $1
  ORDER BY ts.serviceid, t.quotatypeid
$$;

-- The quotas of a service over (part of) a period at the address, above it and below it
-- (every one for an empty address), of the utilities whose name holds the context (when given).
CREATE FUNCTION public.get_quotas(_address text, _serviceid bigint, _periodstart date, _periodend date, _context text)
RETURNS TABLE (quotaid bigint, address_level bigint, address text, addressobjectid text, quotatypeid bigint, utilityid bigint,
  serviceid bigint, sourceid bigint, transactionregisterid bigint, periodstartdate date, periodenddate date, quantity numeric,
  increasing_factor numeric, quantity_higher numeric, quantity_juridical numeric, quantity_4heat_alt numeric,
  quantity_4odn numeric, quantity_floors integer, material_type_id bigint, created_after_db_close boolean,
  version timestamp, note text) LANGUAGE sql STABLE AS $$
  SELECT q.quotaid, a.level::bigint, q.addressobjectid, q.addressobjectid, q.quotatypeid, q.utilityid, q.serviceid, q.sourceid,
    q.transactionregisterid, q.periodstartdate, q.periodenddate, q.quantity, q.increasing_factor, q.quantity_higher,
    q.quantity_juridical, q.quantity_4heat_alt, q.quantity_4odn, q.quantity_floors, q.material_type_id,
    public.created_after_db_close(q.sourceid, q.version), q.version, q.note
  FROM public.quotas q JOIN public.address_objects a ON a.addressobjectid = q.addressobjectid
    JOIN public.utilities u ON u.utilityid = q.utilityid
  WHERE q.serviceid = $2
    AND q.periodstartdate <= coalesce($4, '9998-12-01') AND q.periodenddate >= coalesce($3, '1900-01-01')
    AND (coalesce($1, '') = '' OR public.address_covers(q.addressobjectid, $1) OR public.address_covers($1, q.addressobjectid))
    AND (coalesce($5, '') = '' OR u.name ILIKE '%' || $5 || '%')
  ORDER BY q.utilityid, a.level, q.addressobjectid, q.quotatypeid, q.periodstartdate
$$;

-- Adds (id < 1) or changes a quota: 'Ok=<its id>' when done, else why not. A quota of one address, utility,
-- kind, service, heat region, number of floors and wall material is one at a time: a period that overlaps
-- another such quota is refused. (_is_calculate marks the quotas a calculation writes; the screens send false.)
CREATE FUNCTION public.save_quota(_quotaid bigint, _address text, _quotatypeid bigint, _utilityid bigint, _serviceid bigint,
  _sourceid bigint, _periodstart date, _periodend date, _quantity numeric, _increasing_factor numeric, _quantity_higher numeric,
  _quantity_juridical numeric, _quantity_4odn numeric, _quantity_floors integer, _material_type_id bigint, _note text,
  _is_calculate boolean)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  other public.quotas;
  saved_id bigint := _quotaid;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = _address) THEN
    RETURN 'Не выбран адрес';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.quota_type_services WHERE quotatypeid = _quotatypeid AND serviceid = _serviceid) THEN
    RETURN 'Тип норматива не предусмотрен для услуги';
  END IF;
  IF _periodstart IS NULL OR _periodend IS NULL OR _periodstart > _periodend THEN
    RETURN 'Выбран некорректный период';
  END IF;
  SELECT * INTO other FROM public.quotas q
  WHERE q.quotaid <> _quotaid AND q.addressobjectid = _address AND q.quotatypeid = _quotatypeid AND q.utilityid = _utilityid
    AND q.serviceid = _serviceid AND q.sourceid = _sourceid AND q.quantity_floors = coalesce(_quantity_floors, 0)
    AND q.material_type_id = coalesce(_material_type_id, 1)
    AND q.periodstartdate <= _periodend AND q.periodenddate >= _periodstart
  ORDER BY q.periodstartdate LIMIT 1;
  IF FOUND THEN
    RETURN format('Период пересекается с нормативом %s (%s - %s) по этому адресу', other.quantity,
      to_char(other.periodstartdate, 'DD.MM.YYYY'), to_char(other.periodenddate, 'DD.MM.YYYY'));
  END IF;
  IF _quotaid < 1 THEN
    INSERT INTO public.quotas (addressobjectid, quotatypeid, utilityid, serviceid, sourceid, periodstartdate, periodenddate,
      quantity, increasing_factor, quantity_higher, quantity_juridical, quantity_4odn, quantity_floors, material_type_id, note,
      transactionregisterid)
    VALUES (_address, _quotatypeid, _utilityid, _serviceid, _sourceid, _periodstart, _periodend, _quantity,
      coalesce(_increasing_factor, -1), coalesce(_quantity_higher, -1), coalesce(_quantity_juridical, 0), coalesce(_quantity_4odn, 0),
      coalesce(_quantity_floors, 0), coalesce(_material_type_id, 1), coalesce(_note, ''),
      public.change_register_of(17, _sourceid, _address, _serviceid, _periodstart, _periodend, _note, NULL))
    RETURNING quotaid INTO saved_id;
  ELSE
    UPDATE public.quotas SET addressobjectid = _address, quotatypeid = _quotatypeid, utilityid = _utilityid, serviceid = _serviceid,
      sourceid = _sourceid, periodstartdate = _periodstart, periodenddate = _periodend, quantity = _quantity,
      increasing_factor = coalesce(_increasing_factor, -1), quantity_higher = coalesce(_quantity_higher, -1),
      quantity_juridical = coalesce(_quantity_juridical, 0), quantity_4odn = coalesce(_quantity_4odn, 0),
      quantity_floors = coalesce(_quantity_floors, 0), material_type_id = coalesce(_material_type_id, 1),
      note = coalesce(_note, ''), event_user = current_user, version = now()
    WHERE quotaid = _quotaid;
    IF NOT FOUND THEN
      RETURN 'Норматив не найден';
    END IF;
  END IF;
  RETURN 'Ok=' || saved_id;
END $$;

-- Whether a period of the region (a quota's, a heating season's, a house service's) starting on the date is already
-- charged by: it starts on or before the last charge date, unless a recalculation (its register) made it after that
-- month was closed.
CREATE FUNCTION public.period_is_charged(_sourceid bigint, _periodstart date, _transactionregisterid bigint, _version timestamp)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM settings.heat_regions h WHERE h.sourceid = $1 AND $2 <= h.last_charge_date)
    AND NOT ($3 IS NOT NULL AND public.created_after_db_close($1, $4))
$$;

-- Deletes a quota not yet charged by; '' when done, else why not.
CREATE FUNCTION public.deletequotasafe(_quotaid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  q public.quotas;
BEGIN
  SELECT * INTO q FROM public.quotas WHERE quotaid = _quotaid;
  IF NOT FOUND THEN
    RETURN 'Норматив не найден';
  END IF;
  IF public.period_is_charged(q.sourceid, q.periodstartdate, q.transactionregisterid, q.version) THEN
    RETURN 'По нормативу уже есть начисления, его можно только закрыть';
  END IF;
  DELETE FROM public.quotas WHERE quotaid = _quotaid;
  RETURN '';
END $$;

-- The quota of an account's service and kind on a date: for the account's utility then, in the heat region of its
-- address, at the nearest address at or above it; there, one set for its house's number of floors and wall
-- material (public.address_house_details) before the one for any house (0 floors).
CREATE FUNCTION public.quota_of_account(_accountid bigint, _serviceid bigint, _quotatypeid bigint, _date date)
RETURNS SETOF public.quotas LANGUAGE sql STABLE AS $$
  SELECT q.* FROM public.accounts c JOIN public.address_objects a ON a.addressobjectid = c.addressobjectid
    JOIN public.quotas q ON q.sourceid = a.sourceid AND public.address_covers(q.addressobjectid, c.addressobjectid)
    LEFT JOIN public.address_house_details h ON h.addressobjectid IN (a.addressobjectid, a.parentid)
      AND $4 BETWEEN h.periodstartdate AND h.periodenddate
  WHERE c.accountid = $1 AND q.serviceid = $2 AND q.quotatypeid = $3 AND $4 BETWEEN q.periodstartdate AND q.periodenddate
    AND q.utilityid = public.account_utility_at($1, $4)
    AND (q.quantity_floors = 0 OR q.quantity_floors = h.quantity_floors AND q.material_type_id = h.material_type_id)
  ORDER BY length(q.addressobjectid) DESC, q.quantity_floors DESC, q.periodstartdate DESC LIMIT 1
$$;

-- Electricity quotas ----------------------------------------------------------------------------------------------

-- The electricity quotas of a utility (one set for the service) in the heat region's service groups over (part of)
-- a period, at the address, above it and below it.
CREATE FUNCTION public.getelectricquotas(_address text, _utilityid bigint, _serviceid bigint, _sourceid bigint,
  _periodstart date, _periodend date)
RETURNS TABLE (id bigint, servicegroupid bigint, address_level bigint, address text, addressobjectid text,
  transactionregisterid bigint, utilityid bigint, periodstartdate date, periodenddate date, flat_count_min bigint,
  flat_count_max bigint, reg_count_min bigint, reg_count_max bigint, quantity numeric, increasing_factor numeric,
  quantity_higher numeric, created_after_db_close boolean, version timestamp) LANGUAGE sql STABLE AS $$
  SELECT q.id, q.servicegroupid, a.level::bigint, q.addressobjectid, q.addressobjectid, q.transactionregisterid, q.utilityid,
    q.periodstartdate, q.periodenddate, q.flat_count_min, q.flat_count_max, q.reg_count_min, q.reg_count_max, q.quantity,
    q.increasing_factor, q.quantity_higher, public.created_after_db_close(g.sourceid, q.version), q.version
  FROM public.quotas_electric q JOIN public.address_objects a ON a.addressobjectid = q.addressobjectid
    JOIN settings.service_groups g ON g.servicegroupid = q.servicegroupid
  WHERE q.utilityid = $2 AND g.sourceid = $4
    AND EXISTS (SELECT 1 FROM public.utility_services us WHERE us.utilityid = q.utilityid AND us.serviceid = $3)
    AND q.periodstartdate <= $6 AND q.periodenddate >= $5
    AND (coalesce($1, '') = '' OR public.address_covers(q.addressobjectid, $1) OR public.address_covers($1, q.addressobjectid))
  ORDER BY a.level, q.addressobjectid, q.periodstartdate, q.flat_count_min, q.reg_count_min
$$;

-- Adds (id < 1) or changes an electricity quota; '' when done, else why not. For one address, utility and service
-- group, two quotas whose periods, room counts and people counts all overlap are refused.
CREATE FUNCTION public.save_quota_electric(_quotaid bigint, _servicegroupid bigint, _address text, _utilityid bigint,
  _periodstart date, _periodend date, _flat_count_min bigint, _flat_count_max bigint, _reg_count_min bigint, _reg_count_max bigint,
  _quantity numeric, _increasing_factor numeric, _quantity_higher numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  other public.quotas_electric;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = _address) THEN
    RETURN 'Не выбран адрес';
  END IF;
  IF _periodstart IS NULL OR _periodend IS NULL OR _periodstart > _periodend THEN
    RETURN 'Выбран некорректный период';
  END IF;
  IF _flat_count_min > _flat_count_max OR _reg_count_min > _reg_count_max THEN
    RETURN 'Нижняя граница числа комнат или проживающих больше верхней';
  END IF;
  SELECT * INTO other FROM public.quotas_electric q
  WHERE q.id <> _quotaid AND q.addressobjectid = _address AND q.utilityid = _utilityid AND q.servicegroupid = _servicegroupid
    AND q.periodstartdate <= _periodend AND q.periodenddate >= _periodstart
    AND q.flat_count_min <= _flat_count_max AND q.flat_count_max >= _flat_count_min
    AND q.reg_count_min <= _reg_count_max AND q.reg_count_max >= _reg_count_min
  LIMIT 1;
  IF FOUND THEN
    RETURN format('Норматив пересекается с нормативом %s (комнат от %s до %s, проживающих от %s до %s, %s - %s)', other.quantity,
      other.flat_count_min, other.flat_count_max, other.reg_count_min, other.reg_count_max,
      to_char(other.periodstartdate, 'DD.MM.YYYY'), to_char(other.periodenddate, 'DD.MM.YYYY'));
  END IF;
  IF _quotaid < 1 THEN
    INSERT INTO public.quotas_electric (servicegroupid, addressobjectid, utilityid, periodstartdate, periodenddate, flat_count_min,
      flat_count_max, reg_count_min, reg_count_max, quantity, increasing_factor, quantity_higher, transactionregisterid)
    VALUES (_servicegroupid, _address, _utilityid, _periodstart, _periodend, _flat_count_min, _flat_count_max, _reg_count_min,
      _reg_count_max, _quantity, coalesce(_increasing_factor, -1), coalesce(_quantity_higher, -1),
      public.change_register_of(17, (SELECT sourceid FROM settings.service_groups WHERE servicegroupid = _servicegroupid), _address,
        NULL, _periodstart, _periodend, '', NULL));
  ELSE
    UPDATE public.quotas_electric SET servicegroupid = _servicegroupid, addressobjectid = _address, utilityid = _utilityid,
      periodstartdate = _periodstart, periodenddate = _periodend, flat_count_min = _flat_count_min, flat_count_max = _flat_count_max,
      reg_count_min = _reg_count_min, reg_count_max = _reg_count_max, quantity = _quantity,
      increasing_factor = coalesce(_increasing_factor, -1), quantity_higher = coalesce(_quantity_higher, -1),
      event_user = current_user, version = now()
    WHERE id = _quotaid;
    IF NOT FOUND THEN
      RETURN 'Норматив не найден';
    END IF;
  END IF;
  RETURN '';
END $$;

CREATE FUNCTION public.deletequotaelectric(_quotaid bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  q record;
BEGIN
  SELECT e.*, g.sourceid INTO q FROM public.quotas_electric e JOIN settings.service_groups g ON g.servicegroupid = e.servicegroupid
  WHERE e.id = _quotaid;
  IF FOUND AND public.period_is_charged(q.sourceid, q.periodstartdate, q.transactionregisterid, q.version) THEN
    RAISE EXCEPTION 'По нормативу уже есть начисления, его можно только закрыть';
  END IF;
  DELETE FROM public.quotas_electric WHERE id = _quotaid;
END $$;

-- The electricity quota of an account's service on a date, for the rooms and the registered people of its flat
-- (as the caller counts them): for the account's utility then, in a service group of the heat region of its
-- address, at the nearest address at or above it.
CREATE FUNCTION public.quota_electric_of_account(_accountid bigint, _serviceid bigint, _date date, _rooms bigint, _residents bigint)
RETURNS SETOF public.quotas_electric LANGUAGE sql STABLE AS $$
  SELECT q.* FROM public.accounts c JOIN public.address_objects a ON a.addressobjectid = c.addressobjectid
    JOIN public.quotas_electric q ON public.address_covers(q.addressobjectid, c.addressobjectid)
    JOIN settings.service_groups g ON g.servicegroupid = q.servicegroupid AND g.sourceid = a.sourceid
  WHERE c.accountid = $1 AND $3 BETWEEN q.periodstartdate AND q.periodenddate
    AND q.utilityid = public.account_utility_at($1, $3)
    AND EXISTS (SELECT 1 FROM public.utility_services us WHERE us.utilityid = q.utilityid AND us.serviceid = $2)
    AND $4 BETWEEN q.flat_count_min AND q.flat_count_max AND $5 BETWEEN q.reg_count_min AND q.reg_count_max
  ORDER BY length(q.addressobjectid) DESC, q.periodstartdate DESC LIMIT 1
$$;

-- Heating seasons -----------------------------------------------------------------------------------------------

-- The heating seasons over (part of) a period of the address (above it and below it, and of the groups linked to
-- those addresses then) and of the address group (every one when neither is given). A group's season shows the group
-- as its address.
CREATE FUNCTION public.get_heating_seasons(_address text, _addressgroup text, _periodstart date, _periodend date)
RETURNS TABLE (heating_season_id bigint, address_level bigint, address text, addressobjectid text, periodstartdate date,
  periodenddate date, event_user text, created_after_db_close boolean, version timestamp, note text) LANGUAGE sql STABLE AS $$
  SELECT s.heating_season_id, coalesce(a.level, 0)::bigint, coalesce(s.addressobjectid, s.companyobjectid),
    coalesce(s.addressobjectid, s.companyobjectid), s.periodstartdate, s.periodenddate, s.event_user,
    public.created_after_db_close(coalesce(a.sourceid, o.sourceid), s.version), s.version, s.note
  FROM public.heating_seasons s LEFT JOIN public.address_objects a ON a.addressobjectid = s.addressobjectid
    LEFT JOIN public.company_objects o ON o.companyobjectid = s.companyobjectid
  WHERE s.periodstartdate <= $4 AND s.periodenddate >= $3
    AND (coalesce($1, '') = '' AND coalesce($2, '') = ''
      OR coalesce($1, '') <> '' AND (public.address_covers(s.addressobjectid, $1) OR public.address_covers($1, s.addressobjectid)
        OR EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = s.companyobjectid
          AND (public.address_covers(l.addressobjectid, $1) OR public.address_covers($1, l.addressobjectid))
          AND l.periodstartdate <= s.periodenddate AND l.periodenddate >= s.periodstartdate))
      OR s.companyobjectid = $2)
  ORDER BY coalesce(s.addressobjectid, s.companyobjectid), s.periodstartdate
$$;

-- Adds (id < 1) or changes a heating season of an address or of an address group; '' when done, else why not.
-- The seasons of one address or group do not overlap.
CREATE FUNCTION public.save_heating_season(_id bigint, _address text, _addressgroup text, _periodstart date, _periodend date, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  address text := nullif(_address, '');
  addressgroup text := CASE WHEN nullif(_address, '') IS NULL THEN nullif(_addressgroup, '') END;
  other public.heating_seasons;
BEGIN
  IF address IS NULL AND addressgroup IS NULL THEN
    RETURN 'Не выбран адрес или группа адресов';
  END IF;
  IF address IS NOT NULL AND NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = address)
     OR addressgroup IS NOT NULL AND NOT EXISTS (SELECT 1 FROM public.company_objects WHERE companyobjectid = addressgroup) THEN
    RETURN 'Адрес не найден';
  END IF;
  IF _periodstart IS NULL OR _periodend IS NULL OR _periodstart > _periodend THEN
    RETURN 'Выбран некорректный период';
  END IF;
  SELECT * INTO other FROM public.heating_seasons s
  WHERE s.heating_season_id <> _id AND s.addressobjectid IS NOT DISTINCT FROM address AND s.companyobjectid IS NOT DISTINCT FROM addressgroup
    AND s.periodstartdate <= _periodend AND s.periodenddate >= _periodstart
  LIMIT 1;
  IF FOUND THEN
    RETURN format('Период пересекается с периодом отопительного сезона %s - %s', to_char(other.periodstartdate, 'DD.MM.YYYY'),
      to_char(other.periodenddate, 'DD.MM.YYYY'));
  END IF;
  IF _id < 1 THEN
    INSERT INTO public.heating_seasons (addressobjectid, companyobjectid, periodstartdate, periodenddate, note)
    VALUES (address, addressgroup, _periodstart, _periodend, coalesce(_note, ''));
  ELSE
    UPDATE public.heating_seasons SET addressobjectid = address, companyobjectid = addressgroup, periodstartdate = _periodstart,
      periodenddate = _periodend, note = coalesce(_note, ''), event_user = current_user, version = now()
    WHERE heating_season_id = _id;
    IF NOT FOUND THEN
      RETURN 'Период отопительного сезона не найден';
    END IF;
  END IF;
  RETURN '';
END $$;

-- Deletes a heating season not yet charged by; '' when done, else why not.
CREATE FUNCTION public.delete_heating_season(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  s record;
BEGIN
  SELECT h.*, coalesce(a.sourceid, o.sourceid) AS sourceid INTO s FROM public.heating_seasons h
    LEFT JOIN public.address_objects a ON a.addressobjectid = h.addressobjectid
    LEFT JOIN public.company_objects o ON o.companyobjectid = h.companyobjectid
  WHERE h.heating_season_id = _id;
  IF NOT FOUND THEN
    RETURN 'Период отопительного сезона не найден';
  END IF;
  IF public.period_is_charged(s.sourceid, s.periodstartdate, NULL, s.version) THEN
    RETURN 'По периоду уже есть начисления, его можно только закрыть';
  END IF;
  DELETE FROM public.heating_seasons WHERE heating_season_id = _id;
  RETURN '';
END $$;

-- Ends on the date the heating seasons still open then of the address (and those below it) and of the address
-- group, noting why; '' when some were closed, else why not.
CREATE FUNCTION public.close_heating_seasons(_address text, _addressgroup text, _date date, _note text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  UPDATE public.heating_seasons s SET periodenddate = _date, note = coalesce(nullif(_note, ''), s.note),
    event_user = current_user, version = now()
  WHERE s.periodstartdate <= _date AND s.periodenddate > _date
    AND (coalesce(_address, '') <> '' AND public.address_covers(_address, s.addressobjectid) OR s.companyobjectid = _addressgroup);
  RETURN CASE WHEN FOUND THEN '' ELSE format('Нет отопительных сезонов, открытых на %s, по выбранному адресу', to_char(_date, 'DD.MM.YYYY')) END;
END $$;

-- House services --------------------------------------------------------------------------------------------------

-- The house service of a service at a house in a heat region that no house counter has.
CREATE FUNCTION public.house_service_of(_address text, _serviceid bigint, _sourceid bigint)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT h.houseserviceid FROM public.house_services h
  WHERE h.addressobjectid = $1 AND h.serviceid = $2 AND h.sourceid = $3
    AND NOT EXISTS (SELECT 1 FROM public.counters c WHERE c.houseserviceid = h.houseserviceid)
  ORDER BY h.houseserviceid LIMIT 1
$$;

-- The periods of the house services of a house in a heat region (those of its house counters left out).
CREATE FUNCTION public.get_house_service_period(_address text, _sourceid bigint)
RETURNS TABLE (houseserviceid bigint, address text, serviceid bigint, sourceid bigint, quotatypeid bigint, periodstartdate date,
  periodenddate date, isactive boolean, transactionregisterid bigint, change_comment text, version timestamp) LANGUAGE sql STABLE AS $$
  SELECT h.houseserviceid, h.addressobjectid, h.serviceid, h.sourceid, p.quotatypeid, p.periodstartdate, p.periodenddate,
    p.isactive, p.transactionregisterid, p.change_comment, p.version
  FROM public.house_services h JOIN public.house_service_periods p ON p.houseserviceid = h.houseserviceid
  WHERE h.addressobjectid = $1 AND h.sourceid = $2 AND NOT EXISTS (SELECT 1 FROM public.counters c WHERE c.houseserviceid = h.houseserviceid)
  ORDER BY h.serviceid, p.periodstartdate
$$;

-- Gives a house a house service (switched on or off, charged by a kind of quota) over a period: the periods of
-- that service the new one covers are cut back. 'OK;' and what was done, else why not.
CREATE FUNCTION public.add_house_service(_address text, _sourceid bigint, _serviceid bigint, _quotatypeid bigint, _status boolean,
  _periodstartdate date, _periodenddate date, _change_comment text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  hs bigint;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = _address AND type = 123) THEN
    RETURN 'Выбранный адрес не является домом';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.services WHERE service_id = _serviceid AND ishouseservice) THEN
    RETURN 'Услуга не является общедомовой';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.quota_type_services WHERE quotatypeid = _quotatypeid AND serviceid = _serviceid) THEN
    RETURN 'Тип норматива не предусмотрен для услуги';
  END IF;
  IF _periodstartdate IS NULL OR _periodenddate IS NULL OR _periodstartdate > _periodenddate THEN
    RETURN 'Выбран некорректный период';
  END IF;
  hs := public.house_service_of(_address, _serviceid, _sourceid);
  IF hs IS NULL THEN
    INSERT INTO public.house_services (addressobjectid, serviceid, sourceid) VALUES (_address, _serviceid, _sourceid)
    RETURNING houseserviceid INTO hs;
  END IF;
  DELETE FROM public.house_service_periods
  WHERE houseserviceid = hs AND periodstartdate >= _periodstartdate AND periodenddate <= _periodenddate;
  INSERT INTO public.house_service_periods (houseserviceid, periodstartdate, periodenddate, isactive, quotatypeid,
    transactionregisterid, change_comment)
  SELECT houseserviceid, _periodenddate + 1, periodenddate, isactive, quotatypeid, transactionregisterid, change_comment
  FROM public.house_service_periods WHERE houseserviceid = hs AND periodstartdate < _periodstartdate AND periodenddate > _periodenddate;
  UPDATE public.house_service_periods SET periodenddate = _periodstartdate - 1
  WHERE houseserviceid = hs AND periodstartdate < _periodstartdate AND periodenddate >= _periodstartdate;
  UPDATE public.house_service_periods SET periodstartdate = _periodenddate + 1
  WHERE houseserviceid = hs AND periodstartdate BETWEEN _periodstartdate AND _periodenddate AND periodenddate > _periodenddate;
  INSERT INTO public.house_service_periods (houseserviceid, periodstartdate, periodenddate, isactive, quotatypeid, change_comment)
  VALUES (hs, _periodstartdate, _periodenddate, _status, _quotatypeid, coalesce(_change_comment, ''));
  RETURN format('OK;Услуга %s с %s', CASE WHEN _status THEN 'включена' ELSE 'выключена' END, to_char(_periodstartdate, 'DD.MM.YYYY'));
END $$;

-- Changes the comment of a period (by its start) of a house service.
CREATE FUNCTION public.update_house_service_comment(_houseserviceid bigint, _sourceid bigint, _serviceid bigint, _quotatypeid bigint,
  _status boolean, _periodstartdate date, _periodenddate date, _change_comment text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  UPDATE public.house_service_periods SET change_comment = coalesce(_change_comment, '')
  WHERE houseserviceid = _houseserviceid AND periodstartdate = _periodstartdate;
  RETURN CASE WHEN FOUND THEN 'OK;Комментарий сохранен' ELSE 'Период услуги дома не найден' END;
END $$;

-- Deletes a period (by its start) of a house service not yet charged by. 'OK;' and what was done, else why not.
CREATE FUNCTION public.delete_house_service(_houseserviceid bigint, _sourceid bigint, _serviceid bigint, _quotatypeid bigint,
  _status boolean, _periodstartdate date, _periodenddate date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  p public.house_service_periods;
BEGIN
  SELECT * INTO p FROM public.house_service_periods WHERE houseserviceid = _houseserviceid AND periodstartdate = _periodstartdate;
  IF NOT FOUND THEN
    RETURN 'Период услуги дома не найден';
  END IF;
  IF public.period_is_charged(_sourceid, p.periodstartdate, p.transactionregisterid, p.version) THEN
    RETURN 'По периоду услуги уже есть начисления, его нельзя удалить';
  END IF;
  DELETE FROM public.house_service_periods WHERE houseserviceid = _houseserviceid AND periodstartdate = _periodstartdate;
  RETURN 'OK;Период услуги удален';
END $$;

-- Archival services ---------------------------------------------------------------------------------------------

-- The archival services of a service at the address, above it and below it.
CREATE FUNCTION public.get_archival_services(_address text, _serviceid bigint)
RETURNS SETOF public.archival_services LANGUAGE sql STABLE AS $$
  SELECT * FROM public.archival_services s
  WHERE s.serviceid = $2 AND (public.address_covers(s.addressobjectid, $1) OR public.address_covers($1, s.addressobjectid))
  ORDER BY length(s.addressobjectid), s.periodstartdate
$$;

-- Makes a service archival at an address over a period, in the service group of the heat region that charges it
-- then; '' when done, else why not. The archival periods of a service at an address do not overlap.
CREATE FUNCTION public.addarchivalservice(_address text, _serviceid bigint, _periodstart date, _periodend date, _note text, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  groupid bigint;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = _address) THEN
    RETURN 'Не выбран адрес';
  END IF;
  IF _periodstart > _periodend THEN
    RETURN 'Начало периода позже его окончания';
  END IF;
  SELECT servicegroupid INTO groupid FROM public.archivalservicegetservicegroupid(_serviceid, _periodstart, _periodend, _sourceid);
  IF groupid IS NULL THEN
    RETURN 'Услуга не начисляется в группах услуг выбранной УК за этот период';
  END IF;
  IF EXISTS (SELECT 1 FROM public.archival_services WHERE addressobjectid = _address AND serviceid = _serviceid
             AND periodstartdate <= _periodend AND periodenddate >= _periodstart) THEN
    RETURN 'Услуга уже архивная по этому адресу в части периода';
  END IF;
  INSERT INTO public.archival_services (serviceid, sourceid, servicegroupid, addressobjectid, periodstartdate, periodenddate, note)
  VALUES (_serviceid, _sourceid, groupid, _address, _periodstart, _periodend, coalesce(_note, ''));
  RETURN '';
END $$;

-- Changes the end and the note of an archival service; '' when done, else why not.
CREATE FUNCTION public.updatearchivalservice(_id bigint, _periodend date, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  s public.archival_services;
BEGIN
  SELECT * INTO s FROM public.archival_services WHERE archivalserviceid = _id;
  IF NOT FOUND THEN
    RETURN 'Архивная услуга не найдена';
  END IF;
  IF _periodend < s.periodstartdate THEN
    RETURN 'Начало периода позже его окончания';
  END IF;
  IF EXISTS (SELECT 1 FROM public.archival_services WHERE archivalserviceid <> _id AND addressobjectid = s.addressobjectid
             AND serviceid = s.serviceid AND periodstartdate <= _periodend AND periodenddate >= s.periodstartdate) THEN
    RETURN 'Услуга уже архивная по этому адресу в части периода';
  END IF;
  UPDATE public.archival_services SET periodenddate = _periodend, note = coalesce(_note, ''), event_user = current_user, version = now()
  WHERE archivalserviceid = _id;
  RETURN '';
END $$;

CREATE FUNCTION public.deletearchivalservice(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.archival_services WHERE archivalserviceid = _id;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Архивная услуга не найдена' END;
END $$;

-- Report templates ----------------------------------------------------------------------------------------------

-- Stores a template file of a type for an address; a new active one makes the others of its type and address
-- inactive. Returns the stored row.
CREATE FUNCTION public.addreporttemplate(_templatetype text, _addressobject text, _isactive boolean, _filename text,
  _filevalue bytea, _filecomment text, _workdate date)
RETURNS SETOF public.report_templates LANGUAGE plpgsql AS $$
BEGIN
  IF coalesce(_filename, '') = '' OR _filevalue IS NULL OR length(_filevalue) = 0 THEN
    RAISE EXCEPTION 'Файл шаблона пуст';
  END IF;
  IF _isactive THEN
    UPDATE public.report_templates SET isactive = false WHERE templatetype = _templatetype AND addressobjectid = _addressobject;
  END IF;
  RETURN QUERY INSERT INTO public.report_templates (templatetype, addressobjectid, isactive, filename, filevalue, filecomment, workdate)
    VALUES (_templatetype, _addressobject, _isactive, _filename, _filevalue, coalesce(_filecomment, ''), coalesce(_workdate, current_date))
    RETURNING *;
END $$;

-- The templates of a type for an address, the newest first.
CREATE FUNCTION public.getreporttemplate_list(_templatetype text, _addressobject text)
RETURNS SETOF public.report_templates LANGUAGE sql STABLE AS $$
  SELECT * FROM public.report_templates WHERE templatetype = $1 AND addressobjectid = $2 ORDER BY workdate DESC, reporttemplateid DESC
$$;

-- A template by id; the active one of a type for an address; the one of a type for an address in use on a date
-- (the latest stored for a work date on or before it).
CREATE FUNCTION public.getreporttemplate_item(_templateid bigint)
RETURNS SETOF public.report_templates LANGUAGE sql STABLE AS $$
  SELECT * FROM public.report_templates WHERE reporttemplateid = $1
$$;

CREATE FUNCTION public.getreporttemplate_item(_templatetype text, _addressobject text)
RETURNS SETOF public.report_templates LANGUAGE sql STABLE AS $$
  SELECT * FROM public.report_templates WHERE templatetype = $1 AND addressobjectid = $2 AND isactive
  ORDER BY reporttemplateid DESC LIMIT 1
$$;

CREATE FUNCTION public.getreporttemplate_item(_templatetype text, _addressobject text, _workdate date)
RETURNS SETOF public.report_templates LANGUAGE sql STABLE AS $$
  SELECT * FROM public.report_templates WHERE templatetype = $1 AND addressobjectid = $2 AND workdate <= $3
  ORDER BY workdate DESC, reporttemplateid DESC LIMIT 1
$$;
