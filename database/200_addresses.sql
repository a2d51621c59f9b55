-- The address reference book as the address editor changes it, the houses' descriptions and parameters, the links of
-- houses to the company's objects, the outside temperatures and the closing of a month (BillingCenterModule's AddressObjectService,
-- CompanyObjectService, HouseRegionTempValuesService and AdministrativeService). Arguments arrive by position, as
-- the calling code adds its parameters. A period's open end is 9998-12-01 (Infrastructure.Interface's Base.DatePeriodMax). An address
-- covers those below it: x = a OR x LIKE a || ',%'. A text answer is empty on success, else the reason shown.

-- The kinds of address objects by level: 2 region, 3 town, 4 district of a town, 5 street, 6 house, 7 flat. The
-- address editor offers the kinds one or two levels below the selected address's kind; a flat is added only among
-- the flats of a house, and is stored at level 6 beside its house (040). The short name and its mark make the
-- part of a new object: "ул" and "." give "ул. Ленина".
CREATE TABLE public.address_object_types (
  addressobjecttypeid bigint PRIMARY KEY,
  addressobjectlevelid bigint NOT NULL,
  name text NOT NULL,
  shortname text NOT NULL DEFAULT '',
  comma text NOT NULL DEFAULT ''
);
INSERT INTO public.address_object_types VALUES
  (120, 2, 'Регион', '', ''), (121, 3, 'Город', 'г', '.'), (127, 3, 'Посёлок', 'пос', '.'),
  (124, 4, 'Микрорайон', 'мкр', '.'), (122, 5, 'Улица', 'ул', '.'), (128, 5, 'Переулок', 'пер', '.'),
  (123, 6, 'Дом', 'д', '.'), (126, 6, 'Частный дом', 'д', '.'), (125, 7, 'Квартира', 'кв', '.');

-- The kind given (0: any) of the level given (0: any).
CREATE FUNCTION public.getaddressobjecttypes(_addressobjecttypeid bigint, _addressobjectlevelid bigint)
RETURNS SETOF public.address_object_types LANGUAGE sql STABLE AS $$
  SELECT * FROM public.address_object_types
  WHERE ($1 = 0 OR addressobjecttypeid = $1) AND ($2 = 0 OR addressobjectlevelid = $2)
  ORDER BY addressobjectlevelid, addressobjecttypeid
$$;

-- The kinds of objects that may stand the given number of levels below an object of the kind given.
CREATE FUNCTION public.getaddressobjectleveltypesoftype(_addressobjecttypeid bigint, _incrementlevel integer)
RETURNS SETOF public.address_object_types LANGUAGE sql STABLE AS $$
  SELECT t.* FROM public.address_object_types t JOIN public.address_object_types o ON o.addressobjecttypeid = $1
  WHERE t.addressobjectlevelid = o.addressobjectlevelid + $2 AND t.addressobjectlevelid <= 6
  ORDER BY t.addressobjecttypeid
$$;

-- Adds the object "<parent>, <part>" of the kind given below its parent (the longest address that begins the text),
-- in the parent's heat region, and answers it; an address that is there already answers an empty address.
CREATE FUNCTION public.addaddressobject(_address text, _addressobjecttypeid smallint)
RETURNS TABLE (address text) LANGUAGE plpgsql AS $$
DECLARE
  p public.address_objects;
  t public.address_object_types;
  part text;
  newid text;
BEGIN
  SELECT * INTO t FROM public.address_object_types WHERE addressobjecttypeid = _addressobjecttypeid;
  IF NOT FOUND THEN
    RAISE EXCEPTION 'Нет типа адреса %', _addressobjecttypeid;
  END IF;
  SELECT * INTO p FROM public.address_objects a WHERE left(_address, length(a.addressobjectid) + 1) = a.addressobjectid || ','
  ORDER BY length(a.addressobjectid) DESC LIMIT 1;
  IF NOT FOUND THEN
    RAISE EXCEPTION 'Адрес "%" не продолжает ни одного адреса', _address;
  END IF;
  part := btrim(substr(_address, length(p.addressobjectid) + 2));
  newid := p.addressobjectid || ',' || part;
  IF EXISTS (SELECT 1 FROM public.address_objects a WHERE a.addressobjectid = newid) THEN
    RETURN QUERY SELECT ';;0;0;0;;'::text;
    RETURN;
  END IF;
  INSERT INTO public.address_objects (addressobjectid, parentid, part_address, level, type, sourceid, companyobject, code, type_prefix_full)
  SELECT newid, p.addressobjectid, part, least(t.addressobjectlevelid, 6), t.addressobjecttypeid, p.sourceid, p.companyobject,
    p.code || lpad((count(*) + 1)::text, CASE WHEN t.addressobjectlevelid = 7 THEN 4 ELSE 5 END, '0'),
    nullif(t.shortname || t.comma, '')
  FROM public.address_objects c WHERE c.parentid = p.addressobjectid;
  RETURN QUERY SELECT public.address_text(a, true) FROM public.address_objects a WHERE a.addressobjectid = newid;
END $$;

-- Deletes the address with all those below it, unless accounts lie there: then each such address is a reason. A
-- row with a negative number says the deletion was done. The address's own data (descriptions, parameters, links,
-- temperatures) go with it; data of other areas that name it keep it, and are the reason.
CREATE FUNCTION public.deleteaddressobject(_address text)
RETURNS TABLE (errorvalue text, errorsordid bigint) LANGUAGE plpgsql AS $$
DECLARE
  a text := btrim(_address);
  n bigint;
  detail text;
BEGIN
  RETURN QUERY
    SELECT format('По адресу "%s" есть лицевые счета: %s', c.addressobjectid, string_agg(c.accountid::text, ', ' ORDER BY c.accountid)),
      row_number() OVER (ORDER BY c.addressobjectid)
    FROM public.accounts c WHERE c.addressobjectid = a OR c.addressobjectid LIKE a || ',%'
    GROUP BY c.addressobjectid;
  IF FOUND THEN
    RETURN;
  END IF;
  BEGIN
    DELETE FROM public.address_objects o WHERE o.addressobjectid = a OR o.addressobjectid LIKE a || ',%';
    GET DIAGNOSTICS n = ROW_COUNT;
  EXCEPTION WHEN foreign_key_violation THEN
    GET STACKED DIAGNOSTICS detail = PG_EXCEPTION_DETAIL;
    RETURN QUERY SELECT format('Адрес используется в других данных: %s', detail), 1::bigint;
    RETURN;
  END;
  IF n = 0 THEN
    RETURN QUERY SELECT format('Адрес "%s" не найден', a), 1::bigint;
  ELSE
    RETURN QUERY SELECT format('Удалено адресов: %s', n), -1::bigint;
  END IF;
