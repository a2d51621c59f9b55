-- The account editor and the Абоненты screens (BillingCenterModule's AccountService and AccountNumberService): an account's squares,
-- services and utilities over time, its ownership form, additional attributes, owners, changes of tenant and the
-- volumes entered by hand. Arguments arrive by position. A period's open end is 9998-12-01 (Infrastructure.Interface's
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

-- A change of tenant: the old account closes the day before the change, a new one opens on it; the registrations
-- moved to it, and the old account's periods as they were before it closed (to roll the change back).
CREATE TABLE public.account_person_changes (
  change_id bigserial PRIMARY KEY,
  old_accountid bigint NOT NULL REFERENCES public.accounts,
  new_accountid bigint NOT NULL REFERENCES public.accounts,
  change_date date NOT NULL,
  old_physicalpersonid bigint NOT NULL,
  new_physicalpersonid bigint NOT NULL,
  note text NOT NULL DEFAULT '',
  document_period_id bigint,
  moved_registrationids bigint[] NOT NULL DEFAULT '{}',
  old_periods jsonb NOT NULL DEFAULT '{}',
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
CREATE SCHEMA IF NOT EXISTS audit;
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
  WHERE k NOT IN ('version', 'event_user') AND (o ->> k) IS DISTINCT FROM (n ->> k);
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
    AND ($4 IS NULL OR $4 = h.addressobjectid OR $4 LIKE h.addressobjectid || ',%')
  ORDER BY h.event_time DESC, h.id DESC
$$;

CREATE FUNCTION audit.get_period_history_accountperiod(_accountid bigint)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$ SELECT * FROM audit.period_history_of('account_periods', $1, NULL, NULL) $$;

CREATE FUNCTION audit.get_period_history_account_service(_accountid bigint, _serviceid bigint)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$ SELECT * FROM audit.period_history_of('account_service_periods', $1, $2, NULL) $$;

-- The history of the parameters of the address and of those above it (the address parameter periods of 200, whose
-- trigger records them here).
CREATE FUNCTION audit.get_period_history_address_parameter(_address text)
RETURNS TABLE (period_id bigint, event_time text, event_user text, period_status text, changes text)
LANGUAGE sql STABLE AS $$ SELECT * FROM audit.period_history_of('address_parameter_periods', NULL, NULL, $1) $$;

-- An account as the program reads it (Infrastructure.Interface's Account): its current tenant, whether closed (the close date, 9998-12-01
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

-- Deletes a period of an account's table (its squares, a service's or a utility's periods: p_key names the columns
-- the periods of one thing share); the period before it then lasts to its end. NULL when there is no such period,
-- '' when deleted, or why not: a period that starts in a month already charged is changed by a recalculation.
CREATE FUNCTION public.account_period_delete(p_table text, p_id text, p_key text[], p_period_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  p jsonb;
  lcd date;
BEGIN
  EXECUTE format('SELECT to_jsonb(t) FROM public.%I t WHERE %I = $1', p_table, p_id) INTO p USING p_period_id;
  IF p IS NULL THEN
    RETURN NULL;
  END IF;
  lcd := public.account_last_charge_date((p ->> 'accountid')::bigint);
  IF (p ->> 'periodstartdate')::date <= lcd THEN
    RETURN format('Период начинается %s, в уже начисленном месяце (начислено по %s): его меняет перерасчет',
      to_char((p ->> 'periodstartdate')::date, 'DD.MM.YYYY'), to_char(lcd, 'DD.MM.YYYY'));
  END IF;
  EXECUTE format('DELETE FROM public.%I WHERE %I = $1', p_table, p_id) USING p_period_id;
  EXECUTE format('UPDATE public.%I t SET periodenddate = ($1 ->> ''periodenddate'')::date, version = localtimestamp
    WHERE t.periodenddate = ($1 ->> ''periodstartdate'')::date - 1 AND to_jsonb(t) @> jsonb_build_object(%s)',
    p_table, (SELECT string_agg(format('%L, $1 -> %L', k, k), ', ') FROM unnest(p_key) k)) USING p;
  RETURN '';
END $$;

-- Deletes a squares' period (as public.account_period_delete): its id, -1 when there is none, -2 when it starts in a
-- month already charged.
CREATE FUNCTION public.deleteaccountperiod(_accountperiodid bigint)
RETURNS bigint LANGUAGE sql AS $$
  SELECT CASE WHEN r IS NULL THEN -1 WHEN r = '' THEN $1 ELSE -2 END
  FROM public.account_period_delete('account_periods', 'accountperiodid', ARRAY['accountid'], $1) r
$$;

-- The last day charged in the heat region of the account's address (NULL when none).
CREATE FUNCTION public.account_last_charge_date(p_accountid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT h.last_charge_date FROM public.accounts a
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

-- The tables of an account's periods that end when it closes.
CREATE FUNCTION public.account_period_tables()
RETURNS text[] LANGUAGE sql IMMUTABLE AS $$
  SELECT ARRAY['account_service_periods', 'account_utilities', 'account_ownershipform_periods', 'account_additional_values']
$$;

-- Closes an account on the date (its last day): the tenant's period, the services, utilities, ownership form and
-- additional values end on it, those that would start later are deleted; closed within a charged month, the services'
-- days after it are recalculated (a change register of 400). Returns '' or why it cannot be closed.
CREATE FUNCTION public.close_account(_accountid bigint, _date date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  a public.accounts;
  lcd date := public.account_last_charge_date($1);
  reg bigint;
  t text;
BEGIN
  SELECT * INTO a FROM public.accounts WHERE accountid = $1;
  IF NOT FOUND THEN
    RETURN format('Лицевой счет %s не найден', $1);
  ELSIF a.closed IS NOT NULL THEN
    RETURN format('Лицевой счет уже закрыт %s', to_char(a.closed, 'DD.MM.YYYY'));
  ELSIF $2 < a.opened THEN
    RETURN format('Дата закрытия %s раньше даты открытия лицевого счета %s', to_char($2, 'DD.MM.YYYY'), to_char(a.opened, 'DD.MM.YYYY'));
  END IF;
  IF $2 < lcd THEN
    reg := registers.add_change_register(1, $1, NULL, NULL, $2 + 1, lcd, 'Закрытие лицевого счета', NULL);
  END IF;
  UPDATE public.accounts SET closed = $2, version = localtimestamp WHERE accountid = $1;
  UPDATE public.flat_lodgers SET period_end = $2 WHERE accountid = $1 AND period_end IS NULL;
  UPDATE public.account_service_periods SET change_comment = 'Закрытие лицевого счета',
    transactionregisterid = coalesce(reg, transactionregisterid)
  WHERE accountid = $1 AND periodstartdate <= $2 AND periodenddate > $2;
  FOREACH t IN ARRAY public.account_period_tables() LOOP
    EXECUTE format('DELETE FROM public.%I WHERE accountid = $1 AND periodstartdate > $2', t) USING $1, $2;
    EXECUTE format('UPDATE public.%I SET periodenddate = $2, version = localtimestamp WHERE accountid = $1 AND periodenddate > $2', t)
      USING $1, $2;
  END LOOP;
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

-- The accounts whose current tenant has the phone number (its digits compared, the last ten of them); a row of
-- account 0 when there is none, as the callers read the account of the row.
CREATE FUNCTION accounts.get_flat_lodgers_by_phone(_phone_number text)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$
  WITH found AS (
    SELECT * FROM accounts.flat_lodgers_of(NULL, NULL, true) l
    WHERE right(regexp_replace($1, '\D', '', 'g'), 10) <> ''
      AND right(regexp_replace(l.cell_phone_number, '\D', '', 'g'), 10) = right(regexp_replace($1, '\D', '', 'g'), 10))
  SELECT * FROM found
  UNION ALL
  SELECT 0, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL WHERE NOT EXISTS (SELECT 1 FROM found)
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
  SELECT 0, 0, 0, '', '', '', NULL, '', '', '' WHERE NOT EXISTS (SELECT 1 FROM found)
$$;

-- The service group an account is charged a service under in a heat region: the region's group of the service on
-- the date that the account has a number in, else the account's first number in the region.
CREATE FUNCTION public.account_service_group(p_accountid bigint, p_serviceid bigint, p_sourceid bigint, p_date date)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT g.servicegroupid FROM settings.service_group_services s JOIN settings.service_groups g ON g.servicegroupid = s.servicegroupid
       JOIN public.account_full_numbers n ON n.servicegroupid = g.servicegroupid AND n.accountid = $1
     WHERE s.serviceid = $2 AND g.sourceid = $3 AND $4 BETWEEN s.periodstartdate AND s.periodenddate
     ORDER BY g.sortid, g.servicegroupid LIMIT 1),
    (SELECT n.servicegroupid FROM public.account_full_numbers n WHERE n.accountid = $1 AND n.sourceid = $3
     ORDER BY n.servicegroupid LIMIT 1))
$$;

-- Gives an account's service a new period: the period of the service that covers its start ends the day before,
-- those starting on or after it are deleted. Returns the new period's id.
CREATE FUNCTION public.account_service_switch(_accountid bigint, _serviceid bigint, _sourceid bigint, _isactive boolean,
  _periodstart date, _periodend date, _quotatypeid bigint, _houseserviceid bigint, _comment text,
  _document_period_id bigint, _season_off boolean, _natural_number integer, _transactionregisterid bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  DELETE FROM public.account_service_periods WHERE accountid = $1 AND serviceid = $2 AND periodstartdate >= $5;
  UPDATE public.account_service_periods SET periodenddate = $5 - 1, version = localtimestamp
  WHERE accountid = $1 AND serviceid = $2 AND periodenddate >= $5;
  INSERT INTO public.account_service_periods (accountid, serviceid, servicegroupid, sourceid, quotatypeid, houseserviceid,
    isactive, is_season_off, natural_number, periodstartdate, periodenddate, transactionregisterid, change_comment,
    document_period_id)
  VALUES ($1, $2, public.account_service_group($1, $2, $3, $5), $3, coalesce($7, -1), CASE WHEN $8 > 0 THEN $8 END, $4,
    coalesce($11, false), coalesce($12, 0), $5, coalesce($6, '9998-12-01'), $13, coalesce($9, ''), public.document_or_null($10))
  RETURNING accountserviceperiodid INTO new_id;
  RETURN new_id;
END $$;

-- A new account at a flat or private house for its tenant, from the date: its numbers (one per service group of the
-- address's heat region: the region's branch code, the account id to 5 digits and the group id to 5 digits), its
-- squares, and the flat services of the region's groups, switched on. Returns the new account's id as text, or why
-- it cannot be opened.
CREATE FUNCTION public.addaccount(_physicalpersonid bigint, _address text, _importednumber text, _square numeric,
  _livingsquare numeric, _cornerroomsquare numeric, _periodstart date, _isphysicalperson boolean, _note text,
  _document_period_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  place public.address_objects;
  region settings.heat_regions;
  new_id bigint;
BEGIN
  SELECT * INTO place FROM public.address_objects WHERE addressobjectid = trim($2);
  IF NOT FOUND OR place.type NOT IN (125, 126) THEN
    RETURN format('Адрес "%s" не является квартирой или частным домом', $2);
  ELSIF NOT EXISTS (SELECT 1 FROM public.physical_persons WHERE physicalpersonid = $1) THEN
    RETURN format('Ответственный квартиросъемщик %s не найден', $1);
  ELSIF $7 < version.get_start_prometheus() THEN
    RETURN format('Дата открытия %s раньше начала учета %s', to_char($7, 'DD.MM.YYYY'), to_char(version.get_start_prometheus(), 'DD.MM.YYYY'));
  END IF;
  SELECT * INTO region FROM settings.heat_regions WHERE sourceid = place.sourceid;
  INSERT INTO public.accounts (addressobjectid, importednumber, isphysicalperson, note, opened, document_period_id)
  VALUES (place.addressobjectid, coalesce(trim($3), ''), $8, coalesce($9, ''), $7, public.document_or_null($10))
  RETURNING accountid INTO new_id;
  INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start) VALUES (new_id, $1, $7);
  INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid)
  SELECT public.account_number(region.branchcode, new_id, g.servicegroupid), new_id, g.servicegroupid, g.sourceid
  FROM settings.service_groups g WHERE g.sourceid = region.sourceid;
  INSERT INTO public.account_periods (accountid, square, livingsquare, cornerroomsquare, periodstartdate, document_period_id)
  VALUES (new_id, coalesce($4, 0), coalesce($5, 0), coalesce($6, 0), $7, public.document_or_null($10));
  PERFORM public.account_service_switch(new_id, s.service_id, region.sourceid, true, $7, NULL,
    (SELECT min(q.quotatypeid) FROM public.quota_type_services q WHERE q.serviceid = s.service_id), NULL,
    'Открытие лицевого счета', $10, false, 0, NULL)
  FROM public.services s
  WHERE NOT s.ishouseservice AND NOT s.is_obsolete AND EXISTS (SELECT 1 FROM settings.service_group_services gs
    JOIN settings.service_groups g ON g.servicegroupid = gs.servicegroupid
    WHERE gs.serviceid = s.service_id AND g.sourceid = region.sourceid AND $7 BETWEEN gs.periodstartdate AND gs.periodenddate);
  RETURN new_id::text;
END $$;

-- An account's number in a service group: the heat region's branch code, the account id to 5 digits and the group
-- id to 5 digits (longer ids keep all their digits).
CREATE FUNCTION public.account_number(p_branchcode text, p_accountid bigint, p_servicegroupid bigint)
RETURNS text LANGUAGE sql IMMUTABLE AS $$
  SELECT lpad(coalesce($1, ''), 2, '0') || lpad($2::text, greatest(5, length($2::text)), '0')
    || lpad($3::text, greatest(5, length($3::text)), '0')
$$;

-- An account's service period as the program reads it (AccountServicePeriod), with the account's number it is
-- charged under (AccountFullNumber).
CREATE TYPE public.account_service_row AS (accountserviceperiodid bigint, accountid bigint, servicegroupid bigint,
  sourceid bigint, mask text, fullnumber text, fullnumberformatted text, gkh_unified_account_number text,
  addressobjectid text, address text, serviceid bigint, quotatypeid bigint, periodstartdate date, periodenddate date,
  isactive boolean, is_season_off boolean, transactionregisterid bigint, houseserviceid bigint, change_comment text,
  version timestamp, natural_number integer, document_period_id bigint, service_close_document_period_id bigint,
  event_user text);

CREATE FUNCTION public.account_service_rows(p_periods public.account_service_periods[])
RETURNS SETOF public.account_service_row LANGUAGE sql STABLE AS $$
  SELECT p.accountserviceperiodid, p.accountid, p.servicegroupid, p.sourceid, n.mask, n.fullnumber, n.fullnumberformatted,
    n.gkh_unified_account_number, n.addressobjectid, n.address, p.serviceid, p.quotatypeid, p.periodstartdate,
    p.periodenddate, p.isactive, p.is_season_off, p.transactionregisterid, p.houseserviceid, p.change_comment, p.version,
    p.natural_number, p.document_period_id, p.service_close_document_period_id, p.event_user
  FROM unnest($1) p
    JOIN public.account_full_numbers_of(ARRAY(SELECT DISTINCT q.accountid FROM unnest($1) q)) n
      ON n.accountid = p.accountid AND n.servicegroupid = p.servicegroupid
  ORDER BY n.fullnumber, (SELECT s.name FROM public.services s WHERE s.service_id = p.serviceid), p.periodstartdate
$$;

-- The periods of the account's services (all for period id 0), by service and start.
CREATE FUNCTION public.getaccountservicedetails(_accountid bigint, _accountserviceperiodid bigint)
RETURNS SETOF public.account_service_row LANGUAGE sql STABLE AS $$
  SELECT * FROM public.account_service_rows(ARRAY(SELECT p FROM public.account_service_periods p
    WHERE p.accountid = $1 AND ($2 = 0 OR p.accountserviceperiodid = $2)))
$$;

-- Deletes a period of an account's service or utility (as public.account_period_delete); '' or why not.
CREATE FUNCTION public.deleteaccountserviceperiod(_accountserviceperiodid bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT coalesce(public.account_period_delete('account_service_periods', 'accountserviceperiodid', ARRAY['accountid', 'serviceid'], $1),
    'Период услуги не найден')
$$;

-- Sets a period's status, quota type and comment; '' or why not.
CREATE FUNCTION public.updateaccountserviceperiod(_accountserviceperiodid bigint, _status boolean, _quotatypeid bigint, _note text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  UPDATE public.account_service_periods SET isactive = $2, quotatypeid = $3, change_comment = coalesce($4, ''),
    event_user = session_user, version = localtimestamp
  WHERE accountserviceperiodid = $1;
  RETURN CASE WHEN FOUND THEN '' ELSE 'Период услуги не найден' END;
END $$;

CREATE FUNCTION public.deleteaccountutilityperiod(_id bigint)
RETURNS text LANGUAGE sql AS $$
  SELECT coalesce(public.account_period_delete('account_utilities', 'accountutilityid', ARRAY['accountid'], $1),
    'Период благоустройства не найден')
$$;

-- The services the account is charged (has a period switched on of).
CREATE FUNCTION public.get_service_id_list_4account(_accountid bigint)
RETURNS SETOF bigint LANGUAGE sql STABLE AS $$
  SELECT DISTINCT serviceid FROM public.account_service_periods WHERE accountid = $1 AND isactive ORDER BY 1
$$;

CREATE SCHEMA IF NOT EXISTS reports;

-- The account's services today, for the account editor: the service, since when, switched on or off, the rate at the
-- account's address (with or without VAT), the quota type, and whether a house counter measures it.
CREATE FUNCTION reports.get_active_service4account(_accountid bigint)
RETURNS TABLE (service_name text, period_start text, "IsActive" boolean, rate_quantity numeric, rate_unit text,
  withvat_type text, "quotaTypeName" text, counter_opu text)
LANGUAGE sql STABLE AS $$
  SELECT s.name, to_char(p.periodstartdate, 'DD.MM.YYYY'), p.isactive,
    nullif(public.get_rate_quantity(a.addressobjectid, p.serviceid, current_date), 0), coalesce(s.rate_unit, ''),
    coalesce((SELECT CASE r.withvat WHEN 'Y' THEN 'с НДС' ELSE 'без НДС' END FROM public.rates r
      WHERE r.serviceid = p.serviceid AND public.address_covers(r.addressobjectid, a.addressobjectid)
        AND current_date BETWEEN r.periodstartdate AND r.periodenddate
      ORDER BY length(r.addressobjectid) DESC LIMIT 1), ''),
    coalesce((SELECT q.name FROM public.quota_types q WHERE q.quotatypeid = p.quotatypeid), ''),
    CASE WHEN EXISTS (SELECT 1 FROM public.counters c JOIN public.house_service_addresses h ON h.houseserviceid = c.houseserviceid
      JOIN public.house_services hs ON hs.houseserviceid = c.houseserviceid
      WHERE hs.serviceid = p.serviceid AND public.address_covers(h.addressobjectid, a.addressobjectid)
        AND current_date BETWEEN h.periodstartdate AND h.periodenddate
        AND current_date BETWEEN c.periodstartdate AND c.periodenddate) THEN 'есть' ELSE 'нет' END
  FROM public.account_service_periods p JOIN public.accounts a ON a.accountid = p.accountid
    JOIN public.services s ON s.service_id = p.serviceid
  WHERE p.accountid = $1 AND current_date BETWEEN p.periodstartdate AND p.periodenddate
  ORDER BY s.name
$$;

-- The periods of an account that closing it on the date would change (those ending after it), by table, as json.
CREATE FUNCTION public.account_periods_after(p_accountid bigint, p_date date)
RETURNS jsonb LANGUAGE plpgsql STABLE AS $$
DECLARE
  t text;
  part jsonb;
  result jsonb := '{}';
BEGIN
  FOREACH t IN ARRAY public.account_period_tables() LOOP
    EXECUTE format('SELECT coalesce(jsonb_agg(to_jsonb(p)), ''[]'') FROM public.%I p WHERE p.accountid = $1 AND p.periodenddate > $2', t)
      INTO part USING $1, $2;
    result := result || jsonb_build_object(t, part);
  END LOOP;
  RETURN result;
END $$;

-- Puts back the periods of public.account_periods_after.
CREATE FUNCTION public.account_periods_restore(p_periods jsonb)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  t text;
  k text;
BEGIN
  FOR t, k IN SELECT * FROM (VALUES ('account_service_periods', 'accountserviceperiodid'), ('account_utilities', 'accountutilityid'),
      ('account_ownershipform_periods', 'account_ownershipform_period_id'), ('account_additional_values', 'account_additional_value_id')) v LOOP
    EXECUTE format('DELETE FROM public.%I WHERE %I IN (SELECT (r ->> %L)::bigint FROM jsonb_array_elements($1) r)', t, k, k)
      USING $1 -> t;
    EXECUTE format('INSERT INTO public.%I SELECT * FROM jsonb_populate_recordset(NULL::public.%I, $1)', t, t) USING $1 -> t;
  END LOOP;
END $$;

-- What keeps the account's tenant from changing on the date (one message a row; none when it may change).
CREATE FUNCTION public.changeaccountperson_possible(_accountid bigint, _date date)
RETURNS TABLE ("errorText" text) LANGUAGE sql STABLE AS $$
  SELECT e FROM public.accounts a, LATERAL (VALUES
    (CASE WHEN a.closed IS NOT NULL THEN format('Лицевой счет закрыт %s', to_char(a.closed, 'DD.MM.YYYY')) END),
    (CASE WHEN $2 <= a.opened THEN format('Дата смены должна быть позже даты открытия лицевого счета %s', to_char(a.opened, 'DD.MM.YYYY')) END),
    (CASE WHEN $2 <= public.account_last_charge_date($1) THEN format('Дата смены должна быть позже даты последнего начисления %s',
       to_char(public.account_last_charge_date($1), 'DD.MM.YYYY')) END)) v(e)
  WHERE a.accountid = $1 AND e IS NOT NULL
  UNION ALL
  SELECT format('Лицевой счет %s не найден', $1) WHERE NOT EXISTS (SELECT 1 FROM public.accounts WHERE accountid = $1)
$$;

-- A change of tenant: the account closes the day before the date, and a new account at its address opens on it for
-- the new person, with the squares given, the imported number, the old account's services (with their status),
-- utilities and ownership form in force then, and the registrations chosen moved to it. 'OK!' and the new
-- account's id, or why not.
CREATE FUNCTION public.change_account_person(_accountid bigint, _physicalpersonid bigint, _note text, _square numeric,
  _livingsquare numeric, _periodstart date, _registrationids bigint[], _document_period_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  old public.account_row;
  err text;
  before jsonb;
  new_id bigint;
  closing date := $6 - 1;
BEGIN
  SELECT string_agg(e."errorText", '; ') INTO err FROM public.changeaccountperson_possible($1, $6) e;
  SELECT * INTO old FROM public.account_rows($1);
  IF err IS NULL AND old.physicalpersonid = $2 THEN
    err := 'Новый ответственный квартиросъемщик совпадает с текущим';
  END IF;
  IF err IS NOT NULL THEN
    RETURN err;
  END IF;
  before := public.account_periods_after($1, closing);
  PERFORM public.close_account($1, closing);
  INSERT INTO public.accounts (addressobjectid, importednumber, gkh_unified_account_number, isphysicalperson, note, opened, document_period_id)
  VALUES (old.addressobjectid, old.importednumber, NULL, old.isphysicalperson, coalesce($3, ''), $6, public.document_or_null($8))
  RETURNING accountid INTO new_id;
  INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start) VALUES (new_id, $2, $6);
  INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid, mask)
  SELECT public.account_number(h.branchcode, new_id, n.servicegroupid), new_id, n.servicegroupid, n.sourceid, n.mask
  FROM public.account_full_numbers n JOIN settings.heat_regions h ON h.sourceid = n.sourceid WHERE n.accountid = $1;
  INSERT INTO public.account_periods (accountid, square, livingsquare, cornerroomsquare, periodstartdate, note, document_period_id)
  SELECT new_id, coalesce($4, 0), coalesce($5, 0),
    coalesce((SELECT p.cornerroomsquare FROM public.account_periods p WHERE p.accountid = $1 AND closing BETWEEN p.periodstartdate AND p.periodenddate
      ORDER BY p.periodstartdate DESC LIMIT 1), 0), $6, coalesce($3, ''), public.document_or_null($8);
  INSERT INTO public.account_service_periods (accountid, serviceid, servicegroupid, sourceid, quotatypeid, houseserviceid,
    isactive, is_season_off, natural_number, periodstartdate, periodenddate, change_comment, document_period_id)
  SELECT new_id, p.serviceid, p.servicegroupid, p.sourceid, p.quotatypeid, p.houseserviceid, p.isactive, p.is_season_off,
    p.natural_number, $6, p.periodenddate, 'Смена ответственного квартиросъемщика', public.document_or_null($8)
  FROM jsonb_populate_recordset(NULL::public.account_service_periods, before -> 'account_service_periods') p
  WHERE closing BETWEEN p.periodstartdate AND p.periodenddate;
  INSERT INTO public.account_utilities (accountid, utilityid, periodstartdate, periodenddate, change_comment)
  SELECT new_id, u.utilityid, $6, u.periodenddate, u.change_comment
  FROM jsonb_populate_recordset(NULL::public.account_utilities, before -> 'account_utilities') u
  WHERE closing BETWEEN u.periodstartdate AND u.periodenddate;
  INSERT INTO public.account_ownershipform_periods (accountid, ownershipformid, periodstartdate, periodenddate, note, document_period_id)
  SELECT new_id, f.ownershipformid, $6, f.periodenddate, f.note, f.document_period_id
  FROM jsonb_populate_recordset(NULL::public.account_ownershipform_periods, before -> 'account_ownershipform_periods') f
  WHERE closing BETWEEN f.periodstartdate AND f.periodenddate;
  before := before || jsonb_build_object('registrations', (SELECT coalesce(jsonb_agg(jsonb_build_object('registrationid', r.registrationid,
    'periodenddate', r.periodenddate)), '[]') FROM public.registrations r
    WHERE r.registrationid = ANY ($7) AND r.accountid = $1 AND r.periodenddate >= $6));
  INSERT INTO public.registrations (accountid, physicalpersonid, registrationtypeid, periodstartdate, periodenddate, note, document_period_id)
  SELECT new_id, r.physicalpersonid, r.registrationtypeid, greatest(r.periodstartdate, $6), r.periodenddate, r.note, r.document_period_id
  FROM public.registrations r WHERE r.registrationid = ANY ($7) AND r.accountid = $1 AND r.periodenddate >= $6;
  UPDATE public.registrations SET periodenddate = closing
  WHERE registrationid = ANY ($7) AND accountid = $1 AND periodenddate >= $6 AND periodstartdate <= closing;
  INSERT INTO public.account_person_changes (old_accountid, new_accountid, change_date, old_physicalpersonid,
    new_physicalpersonid, note, document_period_id, moved_registrationids, old_periods)
  VALUES ($1, new_id, $6, old.physicalpersonid, $2, coalesce($3, ''), public.document_or_null($8), coalesce($7, '{}'), before);
  RETURN 'OK!' || new_id;
END $$;

-- Rolls back the change of tenant on the date of the account (the new or the old one): the new account and what it
-- got are deleted, the old one opens again as it was. '', or why not.
CREATE FUNCTION public.rollback_changeaccountperson(_accountid bigint, _date date)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  c public.account_person_changes;
BEGIN
  SELECT * INTO c FROM public.account_person_changes
  WHERE (new_accountid = $1 OR old_accountid = $1) AND change_date = $2 ORDER BY change_id DESC LIMIT 1;
  IF NOT FOUND THEN
    RETURN format('Смены ответственного квартиросъемщика лицевого счета %s на %s нет', $1, to_char($2, 'DD.MM.YYYY'));
  ELSIF EXISTS (SELECT 1 FROM public.account_person_changes WHERE old_accountid = c.new_accountid) THEN
    RETURN 'После этой смены была еще одна: сначала отмените ее';
  END IF;
  DELETE FROM public.account_person_changes WHERE change_id = c.change_id;
  DELETE FROM public.registrations WHERE accountid = c.new_accountid;
  UPDATE public.registrations r SET periodenddate = o.periodenddate
  FROM jsonb_to_recordset(c.old_periods -> 'registrations') o (registrationid bigint, periodenddate date)
  WHERE r.registrationid = o.registrationid;
  PERFORM public.deleteaccount(c.new_accountid);
  PERFORM public.account_periods_restore(c.old_periods);
  UPDATE public.accounts SET closed = NULL, version = localtimestamp WHERE accountid = c.old_accountid;
  UPDATE public.flat_lodgers SET period_end = NULL WHERE accountid = c.old_accountid AND period_end = c.change_date - 1;
  RETURN '';
END $$;

-- The same account's tenant under a new name (a new person, the old one's name history kept by 110): the account's
-- current tenant and owners become the new person.
CREATE FUNCTION public.updateaccountphysicalperson(_accountid bigint, _oldphysicalpersonid bigint, _newphysicalpersonid bigint)
RETURNS void LANGUAGE sql AS $$
  UPDATE public.flat_lodgers SET physicalpersonid = $3 WHERE accountid = $1 AND physicalpersonid = $2 AND period_end IS NULL;
  UPDATE public.apartment_owners SET own_physicalperson_id = $3
  WHERE own_account_id = $1 AND own_physicalperson_id = $2 AND own_end_date >= current_date;
$$;

-- A date that the program sends as text in the current culture's short form (ParserString, ToShortDateString):
-- dd.mm.yyyy, m/d/yyyy or yyyy-mm-dd; empty is NULL.
CREATE FUNCTION public.culture_date(p_text text)
RETURNS date LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN trim($1) = '' THEN NULL
    WHEN $1 LIKE '%.%' THEN to_date(trim($1), 'DD.MM.YYYY')
    WHEN $1 LIKE '%/%' THEN to_date(trim($1), 'MM/DD/YYYY')
    ELSE trim($1)::date END
$$;

-- The owners of a flat (own id, account or person given; -1 for any), as the program reads them (ApartmentOwner).
CREATE FUNCTION public.apartment_owner_get(_id bigint, _accountid bigint, _physicalpersonid bigint)
RETURNS TABLE (own_id bigint, own_physicalperson_id bigint, own_account_id bigint, own_document_period_id bigint,
  own_start_date date, own_end_date date, own_numerator_property integer, own_denominator_property integer)
LANGUAGE sql STABLE AS $$
  SELECT o.own_id, o.own_physicalperson_id, o.own_account_id, coalesce(o.own_document_period_id, -1), o.own_start_date,
    o.own_end_date, o.own_numerator_property, o.own_denominator_property
  FROM public.apartment_owners o
  WHERE ($1 = -1 OR o.own_id = $1) AND ($2 = -1 OR o.own_account_id = $2) AND ($3 = -1 OR o.own_physicalperson_id = $3)
  ORDER BY o.own_end_date DESC, o.own_start_date, o.own_id
$$;

-- Adds (own id -1) or changes an owner's share of the flat; returns the saved owner.
CREATE FUNCTION public.apartment_owner_apply(_id bigint, _physicalpersonid bigint, _accountid bigint, _document_period_id bigint,
  _periodstart date, _periodend date, _numerator integer, _denominator integer)
RETURNS TABLE (own_id bigint, own_physicalperson_id bigint, own_account_id bigint, own_document_period_id bigint,
  own_start_date date, own_end_date date, own_numerator_property integer, own_denominator_property integer)
LANGUAGE plpgsql AS $$
DECLARE
  saved bigint;
BEGIN
  IF $1 > 0 THEN
    UPDATE public.apartment_owners o SET own_physicalperson_id = $2, own_account_id = $3,
      own_document_period_id = public.document_or_null($4), own_start_date = $5, own_end_date = $6,
      own_numerator_property = $7, own_denominator_property = $8
    WHERE o.own_id = $1 RETURNING o.own_id INTO saved;
  ELSE
    INSERT INTO public.apartment_owners (own_physicalperson_id, own_account_id, own_document_period_id, own_start_date,
      own_end_date, own_numerator_property, own_denominator_property)
    VALUES ($2, $3, public.document_or_null($4), $5, $6, $7, $8) RETURNING apartment_owners.own_id INTO saved;
  END IF;
  RETURN QUERY SELECT * FROM public.apartment_owner_get(saved, -1, -1);
END $$;

CREATE FUNCTION public.apartment_owner_drop(_id bigint)
RETURNS boolean LANGUAGE sql AS $$
  WITH d AS (DELETE FROM public.apartment_owners WHERE own_id = $1 RETURNING 1) SELECT EXISTS (SELECT 1 FROM d)
$$;

-- Whether an owner (of the account, of the person; -1 for any) holds a share over some of the period.
CREATE FUNCTION public.apartment_owner_exists(_periodstart date, _periodend date, _accountid bigint, _physicalpersonid bigint)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM public.apartment_owners o
    WHERE o.own_start_date <= $2 AND o.own_end_date >= $1 AND ($3 = -1 OR o.own_account_id = $3)
      AND ($4 = -1 OR o.own_physicalperson_id = $4))
$$;

-- Checks the shares of a flat's owners, each given as ApartmentOwnerSmall.Parsing ("own_id = 5~ own_start_date =
-- 01.02.2020~ own_end_date = …~ own_numerator_property = 1~ own_denominator_property = 2"): each share is a fraction
-- of at most 1, and on no day do the shares of the owners then add up to more than the whole flat. '' or what is
-- wrong.
CREATE FUNCTION public.apartment_owners_verifi(owners varchar[])
RETURNS text LANGUAGE sql STABLE AS $$
  WITH parsed AS (
    SELECT (SELECT jsonb_object_agg(trim(split_part(f, '=', 1)), trim(split_part(f, '=', 2)))
            FROM unnest(string_to_array(o, '~')) f) AS j
    FROM unnest($1) o),
  shares AS (
    SELECT public.culture_date(j ->> 'own_start_date') AS s, public.culture_date(j ->> 'own_end_date') AS e,
      (j ->> 'own_numerator_property')::integer AS num, (j ->> 'own_denominator_property')::integer AS den
    FROM parsed),
  errors AS (
    SELECT format('доля %s/%s указана неверно', num, den) AS e, 1 AS k, s AS d FROM shares WHERE num <= 0 OR den <= 0 OR num > den
    UNION ALL
    SELECT format('на %s сумма долей собственников (%s) больше единицы', to_char(d.s, 'DD.MM.YYYY'),
      round(sum(o.num::numeric / o.den), 4)), 2, d.s
    FROM (SELECT DISTINCT s FROM shares) d JOIN shares o ON d.s BETWEEN o.s AND o.e
    WHERE o.den > 0
    GROUP BY d.s HAVING sum(o.num::numeric / o.den) > 1)
  SELECT coalesce(string_agg(e, E'\n' ORDER BY k, d), '') FROM errors
$$;

-- The flats a person owns a share of (now, or ever with useAll), for the person's card.
CREATE FUNCTION public.physicalperson_ownerships_get(_physicalpersonid bigint, _boolean boolean)
RETURNS TABLE (own_id bigint, ownership_address text, ownership_fullnumber text, ownership_numerator integer,
  ownership_denominator integer, ownership_begin date, ownership_end date)
LANGUAGE sql STABLE AS $$
  SELECT o.own_id, a.addressobjectid,
    (SELECT string_agg(n.fullnumber, ', ' ORDER BY n.servicegroupid) FROM public.account_full_numbers n WHERE n.accountid = a.accountid),
    o.own_numerator_property, o.own_denominator_property, o.own_start_date, o.own_end_date
  FROM public.apartment_owners o JOIN public.accounts a ON a.accountid = o.own_account_id
  WHERE o.own_physicalperson_id = $1 AND ($2 OR current_date BETWEEN o.own_start_date AND o.own_end_date)
  ORDER BY o.own_start_date DESC
$$;

-- The services of an account number whose volumes are entered by hand: those it has with the quota type «Разовая
-- услуга» (5), or volumes of.
CREATE FUNCTION public.volume_services_by_account(_account_id bigint, _service_group_id bigint)
RETURNS TABLE (serviceid bigint, name text) LANGUAGE sql STABLE AS $$
  SELECT s.service_id, s.name FROM public.services s
  WHERE EXISTS (SELECT 1 FROM public.account_service_periods p WHERE p.accountid = $1 AND p.servicegroupid = $2
      AND p.serviceid = s.service_id AND p.quotatypeid = 5)
    OR EXISTS (SELECT 1 FROM public.service_usage_volumes v WHERE v.accountid = $1 AND v.servicegroupid = $2 AND v.serviceid = s.service_id)
  ORDER BY s.name
$$;

CREATE FUNCTION public.get_service_usage_volumes(_account_id bigint, _service_id bigint, _service_group_id bigint)
RETURNS SETOF public.service_usage_volumes LANGUAGE sql STABLE AS $$
  SELECT * FROM public.service_usage_volumes WHERE accountid = $1 AND serviceid = $2 AND servicegroupid = $3
  ORDER BY date DESC, serviceregistrationid DESC
$$;

-- The volume's date must lie after the last charge date of the account's heat region.
CREATE FUNCTION public.service_usage_volume_check(p_accountid bigint, p_date date)
RETURNS void LANGUAGE plpgsql STABLE AS $$
BEGIN
  IF $2 <= public.account_last_charge_date($1) THEN
    RAISE EXCEPTION 'Дата показания % должна быть больше даты последнего начисления %', to_char($2, 'DD.MM.YYYY'),
      to_char(public.account_last_charge_date($1), 'DD.MM.YYYY');
  END IF;
END $$;

-- Adds a volume of the account's service at the rate given; the register, when one (above 0) is given. Returns it.
CREATE FUNCTION public.add_service_usage_volume(_account_id bigint, _service_id bigint, _service_group_id bigint,
  _value numeric, _date date, _rate numeric, _transactionregisterid bigint)
RETURNS SETOF public.service_usage_volumes LANGUAGE plpgsql AS $$
BEGIN
  PERFORM public.service_usage_volume_check($1, $5);
  RETURN QUERY INSERT INTO public.service_usage_volumes (accountid, serviceid, servicegroupid, value, date, rate, transactionregisterid)
  VALUES ($1, $2, $3, $4, $5, coalesce($6, 0), CASE WHEN $7 > 0 THEN $7 END) RETURNING *;
END $$;

CREATE FUNCTION public.update_service_usage_volume(_service_register_id bigint, _value numeric, _date date, _rate numeric,
  _transactionregisterid bigint)
RETURNS SETOF public.service_usage_volumes LANGUAGE plpgsql AS $$
BEGIN
  PERFORM public.service_usage_volume_check(v.accountid, $3) FROM public.service_usage_volumes v WHERE v.serviceregistrationid = $1;
  RETURN QUERY UPDATE public.service_usage_volumes SET value = $2, date = $3, rate = coalesce($4, rate),
    transactionregisterid = CASE WHEN $5 > 0 THEN $5 ELSE transactionregisterid END, version = localtimestamp
  WHERE serviceregistrationid = $1 RETURNING *;
END $$;

-- Deletes a volume; returns its id, 0 when there was none.
CREATE FUNCTION public.delete_service_usage_volume(bigint)
RETURNS bigint LANGUAGE sql AS $$
  WITH d AS (DELETE FROM public.service_usage_volumes WHERE serviceregistrationid = $1 RETURNING serviceregistrationid)
  SELECT coalesce((SELECT serviceregistrationid FROM d), 0)
$$;

-- Whether the account is open on the date at the address or below it (for an empty address: in the address group,
-- at or below the addresses linked to the company object then, 200).
CREATE FUNCTION public.account_open_at(p_account public.accounts, p_address text, p_addressgroup text, p_date date)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT $1.opened <= $4 AND ($1.closed IS NULL OR $1.closed >= $4)
    AND CASE WHEN coalesce($2, '') <> '' THEN $1.addressobjectid = $2 OR $1.addressobjectid LIKE $2 || ',%'
      ELSE EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = $3
        AND $4 BETWEEN l.periodstartdate AND l.periodenddate
        AND ($1.addressobjectid = l.addressobjectid OR $1.addressobjectid LIKE l.addressobjectid || ',%')) END
$$;

-- The periods of a service on the date of the open accounts at an address (or in an address group: the addresses
-- linked to a company object then, 200) of a heat region, of physical or juridical persons ('physical', 'juridical', else all), with or without
-- (1, 0; -1 either) a counter of the service, in a status: switched on (_status), off, or off for the season
-- (_season_off). With _isforadd, the accounts that have no period of the service then, as new periods from the
-- date (id -1) with the service's first quota type.
CREATE FUNCTION public.get_account_service_byfilter(_address text, _addressgroup text, _serviceid bigint, _status boolean,
  _sourceid bigint, _physicalfilter text, _counterexist integer, _season_off boolean, _isforadd boolean, _date date)
RETURNS SETOF public.account_service_row LANGUAGE sql STABLE AS $$
  WITH chosen AS (
    SELECT a.accountid FROM public.accounts a JOIN public.address_objects o ON o.addressobjectid = a.addressobjectid
    WHERE o.sourceid = $5 AND public.account_open_at(a, $1, $2, $10)
      AND CASE $6 WHEN 'physical' THEN a.isphysicalperson WHEN 'juridical' THEN NOT a.isphysicalperson ELSE true END
      AND ($7 = -1 OR ($7 = 1) = EXISTS (SELECT 1 FROM public.counters c WHERE c.accountid = a.accountid
        AND c.serviceid = $3 AND $10 BETWEEN c.periodstartdate AND c.periodenddate)))
  SELECT * FROM public.account_service_rows(ARRAY(
    SELECT p FROM public.account_service_periods p
    WHERE NOT $9 AND p.accountid IN (SELECT accountid FROM chosen) AND p.serviceid = $3
      AND $10 BETWEEN p.periodstartdate AND p.periodenddate AND p.isactive = $4 AND ($4 OR p.is_season_off = $8)
    UNION ALL
    SELECT ROW(-1, c.accountid, $3, public.account_service_group(c.accountid, $3, $5, $10), $5,
      coalesce((SELECT min(q.quotatypeid) FROM public.quota_type_services q WHERE q.serviceid = $3), 1), NULL, false, false,
      0, $10, '9998-12-01', NULL, '', NULL, NULL, session_user, localtimestamp)::public.account_service_periods
    FROM chosen c
    WHERE $9 AND NOT EXISTS (SELECT 1 FROM public.account_service_periods p WHERE p.accountid = c.accountid
      AND p.serviceid = $3 AND $10 BETWEEN p.periodstartdate AND p.periodenddate)))
$$;

CREATE SCHEMA IF NOT EXISTS bank;
CREATE SCHEMA IF NOT EXISTS olap;

-- The kinds of money of the bank statements (500's bank.scopes): all for 0, else the one given.
CREATE FUNCTION bank.get_scopes(_id bigint)
RETURNS TABLE (scopeid bigint, name text) LANGUAGE sql STABLE AS $$ SELECT s.scopeid, s.name FROM bank.scopes s WHERE $1 = 0 OR s.scopeid = $1 ORDER BY s.scopeid $$;

-- The account's debt structure (charges, payments and debt by service and month, 500's olap.debit_structure),
-- built again: of the whole account, or when one of its numbers is changed.
CREATE FUNCTION olap.dsinit(bigint)
RETURNS void LANGUAGE sql AS $$ SELECT olap.debitstructurerebuildaccount($1) $$;

CREATE FUNCTION olap.dsupdate(_accountid bigint, _servicegroupid bigint)
RETURNS void LANGUAGE sql AS $$ SELECT olap.debitstructurerebuildaccount($1) $$;

-- The account of a full number or imported number whose tenant's full name is the one given; 0 when none.
CREATE FUNCTION public.getaccountid_bynumber_fio(_fullnumber text, _importednumber text, _fio text)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT n.accountid FROM regexp_split_to_array(trim(coalesce($3, '')), '\s+') f,
    accounts.get_account_full_numbers_by_obtain_number_and_fio($1, $2, f[1], f[2], array_to_string(f[3:], ' '), true) n
$$;

-- The current tenants of the accounts open on the date at an address (or in an address group).
CREATE FUNCTION public.getaccountsbyaddressobject(_address text, _addressgroup text, _date date)
RETURNS SETOF accounts.flat_lodger LANGUAGE sql STABLE AS $$
  SELECT * FROM accounts.flat_lodgers_of(ARRAY(SELECT a.accountid FROM public.accounts a
    WHERE public.account_open_at(a, $1, $2, $3)), NULL, true)
$$;

-- Deletes an account opened by mistake, with what its opening gave it (numbers, tenant, squares, services …).
CREATE FUNCTION public.deleteaccount(_accountid bigint)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM public.account_service_periods WHERE accountid = $1;
  DELETE FROM public.account_utilities WHERE accountid = $1;
  DELETE FROM public.account_ownershipform_periods WHERE accountid = $1;
  DELETE FROM public.account_additional_values WHERE accountid = $1;
  DELETE FROM public.account_periods WHERE accountid = $1;
  DELETE FROM public.apartment_owners WHERE own_account_id = $1;
  DELETE FROM public.flat_lodgers WHERE accountid = $1;
  DELETE FROM public.account_full_numbers WHERE accountid = $1;
  DELETE FROM public.accounts WHERE accountid = $1;
$$;
