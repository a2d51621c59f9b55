-- The address reference book that the address panels walk, the personal accounts at its flats and houses
-- with their numbers and responsible tenants, as the account picker finds them (Infrastructure.Library's SettingService, BillingCenterModule's
-- AddressObjectService, AccountNumberService and AccountService, read through Infrastructure.Interface's Address,
-- AccountFullNumber, FlatLodger, OwnershipForm and RegistrationType). Arguments arrive by position.
-- An address object: its full address (its parts from the company down, joined by commas) and its own part.
-- Levels: 1 the company, 2 the region, 3 the town, 5 the street, 6 a house or a flat; the type tells a house of
-- flats (123) from a flat (125) and a private house (126), other objects have types of their own (120 region,
-- 121 town, 122 street). A flat or a private house holds accounts.
CREATE TABLE public.address_objects (
  addressobjectid text PRIMARY KEY,
  parentid text REFERENCES public.address_objects,
  part_address text NOT NULL,
  level integer NOT NULL,
  type bigint NOT NULL,
  sourceid bigint REFERENCES settings.heat_regions,
  companyobject text NOT NULL DEFAULT '',
  code text NOT NULL DEFAULT '',
  type_prefix_full text
);

-- A personal account, at the address of its flat or private house.
CREATE TABLE public.accounts (
  accountid bigserial PRIMARY KEY,
  addressobjectid text NOT NULL REFERENCES public.address_objects,
  importednumber text NOT NULL DEFAULT '',
  gkh_unified_account_number text,
  isphysicalperson boolean NOT NULL DEFAULT true,
  time_comment text NOT NULL DEFAULT '',
  opened date NOT NULL DEFAULT current_date,
  closed date,
  create_date date NOT NULL DEFAULT current_date,
  note text NOT NULL DEFAULT '',
  document_period_id bigint,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- Whether accounts lie at the address or below it.
CREATE FUNCTION public.address_has_accounts(p_addressobjectid text)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM public.accounts a
    WHERE a.addressobjectid = $1 OR a.addressobjectid LIKE $1 || ',%')
$$;

-- An address as the program reads it, in one text: "part;address;sub-items;type;level;company object;code"
-- and the type's full prefix when there is one. The sub-items are the objects below it (only those with
-- accounts, unless all are asked for).
CREATE FUNCTION public.address_text(p_address public.address_objects, p_all boolean)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT concat_ws(';', $1.part_address, $1.addressobjectid,
    (SELECT count(*) FROM public.address_objects c
     WHERE c.parentid = $1.addressobjectid AND ($2 OR public.address_has_accounts(c.addressobjectid))),
    $1.type, $1.level, $1.companyobject, $1.code, $1.type_prefix_full)
$$;

-- The address objects of a level in a heat region (in every region for 0): only those with accounts unless
-- all are asked for.
CREATE FUNCTION public.getaddressobject_tops(_sourceid bigint, _addressobjectlevel integer, _all boolean)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(a, $3) FROM public.address_objects a
  WHERE a.level = $2 AND ($1 = 0 OR a.sourceid = $1) AND ($3 OR public.address_has_accounts(a.addressobjectid))
  ORDER BY a.part_address
$$;

-- The address objects right below an address, likewise.
CREATE FUNCTION public.getsubaddressobject(_addressobjectid text, _sourceid bigint, _all boolean)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(a, $3) FROM public.address_objects a
  WHERE a.parentid = $1 AND ($2 = 0 OR a.sourceid = $2) AND ($3 OR public.address_has_accounts(a.addressobjectid))
  ORDER BY a.level, length(a.part_address), a.part_address
$$;

-- The address of the given text; one NULL row when there is no such address.
CREATE FUNCTION public.getaddress(_address text)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT (SELECT public.address_text(a, false) FROM public.address_objects a WHERE a.addressobjectid = trim($1))
$$;

CREATE FUNCTION public.getaddressbyaccount(_accountid bigint)
RETURNS TABLE (address text) LANGUAGE sql STABLE AS $$
  SELECT public.address_text(a, false) FROM public.accounts c JOIN public.address_objects a ON a.addressobjectid = c.addressobjectid
  WHERE c.accountid = $1
$$;

-- An account's numbers, one for each group of services it is charged for, in the heat region of the group.
CREATE TABLE public.account_full_numbers (
  fullnumber text PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  mask text NOT NULL DEFAULT '00-0000-0000-00'
);

