-- The heat regions (the sources of charges) with their companies and the start of the accounting (005's
-- SettingService, read through 004's HeatRegion and Company). The program sets the first heat region current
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

-- The groups of services a heat region charges under its own account numbers (004's ServiceGroup); the account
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
