-- Payments: the ways payments come in, payment registers with their payment orders, the payments of an account
-- (a group per receipt, split into one transaction per service), their distribution over the services' debts,
-- returns and moves of wrong payments, the payment gateway's receipts, the bank exports of accounts and debts, and
-- the references the payment screens read (scopes, transaction types, sanction and overhead types), as 001's
-- BankService and the payment part of RegisterService call them. Arguments arrive by position.
-- An account's debt of a service = the charges of 400 (calculations.charges) and the recalculations booked here
-- (bank.transactions of type 2) less the payments that pay for services (type 3 of scopes 1, 3 and 6).
CREATE SCHEMA IF NOT EXISTS registers;
CREATE SCHEMA IF NOT EXISTS bank;
CREATE SCHEMA IF NOT EXISTS olap;
CREATE SCHEMA IF NOT EXISTS change_person;

-- What a payment pays for (004's Scope names the ids).
CREATE TABLE bank.scopes (
  scopeid bigint PRIMARY KEY,
  name text NOT NULL
);
INSERT INTO bank.scopes VALUES (1, 'Реализация'), (2, 'Пеня'), (3, 'Социальные Выплаты'), (4, 'Судебные расходы'),
  (5, 'Забалансовый учёт'), (6, 'Списание задолженности');

-- The kinds of ledger entries (004's TransactionType names 1, 2, 3 and 7).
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

-- The ways payments come in (004's PaymentWay names 1 the cash desk, 8 and 9 the social charges and payments,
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

-- Deletes a payment with its transactions; '' when deleted, else why not (its register is closed, or it was
-- returned: the return goes first).
CREATE FUNCTION bank.deletetransactionbytransactiongroupid(p_transactiongroupid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  g bank.transaction_groups := (SELECT g FROM bank.transaction_groups g WHERE g.transactiongroupid = $1);
  message text := bank.register_closed_message(g.transactionregisterid);
BEGIN
  IF message IS NOT NULL THEN
    RETURN message;
  END IF;
  IF EXISTS (SELECT 1 FROM bank.transaction_groups r WHERE r.retrieve_transactiongroupid = $1) THEN
    RETURN format('Оплата %s возвращена, сначала удалите её возврат', $1);
  END IF;
  DELETE FROM bank.transaction_groups WHERE transactiongroupid = $1;
  PERFORM olap.debitstructurerebuildaccount(g.accountid);
  RETURN '';
END
$$;

-- Deletes every payment and transaction of a register; '' when deleted, else why not.
CREATE FUNCTION bank.deletetransactionbytransactionregisterid(_transactionregisterid bigint)
RETURNS text LANGUAGE plpgsql AS $$
DECLARE
  message text := bank.register_closed_message($1);
  accounts bigint[] := ARRAY(SELECT DISTINCT t.accountid FROM bank.transactions t WHERE t.transactionregisterid = $1
                             UNION SELECT g.accountid FROM bank.transaction_groups g WHERE g.transactionregisterid = $1);
BEGIN
  IF message IS NOT NULL THEN
    RETURN message;
  END IF;
  IF EXISTS (SELECT 1 FROM bank.transaction_groups r JOIN bank.transaction_groups g ON g.transactiongroupid = r.retrieve_transactiongroupid
             WHERE g.transactionregisterid = $1 AND r.transactionregisterid <> $1) THEN
    RETURN 'Оплаты реестра возвращены, сначала удалите их возвраты';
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
-- transaction, with the payment's total, its gateway state and the account number it is paid under.
CREATE FUNCTION bank.get_transaction_by_transactiongroupid(_transactiongroupid bigint)
RETURNS TABLE (transactiongroupid bigint, group_amount numeric, payment_ofd_uuid uuid, payment_ofd_import_result_status text,
  payment_ofd_import_result_message text, fullnumber text, service_name_4ofd text, service_amount_4ofd numeric, serviceid bigint,
  email text)
LANGUAGE sql STABLE AS $$
  SELECT g.transactiongroupid, g.amount, g.payment_ofd_uuid, coalesce(g.payment_ofd_import_result_status, ''),
    coalesce(g.payment_ofd_import_result_message, ''), n.fullnumber,
    CASE WHEN t.scopeid = 2 THEN 'Пеня' WHEN t.scopeid = 4 THEN coalesce(o.ovt_name, 'Судебные расходы') ELSE coalesce(s.name, 'Услуга ' || t.serviceid) END,
    t.amount, t.serviceid, NULL::text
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