CREATE TABLE public.physical_persons (
  physicalpersonid bigserial PRIMARY KEY,
  surname text NOT NULL,
  name text NOT NULL DEFAULT '',
  middlename text NOT NULL DEFAULT '',
  birthday date,
  cell_phone_number text NOT NULL DEFAULT '',
  birthplace text NOT NULL DEFAULT '',
  deathdate date,
  passportseries text NOT NULL DEFAULT '',
  passportnumber text NOT NULL DEFAULT '',
  passportwhogave text NOT NULL DEFAULT '',
  passportgavedate date,
  passportgavecode text NOT NULL DEFAULT '',
  drivinglicense_series text NOT NULL DEFAULT '',
  drivinglicense_number text NOT NULL DEFAULT '',
  drivinglicense_enddate date,
  postaddress text NOT NULL DEFAULT '',
  inn text NOT NULL DEFAULT '',
  pensionernumber text NOT NULL DEFAULT '',
  note text NOT NULL DEFAULT '',
  email text NOT NULL DEFAULT '',
  home_phone_number text NOT NULL DEFAULT '',
  working_place text NOT NULL DEFAULT '',
  is_government boolean NOT NULL DEFAULT false,
  storage_agreement_documentid bigint, -- the consent to process personal data (contract.document_periods, 110)
  storage_agreement_note text NOT NULL DEFAULT '',
  document_period_id bigint, -- the death document (contract.document_periods, 110)
  version timestamp NOT NULL DEFAULT now()
);

-- The responsible tenants of an account over time; the one without an end is the current one.
CREATE TABLE public.flat_lodgers (
  accountid bigint NOT NULL REFERENCES public.accounts,
  physicalpersonid bigint NOT NULL REFERENCES public.physical_persons,
  period_start date NOT NULL,
  period_end date,
  PRIMARY KEY (accountid, period_start)
);

CREATE TABLE public.ownership_forms (
  ownershipformid bigint PRIMARY KEY,
  name text NOT NULL,
  private boolean NOT NULL DEFAULT false
);

CREATE TABLE public.registration_types (
  registrationtypeid bigint PRIMARY KEY,
  name text NOT NULL,
  groupid bigint REFERENCES public.registration_types
);

-- An account's number as the program reads it (AccountFullNumber).
CREATE TYPE public.account_full_number AS (accountid bigint, servicegroupid bigint, sourceid bigint, mask text,
  fullnumber text, fullnumberformatted text, gkh_unified_account_number text, addressobjectid text, address text,
  context text); -- context: the service group's code and services, "01 - Коммунальные услуги"

-- The numbers of the accounts given, with their addresses; open accounts first.
CREATE FUNCTION public.account_full_numbers_of(p_accountids bigint[])
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT n.accountid, n.servicegroupid, n.sourceid, n.mask, n.fullnumber, to_char(n.fullnumber::bigint, 'FM' || n.mask),
    a.gkh_unified_account_number, a.addressobjectid, a.addressobjectid, g.billsuffix || ' - ' || g.context
  FROM public.account_full_numbers n JOIN public.accounts a ON a.accountid = n.accountid
    LEFT JOIN settings.service_groups g ON g.servicegroupid = n.servicegroupid
  WHERE n.accountid = ANY ($1)
  ORDER BY a.closed IS NOT NULL, n.accountid, n.servicegroupid
$$;

CREATE SCHEMA accounts;

CREATE FUNCTION accounts.get_account_full_numbers_by_address(_address text)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_full_numbers_of(ARRAY(SELECT a.accountid FROM public.accounts a WHERE a.addressobjectid = trim($1)))
$$;

-- The numbers of an account, in the heat region given (in every region for -1).
CREATE FUNCTION accounts.get_account_full_numbers_by_account(_accountid bigint, _sourceid integer)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_full_numbers_of(ARRAY[$1]) n WHERE $2 = -1 OR n.sourceid = $2
$$;

-- The account number of the digits given (the caller strips the rest); a row of account 0 when there is none, as
-- the callers read the account id of the row.
CREATE FUNCTION accounts.get_account_full_numbers_by_full_number(_fullnumber text)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_full_numbers_of(ARRAY(SELECT n.accountid FROM public.account_full_numbers n
    WHERE n.fullnumber = lpad($1, 12, '0'))) n WHERE n.fullnumber = lpad($1, 12, '0')
  UNION ALL
  SELECT 0, 0, 0, '', '', '', NULL, '', '', '' WHERE NOT EXISTS (SELECT 1 FROM public.account_full_numbers n WHERE n.fullnumber = lpad($1, 12, '0'))
$$;

CREATE FUNCTION accounts.get_account_full_numbers_by_imported_number(_importednumber text)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_full_numbers_of(ARRAY(SELECT a.accountid FROM public.accounts a WHERE a.importednumber = trim($1)))
$$;

CREATE FUNCTION accounts.get_account_full_numbers_by_gkh_number(_gkh_unified_account_number text)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_full_numbers_of(ARRAY(SELECT a.accountid FROM public.accounts a
    WHERE a.gkh_unified_account_number = upper(trim($1))))
$$;

