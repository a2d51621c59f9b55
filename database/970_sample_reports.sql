-- Sample data of the billing reports (700_reports.sql) for a try: an account of its own at ул. Мира, д. 17, кв. 7,
-- open from 01.12.2023 to 31.05.2024 (so the open month and the exports of open accounts leave it out), whose heating
-- is paid by instalments over 12 months (quota type 3) from April 2024 (the heating reports of instalments, the quota
-- type changes), charged December 2023 to May 2024, paid for the whole of it in advance by post in December (so it is
-- no debtor) and recalculated by hand in May (the registers of recalculations, the bill's recalculations); its radio
-- point of May is billed apart (a one-off service).
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday) VALUES
  (2901, 'Ершова', 'Нина', 'Павловна', '1958-03-14');
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));
INSERT INTO public.accounts (accountid, addressobjectid, importednumber, opened, closed, create_date) VALUES
  (2901, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 7', '17007', '2023-12-01', '2024-05-31', '2023-11-25');
SELECT setval('public.accounts_accountid_seq', (SELECT max(accountid) FROM public.accounts));
INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES ('010290100001', 2901, 1, 1);
INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start, period_end) VALUES (2901, 2901, '2023-12-01', '2024-05-31');
INSERT INTO public.registrations (registrationid, accountid, physicalpersonid, registrationtypeid, periodstartdate, periodenddate) VALUES
  (2901, 2901, 2901, 1, '2023-12-01', '2024-05-31');
SELECT setval(pg_get_serial_sequence('public.registrations', 'registrationid'), (SELECT max(registrationid) FROM public.registrations));
INSERT INTO public.account_periods (accountperiodid, accountid, square, livingsquare, periodstartdate, periodenddate) VALUES
  (2901, 2901, 44.00, 30.00, '2023-12-01', '2024-05-31');
SELECT setval(pg_get_serial_sequence('public.account_periods', 'accountperiodid'), (SELECT max(accountperiodid) FROM public.account_periods));
INSERT INTO public.account_service_periods (accountserviceperiodid, accountid, serviceid, servicegroupid, sourceid, quotatypeid,
  periodstartdate, periodenddate, change_comment) VALUES
  (2901, 2901, 1, 1, 1, 1, '2023-12-01', '2024-03-31', 'Открытие лицевого счета'),
  (2902, 2901, 1, 1, 1, 3, '2024-04-01', '2024-05-31', 'Оплата отопления равномерно в течение года'),
  (2903, 2901, 3, 1, 1, 1, '2023-12-01', '2024-05-31', 'Открытие лицевого счета');
SELECT setval(pg_get_serial_sequence('public.account_service_periods', 'accountserviceperiodid'),
  (SELECT max(accountserviceperiodid) FROM public.account_service_periods));
-- A radio point it had in May, a one-off volume billed apart (ServiceUsageVolumesView's bill of service 80).
INSERT INTO public.service_usage_volumes (serviceregistrationid, accountid, serviceid, servicegroupid, value, date, rate) VALUES
  (2901, 2901, 80, 1, 1, '2024-05-15', 64.50);
SELECT setval(pg_get_serial_sequence('public.service_usage_volumes', 'serviceregistrationid'),
  (SELECT max(serviceregistrationid) FROM public.service_usage_volumes));

-- Its charges of December 2023 to May 2024 in 940's registers of charges (2601-2606): heating by the quota of 0.022
-- Gcal/m2 in the season, by 0.0165 Gcal/m2 a month over the year from April; cold water by the quota for one person.
INSERT INTO calculations.charges (transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid, date,
  target_month, period_start_date, period_end_date, amount, quotatypeid, quota_name, people_number, square, rate, quota_quantity,
  service_quantity, cnt_days, factor)
SELECT 1, 2600 + n, 2901, c.serviceid, 1, m, m, m, (m + interval '1 month - 1 day')::date, round(c.quantity * c.rate, 2), c.type,
  t.name, 1, 44.00, c.rate, c.quota, c.quantity, extract(day FROM m + interval '1 month - 1 day')::integer, 1
FROM generate_series(1, 6) n, LATERAL (SELECT (DATE '2023-11-01' + n * interval '1 month')::date AS m) x,
  LATERAL (VALUES (1, CASE WHEN m < '2024-04-01' THEN 1 ELSE 3 END, CASE WHEN m < '2024-04-01' THEN 0.022 ELSE 0.0165 END,
      CASE WHEN m < '2024-01-01' THEN 2710.40 ELSE 2850.50 END),
    (3, 1, CASE WHEN m < '2024-01-01' THEN 4.50 ELSE 4.90 END, CASE WHEN m < '2024-01-01' THEN 43.10 ELSE 45.20 END))
    AS v(serviceid, type, quota, rate),
  LATERAL (SELECT v.serviceid, v.type, v.quota, v.rate, CASE v.serviceid WHEN 1 THEN v.quota * 44.00 ELSE v.quota END AS quantity) c
  JOIN public.quota_types t ON t.quotatypeid = c.type;

-- Paid in advance at the post office on 25.12.2023; its cold water of March recalculated by hand (no water for days).
INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note, sourceid) VALUES
  (2901, 1, 2901, '2023-12-25', 'Почта, оплаты 25.12.2023', NULL),
  (2902, 2, 2902, '2024-05-20', 'Перерасчёт по заявлению: перебои ХВС в марте', 1);
INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid, amountexpected) VALUES (2901, 3, 16267.95);
INSERT INTO registers.recalculation_register_details (transactionregisterid, recalculationtypeid, recalculationreasonid,
  periodstartdate, periodenddate, accountid, serviceid) VALUES (2902, 9, 5, '2024-03-01', '2024-03-31', 2901, 3);
SELECT setval('registers.transaction_registers_transactionregisterid_seq', (SELECT max(transactionregisterid) FROM registers.transaction_registers));
INSERT INTO bank.transaction_groups (transactiongroupid, transactionregisterid, accountid, scopeid, chargeperiod, date, date_fact, amount, fio) VALUES
  (2901, 2901, 2901, 1, '2023-12-01', '2023-12-25', '2023-12-22', 16267.95, 'Ершова Нина Павловна');
SELECT setval('bank.transaction_groups_transactiongroupid_seq', (SELECT max(transactiongroupid) FROM bank.transaction_groups));
INSERT INTO bank.transactions (transactionid, transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid,
  transactiongroupid, scopeid, date, amount) VALUES
  (2901, 3, 2901, 1, 1, 2901, 2901, 1, '2023-12-25', 15040.43),
  (2902, 3, 2901, 3, 1, 2901, 2901, 1, '2023-12-25', 1227.52),
  (2903, 2, 2901, 3, 1, 2902, NULL, 1, '2024-05-20', -73.83);
SELECT setval('bank.transactions_transactionid_seq', (SELECT max(transactionid) FROM bank.transactions));