END $$;

-- The address of the account with that imported number.
CREATE FUNCTION public.getaddressbyimportednumber(_importednumber text)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(a, false) FROM public.accounts c JOIN public.address_objects a ON a.addressobjectid = c.addressobjectid
  WHERE c.importednumber = btrim($1) ORDER BY c.closed IS NOT NULL, c.accountid
$$;

CREATE FUNCTION public.getaddressbyaddressobject(_addressobjectid text)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(a, false) FROM public.address_objects a WHERE a.addressobjectid = btrim($1)
$$;

-- The objects right below an address, all of them.
CREATE FUNCTION public.getaddressobject(_parent text)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT * FROM public.getsubaddressobject(btrim($1), 0, true)
$$;

CREATE FUNCTION public.getsubaddressobject(_parent text)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT * FROM public.getsubaddressobject(btrim($1), 0, true)
$$;

-- The address that bills and outside systems print for an address: another address of the book (the postal one of
-- a flat, say), or the address itself.
CREATE TABLE public.address_2print (
  addressobjectid text PRIMARY KEY REFERENCES public.address_objects ON DELETE CASCADE,
  address_2print text NOT NULL REFERENCES public.address_objects ON DELETE CASCADE
);

CREATE FUNCTION public.get_address_2print(_address text)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT p.address_2print FROM public.address_2print p WHERE p.addressobjectid = btrim($1)), btrim($1))
$$;