-- The responsible tenants of the accounts given (of every account for NULL) as the program reads them (FlatLodger):
-- those of the person given (any for NULL), only the current one of each account with p_current; the current one
-- first, with the account's numbers. An open account's close date is 9998-12-01.
CREATE TYPE accounts.flat_lodger AS (accountid bigint, address text, surname text, name text, middlename text,
  importednumber text, opened date, closed date, isclosed boolean, isphysicalperson boolean, time_comment text,
  physicalpersonid bigint, cell_phone_number text, fullnumbers text);

CREATE FUNCTION accounts.flat_lodgers_of(p_accountids bigint[], p_physicalpersonid bigint, p_current boolean)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$
  SELECT a.accountid, a.addressobjectid, p.surname, p.name, p.middlename, a.importednumber, a.opened,
    coalesce(a.closed, '9998-12-01'), a.closed IS NOT NULL, a.isphysicalperson, a.time_comment, p.physicalpersonid, p.cell_phone_number,
    (SELECT string_agg(n.fullnumber, ',' ORDER BY n.servicegroupid) FROM public.account_full_numbers n WHERE n.accountid = a.accountid)
  FROM public.accounts a JOIN public.flat_lodgers l ON l.accountid = a.accountid
    JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
  WHERE ($1 IS NULL OR a.accountid = ANY ($1)) AND ($2 IS NULL OR l.physicalpersonid = $2)
    AND (NOT $3 OR l.period_start = (SELECT max(c.period_start) FROM public.flat_lodgers c WHERE c.accountid = a.accountid))
  ORDER BY a.closed IS NOT NULL, a.accountid, l.period_end IS NOT NULL, l.period_start DESC
$$;

CREATE FUNCTION accounts.get_flat_lodgers_by_account(_accountid bigint)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$ SELECT * FROM accounts.flat_lodgers_of(ARRAY[$1], NULL, false) $$;

CREATE FUNCTION public.getownershipforms()
RETURNS SETOF public.ownership_forms LANGUAGE sql STABLE AS $$
  SELECT * FROM public.ownership_forms ORDER BY ownershipformid
$$;

CREATE FUNCTION public.getregistrationtypes()
RETURNS SETOF public.registration_types LANGUAGE sql STABLE AS $$
  SELECT * FROM public.registration_types ORDER BY registrationtypeid
$$;

-- The kinds of address parameters (areas, counts, marks) that the areas editor sets per period (Infrastructure.Interface's
-- AddressParameterType, whose constants name the first ones); -1 asks for all.
CREATE TABLE public.address_parameter_types (
  address_parameter_type_id bigint PRIMARY KEY,
  parameter_type_name text NOT NULL,
  description text NOT NULL DEFAULT '',
  issquare boolean NOT NULL DEFAULT false,
  isboolean boolean NOT NULL DEFAULT false,
  unit_value text,
  version timestamp NOT NULL DEFAULT now()
);
INSERT INTO public.address_parameter_types (address_parameter_type_id, parameter_type_name, issquare, unit_value) VALUES
  (1, 'Жилая площадь', true, 'м2'), (2, 'Общая площадь дома', true, 'м2'), (3, 'Площадь угловых квартир', true, 'м2'),
  (4, 'Площадь кв по ГРК к обществу', true, 'м2'), (5, 'Количество квартир в жил доме по рек', false, 'шт');

CREATE FUNCTION public.get_address_parameter_types(_id bigint)
  RETURNS SETOF public.address_parameter_types LANGUAGE sql STABLE AS
$$ SELECT * FROM public.address_parameter_types WHERE $1 = -1 OR address_parameter_type_id = $1 ORDER BY 1 $$;

-- The kinds of additional attributes an account may carry per period (Infrastructure.Interface's AccountAdditionalParameter),
-- for the account's additional attributes screen.
CREATE TABLE public.account_additional_parameters (
  account_additional_parameter_id bigserial PRIMARY KEY,
  namefull text NOT NULL,
  description text NOT NULL DEFAULT '',
  "serviceId" bigint,
  is_for_counter boolean NOT NULL DEFAULT false,
  document_type_id bigint NOT NULL DEFAULT -1
);

CREATE FUNCTION public.get_account_additional_parameters()
  RETURNS SETOF public.account_additional_parameters LANGUAGE sql STABLE AS
$$ SELECT * FROM public.account_additional_parameters ORDER BY namefull $$;

-- The ways a house of flats is managed (Infrastructure.Interface's HouseAdministrationType), for the house description editor.
CREATE TABLE public.house_administration_types (
  house_administration_type_id bigint PRIMARY KEY,
  house_administration_type_name text NOT NULL
);
INSERT INTO public.house_administration_types VALUES
  (1, 'Не выбран'), (2, 'Непосредственное управление'), (3, 'Управляющая организация'), (4, 'ТСЖ, ЖСК');

CREATE FUNCTION public.get_house_administration_types()
  RETURNS SETOF public.house_administration_types LANGUAGE sql STABLE AS
$$ SELECT * FROM public.house_administration_types ORDER BY 1 $$;
