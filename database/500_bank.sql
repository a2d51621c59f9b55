-- Payments: the ways payments come in, payment registers with their payment orders, the payments of an account
-- (a group per receipt, split into one transaction per service), their distribution over the services' debts,
-- returns and moves of wrong payments, the payment gateway's receipts, the bank exports of accounts and debts, and
-- the references the payment screens read (scopes, transaction types, sanction and overhead types), as BillingCenterModule's
-- BankService and the payment part of RegisterService call them. Arguments arrive by position.
-- An account's debt of a service = the charges of 400 (calculations.charges) and the recalculations booked here
-- (bank.transactions of type 2) less the payments that pay for services (type 3 of scopes 1, 3 and 6).
CREATE SCHEMA IF NOT EXISTS registers;
CREATE SCHEMA IF NOT EXISTS bank;
CREATE SCHEMA IF NOT EXISTS olap;
CREATE SCHEMA IF NOT EXISTS change_person;

-- What a payment pays for (Infrastructure.Interface's Scope names the ids).
CREATE TABLE bank.scopes (
  scopeid bigint PRIMARY KEY,
  name text NOT NULL
);
INSERT INTO bank.scopes VALUES (1, 'Реализация'), (2, 'Пеня'), (3, 'Социальные Выплаты'), (4, 'Судебные расходы'),
  (5, 'Забалансовый учёт'), (6, 'Списание задолженности');

-- The kinds of ledger entries (Infrastructure.Interface's TransactionType names 1, 2, 3 and 7).
CREATE TABLE bank.transaction_types (
  id bigint PRIMARY KEY,
  name text NOT NULL,
  description text NOT NULL DEFAULT ''
);
INSERT INTO bank.transaction_types VALUES (1, 'Начисление', 'Начисление за месяц'), (2, 'Перерасчёты', 'Перерасчёт начислений'),
  (3, 'Оплата', 'Оплата по реестру'), (7, 'Льгота', 'Льгота, оплаченная соцзащитой');

-- The lawyers' kinds of recovery a payment register may come under (SanctionType).
CREATE TABLE jurist.sanction_types (
  handbookrecordid bigint PRIMARY KEY,
  title text NOT NULL,
  exportable boolean NOT NULL DEFAULT false
);
INSERT INTO jurist.sanction_types VALUES (-1, 'Не указан', false), (1, 'Добровольная оплата', false),
  (2, 'Исполнительное производство', true), (3, 'Удержание из заработной платы', true);

-- The kinds of court costs that duty payments (scope 4) pay; a duty transaction's serviceid is one of them.
CREATE TABLE jurist.overhead_types (
  ovt_id bigint PRIMARY KEY,
  ovt_name text NOT NULL,
  ovt_out_string text NOT NULL DEFAULT '',
  ovt_description text NOT NULL DEFAULT '',
  ovt_cost_value numeric(14,2) NOT NULL DEFAULT 0,
  ovt_is_system boolean NOT NULL DEFAULT false
);
INSERT INTO jurist.overhead_types VALUES
  (14, 'Госпошлина', 'государственная пошлина', 'Государственная пошлина за подачу иска', 0, true),
  (15, 'Почтовые расходы', 'почтовые расходы', 'Отправка документов сторонам', 0, false),
  (16, 'Выписка из ЕГРН', 'расходы на выписку из ЕГРН', 'Сведения о собственниках', 0, false);

-- The ways payments come in (Infrastructure.Interface's PaymentWay names 1 the cash desk, 8 and 9 the social charges and payments,
-- 11 the internet, 65 the supplier's discount); the file prefix names a bank's payment files.
CREATE TABLE registers.payment_ways (
  paymentwayid bigserial PRIMARY KEY,
  name text NOT NULL UNIQUE,
  description text NOT NULL DEFAULT '',
  fileprefix text NOT NULL DEFAULT '',
  iseditable boolean NOT NULL DEFAULT true,
  is_import_ofd boolean NOT NULL DEFAULT false,
  is_import_gis_gkh boolean NOT NULL DEFAULT false,
  version timestamp NOT NULL DEFAULT now()
);

-- A bank's payment order that a non-cash register comes with.
CREATE TABLE registers.payment_orders (
  payment_order_id bigserial PRIMARY KEY,
  payment_order_number text NOT NULL DEFAULT '',
  payment_order_date date NOT NULL,
  payment_order_target text NOT NULL DEFAULT '',
  payment_order_amount numeric(14,2) NOT NULL DEFAULT 0,
  payment_order_note text NOT NULL DEFAULT '',
  payment_order_active_month date,
  payment_order_version timestamp NOT NULL DEFAULT now()
);

-- What a payment register adds to its row of registers.transaction_registers (400).
CREATE TABLE registers.payment_registers (
  transactionregisterid bigint PRIMARY KEY REFERENCES registers.transaction_registers ON DELETE CASCADE,
  paymentwayid bigint NOT NULL REFERENCES registers.payment_ways,
  paymentsanctiontype bigint NOT NULL DEFAULT -1 REFERENCES jurist.sanction_types,
  amountexpected numeric(14,2) NOT NULL DEFAULT 0,
  payment_order_id bigint REFERENCES registers.payment_orders
);

-- One payment of an account (a receipt): what was paid into a register for a scope and a charge month. A return
-- takes a group back by a group of the opposite amount that names it.
CREATE TABLE bank.transaction_groups (
  transactiongroupid bigserial PRIMARY KEY,
  transactionregisterid bigint NOT NULL REFERENCES registers.transaction_registers ON DELETE CASCADE,
  accountid bigint NOT NULL REFERENCES public.accounts,
  scopeid bigint NOT NULL REFERENCES bank.scopes,
  chargeperiod date NOT NULL,
  date date NOT NULL,
  date_fact date,
  amount numeric(14,2) NOT NULL,
  fio text NOT NULL DEFAULT '',
  suit_id bigint,
  retrieve_transactiongroupid bigint REFERENCES bank.transaction_groups,
  payment_ofd_uuid uuid,
  payment_ofd_import_result_status text,
  payment_ofd_import_result_message text,
  version timestamp NOT NULL DEFAULT now()
);

-- The ledger entries booked here: a payment's share of a service (type 3) and the recalculations booked through the
-- bank service (type 2). serviceid -1 is the penalty, a duty's is its overhead type.
CREATE TABLE bank.transactions (
  transactionid bigserial PRIMARY KEY,
  transactiontypeid bigint NOT NULL REFERENCES bank.transaction_types,
  accountid bigint NOT NULL REFERENCES public.accounts,
  serviceid bigint NOT NULL,
  servicegroupid bigint NOT NULL,
  transactionregisterid bigint REFERENCES registers.transaction_registers ON DELETE CASCADE,
  transactiongroupid bigint REFERENCES bank.transaction_groups ON DELETE CASCADE,
  scopeid bigint NOT NULL REFERENCES bank.scopes,
  date date NOT NULL,
  amount numeric(14,2) NOT NULL,
  social_payment_way_id bigint,
  version timestamp NOT NULL DEFAULT now()
);
CREATE INDEX ON bank.transactions (accountid, servicegroupid);
CREATE INDEX ON bank.transactions (transactiongroupid);
CREATE INDEX ON bank.transaction_groups (transactionregisterid);

-- The payer's rating of the service (С, Н, В) asked at the cash desk.
CREATE TABLE bank.quality_surveys (
  transactiongroupid bigint PRIMARY KEY REFERENCES bank.transaction_groups ON DELETE CASCADE,
  quality_rating text NOT NULL
);

-- The payments of the customers' online cabinet that a payment of a register books.
CREATE TABLE bank.online_cabinet_payment_links (
  transactiongroupid bigint PRIMARY KEY REFERENCES bank.transaction_groups ON DELETE CASCADE,
  online_cabinet_transactionid bigint NOT NULL
);

-- The debt structure of an account: per service and month what was charged, paid for it and owed at its end.
CREATE TABLE olap.debit_structure (
  accountid bigint NOT NULL REFERENCES public.accounts ON DELETE CASCADE,
  servicegroupid bigint NOT NULL,
  serviceid bigint NOT NULL,
  month date NOT NULL,
  charge numeric(14,2) NOT NULL,
  payment numeric(14,2) NOT NULL,
  debt numeric(14,2) NOT NULL,
  PRIMARY KEY (accountid, servicegroupid, serviceid, month)
);

-- References ------------------------------------------------------------------------------------------------------

CREATE FUNCTION bank.get_scopes()
RETURNS SETOF bank.scopes LANGUAGE sql STABLE AS $$ SELECT * FROM bank.scopes ORDER BY scopeid $$;

CREATE FUNCTION bank.get_transaction_types()
RETURNS SETOF bank.transaction_types LANGUAGE sql STABLE AS $$ SELECT * FROM bank.transaction_types ORDER BY id $$;

CREATE FUNCTION jurist.get_sanction_types()
RETURNS SETOF jurist.sanction_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.sanction_types ORDER BY handbookrecordid $$;

CREATE FUNCTION jurist.overhead_types_get()
RETURNS SETOF jurist.overhead_types LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.overhead_types ORDER BY ovt_id $$;

-- The first month of a service group's debts: its first charge, else the start of the program's accounting.
CREATE FUNCTION jurist.get_start_debt(p_servicegroupid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT min(c.date) FROM calculations.charges c WHERE c.servicegroupid = $1), version.get_start_prometheus())
$$;

-- Payment ways -----------------------------------------------------------------------------------------------------

-- The payment ways with the number of registers of each.
CREATE FUNCTION registers.get_paymentways()
RETURNS TABLE (paymentwayid bigint, name text, description text, fileprefix text, iseditable boolean,
  relationshipsquantity bigint, is_import_ofd boolean, is_import_gis_gkh boolean, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT w.paymentwayid, w.name, w.description, w.fileprefix, w.iseditable,
    (SELECT count(*) FROM registers.payment_registers r WHERE r.paymentwayid = w.paymentwayid),
    w.is_import_ofd, w.is_import_gis_gkh, w.version
  FROM registers.payment_ways w ORDER BY w.paymentwayid
$$;

-- Adds (a negative id) or saves a payment way; '' when saved, else why not.
CREATE FUNCTION registers.save_payment_way(p_id bigint, p_name text, p_description text, p_fileprefix text,
  p_is_import_ofd boolean, p_is_import_gis_gkh boolean)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF coalesce(trim(p_name), '') = '' THEN
    RETURN 'Не заполнено наименование способа оплаты';
  END IF;
  IF EXISTS (SELECT 1 FROM registers.payment_ways w WHERE lower(w.name) = lower(trim(p_name)) AND w.paymentwayid <> p_id) THEN
    RETURN format('Способ оплаты "%s" уже есть', trim(p_name));
  END IF;
  IF p_id < 0 THEN
    INSERT INTO registers.payment_ways (name, description, fileprefix, is_import_ofd, is_import_gis_gkh)
    VALUES (trim(p_name), coalesce(p_description, ''), coalesce(p_fileprefix, ''), p_is_import_ofd, p_is_import_gis_gkh);
    RETURN '';
  END IF;
  IF NOT EXISTS (SELECT 1 FROM registers.payment_ways w WHERE w.paymentwayid = p_id) THEN
    RETURN format('Способ оплаты %s не найден', p_id);
  END IF;
  IF NOT (SELECT w.iseditable FROM registers.payment_ways w WHERE w.paymentwayid = p_id) THEN
    RETURN 'Этот способ оплаты изменять нельзя';
  END IF;
  UPDATE registers.payment_ways SET name = trim(p_name), description = coalesce(p_description, ''),
    fileprefix = coalesce(p_fileprefix, ''), is_import_ofd = p_is_import_ofd, is_import_gis_gkh = p_is_import_gis_gkh,
    version = now()
  WHERE paymentwayid = p_id;
  RETURN '';
END
$$;

-- Deletes a payment way that no register uses; '' when deleted, else why not.
CREATE FUNCTION registers.delete_paymentway(p_id bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  used bigint := (SELECT count(*) FROM registers.payment_registers r WHERE r.paymentwayid = p_id);
BEGIN
  IF used > 0 THEN
    RETURN format('Способ оплаты указан в реестрах оплат (%s), удалить его нельзя', used);
  END IF;
  IF NOT (SELECT w.iseditable FROM registers.payment_ways w WHERE w.paymentwayid = p_id) THEN
    RETURN 'Этот способ оплаты удалять нельзя';
  END IF;
  DELETE FROM registers.payment_ways WHERE paymentwayid = p_id;
  RETURN '';
END
$$;

-- The payment way of the Sberbank's payment files.
CREATE FUNCTION registers.getsbpaymentwayid()
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT w.paymentwayid FROM registers.payment_ways w WHERE w.name ILIKE '%сбербанк%' ORDER BY w.paymentwayid LIMIT 1
$$;

-- Payment registers ------------------------------------------------------------------------------------------------

-- The heat regions of a register: those of the accounts paid in it.
CREATE FUNCTION bank.register_sourceids(p_registerid bigint)
RETURNS bigint[] LANGUAGE sql STABLE AS $$
  SELECT array_agg(DISTINCT n.sourceid ORDER BY n.sourceid)
  FROM bank.transaction_groups g JOIN public.account_full_numbers n ON n.accountid = g.accountid
  WHERE g.transactionregisterid = $1
$$;

-- A register is closed on a date not after the last charge date of its regions (of every region while it has no
-- payments): the months charged may not change. Why, or NULL when it is open.
CREATE FUNCTION bank.register_closed_message(p_registerid bigint, p_date date)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT format('Реестр № %s от %s закрыт: его дата не позже даты последнего начисления %s', r.number,
    to_char($2, 'DD.MM.YYYY'), to_char(h.last_charge_date, 'DD.MM.YYYY'))
  FROM registers.transaction_registers r
  CROSS JOIN LATERAL (SELECT max(h.last_charge_date) AS last_charge_date FROM settings.heat_regions h
    WHERE h.sourceid = ANY (coalesce(bank.register_sourceids(r.transactionregisterid), ARRAY(SELECT sourceid FROM settings.heat_regions)))) h
  WHERE r.transactionregisterid = $1 AND $2 <= h.last_charge_date
$$;

CREATE FUNCTION bank.register_closed_message(p_registerid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT bank.register_closed_message($1, r.date) FROM registers.transaction_registers r WHERE r.transactionregisterid = $1
$$;

CREATE FUNCTION registers.get_payment_register_heatregion_name(_registerid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce(string_agg(h.heatregion_name, ', ' ORDER BY h.sourceid), '')
  FROM settings.heat_regions h WHERE h.sourceid = ANY (bank.register_sourceids($1))
$$;

-- The payment registers as PaymentRegister reads them, with their payment orders, totals and gateway states.
CREATE VIEW registers.payment_register_rows AS
  SELECT r.transactionregisterid, r.number, r.date,
    coalesce((SELECT sum(g.amount) FROM bank.transaction_groups g WHERE g.transactionregisterid = r.transactionregisterid), 0)::numeric AS amount,
    p.amountexpected::numeric AS amountexpected, p.paymentwayid, p.paymentsanctiontype, r.note,
    coalesce(o.payment_order_id, -1) AS payment_order_id, coalesce(o.payment_order_number, '') AS payment_order_number,
    coalesce(o.payment_order_date, r.date) AS payment_order_date, coalesce(o.payment_order_note, '') AS payment_order_note,
    coalesce(o.payment_order_amount, 0)::numeric AS payment_order_amount, coalesce(o.payment_order_target, '') AS payment_order_target,
    coalesce(o.payment_order_active_month, date_trunc('month', r.date)::date) AS payment_order_active_month,
    coalesce(o.payment_order_version, r.version) AS payment_order_version,
    r.transactionregistertypeid, r.version,
    (SELECT string_agg(s.status || ': ' || s.n, ', ' ORDER BY s.status) FROM (SELECT g.payment_ofd_import_result_status AS status, count(*) AS n
       FROM bank.transaction_groups g WHERE g.transactionregisterid = r.transactionregisterid AND g.payment_ofd_import_result_status <> ''
       GROUP BY 1) s) AS import_ofd_status,
    registers.get_payment_register_heatregion_name(r.transactionregisterid) AS heat_region_name,
    bank.register_sourceids(r.transactionregisterid) AS sourceids
  FROM registers.transaction_registers r JOIN registers.payment_registers p ON p.transactionregisterid = r.transactionregisterid
    LEFT JOIN registers.payment_orders o ON o.payment_order_id = p.payment_order_id;

CREATE FUNCTION registers.getpaymentregister(_id bigint)
RETURNS SETOF registers.payment_register_rows LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.payment_register_rows WHERE transactionregisterid = $1
$$;

-- The registers of a period, payment way (-1 every way) and heat region (-1 every region, -2 those without
-- payments); a number or an id given (not -1) finds the registers of that number or that one register instead.
CREATE FUNCTION registers.getpaymentregisters(_periodstart date, _periodend date, _paymentwayid bigint, _sourceid bigint,
  _number integer, _id bigint)
RETURNS SETOF registers.payment_register_rows LANGUAGE sql STABLE AS $$
  SELECT * FROM registers.payment_register_rows r
  WHERE CASE WHEN $6 > 0 THEN r.transactionregisterid = $6
             WHEN $5 >= 0 THEN r.number = $5
             ELSE r.date BETWEEN $1 AND $2 AND ($3 = -1 OR r.paymentwayid = $3)
               AND CASE $4 WHEN -1 THEN true WHEN -2 THEN r.sourceids IS NULL ELSE $4 = ANY (r.sourceids) END END
  ORDER BY r.date, r.number
$$;

-- Adds a register of payments (the type given) with its number, the next of its type in the year; returns its id as
-- text, else why not.
CREATE FUNCTION registers.addpaymentregister(_date date, _note text, _paymentwayid bigint, _sanction_type bigint,
  _amountexpected numeric, _payment_order_id integer, _transactionregistertypeid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  IF NOT EXISTS (SELECT 1 FROM registers.payment_ways w WHERE w.paymentwayid = _paymentwayid) THEN
    RETURN 'Не указан способ оплаты';
  END IF;
  INSERT INTO registers.transaction_registers (transactionregistertypeid, number, date, note)
  VALUES (_transactionregistertypeid,
    coalesce((SELECT max(r.number) FROM registers.transaction_registers r WHERE r.transactionregistertypeid = _transactionregistertypeid
      AND date_trunc('year', r.date) = date_trunc('year', _date)), 0) + 1, _date, coalesce(_note, ''))
  RETURNING transactionregisterid INTO new_id;
  INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid, paymentsanctiontype, amountexpected, payment_order_id)
  VALUES (new_id, _paymentwayid, coalesce(_sanction_type, -1), coalesce(_amountexpected, 0), nullif(greatest(_payment_order_id, 0), 0));
  RETURN new_id::text;
END
$$;

-- Saves a register's number, kind, date, note, expected total, payment order and way; '' when saved, else why not.
-- A closed register may not change, nor move into a closed month with its payments, which move with it.
CREATE FUNCTION registers.updatepaymentregister(_id bigint, _number bigint, _sanction_type bigint, _date date, _note text,
  _amountexpected numeric, _payment_order_id integer, _paymentwayid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  message text := coalesce(bank.register_closed_message(_id), bank.register_closed_message(_id, _date));
  old_date date := (SELECT r.date FROM registers.transaction_registers r WHERE r.transactionregisterid = _id);
BEGIN
  IF message IS NOT NULL THEN
    RETURN message;
  END IF;
  UPDATE registers.transaction_registers SET number = _number, date = _date, note = coalesce(_note, ''), version = now()
  WHERE transactionregisterid = _id;
  UPDATE registers.payment_registers SET paymentsanctiontype = coalesce(_sanction_type, -1), amountexpected = coalesce(_amountexpected, 0),
    payment_order_id = nullif(greatest(_payment_order_id, 0), 0), paymentwayid = _paymentwayid
  WHERE transactionregisterid = _id;
  -- Payments dated after the register's new date take its date.
  IF _date < old_date THEN
    UPDATE bank.transaction_groups SET date = _date, version = now() WHERE transactionregisterid = _id AND date > _date;
    UPDATE bank.transactions SET date = _date, version = now() WHERE transactionregisterid = _id AND transactiontypeid = 3 AND date > _date;
  END IF;
  RETURN '';
END
$$;

-- Deletes a register with its payments; a closed register is refused.
CREATE FUNCTION registers.deletepaymentregister(_id bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  message text := bank.register_closed_message(_id);
BEGIN
  IF message IS NOT NULL THEN
    RAISE EXCEPTION '%', message;
  END IF;
  DELETE FROM registers.transaction_registers WHERE transactionregisterid = _id;
END
$$;

-- Adds (an id not above 0) or saves a payment order; its id as text.
CREATE FUNCTION registers.save_payment_order(_id integer, _date date, _number text, _target text, _amount numeric, _note text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  order_id bigint := _id;
BEGIN
  IF _id > 0 THEN
    UPDATE registers.payment_orders SET payment_order_date = _date, payment_order_number = coalesce(_number, ''),
      payment_order_target = coalesce(_target, ''), payment_order_amount = coalesce(_amount, 0), payment_order_note = coalesce(_note, ''),
      payment_order_active_month = date_trunc('month', _date)::date, payment_order_version = now()
    WHERE payment_order_id = _id;
    IF NOT FOUND THEN
      RETURN format('Платёжное поручение %s не найдено', _id);
    END IF;
  ELSE
    INSERT INTO registers.payment_orders (payment_order_date, payment_order_number, payment_order_target, payment_order_amount,
      payment_order_note, payment_order_active_month)
    VALUES (_date, coalesce(_number, ''), coalesce(_target, ''), coalesce(_amount, 0), coalesce(_note, ''), date_trunc('month', _date)::date)
    RETURNING payment_order_id INTO order_id;
  END IF;
  RETURN order_id::text;
END
$$;

-- The payment order of the id given (above 0), else those dated in the period.
CREATE FUNCTION registers.get_payment_orders(_id bigint, _periodstart date, _periodend date)
RETURNS TABLE (payment_order_id bigint, payment_order_number text, payment_order_date date, payment_order_note text,
  payment_order_amount numeric, payment_order_target text, payment_order_active_month date, payment_order_version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT o.payment_order_id, o.payment_order_number, o.payment_order_date, o.payment_order_note, o.payment_order_amount,
    o.payment_order_target, coalesce(o.payment_order_active_month, date_trunc('month', o.payment_order_date)::date), o.payment_order_version
  FROM registers.payment_orders o
  WHERE CASE WHEN $1 > 0 THEN o.payment_order_id = $1 ELSE o.payment_order_date BETWEEN $2 AND $3 END
  ORDER BY o.payment_order_date, o.payment_order_id
$$;

-- Totals of a register: its payments (the groups) and what they were booked as (the transactions); they differ
-- when a payment was not booked in full.
CREATE FUNCTION bank.getpaymentregisteramount(_transactionregisterid bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(g.amount), 0) FROM bank.transaction_groups g WHERE g.transactionregisterid = $1
$$;

CREATE FUNCTION bank.getamountintransaction(_transactionregisterid bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(t.amount), 0) FROM bank.transactions t
  JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
  WHERE g.transactionregisterid = $1
$$;

-- Payments -------------------------------------------------------------------------------------------------------

-- The account number of an account in a service group (in its first group for -1), as AccountFullNumber reads it.
CREATE FUNCTION bank.account_number(p_accountid bigint, p_servicegroupid bigint)
RETURNS public.account_full_number LANGUAGE sql STABLE AS $$
  SELECT n FROM public.account_full_numbers_of(ARRAY[$1]) n WHERE $2 = -1 OR n.servicegroupid = $2
  ORDER BY n.servicegroupid = $2 DESC, n.servicegroupid LIMIT 1
$$;

-- A payment as PaymentGroup reads it, with the account number of the group its transactions are booked under.
CREATE TYPE bank.payment_group AS (transactiongroupid bigint, transactionregisterid bigint, accountid bigint,
  servicegroupid bigint, sourceid bigint, mask text, fullnumber text, fullnumberformatted text,
  gkh_unified_account_number text, addressobjectid text, address text, amount numeric, date date, date_fact date,
  chargeperiod date, scopeid bigint, raiting text, version timestamp, fio text, suit_id bigint, payment_ofd_uuid uuid,
  payment_ofd_import_result_status text, payment_ofd_import_result_message text);

CREATE FUNCTION bank.payment_groups_of(p_ids bigint[])
RETURNS SETOF bank.payment_group LANGUAGE sql STABLE AS $$
  SELECT g.transactiongroupid, g.transactionregisterid, g.accountid, n.servicegroupid, n.sourceid, n.mask, n.fullnumber,
    n.fullnumberformatted, n.gkh_unified_account_number, n.addressobjectid, n.address, g.amount, g.date, g.date_fact,
    g.chargeperiod, g.scopeid, q.quality_rating, g.version, g.fio, g.suit_id, g.payment_ofd_uuid,
    g.payment_ofd_import_result_status, g.payment_ofd_import_result_message
  FROM bank.transaction_groups g
  CROSS JOIN LATERAL bank.account_number(g.accountid, coalesce((SELECT min(t.servicegroupid) FROM bank.transactions t
    WHERE t.transactiongroupid = g.transactiongroupid), -1)) n
  LEFT JOIN bank.quality_surveys q ON q.transactiongroupid = g.transactiongroupid
  WHERE g.transactiongroupid = ANY ($1)
  ORDER BY g.transactiongroupid
$$;

CREATE FUNCTION bank.get_payment_group(_payment_group_id bigint)
RETURNS SETOF bank.payment_group LANGUAGE sql STABLE AS $$ SELECT * FROM bank.payment_groups_of(ARRAY[$1]) $$;

CREATE FUNCTION registers.getpaymentgroups(_transactionregisterid bigint)
RETURNS SETOF bank.payment_group LANGUAGE sql STABLE AS $$
  SELECT * FROM bank.payment_groups_of(ARRAY(SELECT g.transactiongroupid FROM bank.transaction_groups g WHERE g.transactionregisterid = $1))
$$;

-- The transactions of a payment as Payment reads them.
CREATE FUNCTION registers.getpayments(_transactiongroupid bigint)
RETURNS TABLE (transactionid bigint, accountid bigint, servicegroupid bigint, sourceid bigint, mask text, fullnumber text,
  fullnumberformatted text, date date, amount numeric, serviceid bigint, scopeid bigint, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT t.transactionid, t.accountid, t.servicegroupid, n.sourceid, n.mask, n.fullnumber, n.fullnumberformatted, t.date,
    t.amount, t.serviceid, t.scopeid, t.version
  FROM bank.transactions t CROSS JOIN LATERAL bank.account_number(t.accountid, t.servicegroupid) n
  WHERE t.transactiongroupid = $1
  ORDER BY t.transactionid
$$;

-- Debts ----------------------------------------------------------------------------------------------------------

-- What an account's services of a group were charged per month: the charges of 400 and the recalculations booked
-- here, by the month they are booked in.
CREATE FUNCTION bank.account_charges(p_accountid bigint, p_servicegroupid bigint)
RETURNS TABLE (serviceid bigint, month date, amount numeric) LANGUAGE sql STABLE AS $$
  SELECT c.serviceid, c.month, sum(c.amount) FROM (
    SELECT c.serviceid, date_trunc('month', c.date)::date AS month, c.amount FROM calculations.charges c
    WHERE c.accountid = $1 AND c.servicegroupid = $2
    UNION ALL
    SELECT t.serviceid, date_trunc('month', t.date)::date, t.amount FROM bank.transactions t
    WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.transactiontypeid = 2 AND t.scopeid = 1) c
  GROUP BY c.serviceid, c.month
$$;

-- What was paid for an account's services of a group per month paid for: the payments of the scopes that pay the
-- services' charges (realization, social payments, write-offs).
CREATE FUNCTION bank.account_payments(p_accountid bigint, p_servicegroupid bigint)
RETURNS TABLE (serviceid bigint, month date, amount numeric) LANGUAGE sql STABLE AS $$
  SELECT t.serviceid, date_trunc('month', coalesce(g.chargeperiod, t.date))::date, sum(t.amount)
  FROM bank.transactions t LEFT JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
  WHERE t.accountid = $1 AND t.servicegroupid = $2 AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3, 6)
  GROUP BY 1, 2
$$;

-- The debt structure of an account's group: per service and month from its first charge or payment to the month
-- given, the charge, the payment and the debt at the month's end.
CREATE FUNCTION bank.account_debt_structure(p_accountid bigint, p_servicegroupid bigint, p_until date)
RETURNS TABLE (serviceid bigint, month date, charge numeric, payment numeric, debt numeric) LANGUAGE sql STABLE AS $$
  WITH c AS (SELECT * FROM bank.account_charges($1, $2)), p AS (SELECT * FROM bank.account_payments($1, $2)),
  months AS (
    SELECT s.serviceid, m::date AS month
    FROM (SELECT c.serviceid, min(c.month) AS first FROM (SELECT serviceid, month FROM c UNION ALL SELECT serviceid, month FROM p) c
          GROUP BY c.serviceid) s
    CROSS JOIN LATERAL generate_series(s.first, greatest(s.first, date_trunc('month', $3)), interval '1 month') m)
  SELECT m.serviceid, m.month, coalesce(c.amount, 0), coalesce(p.amount, 0),
    sum(coalesce(c.amount, 0) - coalesce(p.amount, 0)) OVER (PARTITION BY m.serviceid ORDER BY m.month)
  FROM months m LEFT JOIN c ON c.serviceid = m.serviceid AND c.month = m.month
    LEFT JOIN p ON p.serviceid = m.serviceid AND p.month = m.month
$$;

-- Rebuilds the debt structure of an account (every group, up to the month after its last charge date).
CREATE FUNCTION olap.debitstructurerebuildaccount(_accountid bigint)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM olap.debit_structure WHERE accountid = $1;
  INSERT INTO olap.debit_structure (accountid, servicegroupid, serviceid, month, charge, payment, debt)
  SELECT $1, n.servicegroupid, d.serviceid, d.month, d.charge, d.payment, d.debt
  FROM public.account_full_numbers n JOIN settings.heat_regions h ON h.sourceid = n.sourceid
    CROSS JOIN LATERAL bank.account_debt_structure($1, n.servicegroupid, (coalesce(h.last_charge_date, current_date) + 1)) d
  WHERE n.accountid = $1;
$$;

-- How a payment of an account's group for a month is split over the services given (those the account has in the
-- group; no rows when it has none of them): each service gets its share of the debt at the month's end; what
-- exceeds the debts goes by the month's charges (equally without charges). Returns each service's charge of the
-- month, share and debt; the shares add up to the amount.
CREATE FUNCTION bank.getpaymentdistribution(_accountid bigint, _servicegroupid bigint, _serviceids bigint[], _scopeid bigint,
  _date date, _amount numeric)
RETURNS TABLE ("serviceId$" bigint, "serviceGroupId$" bigint, "charge$" numeric, "amount$" numeric, "balance$" numeric)
LANGUAGE sql STABLE AS $$
  WITH s AS (
    SELECT s.serviceid, coalesce(d.charge, 0) AS charge, coalesce(d.debt, 0) AS debt
    FROM (SELECT DISTINCT unnest($3) AS serviceid) s
      LEFT JOIN bank.account_debt_structure($1, $2, $5) d ON d.serviceid = s.serviceid AND d.month = date_trunc('month', $5)
    WHERE EXISTS (SELECT 1 FROM public.account_service_periods p WHERE p.accountid = $1 AND p.servicegroupid = $2 AND p.serviceid = s.serviceid)
       OR EXISTS (SELECT 1 FROM bank.account_charges($1, $2) c WHERE c.serviceid = s.serviceid)),
  t AS (SELECT sum(greatest(debt, 0)) AS debt, sum(greatest(charge, 0)) AS charge, count(*) AS n FROM s),
  r AS (
    SELECT s.*, CASE WHEN t.debt > 0 AND $6 <= t.debt THEN round($6 * greatest(s.debt, 0) / t.debt, 2)
                     WHEN t.charge > 0 THEN greatest(s.debt, 0) + round(($6 - t.debt) * greatest(s.charge, 0) / t.charge, 2)
                     ELSE greatest(s.debt, 0) + round(($6 - t.debt) / t.n, 2) END AS share
    FROM s, t),
  -- The cents lost in rounding go to the largest share.
  x AS (SELECT r.*, row_number() OVER (ORDER BY r.share DESC, r.serviceid) AS rn, sum(r.share) OVER () AS total FROM r)
  SELECT x.serviceid, $2, x.charge, x.share + CASE WHEN x.rn = 1 THEN $6 - x.total ELSE 0 END, x.debt FROM x ORDER BY x.serviceid
$$;

-- Booking payments -------------------------------------------------------------------------------------------------

-- The name of an account's current tenant.
CREATE FUNCTION bank.account_fio(p_accountid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT concat_ws(' ', p.surname, nullif(p.name, ''), nullif(p.middlename, ''))
    FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
    WHERE l.accountid = $1 ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1), '')
$$;

-- Adds a payment of an account to a register (open: dated after the last charge date), paid by the current
-- tenant; returns its id. Its transactions follow (bank.addtransaction).
CREATE FUNCTION bank.addtransactiongroup(_transactionregisterid bigint, _accountid bigint, _scopeid bigint, _chargeperiod date,
  _date date, _amount numeric, _date_fact date)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  message text := bank.register_closed_message($1);
  new_id bigint;
BEGIN
  IF message IS NOT NULL THEN
    RAISE EXCEPTION '%', message;
  END IF;
  INSERT INTO bank.transaction_groups (transactionregisterid, accountid, scopeid, chargeperiod, date, date_fact, amount, fio)
  VALUES ($1, $2, $3, date_trunc('month', $4)::date, $5, $7, $6, bank.account_fio($2))
  RETURNING transactiongroupid INTO new_id;
  RETURN new_id;
END
$$;

-- Adds a ledger entry (a group of -1: none); returns its id.
CREATE FUNCTION bank.addtransaction(_transactiontypeid bigint, _accountid bigint, _serviceid bigint, _servicegroupid bigint,
  _transactionregisterid bigint, _transactiongroupid bigint, _scopeid bigint, _date date, _amount numeric)
RETURNS bigint LANGUAGE sql AS $$
  INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, transactiongroupid,
    scopeid, date, amount)
  VALUES ($1, $2, $3, $4, nullif($5, -1), nullif($6, -1), $7, $8, $9)
  RETURNING transactionid
$$;

CREATE FUNCTION bank.addpaymenttransactiontoonlineclosetlink(p_transactiongroupid bigint, p_onlineclosettransactionid bigint)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO bank.online_cabinet_payment_links VALUES ($1, $2)
  ON CONFLICT (transactiongroupid) DO UPDATE SET online_cabinet_transactionid = excluded.online_cabinet_transactionid
$$;

-- Keeps the payer's rating of a payment (an empty one removes it).
CREATE FUNCTION bank.add_quality_survey(_transactiongroupid bigint, _quality_rating text)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM bank.quality_surveys WHERE transactiongroupid = $1;
  INSERT INTO bank.quality_surveys SELECT $1, trim($2) WHERE trim($2) <> '';
$$;

-- Books a payment of court costs (the state duty) by the payer given into a register.
CREATE FUNCTION bank.add_overhead_payment(_accountid bigint, _servicegroupid bigint, _transactionregisterid bigint,
  _payment_date date, _fio text, _amount numeric, _date_fact date)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  group_id bigint := bank.addtransactiongroup($3, $1, 4, $4, $4, $6, $7);
BEGIN
  UPDATE bank.transaction_groups SET fio = coalesce(nullif(trim($5), ''), fio) WHERE transactiongroupid = group_id;
  PERFORM bank.addtransaction(3, $1, 14, $2, $3, group_id, 4, $4, $6);
END
$$;

-- Why a payment may not be deleted (its register is closed, or it was returned: the return goes first), or NULL.
CREATE FUNCTION bank.payment_delete_refusal(p_transactiongroupid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT coalesce(bank.register_closed_message(g.transactionregisterid),
    (SELECT format('Оплата %s возвращена, сначала удалите её возврат', $1) FROM bank.transaction_groups r
     WHERE r.retrieve_transactiongroupid = $1 LIMIT 1))
  FROM bank.transaction_groups g WHERE g.transactiongroupid = $1
$$;

-- Deletes a payment with its transactions; '' when deleted, else why not.
CREATE FUNCTION bank.deletetransactionbytransactiongroupid(p_transactiongroupid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  message text := bank.payment_delete_refusal($1);
  account bigint := (SELECT g.accountid FROM bank.transaction_groups g WHERE g.transactiongroupid = $1);
BEGIN
  IF message IS NOT NULL THEN
    RETURN message;
  END IF;
  DELETE FROM bank.transaction_groups WHERE transactiongroupid = $1;
  PERFORM olap.debitstructurerebuildaccount(account);
  RETURN '';
END
$$;

-- Deletes every payment and transaction of a register; '' when deleted, else why not (as for each payment).
CREATE FUNCTION bank.deletetransactionbytransactionregisterid(_transactionregisterid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  message text := coalesce(bank.register_closed_message($1), (SELECT min(bank.payment_delete_refusal(g.transactiongroupid))
    FROM bank.transaction_groups g WHERE g.transactionregisterid = $1));
  accounts bigint[] := ARRAY(SELECT t.accountid FROM bank.transactions t WHERE t.transactionregisterid = $1
                             UNION SELECT g.accountid FROM bank.transaction_groups g WHERE g.transactionregisterid = $1);
BEGIN
  IF message IS NOT NULL THEN
    RETURN message;
  END IF;
  DELETE FROM bank.transactions WHERE transactionregisterid = $1;
  DELETE FROM bank.transaction_groups WHERE transactionregisterid = $1;
  PERFORM olap.debitstructurerebuildaccount(a) FROM unnest(accounts) a;
  RETURN '';
END
$$;

-- Deletes a ledger entry (a recalculation by hand) of a month not yet closed; '' when deleted, else why not.
CREATE FUNCTION bank.deletetransaction(p_transactionid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  t bank.transactions := (SELECT t FROM bank.transactions t WHERE t.transactionid = $1);
  last_charge date := (SELECT max(h.last_charge_date) FROM public.account_full_numbers n JOIN settings.heat_regions h ON h.sourceid = n.sourceid
                       WHERE n.accountid = t.accountid AND n.servicegroupid = t.servicegroupid);
BEGIN
  IF t.transactionid IS NULL THEN
    RETURN format('Проводка %s не найдена', $1);
  END IF;
  IF t.date <= last_charge THEN
    RETURN format('Проводка от %s относится к закрытому месяцу (последнее начисление %s)', to_char(t.date, 'DD.MM.YYYY'),
      to_char(last_charge, 'DD.MM.YYYY'));
  END IF;
  DELETE FROM bank.transactions WHERE transactionid = $1;
  PERFORM olap.debitstructurerebuildaccount(t.accountid);
  RETURN '';
END
$$;

-- The payment gateway ---------------------------------------------------------------------------------------------

-- The receipts of a register for the payment gateway (its caller gives the register's id): one row per
-- transaction, with the payment's total, its gateway state, the account number it is paid under and the e-mail of
-- the account's tenant.
CREATE FUNCTION bank.get_transaction_by_transactiongroupid(_transactiongroupid bigint)
RETURNS TABLE (transactiongroupid bigint, group_amount numeric, payment_ofd_uuid uuid, payment_ofd_import_result_status text,
  payment_ofd_import_result_message text, fullnumber text, service_name_4ofd text, service_amount_4ofd numeric, serviceid bigint,
  email text)
LANGUAGE sql STABLE AS $$
  SELECT g.transactiongroupid, g.amount, g.payment_ofd_uuid, coalesce(g.payment_ofd_import_result_status, ''),
    coalesce(g.payment_ofd_import_result_message, ''), n.fullnumber,
    CASE WHEN t.scopeid = 2 THEN 'Пеня' WHEN t.scopeid = 4 THEN coalesce(o.ovt_name, 'Судебные расходы') ELSE coalesce(s.name, 'Услуга ' || t.serviceid) END,
    t.amount, t.serviceid,
    (SELECT nullif(p.email, '') FROM public.flat_lodgers l JOIN public.physical_persons p ON p.physicalpersonid = l.physicalpersonid
     WHERE l.accountid = g.accountid ORDER BY l.period_end IS NOT NULL, l.period_start DESC LIMIT 1)
  FROM bank.transaction_groups g JOIN bank.transactions t ON t.transactiongroupid = g.transactiongroupid
    CROSS JOIN LATERAL bank.account_number(g.accountid, t.servicegroupid) n
    LEFT JOIN public.services s ON s.service_id = t.serviceid
    LEFT JOIN jurist.overhead_types o ON o.ovt_id = t.serviceid
  WHERE g.transactionregisterid = $1 AND g.amount > 0 AND t.amount <> 0
  ORDER BY g.transactiongroupid, t.transactionid
$$;

-- Keeps what the gateway answered for a payment of the account number given; '' when kept, else why not.
CREATE FUNCTION bank.save_payment_uuid_4transactiongroupid(_accountfullnumber text, _transactiongroupid bigint, _uuid uuid,
  _status text, _message text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM bank.transaction_groups g JOIN public.account_full_numbers n ON n.accountid = g.accountid
                 WHERE g.transactiongroupid = $2 AND n.fullnumber = $1) THEN
    RETURN format('Оплата %s не найдена по лицевому счёту %s', $2, $1);
  END IF;
  UPDATE bank.transaction_groups SET payment_ofd_uuid = $3, payment_ofd_import_result_status = $4,
    payment_ofd_import_result_message = $5
  WHERE transactiongroupid = $2;
  RETURN '';
END
$$;

-- A suit's payment (070's jurist.suit_payments) may be a payment's transaction; it goes with the transaction.
ALTER TABLE jurist.suit_payments ADD FOREIGN KEY (transaction_id) REFERENCES bank.transactions ON DELETE CASCADE;

-- Books a part of a payment: a group of the account, scope and month in a register, its transactions (the services
-- of the group by their debts for the realization, social payments and write-offs; the penalty; the state duty),
-- linked to the suit given (above 0); returns the group's id.
CREATE FUNCTION bank.book_payment(p_registerid bigint, p_accountid bigint, p_servicegroupid bigint, p_scopeid bigint,
  p_month date, p_date date, p_amount numeric, p_suit_id bigint, p_physicalpersonid bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  group_id bigint := bank.addtransactiongroup(p_registerid, p_accountid, p_scopeid, p_month, p_date, p_amount, p_date);
  services bigint[];
BEGIN
  IF p_scopeid IN (2, 4) THEN
    PERFORM bank.addtransaction(3, p_accountid, CASE p_scopeid WHEN 2 THEN -1 ELSE 14 END, p_servicegroupid, p_registerid, group_id,
      p_scopeid, p_date, p_amount);
  ELSE
    services := ARRAY(SELECT DISTINCT p.serviceid FROM public.account_service_periods p WHERE p.accountid = p_accountid
                        AND p.servicegroupid = p_servicegroupid
                      UNION SELECT c.serviceid FROM bank.account_charges(p_accountid, p_servicegroupid) c);
    PERFORM bank.addtransaction(3, p_accountid, d."serviceId$", p_servicegroupid, p_registerid, group_id, p_scopeid, p_date, d."amount$")
    FROM bank.getpaymentdistribution(p_accountid, p_servicegroupid, services, p_scopeid, p_month, p_amount) d
    WHERE d."amount$" <> 0;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Лицевой счёт % не начисляется ни по одной услуге: оплату не на что распределить', (bank.account_number(p_accountid, p_servicegroupid)).fullnumber;
    END IF;
  END IF;
  IF p_suit_id > 0 THEN
    UPDATE bank.transaction_groups SET suit_id = p_suit_id WHERE transactiongroupid = group_id;
    INSERT INTO jurist.suit_payments (suit_id, payment_date, amount, transaction_id, scope_id, physicalperson_id)
    SELECT p_suit_id, p_date, t.amount, t.transactionid, t.scopeid, nullif(p_physicalpersonid, -1)
    FROM bank.transactions t WHERE t.transactiongroupid = group_id;
  END IF;
  IF p_physicalpersonid > 0 THEN
    UPDATE bank.transaction_groups SET fio = (SELECT concat_ws(' ', p.surname, nullif(p.name, ''), nullif(p.middlename, ''))
      FROM public.physical_persons p WHERE p.physicalpersonid = p_physicalpersonid)
    WHERE transactiongroupid = group_id;
  END IF;
  PERFORM olap.debitstructurerebuildaccount(p_accountid);
  RETURN group_id;
END
$$;

-- What is left to pay of a suit's claim in a scope (1 the debt, 2 the penalty, 4 the duty).
CREATE FUNCTION bank.suit_balance(p_suit_id bigint, p_scopeid bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT CASE $2 WHEN 1 THEN s.suit_debt WHEN 2 THEN s.suit_penalty ELSE s.suit_duty END
    - coalesce((SELECT sum(p.amount) FROM jurist.suit_payments p WHERE p.suit_id = s.suit_id AND p.scope_id = $2), 0)
  FROM jurist.suits s WHERE s.suit_id = $1
$$;

-- Books a payment of a suit's defendant into a register: it pays what is left of the duty, the penalty and the
-- debt of the suit, in that order, as far as each is chosen; what exceeds them goes to the debt (or the last one
-- chosen). Returns the payments made.
CREATE FUNCTION bank.add_payment_with_executory_process(_id bigint, _payment_date date, _suit_id bigint, _physicalpersonid bigint,
  _amount numeric, _use_duty boolean, _use_penalty boolean, _use_debt boolean)
RETURNS SETOF bank.payment_group LANGUAGE plpgsql AS $$
DECLARE
  s jurist.suits := (SELECT s FROM jurist.suits s WHERE s.suit_id = _suit_id);
  n public.account_full_numbers := (SELECT n FROM public.account_full_numbers n WHERE n.fullnumber = s.account_number);
  scopes bigint[] := ARRAY(SELECT x FROM unnest(ARRAY[4, 2, 1], ARRAY[_use_duty, _use_penalty, _use_debt]) u(x, used) WHERE used);
  parts numeric[] := '{}';
  rest numeric := _amount;
  part numeric;
  ids bigint[] := '{}';
  i integer;
BEGIN
  IF s.suit_id IS NULL THEN
    RAISE EXCEPTION 'Иск % не найден', _suit_id;
  END IF;
  IF cardinality(scopes) = 0 THEN
    RAISE EXCEPTION 'Не выбрано, что оплачивается: долг, пеня или госпошлина';
  END IF;
  FOR i IN 1 .. cardinality(scopes) LOOP
    part := least(rest, greatest(bank.suit_balance(_suit_id, scopes[i]), 0));
    parts := parts || part;
    rest := rest - part;
  END LOOP;
  i := coalesce(array_position(scopes, 1::bigint), cardinality(scopes));
  parts[i] := parts[i] + rest;
  FOR i IN 1 .. cardinality(scopes) LOOP
    IF parts[i] > 0 THEN
      ids := ids || bank.book_payment(_id, s.account_id, coalesce(n.servicegroupid, (bank.account_number(s.account_id, -1)).servicegroupid),
        scopes[i], _payment_date, _payment_date, parts[i], _suit_id, _physicalpersonid);
    END IF;
  END LOOP;
  RETURN QUERY SELECT * FROM bank.payment_groups_of(ids);
END
$$;

-- The energy supplier's discount for an advance (a register of way 65, "Скидка от энергопоставщика"): forms the
-- register's payments anew from the heat region's (by its code) open account numbers that paid in advance on the
-- register's date, those discounted in another register of its way in that month aside. An advance is what the bills
-- count as an overpayment: the balance of the services (700's reports.period_balances, the penalty aside) below zero,
-- where the bill has nothing to pay. The discount is the region's setting DiscountForAdvancePercent (per cent, in force
-- on the date) of the advance, rounded to kopecks, paid for the register's month and split over the services as any
-- payment (bank.book_payment). '' when booked, else why not.
CREATE FUNCTION registers.add_paymentregister_recommend2pay(_regioncode text, _date date, _transactionregisterid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  region settings.heat_regions := (SELECT h FROM settings.heat_regions h WHERE h.regioncode = _regioncode);
  percent numeric := replace(settings.setting_value('DiscountForAdvancePercent', region.sourceid, _date), ',', '.')::numeric;
  message text;
  a record;
  booked boolean := false;
BEGIN
  IF percent IS NULL THEN
    RETURN format('Не задан процент скидки за аванс (настройка DiscountForAdvancePercent) теплорайона «%s» на %s',
      coalesce(region.heatregion_name, _regioncode), to_char(_date, 'DD.MM.YYYY'));
  END IF;
  message := bank.deletetransactionbytransactionregisterid(_transactionregisterid);
  IF message <> '' THEN
    RETURN message;
  END IF;
  FOR a IN
    SELECT b.accountid, b.servicegroupid, round(-sum(b.closing) * percent / 100, 2) AS discount
    FROM reports.period_balances(ARRAY(SELECT n.fullnumber FROM reports.report_accounts(NULL, NULL, NULL, region.sourceid, NULL, -1, -1,
      'Открытые лс', -1, _date) n), '1900-01-01', _date, NULL, false) b
    WHERE b.serviceid <> -1 AND NOT EXISTS (SELECT 1 FROM bank.transaction_groups g
      JOIN registers.payment_registers p ON p.transactionregisterid = g.transactionregisterid
      WHERE g.accountid = b.accountid AND g.transactionregisterid <> _transactionregisterid AND date_trunc('month', g.date) = date_trunc('month', _date)
        AND p.paymentwayid = (SELECT r.paymentwayid FROM registers.payment_registers r WHERE r.transactionregisterid = _transactionregisterid))
    GROUP BY b.fullnumber, b.accountid, b.servicegroupid
    HAVING round(-sum(b.closing) * percent / 100, 2) > 0
    ORDER BY b.fullnumber
  LOOP
    PERFORM bank.book_payment(_transactionregisterid, a.accountid, a.servicegroupid, 1, _date, _date, a.discount, -1, -1);
    booked := true;
  END LOOP;
  IF NOT booked THEN
    RETURN format('Нет лицевых счетов теплорайона «%s», оплативших аванс на %s и ещё не получивших скидку в этом месяце',
      coalesce(region.heatregion_name, _regioncode), to_char(_date, 'DD.MM.YYYY'));
  END IF;
  RETURN '';
END
$$;

-- Journal and returns -----------------------------------------------------------------------------------------------

-- An account's ledger entries as TransactionJournal reads them: the charges and recalculations of 400 and the
-- entries booked here, with their registers.
CREATE VIEW bank.journal_rows AS
  SELECT c.transactionid AS transaction_id, c.accountid AS account_id, c.servicegroupid AS service_group_id, c.date AS transaction_date,
    c.amount::numeric AS amount, c.serviceid AS service_id, c.scopeid AS scope_id, c.transactiontypeid AS transaction_type_id,
    c.transactionregisterid AS transaction_register_id, NULL::bigint AS transaction_group_id, c.target_month,
    c.period_start_date, c.period_end_date, c.version, NULL::bigint AS payment_way_id, NULL::text AS payment_way_name,
    coalesce(c.people_number::numeric, c.square) AS square_peoples_count, c.quota_name, c.quota_quantity::numeric AS quota_quantity,
    c.service_quantity::numeric AS service_quantity, c.rate::numeric AS rate_quantity, NULL::bigint AS retieve_transactiongroup_id,
    NULL::numeric AS transaction_group_amount, NULL::date AS date_fact, 'c' AS origin
  FROM calculations.charges c
  UNION ALL
  SELECT t.transactionid, t.accountid, t.servicegroupid, t.date, t.amount, t.serviceid, t.scopeid, t.transactiontypeid,
    t.transactionregisterid, t.transactiongroupid, coalesce(g.chargeperiod, date_trunc('month', t.date)::date),
    coalesce(g.chargeperiod, date_trunc('month', t.date)::date), (coalesce(g.chargeperiod, date_trunc('month', t.date)) + interval '1 month - 1 day')::date,
    t.version, p.paymentwayid, w.name, NULL, NULL, NULL, NULL, NULL,
    coalesce((SELECT r.transactiongroupid FROM bank.transaction_groups r WHERE r.retrieve_transactiongroupid = g.transactiongroupid LIMIT 1),
      g.retrieve_transactiongroupid),
    g.amount, g.date_fact, 'b'
  FROM bank.transactions t LEFT JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
    LEFT JOIN registers.payment_registers p ON p.transactionregisterid = t.transactionregisterid
    LEFT JOIN registers.payment_ways w ON w.paymentwayid = p.paymentwayid;

-- An account's journal of a group: the types and scopes given (all for NULL, none for {-1}), a service (-1 all),
-- a month (all when not given), one row per entry or, grouped ("по дате", "по области" the type, "по виду" the
-- scope, "по услугам", "по номеру реестра"), their totals.
CREATE FUNCTION bank.transactions_journal_get(_accountid bigint, _servicegroupid bigint, p_transaction_types bigint[],
  p_scopes bigint[], _serviceid bigint, _group_type text, _month date DEFAULT NULL)
RETURNS TABLE (transaction_id bigint, account_id bigint, service_group_id bigint, sourceid bigint, mask text, fullnumber text,
  fullnumberformatted text, transaction_date date, amount numeric, service_id bigint, scope_id bigint, transaction_type_id bigint,
  transaction_register_id bigint, transaction_register_number integer, transaction_register_date date, transaction_register_note text,
  transactionregistertypeid bigint, transaction_group_id bigint, target_month date, period_start_date date, period_end_date date,
  version timestamp, payment_way_id bigint, payment_way_name text, square_peoples_count numeric, quota_name text,
  quota_quantity numeric, service_quantity numeric, rate_quantity numeric, retieve_transactiongroup_id bigint,
  transaction_group_amount numeric, date_fact date)
LANGUAGE sql STABLE AS $$
  WITH j AS (
    SELECT j.*, r.number, r.date AS register_date, r.note, r.transactionregistertypeid
    FROM bank.journal_rows j LEFT JOIN registers.transaction_registers r ON r.transactionregisterid = j.transaction_register_id
    WHERE j.account_id = $1 AND j.service_group_id = $2
      AND ($3 IS NULL OR j.transaction_type_id = ANY ($3)) AND ($4 IS NULL OR j.scope_id = ANY ($4))
      AND ($5 = -1 OR j.service_id = $5) AND ($7 IS NULL OR date_trunc('month', j.transaction_date) = date_trunc('month', $7))),
  k AS (SELECT j.*, CASE $6 WHEN 'по дате' THEN j.transaction_date::text WHEN 'по области' THEN j.transaction_type_id::text
                      WHEN 'по виду' THEN j.scope_id::text WHEN 'по услугам' THEN j.service_id::text
                      WHEN 'по номеру реестра' THEN j.transaction_register_id::text ELSE j.origin || j.transaction_id END AS key
        FROM j)
  SELECT CASE WHEN count(*) = 1 THEN min(k.transaction_id) ELSE -1 END, $1, $2, n.sourceid, n.mask, n.fullnumber, n.fullnumberformatted,
    min(k.transaction_date), sum(k.amount),
    CASE WHEN count(DISTINCT k.service_id) = 1 THEN min(k.service_id) ELSE -1 END,
    CASE WHEN count(DISTINCT k.scope_id) = 1 THEN min(k.scope_id) ELSE -1 END,
    CASE WHEN count(DISTINCT k.transaction_type_id) = 1 THEN min(k.transaction_type_id) ELSE -1 END,
    CASE WHEN count(DISTINCT k.transaction_register_id) = 1 THEN min(k.transaction_register_id) ELSE -1 END,
    min(k.number), min(k.register_date), coalesce(min(k.note), ''), min(k.transactionregistertypeid),
    CASE WHEN count(DISTINCT k.transaction_group_id) = 1 THEN min(k.transaction_group_id) END,
    min(k.target_month), min(k.period_start_date), max(k.period_end_date), max(k.version),
    min(k.payment_way_id), min(k.payment_way_name), CASE WHEN count(*) = 1 THEN min(k.square_peoples_count) END, min(k.quota_name),
    CASE WHEN count(*) = 1 THEN min(k.quota_quantity) END, CASE WHEN count(*) = 1 THEN min(k.service_quantity) END,
    CASE WHEN count(*) = 1 THEN min(k.rate_quantity) END, CASE WHEN count(*) = 1 THEN min(k.retieve_transactiongroup_id) END,
    CASE WHEN count(DISTINCT k.transaction_group_id) = 1 THEN min(k.transaction_group_amount) END, min(k.date_fact)
  FROM k CROSS JOIN LATERAL (SELECT * FROM bank.account_number($1, $2)) n
  GROUP BY k.key, n.sourceid, n.mask, n.fullnumber, n.fullnumberformatted
  ORDER BY min(k.transaction_date), min(k.transaction_type_id), min(k.transaction_id)
$$;

-- The transactions of a payment as Transaction reads them.
CREATE FUNCTION bank.transactions_by_group_get(_transactiongroupid bigint)
RETURNS TABLE (transaction_id bigint, account_id bigint, service_group_id bigint, sourceid bigint, mask text, fullnumber text,
  fullnumberformatted text, transaction_date date, amount numeric, service_id bigint, scope_id bigint, transaction_type_id bigint,
  transaction_register_id bigint, transaction_group_id bigint, version timestamp)
LANGUAGE sql STABLE AS $$
  SELECT t.transactionid, t.accountid, t.servicegroupid, n.sourceid, n.mask, n.fullnumber, n.fullnumberformatted, t.date, t.amount,
    t.serviceid, t.scopeid, t.transactiontypeid, t.transactionregisterid, t.transactiongroupid, t.version
  FROM bank.transactions t CROSS JOIN LATERAL bank.account_number(t.accountid, t.servicegroupid) n
  WHERE t.transactiongroupid = $1
  ORDER BY t.transactionid
$$;

-- The months of the account's debt that a payment paid, the oldest first: the part of it that went to each month
-- and the month's debt before it (what exceeds the debts is an advance for its month).
CREATE FUNCTION bank.transactions_debt_influences_get(_transactiongroupid bigint)
RETURNS TABLE (target_month date, amount numeric, debt numeric) LANGUAGE sql STABLE AS $$
  WITH g AS (SELECT g.*, (SELECT min(t.servicegroupid) FROM bank.transactions t WHERE t.transactiongroupid = g.transactiongroupid) AS servicegroupid,
               ARRAY(SELECT t.serviceid FROM bank.transactions t WHERE t.transactiongroupid = g.transactiongroupid) AS services
             FROM bank.transaction_groups g WHERE g.transactiongroupid = $1 AND g.scopeid IN (1, 3, 5, 6)),
  c AS (SELECT c.month, sum(c.amount) AS charge FROM g, bank.account_charges(g.accountid, g.servicegroupid) c
        WHERE c.serviceid = ANY (g.services) GROUP BY c.month),
  paid AS (SELECT coalesce(sum(t.amount), 0) AS amount FROM g JOIN bank.transactions t ON t.accountid = g.accountid
           AND t.servicegroupid = g.servicegroupid AND t.serviceid = ANY (g.services) AND t.transactiontypeid = 3 AND t.scopeid IN (1, 3, 6)
           AND t.transactiongroupid < g.transactiongroupid),
  m AS (SELECT c.month, c.charge, sum(c.charge) OVER (ORDER BY c.month) AS upto FROM c),
  open AS (SELECT m.month, m.charge - (least(m.upto, paid.amount) - least(m.upto - m.charge, paid.amount)) AS debt FROM m, paid),
  o AS (SELECT open.*, sum(open.debt) OVER (ORDER BY open.month) AS upto FROM open WHERE open.debt > 0)
  SELECT o.month, least(o.debt, g.amount - (o.upto - o.debt)), o.debt FROM o, g WHERE g.amount > o.upto - o.debt
  UNION ALL
  SELECT g.chargeperiod, g.amount - coalesce((SELECT sum(o.debt) FROM o), 0), 0 FROM g
  WHERE g.amount > coalesce((SELECT sum(o.debt) FROM o), 0)
  ORDER BY 1
$$;

-- The suits a payment was counted against, with what of it each got and what is left of each.
CREATE FUNCTION bank.transactions_suit_influences_get(_transactiongroupid bigint)
RETURNS TABLE (suit_id bigint, suit_is_old boolean, amount numeric, writ_number text, suit_date_decision date, suit_period_start date,
  suit_period_end date, suit_sum numeric, suit_balance numeric, suit_debt_balance numeric, suit_duty_balance numeric,
  suit_penalty_balance numeric, suit_type text, suit_state text, suit_address_str text)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, false, sum(p.amount), s.suit_number, NULL::date, NULL::date, NULL::date, s.suit_debt + s.suit_penalty + s.suit_duty,
    jurist.suit_current_debt(s.suit_id), bank.suit_balance(s.suit_id, 1), bank.suit_balance(s.suit_id, 4), bank.suit_balance(s.suit_id, 2),
    'Исковое заявление', 'В работе', s.address
  FROM jurist.suit_payments p JOIN bank.transactions t ON t.transactionid = p.transaction_id
    JOIN jurist.suits s ON s.suit_id = p.suit_id
  WHERE t.transactiongroupid = $1
  GROUP BY s.suit_id
  ORDER BY s.suit_id
$$;

-- A date given as the caller's culture writes it (dd.mm.yyyy, mm/dd/yyyy or yyyy-mm-dd).
CREATE FUNCTION bank.parse_date(p_text text)
RETURNS date LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN trim($1) ~ '^\d{1,2}\.\d{1,2}\.\d{4}' THEN to_date(trim($1), 'DD.MM.YYYY')
              WHEN trim($1) ~ '^\d{1,2}/\d{1,2}/\d{4}' THEN to_date(trim($1), 'MM/DD/YYYY')
              ELSE trim($1)::date END
$$;

-- Returns a payment (mode 0), moves it to another account (1) or books it anew on its account (2): a register of
-- its payment way dated today (or the day after the last charge date) takes it back by a payment of the opposite
-- amount, and for modes 1 and 2 books the parts given ("payment_scope_id = …~ payment_month = …~ payment_amount = …~
-- payment_suit_id = …"). True when done.
CREATE FUNCTION bank.transaction_group_return(_transactiongroupid bigint, _mode integer, p_new_items text[], _note text, _recipient bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  g bank.transaction_groups := (SELECT g FROM bank.transaction_groups g WHERE g.transactiongroupid = _transactiongroupid);
  sg bigint := (SELECT min(t.servicegroupid) FROM bank.transactions t WHERE t.transactiongroupid = _transactiongroupid);
  account bigint := CASE _mode WHEN 1 THEN _recipient ELSE g.accountid END;
  reg_date date := greatest(current_date, (SELECT max(h.last_charge_date) + 1 FROM settings.heat_regions h
    WHERE h.sourceid IN (SELECT n.sourceid FROM public.account_full_numbers n WHERE n.accountid IN (g.accountid, account))));
  reg_id bigint;
  back_id bigint;
  item text;
BEGIN
  IF g.transactiongroupid IS NULL THEN
    RAISE EXCEPTION 'Оплата % не найдена', _transactiongroupid;
  END IF;
  IF g.retrieve_transactiongroupid IS NOT NULL OR EXISTS (SELECT 1 FROM bank.transaction_groups r WHERE r.retrieve_transactiongroupid = g.transactiongroupid) THEN
    RAISE EXCEPTION 'Оплата % уже возвращена или сама является возвратом', _transactiongroupid;
  END IF;
  reg_id := registers.addpaymentregister(reg_date, 'Возврат оплаты: ' || coalesce(_note, ''),
    (SELECT p.paymentwayid FROM registers.payment_registers p WHERE p.transactionregisterid = g.transactionregisterid), -1, 0, -1, 1)::bigint;
  INSERT INTO bank.transaction_groups (transactionregisterid, accountid, scopeid, chargeperiod, date, date_fact, amount, fio, suit_id,
    retrieve_transactiongroupid)
  VALUES (reg_id, g.accountid, g.scopeid, g.chargeperiod, reg_date, reg_date, -g.amount, g.fio, g.suit_id, g.transactiongroupid)
  RETURNING transactiongroupid INTO back_id;
  WITH back AS (
    INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, transactiongroupid, scopeid, date, amount)
    SELECT t.transactiontypeid, t.accountid, t.serviceid, t.servicegroupid, reg_id, back_id, t.scopeid, reg_date, -t.amount
    FROM bank.transactions t WHERE t.transactiongroupid = g.transactiongroupid ORDER BY t.transactionid
    RETURNING transactionid, serviceid, scopeid, amount)
  INSERT INTO jurist.suit_payments (suit_id, payment_date, amount, transaction_id, scope_id, physicalperson_id)
  SELECT p.suit_id, reg_date, -p.amount, b.transactionid, p.scope_id, p.physicalperson_id
  FROM back b JOIN bank.transactions t ON t.transactiongroupid = g.transactiongroupid AND t.serviceid = b.serviceid AND t.scopeid = b.scopeid
    JOIN jurist.suit_payments p ON p.transaction_id = t.transactionid;
  IF _mode IN (1, 2) THEN
    FOREACH item IN ARRAY p_new_items LOOP
      PERFORM bank.book_payment(reg_id, account, coalesce((bank.account_number(account, sg)).servicegroupid, (bank.account_number(account, -1)).servicegroupid),
        substring(item FROM 'payment_scope_id = ([^~]*)')::bigint, bank.parse_date(substring(item FROM 'payment_month = ([^~]*)')), reg_date,
        replace(replace(trim(substring(item FROM 'payment_amount = ([^~]*)')), ' ', ''), ',', '.')::numeric,
        coalesce(nullif(trim(substring(item FROM 'payment_suit_id = ([^~]*)')), ''), '-1')::bigint, -1);
    END LOOP;
  END IF;
  PERFORM olap.debitstructurerebuildaccount(g.accountid);
  RETURN true;
END
$$;

-- Bank exports --------------------------------------------------------------------------------------------------

-- The banks the accounts and their debts are exported to (BankObject: the short name tells the file's format).
CREATE TABLE bank.banks (
  bank_bic text PRIMARY KEY,
  bank_name text NOT NULL,
  bank_shorname text NOT NULL,
  corr_account text NOT NULL DEFAULT '',
  tax_number text NOT NULL DEFAULT '',
  tax_reason_code text NOT NULL DEFAULT '',
  legal_address text NOT NULL DEFAULT '',
  physical_address text NOT NULL DEFAULT '',
  post_address text NOT NULL DEFAULT ''
);

-- The bank account a service group is paid to at a bank.
CREATE TABLE bank.servicegroup_bank_requisites (
  servicegroup_bank_requisites_id bigserial PRIMARY KEY,
  servicegroupid bigint NOT NULL REFERENCES settings.service_groups,
  bank_bic text NOT NULL REFERENCES bank.banks,
  tax_reason_code text NOT NULL DEFAULT '',
  account_number text NOT NULL DEFAULT ''
);

CREATE FUNCTION bank.get_bankobject()
RETURNS SETOF bank.banks LANGUAGE sql STABLE AS $$ SELECT * FROM bank.banks ORDER BY bank_shorname $$;

-- The service groups paid to a bank, of a heat region (of every region for -1).
CREATE FUNCTION bank.get_servicegroup_bank_requisites(_bank_bic text, _sourceid bigint)
RETURNS SETOF bank.servicegroup_bank_requisites LANGUAGE sql STABLE AS $$
  SELECT r.* FROM bank.servicegroup_bank_requisites r JOIN settings.service_groups g ON g.servicegroupid = r.servicegroupid
  WHERE r.bank_bic = trim($1) AND ($2 = -1 OR g.sourceid = $2)
  ORDER BY g.sourceid, r.servicegroupid
$$;

-- An account's address without the company and the region ("г. Энск, ул. Ленина, д. 5, кв. 12").
CREATE FUNCTION bank.account_address(p_accountid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT array_to_string((string_to_array(a.addressobjectid, ','))[3:], ', ') FROM public.accounts a WHERE a.accountid = $1
$$;

-- The open accounts of a requisite's service group with what they owe per service at the start of a month: the debt
-- at the end of the month before (without that month's charge unless asked), heating left out when the suppliers
-- bill it.
CREATE FUNCTION bank.export_debts(p_requisiteid bigint, p_month date, p_with_last_charge boolean, p_without_heating boolean)
RETURNS TABLE (accountid bigint, fullnumber text, importednumber text, gkh_number text, fio text, address text,
  serviceid bigint, sbcode text, service_name text, debt numeric)
LANGUAGE sql STABLE AS $$
  SELECT a.accountid, n.fullnumber, a.importednumber, coalesce(a.gkh_unified_account_number, ''), bank.account_fio(a.accountid),
    bank.account_address(a.accountid), d.serviceid, coalesce(nullif(s.sbcode, ''), d.serviceid::text), coalesce(s.name, ''),
    d.debt - CASE WHEN $3 THEN 0 ELSE d.charge END
  FROM bank.servicegroup_bank_requisites r JOIN public.account_full_numbers n ON n.servicegroupid = r.servicegroupid
    JOIN public.accounts a ON a.accountid = n.accountid AND a.closed IS NULL
    JOIN bank.account_debt_structure(a.accountid, n.servicegroupid, (date_trunc('month', $2) - interval '1 month')::date) d
      ON d.month = date_trunc('month', $2) - interval '1 month'
    LEFT JOIN public.services s ON s.service_id = d.serviceid
  WHERE r.servicegroup_bank_requisites_id = $1 AND NOT ($4 AND d.serviceid = 1)
$$;

-- Primbank: account (or its imported number); name; address; month; sum due.
CREATE FUNCTION bank.get_primbank_export(_id bigint, _periodstart date, _addimportednumber boolean)
RETURNS TABLE (account text, fio text, address text, period text, amount text) LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN $3 AND e.importednumber <> '' THEN e.importednumber ELSE e.fullnumber END, e.fio, e.address,
    to_char($2, 'MM.YYYY'), to_char(greatest(sum(e.debt), 0), 'FM9999999990.00')
  FROM bank.export_debts($1, $2, true, false) e
  GROUP BY e.accountid, e.fullnumber, e.importednumber, e.fio, e.address ORDER BY e.fullnumber
$$;

-- Sberbank (2013): account (or its imported number); name; address; month (MMYYYY); sum due.
CREATE FUNCTION bank.get_sberbank_export_201301(_id bigint, _periodstart date, _isincludelastcharge boolean, _addimportednumber boolean)
RETURNS TABLE (account text, fio text, address text, period text, amount text) LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN $4 AND e.importednumber <> '' THEN e.importednumber ELSE e.fullnumber END, e.fio, e.address,
    to_char($2, 'MMYYYY'), to_char(greatest(sum(e.debt), 0), 'FM9999999990.00')
  FROM bank.export_debts($1, $2, $3, false) e
  GROUP BY e.accountid, e.fullnumber, e.importednumber, e.fio, e.address ORDER BY e.fullnumber
$$;

-- ООО "РЦ": a line per account and service: account; name; address; month; service's code; service; sum due.
CREATE FUNCTION bank.get_export_charge_2ooorc(_id bigint, _periodstart date, _isincludelastcharge boolean, _is_heating_by_suppliers boolean)
RETURNS TABLE (account text, fio text, address text, period text, code text, service text, amount text) LANGUAGE sql STABLE AS $$
  SELECT e.fullnumber, e.fio, e.address, to_char($2, 'MMYYYY'), e.sbcode, e.service_name, to_char(greatest(e.debt, 0), 'FM9999999990.00')
  FROM bank.export_debts($1, $2, $3, $4) e ORDER BY e.fullnumber, e.serviceid
$$;

-- Sberbank (2018): account; name; address; month; sum due; the services as "code:name:sum" joined by "|".
CREATE FUNCTION bank.get_sberbank_export_201802(_id bigint, _month date, _isincludelastcharge boolean, _is_heating_by_suppliers boolean)
RETURNS TABLE (account text, fio text, address text, period text, amount text, services text) LANGUAGE sql STABLE AS $$
  SELECT e.fullnumber, e.fio, e.address, to_char($2, 'MMYYYY'), to_char(greatest(sum(e.debt), 0), 'FM9999999990.00'),
    string_agg(e.sbcode || ':' || e.service_name || ':' || to_char(greatest(e.debt, 0), 'FM9999999990.00'), '|' ORDER BY e.serviceid)
  FROM bank.export_debts($1, $2, $3, $4) e
  GROUP BY e.accountid, e.fullnumber, e.fio, e.address ORDER BY e.fullnumber
$$;

-- Sberbank with the unified account number (2020): that number first, then as in 2018.
CREATE FUNCTION bank.get_sberbank_export_202011(_id bigint, _month date, _isincludelastcharge boolean, _is_heating_by_suppliers boolean)
RETURNS TABLE (gkh_number text, account text, fio text, address text, period text, amount text, services text) LANGUAGE sql STABLE AS $$
  SELECT e.gkh_number, e.fullnumber, e.fio, e.address, to_char($2, 'MMYYYY'), to_char(greatest(sum(e.debt), 0), 'FM9999999990.00'),
    string_agg(e.sbcode || ':' || e.service_name || ':' || to_char(greatest(e.debt, 0), 'FM9999999990.00'), '|' ORDER BY e.serviceid)
  FROM bank.export_debts($1, $2, $3, $4) e
  GROUP BY e.accountid, e.gkh_number, e.fullnumber, e.fio, e.address ORDER BY e.fullnumber
$$;

-- VTB: account; name; address; month (MM.YYYY); sum due.
CREATE FUNCTION bank.get_vtb_export_202010(_id bigint, _month date, _isincludelastcharge boolean)
RETURNS TABLE (account text, fio text, address text, period text, amount text) LANGUAGE sql STABLE AS $$
  SELECT e.fullnumber, e.fio, e.address, to_char($2, 'MM.YYYY'), to_char(greatest(sum(e.debt), 0), 'FM9999999990.00')
  FROM bank.export_debts($1, $2, $3, false) e
  GROUP BY e.accountid, e.fullnumber, e.fio, e.address ORDER BY e.fullnumber
$$;

-- The flat counters in use of a requisite's accounts with their last readings: account; name; address; counter's
-- number; service's code; service; last reading; its date; a header line first when asked.
CREATE FUNCTION bank.counters_export(p_requisiteid bigint, p_headers boolean)
RETURNS TABLE (account text, fio text, address text, counter text, code text, service text, value text, date text)
LANGUAGE sql STABLE AS $$
  SELECT 'Лицевой счёт', 'ФИО', 'Адрес', 'Номер счётчика', 'Код услуги', 'Услуга', 'Показание', 'Дата показания' WHERE $2
  UNION ALL
  (SELECT n.fullnumber, bank.account_fio(a.accountid), bank.account_address(a.accountid), c.number,
     coalesce(nullif(s.sbcode, ''), s.service_id::text), s.name, coalesce(rtrim(rtrim(r.value::text, '0'), '.'), ''),
     coalesce(to_char(r.date, 'DD.MM.YYYY'), '')
   FROM bank.servicegroup_bank_requisites q JOIN public.account_full_numbers n ON n.servicegroupid = q.servicegroupid
     JOIN public.accounts a ON a.accountid = n.accountid AND a.closed IS NULL
     JOIN public.counters c ON c.accountid = a.accountid AND current_date BETWEEN c.periodstartdate AND c.periodenddate
     JOIN public.services s ON s.service_id = c.serviceid
     LEFT JOIN LATERAL (SELECT r.value, r.date FROM public.counter_registrations r WHERE r.counterid = c.counterid
                        ORDER BY r.date DESC, r.counterregistrationid DESC LIMIT 1) r ON true
   WHERE q.servicegroup_bank_requisites_id = $1
   ORDER BY n.fullnumber, c.serviceid, c.number)
$$;

CREATE FUNCTION bank.get_sberbank_ipu_export_202001(_id bigint)
RETURNS TABLE (account text, fio text, address text, counter text, code text, service text, value text, date text)
LANGUAGE sql STABLE AS $$ SELECT * FROM bank.counters_export($1, false) $$;

CREATE FUNCTION bank.get_sberbank_ipu_export_202005(_id bigint, _use_headers boolean)
RETURNS TABLE (account text, fio text, address text, counter text, code text, service text, value text, date text)
LANGUAGE sql STABLE AS $$ SELECT * FROM bank.counters_export($1, $2) $$;

-- The capital repair fund: the open accounts with their total square; a header line first when asked.
CREATE FUNCTION bank.get_capital_repair_fund_export(_use_headers boolean)
RETURNS TABLE (account text, fio text, address text, square text) LANGUAGE sql STABLE AS $$
  SELECT 'Лицевой счёт', 'ФИО', 'Адрес', 'Общая площадь' WHERE $1
  UNION ALL
  (SELECT n.fullnumber, bank.account_fio(a.accountid), bank.account_address(a.accountid),
     coalesce((SELECT p.square::text FROM public.account_periods p WHERE p.accountid = a.accountid
               AND current_date BETWEEN p.periodstartdate AND p.periodenddate ORDER BY p.periodstartdate DESC LIMIT 1), '')
   FROM public.accounts a JOIN public.account_full_numbers n ON n.accountid = a.accountid
   WHERE a.closed IS NULL ORDER BY n.fullnumber)
$$;

-- Recalculations booked by hand ------------------------------------------------------------------------------------

-- The realization debt of an account's service (-1 every service) over a period's months, and what a scope holds
-- of it by the recalculations booked here (the debt moved off the balance, written off as credit …).
CREATE FUNCTION bank.period_debt(p_accountid bigint, p_servicegroupid bigint, p_serviceid bigint, p_start date, p_end date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(d.charge - d.payment), 0) FROM bank.account_debt_structure($1, $2, $5) d
  WHERE ($3 = -1 OR d.serviceid = $3) AND d.month BETWEEN date_trunc('month', $4) AND $5
$$;

CREATE FUNCTION bank.scope_balance(p_accountid bigint, p_servicegroupid bigint, p_serviceid bigint, p_scopeid bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(t.amount), 0) FROM bank.transactions t
  WHERE t.accountid = $1 AND t.servicegroupid = $2 AND ($3 = -1 OR t.serviceid = $3) AND t.scopeid = $4 AND t.transactiontypeid = 2
$$;

-- Whether the debt of an account's service over a period may be moved off the balance: '' when it covers the
-- amount, else why not.
CREATE FUNCTION bank.offbalance_writeoff_recalc_possible(_accountid bigint, _servicegroupid bigint, _serviceid bigint,
  _periodstart date, _periodend date, _amount numeric)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN abs($6) <= d THEN '' ELSE format('Долг за период с %s по %s (%s) меньше суммы списания %s',
    to_char($4, 'DD.MM.YYYY'), to_char($5, 'DD.MM.YYYY'), d, abs($6)) END
  FROM bank.period_debt($1, $2, $3, $4, $5) d
$$;

-- Whether an amount may come back to the balance from a scope (off-balance, credit write-off): '' when the
-- scope holds it, else why not.
CREATE FUNCTION bank.offbalance_return_possible(_accountid bigint, _servicegroupid bigint, _serviceid bigint, _month date,
  _amount numeric, _scopeid bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN abs($5) <= b THEN '' ELSE format('На счёте «%s» по услуге %s %s, вернуть %s нельзя',
    (SELECT s.name FROM bank.scopes s WHERE s.scopeid = $6), $3, b, abs($5)) END
  FROM bank.scope_balance($1, $2, $3, $6) b
$$;

-- Brings a debt back from off the balance (a positive amount): the realization gets it, the off-balance scope gives
-- it; '' when booked, else why not.
CREATE FUNCTION bank.add_transaction_for_ob_recalculation(_transactiontypeid bigint, _accountid bigint, _serviceid bigint,
  _servicegroupid bigint, _transactionregisterid bigint, _scopeid bigint, _date date, _amount numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  message text := bank.offbalance_return_possible($2, $4, $3, $7, $8, 5);
BEGIN
  IF message <> '' THEN
    RETURN message;
  END IF;
  PERFORM bank.addtransaction($1, $2, $3, $4, $5, -1, 1, $7, $8);
  PERFORM bank.addtransaction($1, $2, $3, $4, $5, -1, 5, $7, -$8);
  RETURN '';
END
$$;

-- Moves a debt off the balance (a negative amount): the realization gives it, the off-balance scope gets it; '' when
-- booked, else why not.
CREATE FUNCTION bank.add_transaction_for_ob_return_recalculation(_transactiontypeid bigint, _accountid bigint, _serviceid bigint,
  _servicegroupid bigint, _transactionregisterid bigint, _scopeid bigint, _date date, _amount numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  message text := bank.offbalance_writeoff_recalc_possible($2, $4, $3, bank.start_of_debts($2, $4), $7, $8);
BEGIN
  IF message <> '' THEN
    RETURN message;
  END IF;
  PERFORM bank.addtransaction($1, $2, $3, $4, $5, -1, 1, $7, $8);
  PERFORM bank.addtransaction($1, $2, $3, $4, $5, -1, 5, $7, -$8);
  RETURN '';
END
$$;

CREATE FUNCTION bank.start_of_debts(p_accountid bigint, p_servicegroupid bigint)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT coalesce(min(c.month), current_date) FROM bank.account_charges($1, $2) c
$$;

-- The charges and recalculations of an account's services (all for an empty list) over a period, with each month's
-- total.
CREATE FUNCTION bank.get_charge_with_recalculation(_accountid bigint, _servicegroupid bigint, _serviceids bigint[],
  _periodstart date, _periodend date)
RETURNS TABLE (service_name text, target_month date, transactiontype_name text, period_start_date date, period_end_date date,
  amount numeric, sum_month numeric, transaction_date date, transactionid bigint, quota_name text, square numeric, peoplenumber integer,
  quota_quantity numeric, service_quantity numeric, rate_quantity numeric, transactionregisterid bigint,
  transaction_register_number integer, transaction_register_note text)
LANGUAGE sql STABLE AS $$
  SELECT s.name, j.target_month, y.name, j.period_start_date, j.period_end_date, j.amount,
    sum(j.amount) OVER (PARTITION BY date_trunc('month', j.transaction_date)), j.transaction_date, j.transaction_id, j.quota_name,
    c.square::numeric, c.people_number, j.quota_quantity, j.service_quantity, j.rate_quantity, j.transaction_register_id, r.number, r.note
  FROM bank.journal_rows j JOIN bank.transaction_types y ON y.id = j.transaction_type_id
    LEFT JOIN public.services s ON s.service_id = j.service_id
    LEFT JOIN calculations.charges c ON j.origin = 'c' AND c.transactionid = j.transaction_id
    LEFT JOIN registers.transaction_registers r ON r.transactionregisterid = j.transaction_register_id
  WHERE j.account_id = $1 AND j.service_group_id = $2 AND j.transaction_type_id IN (1, 2) AND j.scope_id = 1
    AND (cardinality($3) IS NOT DISTINCT FROM 0 OR $3 IS NULL OR j.service_id = ANY ($3))
    AND j.transaction_date BETWEEN date_trunc('month', $4) AND $5
  ORDER BY j.transaction_date, s.name, j.target_month
$$;

-- Exchanges' references: 1C, subsidies, social payments -----------------------------------------------------------

-- 1C's nomenclature items and what they stand for here (a service, a quota type, flats of houses of many flats
-- only: 1, others: 0, all: -1), from the nomenclature file they came with.
CREATE TABLE bank.service1c (
  service1c_id bigserial PRIMARY KEY,
  service1c_name text NOT NULL,
  service1c_code text NOT NULL DEFAULT '',
  service1c_unit text NOT NULL DEFAULT '',
  service1c_vat text NOT NULL DEFAULT '',
  service1c_group text NOT NULL DEFAULT '',
  serviceid bigint,
  quotatypeid bigint,
  multiflat_filter integer NOT NULL DEFAULT -1,
  filename text NOT NULL DEFAULT ''
);

-- 1C's organizations, subdivisions, partners and contracts and the company objects (boiler houses) they stand for.
CREATE TABLE bank.companyobject1c (
  companyobject1c_id bigserial PRIMARY KEY,
  companyobjectid_list text[] NOT NULL DEFAULT '{}',
  companyobjecttypeid bigint NOT NULL DEFAULT 4,
  organization_name text NOT NULL DEFAULT '', organization_code text NOT NULL DEFAULT '',
  subdivision_name text NOT NULL DEFAULT '', subdivision_code text NOT NULL DEFAULT '',
  partner_name text NOT NULL DEFAULT '', partner_code text NOT NULL DEFAULT '',
  contract_name text NOT NULL DEFAULT '', contract_code text NOT NULL DEFAULT '',
  filename text NOT NULL DEFAULT ''
);

CREATE FUNCTION bank.get_service1c()
RETURNS SETOF bank.service1c LANGUAGE sql STABLE AS $$ SELECT * FROM bank.service1c ORDER BY service1c_name, service1c_id $$;

-- Adds (an id not above 0) or saves a 1C item's link; its id as text.
CREATE FUNCTION bank.add_service1c(_id bigint, _name text, _code text, _unit text, _vat text, _group text, _serviceid bigint,
  _quotatypeid bigint, _multiflat_filter integer, _filename text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint := _id;
BEGIN
  IF _id > 0 THEN
    UPDATE bank.service1c SET service1c_name = coalesce(_name, ''), service1c_code = coalesce(_code, ''), service1c_unit = coalesce(_unit, ''),
      service1c_vat = coalesce(_vat, ''), service1c_group = coalesce(_group, ''), serviceid = nullif(_serviceid, -1),
      quotatypeid = nullif(_quotatypeid, -1), multiflat_filter = _multiflat_filter, filename = coalesce(_filename, '')
    WHERE service1c_id = _id;
    IF FOUND THEN
      RETURN _id::text;
    END IF;
  END IF;
  INSERT INTO bank.service1c (service1c_name, service1c_code, service1c_unit, service1c_vat, service1c_group, serviceid, quotatypeid,
    multiflat_filter, filename)
  VALUES (coalesce(_name, ''), coalesce(_code, ''), coalesce(_unit, ''), coalesce(_vat, ''), coalesce(_group, ''), nullif(_serviceid, -1),
    nullif(_quotatypeid, -1), _multiflat_filter, coalesce(_filename, ''))
  RETURNING service1c_id INTO new_id;
  RETURN new_id::text;
END
$$;

CREATE FUNCTION bank.delete_service1c(_id bigint)
RETURNS text LANGUAGE sql AS $$
  DELETE FROM bank.service1c WHERE service1c_id = $1;
  SELECT '';
$$;

CREATE FUNCTION bank.get_companyobject1c()
RETURNS TABLE (companyobject1c_id bigint, organization_name text, organization_code text, subdivision_name text, subdivision_code text,
  partner_name text, partner_code text, contract_name text, contract_code text, companyobjectid_list text, filename text)
LANGUAGE sql STABLE AS $$
  SELECT c.companyobject1c_id, c.organization_name, c.organization_code, c.subdivision_name, c.subdivision_code, c.partner_name,
    c.partner_code, c.contract_name, c.contract_code, array_to_string(c.companyobjectid_list, ';'), c.filename
  FROM bank.companyobject1c c ORDER BY c.organization_name, c.subdivision_name, c.companyobject1c_id
$$;

-- Adds (an id not above 0) or saves a 1C organization's link to company objects; its id as text.
CREATE FUNCTION bank.add_companyobject1c(_id bigint, _company_list text[], _companyobjecttypeid bigint, _organization_name text,
  _organization_code text, _subdivision_name text, _subdivision_code text, _partner_name text, _partner_code text,
  _contract_name text, _contract_code text, _filename text)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  UPDATE bank.companyobject1c SET companyobjectid_list = coalesce(_company_list, '{}'), companyobjecttypeid = _companyobjecttypeid,
    organization_name = coalesce(_organization_name, ''), organization_code = coalesce(_organization_code, ''),
    subdivision_name = coalesce(_subdivision_name, ''), subdivision_code = coalesce(_subdivision_code, ''),
    partner_name = coalesce(_partner_name, ''), partner_code = coalesce(_partner_code, ''), contract_name = coalesce(_contract_name, ''),
    contract_code = coalesce(_contract_code, ''), filename = coalesce(_filename, '')
  WHERE companyobject1c_id = _id AND _id > 0
  RETURNING companyobject1c_id INTO new_id;
  IF new_id IS NULL THEN
    INSERT INTO bank.companyobject1c (companyobjectid_list, companyobjecttypeid, organization_name, organization_code, subdivision_name,
      subdivision_code, partner_name, partner_code, contract_name, contract_code, filename)
    VALUES (coalesce(_company_list, '{}'), _companyobjecttypeid, coalesce(_organization_name, ''), coalesce(_organization_code, ''),
      coalesce(_subdivision_name, ''), coalesce(_subdivision_code, ''), coalesce(_partner_name, ''), coalesce(_partner_code, ''),
      coalesce(_contract_name, ''), coalesce(_contract_code, ''), coalesce(_filename, ''))
    RETURNING companyobject1c_id INTO new_id;
  END IF;
  RETURN new_id::text;
END
$$;

CREATE FUNCTION bank.delete_companyobject1c(_id bigint)
RETURNS text LANGUAGE sql AS $$
  DELETE FROM bank.companyobject1c WHERE companyobject1c_id = $1;
  SELECT '';
$$;

-- The social services' names of the housing subsidies' files (ГКУ) and the services they stand for.
CREATE TABLE bank.subsidy_services (
  subsidy_service_id bigserial PRIMARY KEY,
  service_name text NOT NULL UNIQUE,
  serviceid bigint NOT NULL,
  filename text NOT NULL DEFAULT '',
  version timestamp NOT NULL DEFAULT now()
);

-- The rows of the social service's housing subsidy files: the recipient's account there (lchet) and address, the
-- service and month, and the account here it is linked to.
CREATE TABLE bank.subsidies (
  subsidy_id bigserial PRIMARY KEY,
  lchet text NOT NULL DEFAULT '',
  place text NOT NULL DEFAULT '', street text NOT NULL DEFAULT '', house text NOT NULL DEFAULT '', corpus text NOT NULL DEFAULT '',
  flat text NOT NULL DEFAULT '', room text NOT NULL DEFAULT '',
  service_name text NOT NULL DEFAULT '',
  serviceid bigint,
  target_month date NOT NULL,
  pku text NOT NULL DEFAULT '',
  kodterotde text NOT NULL DEFAULT '',
  accountid bigint REFERENCES public.accounts,
  servicegroupid bigint,
  rowindex integer NOT NULL DEFAULT 0,
  filename text NOT NULL,
  filedate date NOT NULL,
  import_date date NOT NULL DEFAULT current_date,
  version timestamp NOT NULL DEFAULT now()
);

CREATE FUNCTION bank.get_subsidy_services()
RETURNS SETOF bank.subsidy_services LANGUAGE sql STABLE AS $$ SELECT * FROM bank.subsidy_services ORDER BY service_name $$;

-- Links a file's service name to a service (a new link, or the link of that id); '' when saved.
CREATE FUNCTION bank.add_subsidy_service(_id bigint, _service_name text, _serviceid bigint, _filename text)
RETURNS text LANGUAGE plpgsql AS $$
BEGIN
  IF _serviceid IS NULL OR _serviceid <= 0 THEN
    RETURN 'Не выбрана услуга';
  END IF;
  INSERT INTO bank.subsidy_services (service_name, serviceid, filename) VALUES (trim(_service_name), _serviceid, coalesce(_filename, ''))
  ON CONFLICT (service_name) DO UPDATE SET serviceid = excluded.serviceid, filename = excluded.filename, version = now();
  UPDATE bank.subsidies SET serviceid = _serviceid WHERE service_name = trim(_service_name);
  RETURN '';
END
$$;

CREATE FUNCTION bank.delete_subsidy_service(_id bigint)
RETURNS text LANGUAGE sql AS $$
  UPDATE bank.subsidies SET serviceid = NULL WHERE service_name = (SELECT s.service_name FROM bank.subsidy_services s WHERE s.subsidy_service_id = $1);
  DELETE FROM bank.subsidy_services WHERE subsidy_service_id = $1;
  SELECT '';
$$;

-- A subsidy row as Subsidy reads it (with its service link and the account it is linked to, -1 none).
CREATE VIEW bank.subsidy_rows AS
  SELECT s.subsidy_id, s.lchet, s.place, s.street, s.house, s.corpus, s.flat, s.room, s.service_name,
    coalesce(l.subsidy_service_id, -1) AS subsidy_service_id, coalesce(s.serviceid, l.serviceid, -1) AS serviceid, s.target_month, s.pku,
    s.kodterotde, coalesce(s.accountid, -1) AS accountid, coalesce(s.servicegroupid, -1) AS servicegroupid, s.rowindex, s.filename,
    s.filedate, s.import_date, s.version
  FROM bank.subsidies s LEFT JOIN bank.subsidy_services l ON l.service_name = s.service_name;

-- The account a subsidy row is for: the account of the imported number given (lchet), else the one at the
-- address given (street, house, flat), else none.
CREATE FUNCTION bank.subsidy_account(p_lchet text, p_street text, p_house text, p_flat text)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce(
    (SELECT a.accountid FROM public.accounts a WHERE a.importednumber = trim($1) AND trim($1) <> '' AND a.closed IS NULL ORDER BY a.accountid LIMIT 1),
    (SELECT n.accountid FROM public.account_full_numbers n WHERE n.fullnumber = lpad(trim($1), 12, '0') AND trim($1) ~ '^\d+$' LIMIT 1),
    (SELECT a.accountid FROM public.accounts a
     WHERE a.closed IS NULL AND trim($2) <> '' AND a.addressobjectid ILIKE '%' || trim($2) || ',д. ' || trim($3) || ',кв. ' || trim($4)
     ORDER BY a.accountid LIMIT 1))
$$;

-- Keeps a row of a subsidy file, linked to the account it names; returns it.
CREATE FUNCTION bank.add_subsidy(_lchet text, _place text, _street text, _house text, _corpus text, _flat text, _room text, _month date,
  _service_name text, _pku text, _kodterotde text, _serviceid bigint, _rowindex integer, _filename text, _filedate date)
RETURNS SETOF bank.subsidy_rows LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
  account bigint := bank.subsidy_account(_lchet, _street, _house, _flat);
BEGIN
  INSERT INTO bank.subsidies (lchet, place, street, house, corpus, flat, room, target_month, service_name, pku, kodterotde, serviceid,
    accountid, servicegroupid, rowindex, filename, filedate)
  VALUES (coalesce(_lchet, ''), coalesce(_place, ''), coalesce(_street, ''), coalesce(_house, ''), coalesce(_corpus, ''), coalesce(_flat, ''),
    coalesce(_room, ''), date_trunc('month', _month)::date, coalesce(trim(_service_name), ''), coalesce(_pku, ''), coalesce(_kodterotde, ''),
    coalesce(nullif(_serviceid, -1), (SELECT l.serviceid FROM bank.subsidy_services l WHERE l.service_name = trim(_service_name))),
    account, (bank.account_number(account, -1)).servicegroupid, _rowindex, _filename, _filedate)
  RETURNING subsidy_id INTO new_id;
  RETURN QUERY SELECT * FROM bank.subsidy_rows WHERE subsidy_id = new_id;
END
$$;

-- Keeps the rows of a subsidy file given as the text of an array of its columns (ЛС, НП, УЛ, ДОМ, КОР, КВ, КОМ, ГКУ,
-- DATEP, PKU, KODTEROTDE: each the list of that column's values), replacing what was kept of that file; returns
-- them.
CREATE FUNCTION bank.add_subsidy_list(_file_to_string text, _filename text, _filedate date)
RETURNS SETOF bank.subsidy_rows LANGUAGE plpgsql AS $$
DECLARE
  c text[] := _file_to_string::text[];
  i integer;
BEGIN
  DELETE FROM bank.subsidies WHERE filename = _filename;
  FOR i IN 1 .. coalesce(array_length(c, 2), 0) LOOP
    PERFORM bank.add_subsidy(c[1][i], c[2][i], c[3][i], c[4][i], c[5][i], c[6][i], c[7][i], bank.parse_date(c[9][i]), c[8][i],
      c[10][i], c[11][i], -1, i - 1, _filename, _filedate);
  END LOOP;
  RETURN QUERY SELECT * FROM bank.subsidy_rows WHERE filename = _filename ORDER BY rowindex;
END
$$;

CREATE FUNCTION bank.get_subsidy_by_file(_filename text)
RETURNS SETOF bank.subsidy_rows LANGUAGE sql STABLE AS $$ SELECT * FROM bank.subsidy_rows WHERE filename = $1 ORDER BY rowindex $$;

CREATE FUNCTION bank.get_subsidy_files()
RETURNS TABLE (filename text, filedate date, countrow bigint, import_date date) LANGUAGE sql STABLE AS $$
  SELECT s.filename, s.filedate, count(*), max(s.import_date) FROM bank.subsidies s GROUP BY s.filename, s.filedate ORDER BY s.filedate DESC, s.filename
$$;

CREATE FUNCTION bank.delete_subsidy_by_file(_filename text)
RETURNS text LANGUAGE sql AS $$
  DELETE FROM bank.subsidies WHERE filename = $1;
  SELECT '';
$$;

-- Links a subsidy row to an account's number (-1: unlinks it); '' when saved.
CREATE FUNCTION bank.update_subsidy(_id bigint, _accountid bigint, _servicegroupid bigint)
RETURNS text LANGUAGE sql AS $$
  UPDATE bank.subsidies SET accountid = nullif($2, -1), servicegroupid = CASE WHEN $2 > 0 THEN $3 END, version = now() WHERE subsidy_id = $1;
  SELECT '';
$$;

-- The rows of a subsidy file with what the linked account was charged for their service and month: square,
-- people, quota, charge and quantity with recalculations, rate; the month; linked or not (1/0); a note; the
-- recipient's code; the months of debt on the day given; a restructuring contract (0); the office's code.
CREATE FUNCTION bank.get_subsidy_4export(_filename text, _filedate date, _dateshear date)
RETURNS TABLE (ls text, np text, ul text, dom text, kor text, kv text, kom text, gku text, pl numeric, kolp integer, norm numeric,
  faktp numeric, faktper numeric, tarif numeric, datep date, prizn integer, prim text, pku text, mesd integer, restrdolg integer,
  kodterotde text)
LANGUAGE sql STABLE AS $$
  SELECT s.lchet, s.place, s.street, s.house, s.corpus, s.flat, s.room, s.service_name,
    coalesce(c.square, 0), coalesce(c.people, 0), coalesce(c.quota, 0), coalesce(c.amount, 0), coalesce(c.quantity, 0), coalesce(c.rate, 0),
    s.target_month, CASE WHEN s.accountid IS NULL THEN 0 ELSE 1 END,
    CASE WHEN s.accountid IS NULL THEN 'Лицевой счёт не найден' WHEN c.amount IS NULL THEN 'Нет начислений' ELSE '' END,
    s.pku, coalesce((SELECT count(*)::integer FROM bank.account_debt_structure(s.accountid, s.servicegroupid, $3) d
                     WHERE d.serviceid = s.serviceid AND d.debt > 0 AND d.month < date_trunc('month', $3)), 0), 0, s.kodterotde
  FROM bank.subsidies s
  LEFT JOIN LATERAL (SELECT max(x.square) AS square, max(x.people_number) AS people, max(x.quota_quantity) AS quota, sum(x.amount) AS amount,
                       sum(x.service_quantity) AS quantity, max(x.rate) AS rate
                     FROM calculations.charges x WHERE x.accountid = s.accountid AND x.serviceid = s.serviceid
                       AND x.target_month = s.target_month HAVING count(*) > 0) c ON true
  WHERE s.filename = $1 AND s.filedate = $2
  ORDER BY s.rowindex
$$;

-- The social service's names of the services it pays subsidies for, and the services they stand for.
CREATE TABLE bank.obtain_subsidy_service_links (
  obtainsubsidyservicenameid bigserial PRIMARY KEY,
  obtain_name text NOT NULL UNIQUE,
  serviceid bigint NOT NULL
);

-- The rows of the social service's files of subsidies paid: per recipient (its account there), service and month
-- the charge the subsidy is counted from and the subsidy, linked to an account here.
CREATE TABLE bank.obtain_subsidies (
  obtainsubsidyid bigserial PRIMARY KEY,
  filename text NOT NULL,
  periodstartdate date NOT NULL,
  rowindex integer NOT NULL,
  lchet text NOT NULL DEFAULT '',
  obtain_name text NOT NULL DEFAULT '',
  fio text NOT NULL DEFAULT '',
  address text NOT NULL DEFAULT '',
  basechargeforsubsidy numeric(14,2) NOT NULL DEFAULT 0,
  subsidy numeric(14,2) NOT NULL DEFAULT 0,
  subsidyrecalculation numeric(14,2) NOT NULL DEFAULT 0,
  accountid bigint REFERENCES public.accounts,
  sourceid bigint NOT NULL,
  import_date timestamp NOT NULL DEFAULT now()
);

CREATE FUNCTION bank.getobtainsubsidyservicelink()
RETURNS TABLE ("obtatinName" text, "service_Name" text, obtainsubsidyservicenameid bigint, serviceid bigint, groupid bigint)
LANGUAGE sql STABLE AS $$
  SELECT l.obtain_name, coalesce(s.name, ''), l.obtainsubsidyservicenameid, l.serviceid, 1::bigint
  FROM bank.obtain_subsidy_service_links l LEFT JOIN public.services s ON s.service_id = l.serviceid ORDER BY l.obtain_name
$$;

-- Links a social service's name to a service (a new link for an id not above 0); returns the link's id.
CREATE FUNCTION bank.addobtainsubsidyservicelink(_obtainserviceid bigint, _obtainservicename text, _serviceid bigint)
RETURNS bigint LANGUAGE plpgsql AS $$
DECLARE
  new_id bigint;
BEGIN
  UPDATE bank.obtain_subsidy_service_links SET obtain_name = trim(_obtainservicename), serviceid = _serviceid
  WHERE obtainsubsidyservicenameid = _obtainserviceid AND _obtainserviceid > 0 RETURNING obtainsubsidyservicenameid INTO new_id;
  IF new_id IS NULL THEN
    INSERT INTO bank.obtain_subsidy_service_links (obtain_name, serviceid) VALUES (trim(_obtainservicename), _serviceid)
    ON CONFLICT (obtain_name) DO UPDATE SET serviceid = excluded.serviceid
    RETURNING obtainsubsidyservicenameid INTO new_id;
  END IF;
  RETURN new_id;
END
$$;

CREATE FUNCTION bank.deleteobtainsubsidyservicelink(_id bigint)
RETURNS bigint LANGUAGE sql AS $$
  DELETE FROM bank.obtain_subsidy_service_links WHERE obtainsubsidyservicenameid = $1 RETURNING obtainsubsidyservicenameid
$$;

-- The account a social service's recipient was linked to before: by its account there, name and address.
CREATE FUNCTION bank.getobtainsubsidylinkold(_lchet text, _fio text, _address text, _limit integer)
RETURNS TABLE ("accountId" bigint, lchet text, fio text, address text, periodstartdate date) LANGUAGE sql STABLE AS $$
  SELECT o.accountid, o.lchet, o.fio, o.address, max(o.periodstartdate) FROM bank.obtain_subsidies o
  WHERE o.accountid IS NOT NULL AND o.lchet = trim($1) AND lower(o.fio) = lower(trim($2)) AND lower(o.address) = lower(trim($3))
  GROUP BY o.accountid, o.lchet, o.fio, o.address ORDER BY max(o.periodstartdate) DESC LIMIT $4
$$;

-- Keeps a row of a file of subsidies paid for a service and month, linked to the account given (else the one of the
-- recipient's imported number); the first row of a line of the file replaces what was kept of it. Returns the row's
-- id and account with what the account was charged for the service and month (quantity, sum by the rate, rate) and
-- its debt: the sum, the part of it paid, the month it dates from and its months.
CREATE FUNCTION bank.getobtainsubsidyservicedetail(_rowindex integer, _filename text, _periodstartdate date, _lchet text, _servicename text,
  _fio text, _address text, _basechargeforsubsidy numeric, _subsidy numeric, _subsidyrecalculation numeric, _accountid integer,
  _isfirst boolean, _sourceid bigint)
RETURNS TABLE ("OBTAINSUBSIDYID2" bigint, accountid2 bigint, "ISUMDOLG" numeric, "IOPLDOLG" numeric, "IDATDOLG" date,
  "ICOUNT_DOL" numeric, "FAKT_XX" numeric, "SUMTAR_XX" numeric, "TARIF_XX" numeric)
LANGUAGE plpgsql AS $$
DECLARE
  account bigint := coalesce(nullif(greatest(_accountid, 0), 0), bank.subsidy_account(_lchet, '', '', ''));
  sg bigint := (bank.account_number(account, -1)).servicegroupid;
  service bigint := (SELECT l.serviceid FROM bank.obtain_subsidy_service_links l WHERE l.obtain_name = trim(_servicename));
  v_month date := date_trunc('month', _periodstartdate)::date;
  new_id bigint;
BEGIN
  IF _isfirst THEN
    DELETE FROM bank.obtain_subsidies WHERE filename = _filename AND rowindex = _rowindex AND sourceid = _sourceid;
  END IF;
  INSERT INTO bank.obtain_subsidies (filename, periodstartdate, rowindex, lchet, obtain_name, fio, address, basechargeforsubsidy, subsidy,
    subsidyrecalculation, accountid, sourceid)
  VALUES (_filename, v_month, _rowindex, coalesce(trim(_lchet), ''), coalesce(trim(_servicename), ''), coalesce(trim(_fio), ''),
    coalesce(trim(_address), ''), coalesce(_basechargeforsubsidy, 0), coalesce(_subsidy, 0), coalesce(_subsidyrecalculation, 0), account, _sourceid)
  RETURNING obtainsubsidyid INTO new_id;
  RETURN QUERY
  SELECT new_id, coalesce(account, 0),
    d.debt, d.paid, d.since, d.months,
    c.quantity, c.amount, c.rate
  FROM (SELECT sum(x.service_quantity)::numeric AS quantity, sum(x.amount)::numeric AS amount, max(x.rate)::numeric AS rate
        FROM calculations.charges x WHERE x.accountid = account AND x.serviceid = service AND x.target_month = v_month) c,
       (SELECT sum(s.debt) FILTER (WHERE s.month = v_month - interval '1 month') AS debt,
               sum(s.payment) FILTER (WHERE s.month = v_month) AS paid,
               min(s.month) FILTER (WHERE s.debt > 0) AS since,
               count(DISTINCT s.month) FILTER (WHERE s.debt > 0 AND s.month < v_month)::numeric AS months
        FROM bank.account_debt_structure(account, sg, v_month) s) d
  WHERE account IS NOT NULL
  UNION ALL
  SELECT new_id, 0::bigint, NULL, NULL, NULL, NULL, NULL, NULL, NULL WHERE account IS NULL;
END
$$;

CREATE FUNCTION bank.deleteobtainsubsidylink(_obtainsubsidyid bigint)
RETURNS void LANGUAGE sql AS $$ UPDATE bank.obtain_subsidies SET accountid = NULL WHERE obtainsubsidyid = $1 $$;

CREATE FUNCTION bank.deleteobtainsubsidymonth(_periodstartdate date, _filename text, _sourceid bigint)
RETURNS void LANGUAGE sql AS $$
  DELETE FROM bank.obtain_subsidies WHERE periodstartdate = date_trunc('month', $1) AND filename = $2 AND sourceid = $3
$$;

-- The files of subsidies paid kept, per month and heat region.
CREATE FUNCTION bank.getsubsidyfilenames()
RETURNS TABLE (filename text, "periodStartDate" date, "countRow" bigint, sourceid bigint) LANGUAGE sql STABLE AS $$
  SELECT o.filename, o.periodstartdate, count(DISTINCT o.rowindex), o.sourceid FROM bank.obtain_subsidies o
  GROUP BY o.filename, o.periodstartdate, o.sourceid ORDER BY o.periodstartdate DESC, o.filename
$$;

-- The files the social charges (a register of type 2, the way of social charges) or the social payments (type 3)
-- were booked from: the register's note, month, accounts, id, date and region.
CREATE FUNCTION bank.social_register_files(p_registertypeid bigint, p_paymentwayid bigint)
RETURNS TABLE (filename text, "periodStartDate" date, "countRow" bigint, "transactionRegisterId" bigint, "transactionDate" date, sourceid bigint)
LANGUAGE sql STABLE AS $$
  SELECT r.note, date_trunc('month', r.date)::date,
    (SELECT count(DISTINCT t.accountid) FROM bank.transactions t WHERE t.transactionregisterid = r.transactionregisterid),
    r.transactionregisterid, r.date,
    coalesce(r.sourceid, (bank.register_sourceids(r.transactionregisterid))[1], (SELECT min(h.sourceid) FROM settings.heat_regions h))
  FROM registers.transaction_registers r JOIN registers.payment_registers p ON p.transactionregisterid = r.transactionregisterid
  WHERE r.transactionregistertypeid = $1 AND p.paymentwayid = $2
  ORDER BY r.date DESC, r.transactionregisterid DESC
$$;

CREATE FUNCTION bank.getsubsidychargefilenames()
RETURNS TABLE (filename text, "periodStartDate" date, "countRow" bigint, "transactionRegisterId" bigint, "transactionDate" date, sourceid bigint)
LANGUAGE sql STABLE AS $$ SELECT * FROM bank.social_register_files(2, 8) $$;

CREATE FUNCTION bank.getsubsidypaymentfilenames()
RETURNS TABLE (filename text, "periodStartDate" date, "countRow" bigint, "transactionRegisterId" bigint, "transactionDate" date, sourceid bigint)
LANGUAGE sql STABLE AS $$ SELECT * FROM bank.social_register_files(3, 9) $$;

-- Books the social charges of an account (the part of its heating and hot water the social service pays, of the
-- month and as recalculations) into a register as benefits of the kind given; '' when booked, else why not.
CREATE FUNCTION bank.add_payment_social_charge(_accountid bigint, _transactionregisterid bigint, _paymentwayid bigint, _date date,
  _chargedate date, _amount1 numeric, _recalculatin1 numeric, _amount2 numeric, _recalculatin2 numeric)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  sg bigint := (bank.account_number(_accountid, -1)).servicegroupid;
BEGIN
  IF sg IS NULL THEN
    RETURN format('Лицевой счёт %s не найден', _accountid);
  END IF;
  INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, scopeid, date, amount,
    social_payment_way_id)
  SELECT 7, _accountid, v.serviceid, sg, _transactionregisterid, 3, v.date, v.amount, _paymentwayid
  FROM (VALUES (1, date_trunc('month', _chargedate)::date, _amount1), (1, date_trunc('month', _date)::date, _recalculatin1),
               (9, date_trunc('month', _chargedate)::date, _amount2), (9, date_trunc('month', _date)::date, _recalculatin2)) v(serviceid, date, amount)
  WHERE v.amount <> 0;
  RETURN '';
END
$$;

-- Payments and suits (Payment2SuitLinkView through Infrastructure.Library's SuitService) -------------------------------

-- The payments of an account's group in the scopes given (all for NULL), or the one transaction given: how much of
-- each is counted against suits (the suits' ids) and how much is free. The screen sends {-1} for all scopes too.
CREATE FUNCTION jurist.get_payments_list(_accountid bigint, _servicegroupid bigint, p_scopes bigint[], _transactionid bigint DEFAULT -1)
RETURNS TABLE (transaction_id bigint, transaction_register_id bigint, transaction_type_id bigint, account_id bigint, service_id bigint,
  transaction_group_id bigint, service_group_id bigint, payment_date date, payment_charge_date date, transaction_register_date date,
  transaction_register_way text, transaction_register_comment text, service_name text, suit_ids text, payment_amount numeric,
  transaction_group_amount numeric, used_amount numeric, free_amount numeric, physicalperson_id bigint, scopeid_id bigint)
LANGUAGE sql STABLE AS $$
  SELECT t.transactionid, t.transactionregisterid, t.transactiontypeid, t.accountid, t.serviceid, t.transactiongroupid, t.servicegroupid,
    t.date, g.chargeperiod, r.date, coalesce(w.name, ''), r.note,
    CASE t.scopeid WHEN 2 THEN 'Пеня' WHEN 4 THEN coalesce(o.ovt_name, '') ELSE coalesce(s.name, '') END,
    coalesce((SELECT string_agg(DISTINCT p.suit_id::text, ', ') FROM jurist.suit_payments p WHERE p.transaction_id = t.transactionid), ''),
    t.amount, g.amount, l.used, t.amount - l.used,
    coalesce((SELECT max(p.physicalperson_id) FROM jurist.suit_payments p WHERE p.transaction_id = t.transactionid), -1), t.scopeid
  FROM bank.transactions t JOIN bank.transaction_groups g ON g.transactiongroupid = t.transactiongroupid
    JOIN registers.transaction_registers r ON r.transactionregisterid = t.transactionregisterid
    LEFT JOIN registers.payment_registers pr ON pr.transactionregisterid = r.transactionregisterid
    LEFT JOIN registers.payment_ways w ON w.paymentwayid = pr.paymentwayid
    LEFT JOIN public.services s ON s.service_id = t.serviceid
    LEFT JOIN jurist.overhead_types o ON o.ovt_id = t.serviceid
    CROSS JOIN LATERAL (SELECT coalesce(sum(p.amount), 0) AS used FROM jurist.suit_payments p WHERE p.transaction_id = t.transactionid) l
  WHERE t.transactiontypeid = 3 AND CASE WHEN $4 > 0 THEN t.transactionid = $4
    ELSE t.accountid = $1 AND t.servicegroupid = $2 AND ($3 IS NULL OR -1 = ANY ($3) OR t.scopeid = ANY ($3)) END
  ORDER BY t.date DESC, t.transactionid
$$;

-- Counts a payment's transaction (the part given, or what is free of it) against a suit by the payer given.
CREATE FUNCTION jurist.link_transaction_to_suit(_suitid bigint, _transactionid bigint, _scopeid bigint, part_amount numeric,
  _physicalpersonid bigint)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
  t bank.transactions := (SELECT t FROM bank.transactions t WHERE t.transactionid = _transactionid);
  free numeric := t.amount - coalesce((SELECT sum(p.amount) FROM jurist.suit_payments p WHERE p.transaction_id = _transactionid), 0);
BEGIN
  IF t.transactionid IS NULL THEN
    RAISE EXCEPTION 'Платёж % не найден', _transactionid;
  END IF;
  IF coalesce(part_amount, free) <= 0 OR coalesce(part_amount, free) > free THEN
    RAISE EXCEPTION 'Свободный остаток платежа % (%) меньше привязываемой суммы %', _transactionid, free, coalesce(part_amount, free);
  END IF;
  INSERT INTO jurist.suit_payments (suit_id, payment_date, amount, transaction_id, scope_id, physicalperson_id)
  VALUES (_suitid, t.date, coalesce(part_amount, free), _transactionid, coalesce(_scopeid, t.scopeid), nullif(_physicalpersonid, -1));
END
$$;

CREATE FUNCTION jurist.delete_transaction_link(_transactionid bigint, _scopeid bigint)
RETURNS void LANGUAGE sql AS $$ DELETE FROM jurist.suit_payments WHERE transaction_id = $1 AND scope_id = $2 $$;

-- What was counted against a suit: of its debt ("debt"), penalty ("penalty"), court costs ("duty", of an overhead type
-- when given) or of all ("").
CREATE FUNCTION jurist.get_linked_transactions_amount(_suitid bigint, _text text, _id bigint)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce(sum(p.amount), 0) FROM jurist.suit_payments p LEFT JOIN bank.transactions t ON t.transactionid = p.transaction_id
  WHERE p.suit_id = $1 AND p.scope_id = ANY (CASE $2 WHEN 'debt' THEN ARRAY[1::bigint] WHEN 'penalty' THEN ARRAY[2::bigint]
                                                   WHEN 'duty' THEN ARRAY[4::bigint] ELSE ARRAY[1, 2, 3, 4, 5, 6]::bigint[] END)
    AND ($3 <= 0 OR t.serviceid = $3)
$$;
