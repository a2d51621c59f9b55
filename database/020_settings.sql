-- The heat regions (the sources of charges) with their companies and the start of the accounting (Infrastructure.Library's
-- SettingService, read through Infrastructure.Interface's HeatRegion and Company). The program sets the first heat region current
-- at its start.
CREATE SCHEMA settings;
CREATE SCHEMA version;

CREATE TABLE settings.companies (
  companyid text PRIMARY KEY,
  company_name text NOT NULL,
  company_full_name text NOT NULL DEFAULT '',
  company_tax_number text NOT NULL DEFAULT '',
  company_tax_reason text NOT NULL DEFAULT ''
);

-- A heat region: a company's area of charges, with the date its charges were last made for.
CREATE TABLE settings.heat_regions (
  sourceid bigint PRIMARY KEY,
  companyid text NOT NULL REFERENCES settings.companies,
  heatregion_name text NOT NULL,
  composite_name text NOT NULL,
  branchcode text NOT NULL DEFAULT '',
  regioncode text NOT NULL DEFAULT '',
  heatregion_tax_reason text NOT NULL DEFAULT '',
  companyobjectid text NOT NULL DEFAULT '',
  companyobject_text text NOT NULL DEFAULT '',
  filial_name text NOT NULL DEFAULT '',
  last_charge_date date
);

-- The date the program's accounting starts from: no period may begin before it.
CREATE TABLE version.start_prometheus (
  start_date date NOT NULL
);

CREATE FUNCTION settings.getheatregionlist()
RETURNS TABLE (sourceid bigint, companyid text, company_name text, company_full_name text, company_tax_number text,
  company_tax_reason text, lastcharegedate date, branchcode text, regioncode text, heatregion_name text,
  heatregion_tax_reason text, companyobject_text text, composite_name text, companyobjectid text, filial_name text)
LANGUAGE sql STABLE AS $$
  SELECT h.sourceid, c.companyid, c.company_name, c.company_full_name, c.company_tax_number, c.company_tax_reason,
    h.last_charge_date, h.branchcode, h.regioncode, h.heatregion_name, h.heatregion_tax_reason, h.companyobject_text,
    h.composite_name, h.companyobjectid, h.filial_name
  FROM settings.heat_regions h JOIN settings.companies c ON c.companyid = h.companyid
  ORDER BY h.sourceid
$$;

CREATE FUNCTION version.get_start_prometheus()
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT min(start_date) FROM version.start_prometheus
$$;

-- The groups of services a heat region charges under its own account numbers (Infrastructure.Interface's ServiceGroup); the account
-- numbers name theirs.
CREATE TABLE settings.service_groups (
  servicegroupid bigint PRIMARY KEY,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  name text NOT NULL,
  context text NOT NULL DEFAULT '',
  billsuffix text NOT NULL DEFAULT '',
  sortid bigint NOT NULL DEFAULT 0
);

CREATE FUNCTION public.getservicegroups(_sourceid bigint)
  RETURNS SETOF settings.service_groups LANGUAGE sql STABLE AS
$$ SELECT * FROM settings.service_groups WHERE sourceid = $1 ORDER BY sortid, servicegroupid $$;

-- The program's settings (Infrastructure.Library's SettingService, read through Infrastructure.Interface's SettingCategory, SettingValueType,
-- SettingType and SettingValue): a setting of a heat region (and of one of its service groups, or common to
-- them all) has values that each hold from a date on. Other areas read a setting through
-- settings.get_setting_current (the value of a heat region's common setting on a date).
CREATE TABLE settings.setting_categories (
  categoryid text PRIMARY KEY,
  categoryname text NOT NULL,
  only_admin_edit boolean NOT NULL DEFAULT false
);

-- The kinds of a value, as Infrastructure.Interface's SettingValueType tells them: BOOL, INT, DATE, TEXT, REGIONCODEAUTOFILL.
CREATE TABLE settings.setting_value_types (
  settingtypeid text PRIMARY KEY,
  typedescription text NOT NULL
);
INSERT INTO settings.setting_value_types (settingtypeid, typedescription) VALUES
  ('BOOL', 'Логическое'), ('INT', 'Целое число'), ('DATE', 'Дата'), ('TEXT', 'Текст'),
  ('REGIONCODEAUTOFILL', 'Код региона (заполняется автоматически)');

-- A setting of a heat region: common to its service groups when servicegroupid is null.
CREATE TABLE settings.setting_types (
  settingid bigserial PRIMARY KEY,
  nameshort text NOT NULL,
  namefull text NOT NULL,
  setting_description text NOT NULL DEFAULT '',
  settingtypeid text NOT NULL REFERENCES settings.setting_value_types,
  categoryid text NOT NULL REFERENCES settings.setting_categories,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  servicegroupid bigint REFERENCES settings.service_groups,
  UNIQUE (nameshort, sourceid, servicegroupid)
);

-- A value of a setting, in force from its date until the next value's date.
CREATE TABLE settings.setting_values (
  valueid bigserial PRIMARY KEY,
  settingid bigint NOT NULL REFERENCES settings.setting_types ON DELETE CASCADE,
  valuedate date NOT NULL,
  settingvalue text NOT NULL,
  UNIQUE (settingid, valuedate)
);

-- The values of the heat region's setting of the name in force on the date, the service group's own before the
-- common one (a group id of 0 or less asks for the common one): the value first.
CREATE FUNCTION settings.setting_get(_sourceid bigint, _nameshort text, _date date, _servicegroupid bigint)
RETURNS TABLE (settingvalue text, valuedate date, settingid bigint, valueid bigint) LANGUAGE sql STABLE AS $$
  SELECT v.settingvalue, v.valuedate, t.settingid, v.valueid
  FROM settings.setting_types t JOIN settings.setting_values v ON v.settingid = t.settingid
  WHERE t.sourceid = $1 AND t.nameshort = $2 AND v.valuedate <= $3
    AND (t.servicegroupid IS NULL OR t.servicegroupid = $4)
  ORDER BY t.servicegroupid IS NULL, v.valuedate DESC
  LIMIT 1
$$;

-- The value of the heat region's common setting of the name in force on the date: null (for the program, no row)
-- when there is none.
CREATE FUNCTION settings.setting_value(p_nameshort text, p_sourceid bigint, p_date date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT settingvalue FROM settings.setting_get($2, $1, $3, 0)
$$;

CREATE FUNCTION settings.get_setting_current(_nameshort text, _sourceid bigint, _date date)
RETURNS SETOF text LANGUAGE sql STABLE AS $$
  SELECT v FROM settings.setting_value($1, $2, $3) v WHERE v IS NOT NULL
$$;

CREATE FUNCTION settings.get_setting_categorys()
RETURNS SETOF settings.setting_categories LANGUAGE sql STABLE AS $$
  SELECT * FROM settings.setting_categories ORDER BY categoryname
$$;

CREATE FUNCTION settings.get_setting_value_types()
RETURNS SETOF settings.setting_value_types LANGUAGE sql STABLE AS $$
  SELECT * FROM settings.setting_value_types ORDER BY settingtypeid
$$;

-- The settings of a category in a heat region: the common ones for a service group id of 0 or less, else the
-- group's own.
CREATE FUNCTION settings.get_setting_type(_sourceid bigint, _servicegroupid bigint, _categoryid text)
RETURNS SETOF settings.setting_types LANGUAGE sql STABLE AS $$
  SELECT * FROM settings.setting_types
  WHERE sourceid = $1 AND categoryid = $3 AND coalesce(servicegroupid, 0) = greatest($2, 0)
  ORDER BY namefull
$$;

-- The values of a setting, the latest first.
CREATE FUNCTION settings.get_setting_values(_settingid bigint)
RETURNS SETOF settings.setting_values LANGUAGE sql STABLE AS $$
  SELECT * FROM settings.setting_values WHERE settingid = $1 ORDER BY valuedate DESC
$$;

-- Why a value of the heat region may not be changed at the date: the months up to the region's last charge
-- date are closed. Empty when it may.
CREATE FUNCTION settings.setting_value_closed(_sourceid bigint, _valuedate date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT format('Период по %s закрыт: значение должно действовать с более поздней даты.',
      to_char(h.last_charge_date, 'DD.MM.YYYY'))
    FROM settings.heat_regions h WHERE h.sourceid = $1 AND $2 <= h.last_charge_date), '')
$$;

-- Adds a value (id of 0 or less) or changes one; empty on success, else why not.
CREATE FUNCTION settings.save_setting_value(_valueid bigint, _valuedate date, _value text, _typeid bigint, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  old settings.setting_values;
  reason text;
BEGIN
  SELECT * INTO old FROM settings.setting_values WHERE valueid = _valueid;
  IF NOT EXISTS (SELECT 1 FROM settings.setting_types WHERE settingid = _typeid AND sourceid = _sourceid) THEN
    RETURN 'Параметр не найден в выбранном районе.';
  END IF;
  IF old.valueid IS NULL OR old.valuedate <> _valuedate THEN
    reason := settings.setting_value_closed(_sourceid, _valuedate);
    IF reason <> '' THEN RETURN reason; END IF;
  END IF;
  IF EXISTS (SELECT 1 FROM settings.setting_values
             WHERE settingid = _typeid AND valuedate = _valuedate AND valueid IS DISTINCT FROM old.valueid) THEN
    RETURN format('Значение с датой %s уже есть.', to_char(_valuedate, 'DD.MM.YYYY'));
  END IF;
  IF old.valueid IS NULL THEN
    INSERT INTO settings.setting_values (settingid, valuedate, settingvalue) VALUES (_typeid, _valuedate, coalesce(_value, ''));
  ELSE
    UPDATE settings.setting_values SET valuedate = _valuedate, settingvalue = coalesce(_value, '') WHERE valueid = _valueid;
  END IF;
  RETURN '';
END
$$;

-- Deletes a value that starts after the heat region's closed months; empty on success, else why not.
CREATE FUNCTION settings.delete_setting_value(_valueid bigint, _sourceid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  reason text;
BEGIN
  SELECT settings.setting_value_closed(_sourceid, v.valuedate) INTO reason
  FROM settings.setting_values v JOIN settings.setting_types t ON t.settingid = v.settingid
  WHERE v.valueid = _valueid AND t.sourceid = _sourceid;
  IF reason IS NULL THEN RETURN 'Значение не найдено.'; END IF;
  IF reason <> '' THEN RETURN reason; END IF;
  DELETE FROM settings.setting_values WHERE valueid = _valueid;
  RETURN '';
END
$$;

-- The heat region of a service group, in the columns of settings.getheatregionlist.
CREATE FUNCTION settings.getheatregion_byservicegroup(_servicegroupid bigint)
RETURNS TABLE (sourceid bigint, companyid text, company_name text, company_full_name text, company_tax_number text,
  company_tax_reason text, lastcharegedate date, branchcode text, regioncode text, heatregion_name text,
  heatregion_tax_reason text, companyobject_text text, composite_name text, companyobjectid text, filial_name text)
LANGUAGE sql STABLE AS $$
  SELECT l.* FROM settings.getheatregionlist() l JOIN settings.service_groups g ON g.sourceid = l.sourceid
  WHERE g.servicegroupid = $1
$$;

CREATE FUNCTION settings.get_current_db_name()
RETURNS text LANGUAGE sql STABLE AS $$ SELECT current_database()::text $$;

-- Moves the accounts of the first address (a flat or a private house) to the second; empty on success, else why
-- not.
CREATE FUNCTION settings.move_accounts_between_two_addresses(_firstaddress text, _secondaddress text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  moved integer;
BEGIN
  IF coalesce(_firstaddress, '') = '' OR coalesce(_secondaddress, '') = '' THEN
    RETURN 'Не выбран адрес.';
  END IF;
  IF _firstaddress = _secondaddress THEN
    RETURN 'Адреса совпадают.';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM public.address_objects WHERE addressobjectid = _secondaddress AND type IN (125, 126)) THEN
    RETURN format('Адрес "%s" не квартира и не частный дом.', _secondaddress);
  END IF;
  UPDATE public.accounts SET addressobjectid = _secondaddress WHERE addressobjectid = _firstaddress;
  GET DIAGNOSTICS moved = ROW_COUNT;
  IF moved = 0 THEN
    RETURN format('По адресу "%s" нет лицевых счетов.', _firstaddress);
  END IF;
  RETURN '';
END
$$;

-- The towns and streets that the debt structure's reports group by: olap.dsupdate_address adds those of the
-- address (or of the houses of the company object) that are not there yet.
CREATE SCHEMA olap;
CREATE TABLE olap.ds_addresses (
  addressobjectid text PRIMARY KEY,
  parentid text,
  part_address text NOT NULL,
  level integer NOT NULL
);

CREATE FUNCTION olap.dsupdate_address(_address text, _addressgroup text)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO olap.ds_addresses (addressobjectid, parentid, part_address, level)
  SELECT a.addressobjectid, a.parentid, a.part_address, a.level
  FROM public.address_objects a
  WHERE a.level BETWEEN 3 AND 5 AND (
    coalesce($1, '') <> '' AND (a.addressobjectid = $1 OR a.addressobjectid LIKE $1 || ',%' OR $1 LIKE a.addressobjectid || ',%')
    OR coalesce($2, '') <> '' AND EXISTS (SELECT 1 FROM public.address_objects h
      WHERE h.companyobject = $2 AND h.addressobjectid LIKE a.addressobjectid || ',%'))
  ON CONFLICT (addressobjectid) DO NOTHING
$$;
