-- The account editor and the Абоненты screens (001's AccountService and AccountNumberService): an account's squares,
-- services and utilities over time, its ownership form, additional attributes, owners, changes of tenant and the
-- volumes entered by hand. Arguments arrive by position. A period's open end is 9998-12-01 (004's
-- Base.DatePeriodMax); a document is one of public.document_periods (110), -1 or NULL for none; a register is a
-- recalculation register (400) that made the change, NULL for a plain edit.

-- An account's squares over time.
CREATE TABLE public.account_periods (
  accountperiodid bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  square numeric(12,2) NOT NULL DEFAULT 0,
  livingsquare numeric(12,2) NOT NULL DEFAULT 0,
  cornerroomsquare numeric(12,2) NOT NULL DEFAULT 0,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  transactionregisterid bigint,
  note text NOT NULL DEFAULT '',
  document_period_id bigint,
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- Which services an account is charged, over which periods: a service is charged in a month when a period with
-- isactive covers it. Periods of one account and service do not overlap. servicegroupid is the group of the
-- account number the service is charged under.
CREATE TABLE public.account_service_periods (
  accountserviceperiodid bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  serviceid bigint NOT NULL REFERENCES public.services,
  servicegroupid bigint NOT NULL,
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  quotatypeid bigint NOT NULL DEFAULT -1,
  houseserviceid bigint,
  isactive boolean NOT NULL DEFAULT true,
  is_season_off boolean NOT NULL DEFAULT false,
  natural_number integer NOT NULL DEFAULT 0,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  transactionregisterid bigint,
  change_comment text NOT NULL DEFAULT '',
  document_period_id bigint,
  service_close_document_period_id bigint,
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- An account's utilities (благоустройства) over time.
CREATE TABLE public.account_utilities (
  accountutilityid bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  utilityid bigint NOT NULL,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  change_comment text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- The ownership form of an account's flat over time.
CREATE TABLE public.account_ownershipform_periods (
  account_ownershipform_period_id bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  ownershipformid bigint NOT NULL REFERENCES public.ownership_forms,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  note text NOT NULL DEFAULT '',
  document_period_id bigint,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- The values of an account's additional attributes over time, per account number.
CREATE TABLE public.account_additional_values (
  account_additional_value_id bigserial PRIMARY KEY,
  account_additional_parameter_id bigint NOT NULL REFERENCES public.account_additional_parameters,
  accountid bigint NOT NULL REFERENCES public.accounts,
  servicegroupid bigint NOT NULL,
  periodstartdate date NOT NULL,
  periodenddate date NOT NULL DEFAULT '9998-12-01',
  value text NOT NULL DEFAULT '',
  note text NOT NULL DEFAULT '',
  document_period_id bigint,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- The owners of an account's flat: a person's share (numerator/denominator) over a period.
CREATE TABLE public.apartment_owners (
  own_id bigserial PRIMARY KEY,
  own_physicalperson_id bigint NOT NULL REFERENCES public.physical_persons,
  own_account_id bigint NOT NULL REFERENCES public.accounts,
  own_document_period_id bigint,
  own_start_date date NOT NULL,
  own_end_date date NOT NULL DEFAULT '3001-01-01',
  own_numerator_property integer NOT NULL DEFAULT 1,
  own_denominator_property integer NOT NULL DEFAULT 1
);

-- A guardian of a person from a month on, until the end date.
CREATE TABLE public.physicalperson_guardianships (
  guard_id bigserial PRIMARY KEY,
  guard_physicalperson_id bigint NOT NULL REFERENCES public.physical_persons,
  guard_to_physicalperson_id bigint NOT NULL REFERENCES public.physical_persons,
  guard_event_month date NOT NULL,
  guard_end_date date NOT NULL DEFAULT '9998-12-01',
  guard_comment text NOT NULL DEFAULT ''
);

-- A change of tenant: the old account closes the day before the change, a new one opens on it.
CREATE TABLE public.account_person_changes (
  change_id bigserial PRIMARY KEY,
  old_accountid bigint NOT NULL REFERENCES public.accounts,
  new_accountid bigint NOT NULL REFERENCES public.accounts,
  change_date date NOT NULL,
  old_physicalpersonid bigint NOT NULL,
  new_physicalpersonid bigint NOT NULL,
  note text NOT NULL DEFAULT '',
  document_period_id bigint,
  event_user text NOT NULL DEFAULT session_user,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- Volumes of a service used by an account, entered by hand, with the rate they are charged at.
CREATE TABLE public.service_usage_volumes (
  serviceregistrationid bigserial PRIMARY KEY,
  accountid bigint NOT NULL REFERENCES public.accounts,
  serviceid bigint NOT NULL REFERENCES public.services,
  servicegroupid bigint NOT NULL,
  value numeric(14,4) NOT NULL,
  date date NOT NULL,
  rate numeric(14,4) NOT NULL DEFAULT 0,
  transactionregisterid bigint,
  version timestamp NOT NULL DEFAULT localtimestamp
);

-- The changes of the periods of an account (squares, services) and of an address (its parameters), as the history
-- tabs show them: who, when, added, changed or deleted, and the values changed.
CREATE SCHEMA audit;
CREATE TABLE audit.period_history (
  id bigserial PRIMARY KEY,
  table_name text NOT NULL,
  period_id bigint NOT NULL,
  accountid bigint,
  serviceid bigint,
  addressobjectid text,
  event_time timestamp NOT NULL DEFAULT localtimestamp,
  event_user text NOT NULL DEFAULT session_user,
  period_status text NOT NULL,
  changes text NOT NULL
);

-- A trigger's record of a period's change; the first argument names the period's id column. The changes list each
-- column whose value differs ("column: old -> new"), or every value of an added or deleted period.
CREATE FUNCTION audit.log_period() RETURNS trigger LANGUAGE plpgsql AS $$
DECLARE
  o jsonb := CASE WHEN TG_OP <> 'INSERT' THEN to_jsonb(OLD) END;
  n jsonb := CASE WHEN TG_OP <> 'DELETE' THEN to_jsonb(NEW) END;
  r jsonb := coalesce(n, o);
BEGIN
  INSERT INTO audit.period_history (table_name, period_id, accountid, serviceid, addressobjectid, period_status, changes)
  SELECT TG_TABLE_NAME, (r ->> TG_ARGV[0])::bigint, (r ->> 'accountid')::bigint, (r ->> 'serviceid')::bigint,
    r ->> 'addressobjectid',
    CASE TG_OP WHEN 'INSERT' THEN 'Добавлен' WHEN 'UPDATE' THEN 'Изменен' ELSE 'Удален' END,
    coalesce(string_agg(k || ': ' || coalesce(o ->> k, '') || ' -> ' || coalesce(n ->> k, ''), E'\n' ORDER BY k), '')
  FROM jsonb_object_keys(r) k
  WHERE k NOT IN ('version', 'event_user') AND (o -> k) IS DISTINCT FROM (n -> k);
  RETURN NULL;
END $$;

CREATE TRIGGER account_periods_audit AFTER INSERT OR UPDATE OR DELETE ON public.account_periods
  FOR EACH ROW EXECUTE FUNCTION audit.log_period('accountperiodid');
CREATE TRIGGER account_service_periods_audit AFTER INSERT OR UPDATE OR DELETE ON public.account_service_periods
  FOR EACH ROW EXECUTE FUNCTION audit.log_period('accountserviceperiodid');

CREATE FUNCTION audit.period_history_of(p_table text, p_accountid bigint, p_serviceid bigint, p_address text)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$
  SELECT h.period_id, to_char(h.event_time, 'DD.MM.YYYY HH24:MI:SS'), h.event_user, h.period_status, h.changes FROM audit.period_history h
  WHERE h.table_name = $1 AND ($2 IS NULL OR h.accountid = $2) AND ($3 IS NULL OR h.serviceid = $3)
    AND ($4 IS NULL OR h.addressobjectid = $4)
  ORDER BY h.event_time DESC, h.id DESC
$$;

CREATE FUNCTION audit.get_period_history_accountperiod(_accountid bigint)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$ SELECT * FROM audit.period_history_of('account_periods', $1, NULL, NULL) $$;

CREATE FUNCTION audit.get_period_history_account_service(_accountid bigint, _serviceid bigint)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$ SELECT * FROM audit.period_history_of('account_service_periods', $1, $2, NULL) $$;

-- The history of the address's parameters (the address parameter periods of 200, whose trigger records them here).
CREATE FUNCTION audit.get_period_history_address_parameter(_address text)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$ SELECT * FROM audit.period_history_of('address_parameter_periods', NULL, NULL, $1) $$;

-- An account as the program reads it (004's Account): its current tenant, whether closed (the close date, 9998-12-01
-- while open).
CREATE TYPE public.account_row AS (accountid bigint, addressobjectid text, physicalpersonid bigint, importednumber text,
  isclosed boolean, isphysicalperson boolean, note text, time_comment text, opened date, closed date,
  document_period_id bigint, version timestamp, create_date date);

-- The account given, or every account for NULL.
CREATE FUNCTION public.account_rows(p_accountid bigint)
RETURNS SETOF public.account_row LANGUAGE sql STABLE AS $$
  SELECT a.accountid, a.addressobjectid,
    (SELECT l.physicalpersonid FROM public.flat_lodgers l WHERE l.accountid = a.accountid
     ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1),
    a.importednumber, a.closed IS NOT NULL, a.isphysicalperson, a.note, a.time_comment, a.opened,
    coalesce(a.closed, '9998-12-01'), a.document_period_id, a.version, a.create_date
  FROM public.accounts a
  WHERE $1 IS NULL OR a.accountid = $1
  ORDER BY a.accountid
$$;

CREATE FUNCTION public.getaccount(_accountid bigint)
RETURNS SETOF public.account_row LANGUAGE sql STABLE AS $$ SELECT * FROM public.account_rows($1) $$;

CREATE FUNCTION public.getaccounts()
RETURNS SETOF public.account_row LANGUAGE sql STABLE AS $$ SELECT * FROM public.account_rows(NULL) $$;

-- A document id as stored: none for -1 or less.
CREATE FUNCTION public.document_or_null(p_document_period_id bigint)
RETURNS bigint LANGUAGE sql IMMUTABLE AS $$ SELECT CASE WHEN $1 > 0 THEN $1 END $$;

-- The account's squares, the latest first.
CREATE FUNCTION public.getaccountperiods(_accountid bigint)
RETURNS SETOF public.account_periods LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_periods WHERE accountid = $1 ORDER BY periodstartdate DESC, accountperiodid DESC
$$;

-- Deletes a squares' period; the period before it then lasts to its end. Returns the deleted period's id, -1 when
-- there is no such period, -2 when it starts in a month already charged.
CREATE FUNCTION public.deleteaccountperiod(_accountperiodid bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  p public.account_periods;
BEGIN
  SELECT * INTO p FROM public.account_periods WHERE accountperiodid = $1;
  IF NOT FOUND THEN
    RETURN -1;
  END IF;
  IF p.periodstartdate <= public.account_last_charge_date(p.accountid) THEN
    RETURN -2;
  END IF;
  DELETE FROM public.account_periods WHERE accountperiodid = $1;
  UPDATE public.account_periods SET periodenddate = p.periodenddate, version = localtimestamp
  WHERE accountid = p.accountid AND periodenddate = p.periodstartdate - 1 AND transactionregisterid IS NULL;
  RETURN p.accountperiodid;
END $$;

-- The last day charged in the heat region of the account's address.
CREATE FUNCTION public.account_last_charge_date(p_accountid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce(h.last_charge_date, '1753-01-01') FROM public.accounts a
    JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
    JOIN settings.heat_regions h ON h.sourceid = o.sourceid
  WHERE a.accountid = $1
$$;

CREATE FUNCTION public.updateaccountisphysicalperson(_accountid bigint, _isphysicalperson boolean)
RETURNS void LANGUAGE sql AS $$
  UPDATE public.accounts SET isphysicalperson = $2, version = localtimestamp WHERE accountid = $1
$$;

-- The comment on the account's tenant (the account editor's comment).
CREATE FUNCTION accounts.update_flat_lodger(_accountid bigint, _comment text)
RETURNS void LANGUAGE sql AS $$
  UPDATE public.accounts SET time_comment = coalesce($2, ''), version = localtimestamp WHERE accountid = $1
$$;

-- Closes an account on the date (its last day): the tenant's period, the services, utilities, ownership form and
-- additional values end on it, those that would start later are deleted. Returns '' or why it cannot be closed.
CREATE FUNCTION public.close_account(_accountid bigint, _date date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  a public.accounts;
BEGIN
  SELECT * INTO a FROM public.accounts WHERE accountid = $1;
  IF NOT FOUND THEN
    RETURN format('Лицевой счет %s не найден', $1);
  ELSIF a.closed IS NOT NULL THEN
    RETURN format('Лицевой счет уже закрыт %s', to_char(a.closed, 'DD.MM.YYYY'));
  ELSIF $2 < a.opened THEN
    RETURN format('Дата закрытия %s раньше даты открытия лицевого счета %s', to_char($2, 'DD.MM.YYYY'), to_char(a.opened, 'DD.MM.YYYY'));
  END IF;
  UPDATE public.accounts SET closed = $2, version = localtimestamp WHERE accountid = $1;
  UPDATE public.flat_lodgers SET period_end = $2 WHERE accountid = $1 AND period_end IS NULL;
  DELETE FROM public.account_service_periods WHERE accountid = $1 AND periodstartdate > $2;
  UPDATE public.account_service_periods SET periodenddate = $2, version = localtimestamp,
    change_comment = 'Закрытие лицевого счета'
  WHERE accountid = $1 AND periodenddate > $2;
  DELETE FROM public.account_utilities WHERE accountid = $1 AND periodstartdate > $2;
  UPDATE public.account_utilities SET periodenddate = $2, version = localtimestamp WHERE accountid = $1 AND periodenddate > $2;
  DELETE FROM public.account_ownershipform_periods WHERE accountid = $1 AND periodstartdate > $2;
  UPDATE public.account_ownershipform_periods SET periodenddate = $2, version = localtimestamp
  WHERE accountid = $1 AND periodenddate > $2;
  DELETE FROM public.account_additional_values WHERE accountid = $1 AND periodstartdate > $2;
  UPDATE public.account_additional_values SET periodenddate = $2, version = localtimestamp
  WHERE accountid = $1 AND periodenddate > $2;
  RETURN '';
END $$;

-- The account's ownership forms over time, the latest first.
CREATE FUNCTION public.get_account_ownershipform_period(_accountid bigint)
RETURNS SETOF public.account_ownershipform_periods LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_ownershipform_periods WHERE accountid = $1 ORDER BY periodstartdate DESC
$$;

-- The message for a period that ends before it starts or meets another of the same set (p_others: the starts and
-- ends of the others), or NULL.
CREATE FUNCTION public.period_error(p_start date, p_end date, p_others daterange[])
RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE
    WHEN $2 < $1 THEN format('Дата окончания периода %s раньше даты его начала %s', to_char($2, 'DD.MM.YYYY'), to_char($1, 'DD.MM.YYYY'))
    ELSE (SELECT format('Период пересекается с периодом с %s по %s', to_char(lower(o), 'DD.MM.YYYY'), to_char(upper(o) - 1, 'DD.MM.YYYY'))
          FROM unnest($3) o WHERE o && daterange($1, $2, '[]') ORDER BY lower(o) LIMIT 1)
  END
$$;

-- Adds (id -1) or changes a period of the account's ownership form; '' or why not.
CREATE FUNCTION public.add_account_ownershipform_period(_id bigint, _ownershipformid integer, _accountid bigint,
  _periodstart date, _periodend date, _note text, _document_period_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  err text := public.period_error($4, $5, ARRAY(SELECT daterange(p.periodstartdate, p.periodenddate, '[]')
    FROM public.account_ownershipform_periods p WHERE p.accountid = $3 AND p.account_ownershipform_period_id <> $1));
BEGIN
  IF err IS NOT NULL THEN
    RETURN err;
  END IF;
  IF $1 > 0 THEN
    UPDATE public.account_ownershipform_periods SET ownershipformid = $2, periodstartdate = $4, periodenddate = $5,
      note = coalesce($6, ''), document_period_id = public.document_or_null($7), version = localtimestamp
    WHERE account_ownershipform_period_id = $1;
  ELSE
    INSERT INTO public.account_ownershipform_periods (ownershipformid, accountid, periodstartdate, periodenddate, note, document_period_id)
    VALUES ($2, $3, $4, $5, coalesce($6, ''), public.document_or_null($7));
  END IF;
  RETURN '';
END $$;

CREATE FUNCTION public.delete_account_ownershipform_period(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.account_ownershipform_periods WHERE account_ownershipform_period_id = $1;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Период не найден' END;
END $$;

-- The values of the account number's additional attributes, the latest first, with the number.
CREATE FUNCTION public.get_account_additional_values(_accountid bigint, _servicegroupid bigint)
RETURNS TABLE (account_additional_value_id bigint, account_additional_parameter_id bigint, accountid bigint,
  servicegroupid bigint, sourceid bigint, mask text, fullnumber text, fullnumberformatted text, periodstartdate date,
  periodenddate date, value text, note text, document_period_id bigint, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT v.account_additional_value_id, v.account_additional_parameter_id, v.accountid, v.servicegroupid, n.sourceid,
    n.mask, n.fullnumber, n.fullnumberformatted, v.periodstartdate, v.periodenddate, v.value, v.note,
    v.document_period_id, v.version
  FROM public.account_additional_values v
    JOIN public.account_full_numbers_of(ARRAY[$1]) n ON n.servicegroupid = v.servicegroupid
  WHERE v.accountid = $1 AND v.servicegroupid = $2
  ORDER BY v.periodstartdate DESC, v.account_additional_value_id DESC
$$;

-- Adds (id -1) or changes the value of an additional attribute over a period; the periods of one attribute of an
-- account number do not meet. '' or why not.
CREATE FUNCTION public.add_account_additional_value(_id bigint, _account_additional_parameter_id bigint, _accountid bigint,
  _servicegroupid bigint, _periodstart date, _periodend date, _value text, _note text, _document_period_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  err text := public.period_error($5, $6, ARRAY(SELECT daterange(v.periodstartdate, v.periodenddate, '[]')
    FROM public.account_additional_values v WHERE v.accountid = $3 AND v.servicegroupid = $4
      AND v.account_additional_parameter_id = $2 AND v.account_additional_value_id <> $1));
BEGIN
  IF err IS NOT NULL THEN
    RETURN err;
  END IF;
  IF $1 > 0 THEN
    UPDATE public.account_additional_values SET periodstartdate = $5, periodenddate = $6, value = coalesce($7, ''),
      note = coalesce($8, ''), document_period_id = public.document_or_null($9), version = localtimestamp
    WHERE account_additional_value_id = $1;
  ELSE
    INSERT INTO public.account_additional_values (account_additional_parameter_id, accountid, servicegroupid,
      periodstartdate, periodenddate, value, note, document_period_id)
    VALUES ($2, $3, $4, $5, $6, coalesce($7, ''), coalesce($8, ''), public.document_or_null($9));
  END IF;
  RETURN '';
END $$;

CREATE FUNCTION public.delete_account_additional_value(_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM public.account_additional_values WHERE account_additional_value_id = $1;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Значение не найдено' END;
END $$;

-- The current tenants of the accounts at the address (a flat or a private house) or below it.
CREATE FUNCTION accounts.get_flat_lodgers_by_address(_address text)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$
  SELECT * FROM accounts.flat_lodgers_of(ARRAY(SELECT a.accountid FROM public.accounts a
    WHERE a.addressobjectid = trim($1) OR a.addressobjectid LIKE trim($1) || ',%'), NULL, true)
$$;

-- The accounts whose current tenant has the phone number (its digits compared, the last ten of them).
CREATE FUNCTION accounts.get_flat_lodgers_by_phone(_phone_number text)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$
  SELECT * FROM accounts.flat_lodgers_of(NULL, NULL, true) l
  WHERE right(regexp_replace($1, '\D', '', 'g'), 10) <> ''
    AND right(regexp_replace(l.cell_phone_number, '\D', '', 'g'), 10) = right(regexp_replace($1, '\D', '', 'g'), 10)
$$;

-- The accounts the person is the current tenant of, or ever was with _use_old.
CREATE FUNCTION accounts.get_flat_lodgers_by_physical_person(_physicalpersonid bigint, _use_old boolean)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$
  SELECT * FROM accounts.flat_lodgers_of(NULL, $1, NOT $2)
$$;

-- The account of a number in an outside file (its full number or imported number) whose tenant, now or before, has
-- the name given: the whole name with _isfullfio, else the surname and the first letters of the name and middle
-- name given. A row of account 0 when there is none.
CREATE FUNCTION accounts.get_account_full_numbers_by_obtain_number_and_fio(_fullnumber text, _importednumber text,
  _surname text, _name text, _middlename text, _isfullfio boolean)
RETURNS SETOF public.account_full_number LANGUAGE sql STABLE AS $$
  WITH found AS (
    SELECT n.* FROM public.account_full_numbers_of(ARRAY(
      SELECT a.accountid FROM public.accounts a
      WHERE (EXISTS (SELECT 1 FROM public.account_full_numbers f WHERE f.accountid = a.accountid
               AND f.fullnumber = lpad(regexp_replace(coalesce($1, ''), '\D', '', 'g'), 12, '0'))
             OR (trim(coalesce($2, '')) <> '' AND a.importednumber = trim($2)))
        AND EXISTS (SELECT 1 FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
          WHERE l.accountid = a.accountid AND upper(p.surname) = upper(trim($3))
            AND CASE WHEN $6 THEN upper(p.name) = upper(trim(coalesce($4, ''))) AND upper(p.middlename) = upper(trim(coalesce($5, '')))
              ELSE upper(p.name) LIKE upper(left(trim(coalesce($4, '')), 1)) || '%'
                AND upper(p.middlename) LIKE upper(left(trim(coalesce($5, '')), 1)) || '%' END))) n
    LIMIT 1)
  SELECT * FROM found
  UNION ALL
  SELECT 0, 0, 0, '', '', '', NULL, '', '' WHERE NOT EXISTS (SELECT 1 FROM found)
$$;