CREATE FUNCTION public.save_address_2print(_address text, _value text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.address_2print WHERE addressobjectid = btrim(_address);
  IF coalesce(btrim(_value), '') NOT IN ('', btrim(_address)) THEN
    INSERT INTO public.address_2print VALUES (btrim(_address), btrim(_value));
  END IF;
  RETURN '';
END $$;

-- Building materials; the walls' ones describe houses and pick their quotas (210).
CREATE TABLE public.material_types (
  material_type_id bigint PRIMARY KEY,
  name text NOT NULL,
  note text NOT NULL DEFAULT '',
  is_wall_of_house boolean NOT NULL DEFAULT true,
  is_obsolete boolean NOT NULL DEFAULT false
);
INSERT INTO public.material_types (material_type_id, name, is_wall_of_house) VALUES
  (1, 'Кирпич', true), (2, 'Панель', true), (3, 'Дерево', true), (4, 'Блоки', true), (5, 'Монолит', true),
  (6, 'Шифер', false);

CREATE FUNCTION public.get_material_types()
RETURNS SETOF public.material_types LANGUAGE sql STABLE AS $$
  SELECT * FROM public.material_types ORDER BY material_type_id
$$;

-- A house's description over periods (of a house, or of a flat or private house); the periods of one address do not
-- overlap.
CREATE TABLE public.address_house_details (
  address_house_detail_id bigserial PRIMARY KEY,
  addressobjectid text NOT NULL REFERENCES public.address_objects ON DELETE CASCADE,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  build_date date,
  quantity_floors integer NOT NULL DEFAULT 1,
  square_common_estate numeric(14,2) NOT NULL DEFAULT 0,
  square_common_electr numeric(14,2) NOT NULL DEFAULT 0,
  hot_water boolean NOT NULL DEFAULT false,
  self_management boolean NOT NULL DEFAULT false,
  is_multiflat boolean NOT NULL DEFAULT true,
  is_open_heat_water boolean NOT NULL DEFAULT false,
  material_type_id bigint NOT NULL REFERENCES public.material_types,
  house_administration_type_id bigint NOT NULL REFERENCES public.house_administration_types,
  is_exist_ability_odpu1 boolean NOT NULL DEFAULT false,
  is_exist_ability_odpu3 boolean NOT NULL DEFAULT false,
  is_exist_ability_odpu8 boolean NOT NULL DEFAULT false,
  is_exist_ability_odpu307 boolean NOT NULL DEFAULT false,
  is_protocol1 boolean NOT NULL DEFAULT false,
  is_protocol3 boolean NOT NULL DEFAULT false,
  is_protocol8 boolean NOT NULL DEFAULT false,
  is_protocol307 boolean NOT NULL DEFAULT false,
  is_housing_estate boolean NOT NULL DEFAULT false,
  is_communal_house boolean NOT NULL DEFAULT false,
  is_community_house boolean NOT NULL DEFAULT false,
  is_multiflat_with_boiler boolean NOT NULL DEFAULT false,
  is_decrepit_house boolean NOT NULL DEFAULT false,
  is_electricity_less5kwt boolean NOT NULL DEFAULT false,
  is_heat_less200kcalh boolean NOT NULL DEFAULT false,
  is_single_component_hotwater boolean NOT NULL DEFAULT false,
  is_charge_with_factor boolean NOT NULL DEFAULT false,
  service_provider_name text NOT NULL DEFAULT '',
  service_provider_heating_contract text NOT NULL DEFAULT '',
  service_provider_cold_water_contract text NOT NULL DEFAULT '',
  description text NOT NULL DEFAULT '',
  base_document text NOT NULL DEFAULT '',
  transactionregisterid bigint,
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp,
  CHECK (periodstartdate <= periodenddate)
);

-- The descriptions of the houses at or below the address (every one for an empty address), by the marks asked
-- for (1 yes, 0 no, -1 either); the latest period of each address first, and marked as its last.
CREATE FUNCTION public.get_address_house_details_byaddress(_address text, _isselfmanagement integer, _ishotwater integer,
  _ismultiflat integer)
RETURNS TABLE (address_house_detail_id bigint, addressobjectid text, build_date date, quantity_floors integer,
  square_common_estate numeric, square_common_electr numeric, hot_water boolean, self_management boolean,
  description text, base_document text, periodstartdate date, periodenddate date, house_administration_type_id bigint,
  house_administration_type_name text, material_type_id bigint, name text, note text, is_wall_of_house boolean,
  is_obsolete boolean, is_last boolean, is_multiflat boolean, is_open_heat_water boolean, version timestamp,
  is_exist_ability_odpu1 boolean, is_exist_ability_odpu3 boolean, is_exist_ability_odpu8 boolean,
  is_exist_ability_odpu307 boolean, is_protocol1 boolean, is_protocol3 boolean, is_protocol8 boolean,
  is_protocol307 boolean, is_housing_estate boolean, is_communal_house boolean, is_community_house boolean,
  is_multiflat_with_boiler boolean, is_decrepit_house boolean, is_electricity_less5kwt boolean,
  is_heat_less200kcalh boolean, is_single_component_hotwater boolean, is_charge_with_factor boolean,
  service_provider_name text, service_provider_heating_contract text, service_provider_cold_water_contract text,
  transactionregisterid bigint)
LANGUAGE sql STABLE AS $$
  SELECT d.address_house_detail_id, d.addressobjectid, d.build_date, d.quantity_floors, d.square_common_estate,
    d.square_common_electr, d.hot_water, d.self_management, d.description, d.base_document, d.periodstartdate,
    d.periodenddate, h.house_administration_type_id, h.house_administration_type_name, m.material_type_id, m.name,
    m.note, m.is_wall_of_house, m.is_obsolete,
    d.periodstartdate = max(d.periodstartdate) OVER (PARTITION BY d.addressobjectid), d.is_multiflat,
    d.is_open_heat_water, d.version, d.is_exist_ability_odpu1, d.is_exist_ability_odpu3, d.is_exist_ability_odpu8,
    d.is_exist_ability_odpu307, d.is_protocol1, d.is_protocol3, d.is_protocol8, d.is_protocol307, d.is_housing_estate,
    d.is_communal_house, d.is_community_house, d.is_multiflat_with_boiler, d.is_decrepit_house,
    d.is_electricity_less5kwt, d.is_heat_less200kcalh, d.is_single_component_hotwater, d.is_charge_with_factor,
    d.service_provider_name, d.service_provider_heating_contract, d.service_provider_cold_water_contract,
    d.transactionregisterid
  FROM public.address_house_details d
    JOIN public.house_administration_types h ON h.house_administration_type_id = d.house_administration_type_id
    JOIN public.material_types m ON m.material_type_id = d.material_type_id
  WHERE (coalesce(btrim($1), '') = '' OR d.addressobjectid = btrim($1) OR d.addressobjectid LIKE btrim($1) || ',%')
    AND ($2 = -1 OR d.self_management = ($2 = 1)) AND ($3 = -1 OR d.hot_water = ($3 = 1))
    AND ($4 = -1 OR d.is_multiflat = ($4 = 1))
  ORDER BY d.addressobjectid, d.periodstartdate DESC
$$;

-- Fits a period of an address (its id, or -1 for a new one) among the others of the address in the table (and of
-- the same kind, when the table's kind column is named): one that began before it and goes on into it ends the day
-- before; one that begins within it is the reason to refuse, answered. Empty when it fits.
CREATE FUNCTION public.fit_period(p_table text, p_idcolumn text, p_kind text, _id bigint, _address text, _kind bigint,
  _periodstart date, _periodend date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  clash date;
  same text := format('addressobjectid = $1 AND %s AND %I <> $5', coalesce(quote_ident(p_kind) || ' = $2', 'true'), p_idcolumn);
BEGIN
  IF _periodstart > _periodend THEN
    RETURN 'Начало периода позже его окончания';
  END IF;
  EXECUTE format('SELECT min(periodstartdate) FROM public.%I WHERE %s AND periodstartdate BETWEEN $3 AND $4', p_table, same)
    INTO clash USING _address, _kind, _periodstart, _periodend, _id;
  IF clash IS NOT NULL THEN
    RETURN format('Период пересекается с периодом с %s', to_char(clash, 'DD.MM.YYYY'));
  END IF;
  EXECUTE format('UPDATE public.%I SET periodenddate = $3 - 1, version = localtimestamp WHERE %s AND periodstartdate < $3 '
    'AND periodenddate >= $3', p_table, same) USING _address, _kind, _periodstart, _periodend, _id;
  RETURN '';
END $$;

-- A change of an address's description or squares that begins in a month already charged in its heat region (on or
-- before its last charge date) is a recalculation: the change register of 400 that the next recalculation books;
-- NULL for a change in an open month.
CREATE FUNCTION public.address_change_register(_address text, _periodstartdate date, _periodenddate date, _note text)
RETURNS bigint LANGUAGE plpgsql AS $$
BEGIN
  IF NOT coalesce(_periodstartdate <= (SELECT h.last_charge_date FROM public.address_objects a
      JOIN settings.heat_regions h USING (sourceid) WHERE a.addressobjectid = _address), false) THEN
    RETURN NULL;
  END IF;
  RETURN registers.add_change_register(3, NULL, _address, NULL, _periodstartdate, _periodenddate, _note, NULL);
END $$;

-- Deletes a period of an address (by its id) from the table; the period of the address (and of the same kind, when
-- the table's kind column is named) that ended the day before it takes its end. False when there is no such period.
CREATE FUNCTION public.drop_period(p_table text, p_idcolumn text, p_kind text, _id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  address text;
  kind bigint;
  periodstart date;
  periodend date;
BEGIN
  EXECUTE format('DELETE FROM public.%I WHERE %I = $1 RETURNING addressobjectid, %s, periodstartdate, periodenddate', p_table,
    p_idcolumn, coalesce(quote_ident(p_kind), 'NULL::bigint')) INTO address, kind, periodstart, periodend USING _id;
  IF address IS NULL THEN
    RETURN false;
  END IF;
  EXECUTE format('UPDATE public.%I SET periodenddate = $4, version = localtimestamp WHERE addressobjectid = $1 AND %s '
    'AND periodenddate = $3 - 1', p_table, coalesce(quote_ident(p_kind) || ' = $2', 'true')) USING address, kind, periodstart, periodend;
  RETURN true;
END $$;

-- Adds (id below 1) or saves a house's description.
CREATE FUNCTION public.add_address_house_detail(_id bigint, _address text, _build_date date, _quantity_floors integer,
  _square_common_estate numeric, _square_common_estate_electr numeric, _is_hot_water boolean, _periodstartdate date,
  _periodenddate date, _description text, _base_document text, _self_management boolean, _is_multiflat boolean,
  _material_type_id bigint, _is_exist_ability_odpu1 boolean, _is_exist_ability_odpu3 boolean,
  _is_exist_ability_odpu8 boolean, _is_exist_ability_odpu307 boolean, _is_protocol1 boolean, _is_protocol3 boolean,
  _is_protocol8 boolean, _is_protocol307 boolean, _is_housing_estate boolean, _is_communal_house boolean,
  _is_community_house boolean, _is_multiflat_with_boiler boolean, _is_decrepit_house boolean,
  _is_electricity_less5kwt boolean, _is_heat_less200kcalh boolean, _is_single_component_hotwater boolean,
  _is_open_heat_water boolean, _is_charge_with_factor boolean, _house_administration_type_id integer,
  _service_provider_name text, _service_provider_heating_contract text, _service_provider_cold_water_contract text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  a text := btrim(_address);
  reason text;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = a) THEN
    RETURN format('Адрес "%s" не найден', a);
  END IF;
  IF _id > 0 AND NOT EXISTS (SELECT 1 FROM public.address_house_details WHERE address_house_detail_id = _id) THEN
    RETURN 'Описание дома не найдено';
  END IF;
  reason := public.fit_period('address_house_details', 'address_house_detail_id', NULL, _id, a, NULL, _periodstartdate, _periodenddate);
  IF reason <> '' THEN
    RETURN reason;
  END IF;
  IF _id < 1 THEN
    INSERT INTO public.address_house_details (addressobjectid, periodstartdate, material_type_id, house_administration_type_id,
      transactionregisterid)
    VALUES (a, _periodstartdate, _material_type_id, _house_administration_type_id,
      public.address_change_register(a, _periodstartdate, _periodenddate, 'Описание дома'))
    RETURNING address_house_detail_id INTO _id;
  END IF;
  UPDATE public.address_house_details SET periodstartdate = _periodstartdate, periodenddate = _periodenddate,
    build_date = _build_date, quantity_floors = _quantity_floors, square_common_estate = _square_common_estate,
    square_common_electr = _square_common_estate_electr, hot_water = _is_hot_water, self_management = _self_management,
    is_multiflat = _is_multiflat, is_open_heat_water = _is_open_heat_water, material_type_id = _material_type_id,
    house_administration_type_id = _house_administration_type_id, is_exist_ability_odpu1 = _is_exist_ability_odpu1,
    is_exist_ability_odpu3 = _is_exist_ability_odpu3, is_exist_ability_odpu8 = _is_exist_ability_odpu8,
    is_exist_ability_odpu307 = _is_exist_ability_odpu307, is_protocol1 = _is_protocol1, is_protocol3 = _is_protocol3,
    is_protocol8 = _is_protocol8, is_protocol307 = _is_protocol307, is_housing_estate = _is_housing_estate,
    is_communal_house = _is_communal_house, is_community_house = _is_community_house,
    is_multiflat_with_boiler = _is_multiflat_with_boiler, is_decrepit_house = _is_decrepit_house,
    is_electricity_less5kwt = _is_electricity_less5kwt, is_heat_less200kcalh = _is_heat_less200kcalh,
    is_single_component_hotwater = _is_single_component_hotwater, is_charge_with_factor = _is_charge_with_factor,
    service_provider_name = coalesce(_service_provider_name, ''),
    service_provider_heating_contract = coalesce(_service_provider_heating_contract, ''),
    service_provider_cold_water_contract = coalesce(_service_provider_cold_water_contract, ''),
    description = coalesce(_description, ''), base_document = coalesce(_base_document, ''),
    event_user = session_user, version = localtimestamp
  WHERE address_house_detail_id = _id;
  RETURN '';
END $$;

-- Deletes a house's description; the period before it, when it ended the day before, takes its end.
CREATE FUNCTION public.delete_address_house_detail(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT CASE WHEN public.drop_period('address_house_details', 'address_house_detail_id', NULL, $1) THEN ''
    ELSE 'Описание дома не найдено' END
$$;

-- An address's parameters (040's address_parameter_types: squares, counts, marks) over periods; those of an
-- address apply to the addresses below it (a house's to its flats). The periods of one address and kind do not
-- overlap.
CREATE TABLE public.address_parameter_periods (
  address_parameter_period_id bigserial PRIMARY KEY,
  addressobjectid text NOT NULL REFERENCES public.address_objects ON DELETE CASCADE,
  address_parameter_type_id bigint NOT NULL REFERENCES public.address_parameter_types,
  quantity numeric(14,4) NOT NULL DEFAULT 0,
  quantity_boolean boolean NOT NULL DEFAULT false,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  base_document text NOT NULL DEFAULT '',
  note text NOT NULL DEFAULT '',
  transactionregisterid bigint,
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp,
  CHECK (periodstartdate <= periodenddate)
);

-- Their changes go into 100's history of periods (audit.log_period), which AccountService reads for an address.
DO $$
BEGIN
  IF to_regproc('audit.log_period') IS NOT NULL THEN
    CREATE TRIGGER address_parameter_periods_audit AFTER INSERT OR UPDATE OR DELETE ON public.address_parameter_periods
      FOR EACH ROW EXECUTE FUNCTION audit.log_period('address_parameter_period_id');
  END IF;
END $$;

-- The parameters of the kind given (-1: every kind) in force at the address (the account's for an empty one): its
-- own and those of the addresses above it.
CREATE FUNCTION public.get_address_parameter_periods(_accountid bigint, _address text, _typeid bigint)
RETURNS TABLE (address_parameter_period_id bigint, addressobjectid text, address text, address_parameter_type_id bigint,
  parameter_type_name text, description text, issquare boolean, isboolean boolean, unit_value text, quantity numeric,
  quantity_boolean boolean, periodstartdate date, periodenddate date, base_document text, note text, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT p.address_parameter_period_id, p.addressobjectid, p.addressobjectid, t.address_parameter_type_id,
    t.parameter_type_name, t.description, t.issquare, t.isboolean, t.unit_value, p.quantity, p.quantity_boolean,
    p.periodstartdate, p.periodenddate, p.base_document, p.note, p.version
  FROM public.address_parameter_periods p JOIN public.address_parameter_types t USING (address_parameter_type_id)
    CROSS JOIN (SELECT coalesce(nullif(btrim($2), ''), (SELECT c.addressobjectid FROM public.accounts c WHERE c.accountid = $1)) x) w
  WHERE ($3 = -1 OR p.address_parameter_type_id = $3) AND (w.x = p.addressobjectid OR w.x LIKE p.addressobjectid || ',%')
  ORDER BY t.address_parameter_type_id, p.periodstartdate DESC
$$;

-- Adds (id below 1) a parameter's period, or saves a stored one's value, end and notes.
CREATE FUNCTION public.save_address_parameter_period(_id bigint, _address text, _type bigint, _quantity numeric,
  _quantity_boolean boolean, _periodstartdate date, _periodenddate date, _base_document text, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  p public.address_parameter_periods;
  reason text;
BEGIN
  IF _id < 1 THEN
    IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = btrim(_address)) THEN
      RETURN format('Адрес "%s" не найден', btrim(_address));
    END IF;
    p.address_parameter_period_id := -1;
    p.addressobjectid := btrim(_address);
    p.address_parameter_type_id := _type;
    p.periodstartdate := _periodstartdate;
  ELSE
    SELECT * INTO p FROM public.address_parameter_periods WHERE address_parameter_period_id = _id;
    IF NOT FOUND THEN
      RETURN 'Значение параметра не найдено';
    END IF;
  END IF;
  reason := public.fit_period('address_parameter_periods', 'address_parameter_period_id', 'address_parameter_type_id',
    p.address_parameter_period_id, p.addressobjectid, p.address_parameter_type_id, p.periodstartdate, _periodenddate);
  IF reason <> '' THEN
    RETURN reason;
  END IF;
  IF _id < 1 THEN
    INSERT INTO public.address_parameter_periods (addressobjectid, address_parameter_type_id, quantity, quantity_boolean,
      periodstartdate, periodenddate, base_document, note, transactionregisterid)
    VALUES (p.addressobjectid, p.address_parameter_type_id, _quantity, _quantity_boolean, p.periodstartdate, _periodenddate,
      coalesce(_base_document, ''), coalesce(_note, ''),
      public.address_change_register(p.addressobjectid, p.periodstartdate, _periodenddate, 'Параметр адреса'));
  ELSE
    UPDATE public.address_parameter_periods SET quantity = _quantity, quantity_boolean = _quantity_boolean,
      periodenddate = _periodenddate, base_document = coalesce(_base_document, ''), note = coalesce(_note, ''),
      event_user = session_user, version = localtimestamp
    WHERE address_parameter_period_id = _id;
  END IF;
  RETURN '';
END $$;

-- Deletes a parameter's period; the period before it, when it ended the day before, takes its end.
CREATE FUNCTION public.delete_address_parameter_period(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT CASE WHEN public.drop_period('address_parameter_periods', 'address_parameter_period_id', 'address_parameter_type_id', $1)
    THEN '' ELSE 'Значение параметра не найдено' END
$$;

-- The addresses a house counter covers (300's house_service_addresses), with the house and the flat apart.
CREATE FUNCTION public.get_address_4house_counter(_houseserviceid bigint)
RETURNS TABLE (house_service_address_id bigint, houseserviceid bigint, addressobjectid text, address text,
  address_house text, flat text, periodstartdate date, periodenddate date, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT h.house_service_address_id, h.houseserviceid, h.addressobjectid, h.addressobjectid,
    CASE WHEN a.type = 125 THEN a.parentid ELSE a.addressobjectid END, CASE WHEN a.type = 125 THEN a.part_address ELSE '' END,
    h.periodstartdate, h.periodenddate, h.version
  FROM public.house_service_addresses h JOIN public.address_objects a ON a.addressobjectid = h.addressobjectid
  WHERE h.houseserviceid = $1
  ORDER BY h.periodstartdate, h.addressobjectid
$$;

-- Adds (id below 1) an address to a house counter, or saves its period.
CREATE FUNCTION public.save_address_4house_counter(_id bigint, _houseserviceid bigint, _address text, _periodstartdate date,
  _periodenddate date)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  IF _periodstartdate > _periodenddate THEN
    RAISE EXCEPTION 'Начало периода позже его окончания';
  END IF;
  IF _id < 1 THEN
    INSERT INTO public.house_service_addresses (houseserviceid, addressobjectid, periodstartdate, periodenddate)
    VALUES (_houseserviceid, btrim(_address), _periodstartdate, _periodenddate);
  ELSE
    UPDATE public.house_service_addresses SET periodstartdate = _periodstartdate, periodenddate = _periodenddate,
      version = localtimestamp
    WHERE house_service_address_id = _id;
  END IF;
END $$;

CREATE FUNCTION public.delete_address_4house_counter(_id bigint)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM public.house_service_addresses WHERE house_service_address_id = $1
$$;

-- Company objects (050): the full name is "<type>, <heat region's composite name>, <name>".
-- The object of the full name given.
CREATE FUNCTION public.getcompany(_company text)
RETURNS TABLE (companyobjectid text, companyobjecttypeid bigint, sourceid bigint, companyobjectid_text text, level_last text)
LANGUAGE sql STABLE AS $$
  SELECT o.companyobjectid, o.companyobjecttypeid, o.sourceid, o.companyobjectid, o.level_last
  FROM public.company_objects o WHERE o.companyobjectid = btrim($1)
$$;

CREATE FUNCTION public.getcompanyobjects()
RETURNS TABLE (companyobjectid text) LANGUAGE sql STABLE AS $$
  SELECT o.companyobjectid FROM public.company_objects o ORDER BY 1
$$;

-- The objects whose full name continues the part given, with the rest of their name as their part.
CREATE FUNCTION public.getsubcompanyobject(_parent text)
RETURNS TABLE (companyobjectid text, companyobjecttypeid bigint, sourceid bigint, companyobjectid_text text, level_last text)
LANGUAGE sql STABLE AS $$
  SELECT o.companyobjectid, o.companyobjecttypeid, o.sourceid, o.companyobjectid, btrim(substr(o.companyobjectid, length($1) + 2))
  FROM public.company_objects o WHERE o.companyobjectid LIKE $1 || ',%' ORDER BY 1
$$;

CREATE FUNCTION public.add_companyobject(_company text, _companytypeid bigint, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF coalesce(btrim(_company), '') = '' THEN
    RETURN 'Не задано наименование объекта';
  END IF;
  IF EXISTS (SELECT 1 FROM public.company_objects WHERE companyobjectid = btrim(_company)) THEN
    RETURN format('Объект "%s" уже есть', btrim(_company));
  END IF;
  INSERT INTO public.company_objects (companyobjectid, companyobjecttypeid, sourceid, level_last)
  VALUES (btrim(_company), _companytypeid, _sourceid, btrim(regexp_replace(_company, '^.*,', '')));
  RETURN '';
END $$;

-- Renames an object; its links follow.
CREATE FUNCTION public.update_companyobject(_company text, _companynewname text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF coalesce(btrim(_companynewname), '') = '' THEN
    RETURN 'Не задано наименование объекта';
  END IF;
  IF EXISTS (SELECT 1 FROM public.company_objects WHERE companyobjectid = btrim(_companynewname)) THEN
    RETURN format('Объект "%s" уже есть', btrim(_companynewname));
  END IF;
  UPDATE public.company_objects SET companyobjectid = btrim(_companynewname),
    level_last = btrim(regexp_replace(_companynewname, '^.*,', ''))
  WHERE companyobjectid = btrim(_company);
  RETURN CASE WHEN FOUND THEN '' ELSE format('Объект "%s" не найден', _company) END;
END $$;

-- Deletes an object that no address is linked to.
CREATE FUNCTION public.delete_companyobject(_company text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  n bigint := (SELECT count(*) FROM public.company_object_address_links WHERE companyobjectid = btrim(_company));
BEGIN
  IF n > 0 THEN
    RETURN format('К объекту привязано адресов: %s', n);
  END IF;
  DELETE FROM public.company_objects WHERE companyobjectid = btrim(_company);
  RETURN CASE WHEN FOUND THEN '' ELSE format('Объект "%s" не найден', _company) END;
END $$;

-- The addresses (houses) linked to a company object over periods.
CREATE TABLE public.company_object_address_links (
  addresstocompanyobjectlinkid bigserial PRIMARY KEY,
  companyobjectid text NOT NULL REFERENCES public.company_objects ON UPDATE CASCADE ON DELETE CASCADE,
  addressobjectid text NOT NULL REFERENCES public.address_objects ON DELETE CASCADE,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  version timestamp NOT NULL DEFAULT localtimestamp,
  CHECK (periodstartdate <= periodenddate)
);

CREATE FUNCTION public.getaddressbycompanyobject(_companyobject text)
RETURNS TABLE (addresstocompanyobjectlinkid bigint, address text, company text, periodstartdate date, periodenddate date,
  rownumber bigint)
LANGUAGE sql STABLE AS $$
  SELECT l.addresstocompanyobjectlinkid, l.addressobjectid, l.companyobjectid, l.periodstartdate, l.periodenddate,
    row_number() OVER (ORDER BY l.addressobjectid, l.periodstartdate)
  FROM public.company_object_address_links l WHERE l.companyobjectid = btrim($1)
  ORDER BY l.addressobjectid, l.periodstartdate
$$;

-- Links an address to a company object (id below 1), or saves a link's period; the periods of one object and
-- address do not overlap.
CREATE FUNCTION public.save_companyobject_address_link(_id bigint, _addressobject text, _companyobject text,
  _periodstartdate date, _periodenddate date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  l public.company_object_address_links;
  clash date;
BEGIN
  IF _id < 1 THEN
    IF NOT EXISTS (SELECT 1 FROM public.company_objects WHERE companyobjectid = btrim(_companyobject)) THEN
      RETURN format('Объект "%s" не найден', _companyobject);
    END IF;
    IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = btrim(_addressobject)) THEN
      RETURN format('Адрес "%s" не найден', _addressobject);
    END IF;
    l.addresstocompanyobjectlinkid := -1;
    l.companyobjectid := btrim(_companyobject);
    l.addressobjectid := btrim(_addressobject);
  ELSE
    SELECT * INTO l FROM public.company_object_address_links WHERE addresstocompanyobjectlinkid = _id;
    IF NOT FOUND THEN
      RETURN 'Связь не найдена';
    END IF;
  END IF;
  IF _periodstartdate > _periodenddate THEN
    RETURN 'Начало периода позже его окончания';
  END IF;
  SELECT min(o.periodstartdate) INTO clash FROM public.company_object_address_links o
  WHERE o.companyobjectid = l.companyobjectid AND o.addressobjectid = l.addressobjectid
    AND o.addresstocompanyobjectlinkid <> l.addresstocompanyobjectlinkid
    AND o.periodstartdate <= _periodenddate AND o.periodenddate >= _periodstartdate;
  IF clash IS NOT NULL THEN
    RETURN format('Адрес уже связан с объектом в период с %s', to_char(clash, 'DD.MM.YYYY'));
  END IF;
  IF _id < 1 THEN
    INSERT INTO public.company_object_address_links (companyobjectid, addressobjectid, periodstartdate, periodenddate)
    VALUES (l.companyobjectid, l.addressobjectid, _periodstartdate, _periodenddate);
  ELSE
    UPDATE public.company_object_address_links SET periodstartdate = _periodstartdate, periodenddate = _periodenddate,
      version = localtimestamp
    WHERE addresstocompanyobjectlinkid = _id;
  END IF;
  RETURN '';
END $$;

CREATE FUNCTION public.delete_companyobject_address_link(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.company_object_address_links WHERE addresstocompanyobjectlinkid = _id;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Связь не найдена' END;
END $$;

-- The addresses linked to a company object today.
CREATE FUNCTION public.get_house_by_company_object(_companyobject text)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT DISTINCT l.addressobjectid FROM public.company_object_address_links l
  WHERE l.companyobjectid = btrim($1) AND current_date BETWEEN l.periodstartdate AND l.periodenddate
  ORDER BY 1
$$;

-- The addresses of an address group (a company object) today, with the flats of its houses when asked.
CREATE FUNCTION public.get_address_by_adressgroup(_addressgroup text, _withflat boolean)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(a, true) FROM public.address_objects a
  WHERE a.addressobjectid IN (SELECT * FROM public.get_house_by_company_object($1))
    OR $2 AND a.parentid IN (SELECT * FROM public.get_house_by_company_object($1)) AND a.type = 125
  ORDER BY a.addressobjectid
$$;

-- The houses of a heat region (every region for -1) that no object of the type serves today, and those that more
-- than one serves, with the objects.
CREATE FUNCTION public.get_free_address4companyobject_bytype(_companyobjecttypeid bigint, _sourceid bigint)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT a.addressobjectid FROM public.address_objects a
  WHERE a.type IN (123, 126) AND ($2 = -1 OR a.sourceid = $2) AND NOT EXISTS (
    SELECT 1 FROM public.company_object_address_links l JOIN public.company_objects o USING (companyobjectid)
    WHERE o.companyobjecttypeid = $1 AND current_date BETWEEN l.periodstartdate AND l.periodenddate
      AND (a.addressobjectid = l.addressobjectid OR a.addressobjectid LIKE l.addressobjectid || ',%'))
  ORDER BY 1
$$;

CREATE FUNCTION public.get_duplicate_address4companyobject_bytype(_companyobjecttypeid bigint, _sourceid bigint)
RETURNS TABLE (address text, companyobjects text, quantity bigint) LANGUAGE sql STABLE AS $$
  SELECT l.addressobjectid, string_agg(l.companyobjectid, '; ' ORDER BY l.companyobjectid), count(*)
  FROM public.company_object_address_links l JOIN public.company_objects o USING (companyobjectid)
  WHERE o.companyobjecttypeid = $1 AND ($2 = -1 OR o.sourceid = $2) AND current_date BETWEEN l.periodstartdate AND l.periodenddate
  GROUP BY l.addressobjectid HAVING count(*) > 1
  ORDER BY 1
$$;

-- The services an address's link to a company object is for, over periods.
CREATE TABLE public.company_object_address_link_services (
  addresstocompanyobjectlinkserviceid bigserial PRIMARY KEY,
  addresstocompanyobjectlinkid bigint NOT NULL REFERENCES public.company_object_address_links ON DELETE CASCADE,
  serviceid bigint NOT NULL REFERENCES public.services,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  version timestamp NOT NULL DEFAULT localtimestamp,
  CHECK (periodstartdate <= periodenddate)
);

CREATE FUNCTION public.get_companyobject_address_link_service(_companyobject text)
RETURNS TABLE (addresstocompanyobjectlinkserviceid bigint, addresstocompanyobjectlinkid bigint, addressobjectid text,
  companyobjectid text, serviceid bigint, servicename text, periodstartdate date, periodenddate date, rownumber bigint)
LANGUAGE sql STABLE AS $$
  SELECT s.addresstocompanyobjectlinkserviceid, l.addresstocompanyobjectlinkid, l.addressobjectid, l.companyobjectid,
    v.service_id, v.name, s.periodstartdate, s.periodenddate,
    row_number() OVER (ORDER BY l.addressobjectid, v.name, s.periodstartdate)
  FROM public.company_object_address_link_services s
    JOIN public.company_object_address_links l USING (addresstocompanyobjectlinkid)
    JOIN public.services v ON v.service_id = s.serviceid
  WHERE l.companyobjectid = btrim($1)
  ORDER BY l.addressobjectid, v.name, s.periodstartdate
$$;

-- Adds (id below 1) a service to the link of the object and address (the one in force at the period's start), or
-- saves its period.
CREATE FUNCTION public.save_companyobject_address_link_service(_id bigint, _companyobject text, _address text,
  _serviceid bigint, _periodstartdate date, _periodenddate date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  link bigint;
BEGIN
  IF _periodstartdate > _periodenddate THEN
    RETURN 'Начало периода позже его окончания';
  END IF;
  IF _id > 0 THEN
    UPDATE public.company_object_address_link_services SET periodstartdate = _periodstartdate, periodenddate = _periodenddate,
      serviceid = _serviceid, version = localtimestamp
    WHERE addresstocompanyobjectlinkserviceid = _id;
    RETURN CASE WHEN FOUND THEN '' ELSE 'Связь не найдена' END;
  END IF;
  SELECT l.addresstocompanyobjectlinkid INTO link FROM public.company_object_address_links l
  WHERE l.companyobjectid = btrim(_companyobject) AND l.addressobjectid = btrim(_address)
    AND _periodstartdate BETWEEN l.periodstartdate AND l.periodenddate;
  IF link IS NULL THEN
    RETURN format('Адрес "%s" не связан с объектом "%s" на %s', _address, _companyobject, to_char(_periodstartdate, 'DD.MM.YYYY'));
  END IF;
  INSERT INTO public.company_object_address_link_services (addresstocompanyobjectlinkid, serviceid, periodstartdate, periodenddate)
  VALUES (link, _serviceid, _periodstartdate, _periodenddate);
  RETURN '';
END $$;

CREATE FUNCTION public.delete_companyobject_address_link_service(_id bigint, _addresstocompanyobjectlinkid bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.company_object_address_link_services
  WHERE addresstocompanyobjectlinkserviceid = _id AND addresstocompanyobjectlinkid = _addresstocompanyobjectlinkid;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Связь не найдена' END;
END $$;

-- The quantities that house counter (ОДПУ) formulas use by their marks; the outside temperatures among them.
CREATE TABLE public.odpu_service_quantity_type (
  sq_type_id integer PRIMARY KEY,
  sq_value text NOT NULL,
  sq_replacer text NOT NULL UNIQUE
);
INSERT INTO public.odpu_service_quantity_type VALUES
  (1, 'Расчётная температура наружного воздуха', '$t_nv_r$'),
  (2, 'Фактическая среднемесячная температура наружного воздуха', '$t_fd$');

-- Those quantities' values at an address (a town's or a house's), month by month.
CREATE TABLE public.odpu_temp_values (
  odpu_temp_value_id bigserial PRIMARY KEY,
  addressobjectid text NOT NULL REFERENCES public.address_objects ON DELETE CASCADE,
  sq_type_id integer NOT NULL REFERENCES public.odpu_service_quantity_type,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL,
  value numeric(10,2) NOT NULL,
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp,
  UNIQUE (addressobjectid, sq_type_id, periodstartdate)
);

-- The values of the quantity of the mark given at the address over the months of the period (dates as yyyy-mm-dd).
CREATE FUNCTION public.odpu_get_temp_values_info(_address text, _periodstartdate date, _periodenddate date, _abbr text)
RETURNS TABLE (o_address text, o_periodstartdate text, o_periodenddate text, o_value numeric, o_name text, o_abbr text,
  o_is_today boolean)
LANGUAGE sql STABLE AS $$
  SELECT v.addressobjectid, to_char(v.periodstartdate, 'YYYY-MM-DD'), to_char(v.periodenddate, 'YYYY-MM-DD'), v.value,
    q.sq_value, q.sq_replacer, current_date BETWEEN v.periodstartdate AND v.periodenddate
  FROM public.odpu_temp_values v JOIN public.odpu_service_quantity_type q USING (sq_type_id)
  WHERE v.addressobjectid = btrim($1) AND q.sq_replacer = $4 AND v.periodstartdate <= $3 AND v.periodenddate >= $2
  ORDER BY v.periodstartdate
$$;

-- Sets the value of each month of the period (adding the months that have none) and answers them, each with what
-- was done: "insert" or "update" and the value it had and has.
CREATE FUNCTION public.update_odpu_tv(_address text, _periodstartdate date, _periodenddate date, _value numeric,
  _newvalue numeric, _abbr text)
RETURNS TABLE (command text, result text, o_address text, o_periodstartdate text, o_periodenddate text, o_value numeric,
  o_name text, o_abbr text, o_is_today boolean)
LANGUAGE plpgsql AS $$
DECLARE
  q public.odpu_service_quantity_type;
BEGIN
  SELECT * INTO q FROM public.odpu_service_quantity_type WHERE sq_replacer = _abbr;
  IF NOT FOUND OR NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = btrim(_address)) THEN
    RETURN;
  END IF;
  RETURN QUERY
  WITH months AS (
    SELECT m::date AS periodstartdate, (m + interval '1 month' - interval '1 day')::date AS periodenddate
    FROM generate_series(date_trunc('month', _periodstartdate), _periodenddate, interval '1 month') m),
  old AS (
    SELECT v.periodstartdate, v.value FROM public.odpu_temp_values v
    WHERE v.addressobjectid = btrim(_address) AND v.sq_type_id = q.sq_type_id AND v.periodstartdate IN (SELECT periodstartdate FROM months)),
  saved AS (
    INSERT INTO public.odpu_temp_values (addressobjectid, sq_type_id, periodstartdate, periodenddate, value)
    SELECT btrim(_address), q.sq_type_id, m.periodstartdate, m.periodenddate, _newvalue FROM months m
    ON CONFLICT (addressobjectid, sq_type_id, periodstartdate)
      DO UPDATE SET value = excluded.value, event_user = session_user, version = localtimestamp
    RETURNING *)
  SELECT CASE WHEN o.periodstartdate IS NULL THEN 'insert' ELSE 'update' END,
    format('%s -> %s', coalesce(o.value::text, ''), s.value), s.addressobjectid, to_char(s.periodstartdate, 'YYYY-MM-DD'),
    to_char(s.periodenddate, 'YYYY-MM-DD'), s.value, q.sq_value, q.sq_replacer,
    current_date BETWEEN s.periodstartdate AND s.periodenddate
  FROM saved s LEFT JOIN old o ON o.periodstartdate = s.periodstartdate
  ORDER BY s.periodstartdate;
END $$;

-- The months closed for charges, by heat region: closing a month makes its last day the region's last charge date
-- (settings.heat_regions.last_charge_date), which the screens and the calculation keep charged periods by.
CREATE SCHEMA IF NOT EXISTS calculations;
CREATE TABLE calculations.charge_dates (
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  charge_month date NOT NULL,
  c_user bigint NOT NULL DEFAULT -1,
  c_user_name text NOT NULL DEFAULT session_user,
  change_time timestamp NOT NULL DEFAULT localtimestamp,
  PRIMARY KEY (sourceid, charge_month)
);

-- The closed months of every region, the latest first: the month, the region's id and name, who closed it, the
-- region's last charge date and when.
CREATE FUNCTION calculations.get_charge_dates()
RETURNS TABLE (charge_month date, sourceid bigint, heatregion_name text, c_user bigint, c_user_name text,
  last_charge_date date, change_time timestamp)
LANGUAGE sql STABLE AS $$
  SELECT c.charge_month, c.sourceid, h.heatregion_name, c.c_user, c.c_user_name, h.last_charge_date, c.change_time
  FROM calculations.charge_dates c JOIN settings.heat_regions h USING (sourceid)
  ORDER BY c.sourceid, c.charge_month DESC
$$;

-- Closes the month of the date for the region: only the month after the last closed one.
CREATE FUNCTION calculations.add_charge_date(_month date, _sourceid bigint, _c_user bigint, _c_user_name text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  m date := date_trunc('month', _month);
  last date;
BEGIN
  SELECT h.last_charge_date INTO last FROM settings.heat_regions h WHERE h.sourceid = _sourceid FOR UPDATE;
  IF NOT FOUND THEN
    RETURN format('Нет филиала %s', _sourceid);
  END IF;
  IF m <= last THEN
    RETURN format('Месяц %s уже закрыт: дата последнего начисления %s', to_char(m, 'MM.YYYY'), to_char(last, 'DD.MM.YYYY'));
  END IF;
  IF m > last + 1 THEN
    RETURN format('Следующим закрывается месяц %s', to_char(last + 1, 'MM.YYYY'));
  END IF;
  INSERT INTO calculations.charge_dates (sourceid, charge_month, c_user, c_user_name)
  VALUES (_sourceid, m, _c_user, coalesce(_c_user_name, session_user));
  UPDATE settings.heat_regions SET last_charge_date = (m + interval '1 month' - interval '1 day')::date WHERE sourceid = _sourceid;
  RETURN '';
END $$;

-- Opens the region's last closed month again: the month before becomes the last charged one.
CREATE FUNCTION calculations.delete_charge_date(_month date, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  m date := date_trunc('month', _month);
  latest date := (SELECT max(charge_month) FROM calculations.charge_dates WHERE sourceid = _sourceid);
BEGIN
  IF latest IS NULL OR m <> latest THEN
    RETURN format('Открыть можно только последний закрытый месяц (%s)', coalesce(to_char(latest, 'MM.YYYY'), 'нет'));
  END IF;
  DELETE FROM calculations.charge_dates WHERE sourceid = _sourceid AND charge_month = m;
  UPDATE settings.heat_regions SET last_charge_date = m - 1 WHERE sourceid = _sourceid;
  RETURN '';
END $$;

CREATE SCHEMA IF NOT EXISTS audit;

-- Clears the audit records (the tables of the schema audit, by their first timestamp column) and the log of the
-- functions' calls (public.execute_log) up to the date, inclusive; answers an error ('' for none) and a report.
CREATE FUNCTION audit.clear_audit_data(_date date, _isaudittablesclear boolean, _isexecutelogsclear boolean)
RETURNS TABLE (error text, report text) LANGUAGE plpgsql AS $$
DECLARE
  t record;
  n bigint;
  lines text[] := '{}';
BEGIN
  IF _isaudittablesclear THEN
    FOR t IN SELECT DISTINCT ON (c.table_name) c.table_name, c.column_name FROM information_schema.columns c
      JOIN information_schema.tables b ON b.table_schema = c.table_schema AND b.table_name = c.table_name AND b.table_type = 'BASE TABLE'
      WHERE c.table_schema = 'audit' AND c.data_type LIKE 'timestamp%' ORDER BY c.table_name, c.ordinal_position
    LOOP
      EXECUTE format('DELETE FROM audit.%I WHERE %I < $1 + 1', t.table_name, t.column_name) USING _date;
      GET DIAGNOSTICS n = ROW_COUNT;
      lines := lines || format('audit.%s: удалено строк %s', t.table_name, n);
    END LOOP;
  END IF;
  IF _isexecutelogsclear THEN
    DELETE FROM public.execute_log WHERE start_time < _date + 1;
    GET DIAGNOSTICS n = ROW_COUNT;
    lines := lines || format('public.execute_log: удалено строк %s', n);
  END IF;
  RETURN QUERY SELECT ''::text, coalesce(nullif(array_to_string(lines, E'\r\n'), ''), 'Нечего очищать');
END $$;

-- The support tables (intermediate results of the database's jobs): drops those left empty, answers which.
CREATE SCHEMA IF NOT EXISTS support;
CREATE FUNCTION support.delete_unused_tables()
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  t text;
  has boolean;
  dropped text[] := '{}';
BEGIN
  FOR t IN SELECT tablename FROM pg_tables WHERE schemaname = 'support' ORDER BY 1 LOOP
    EXECUTE format('SELECT EXISTS (SELECT 1 FROM support.%I)', t) INTO has;
    IF NOT has THEN
      EXECUTE format('DROP TABLE support.%I', t);
      dropped := dropped || ('support.' || t);
    END IF;
  END LOOP;
  RETURN CASE WHEN cardinality(dropped) = 0 THEN 'Пустых таблиц в схеме support нет'
    ELSE 'Удалены пустые таблицы: ' || array_to_string(dropped, ', ') END;
END $$;
