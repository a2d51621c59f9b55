-- Sample data of the billing reports of 710_reports.sql for a try: a route of the controllers (the plan of collecting
-- funds, the payments by route) and a municipality (the increasing factors) over the sample houses and a house of its
-- own, ул. Садовая, д. 3, whose кв. 1 is an honest payer, charged for cold water by the quota with an increasing factor
-- (no counter) from January to May 2024 and paying each month's charge in full on the 8th of the next; account 1 passed
-- to the collector agency too (its notices); and a file of housing subsidies of April 2024 (the report on the
-- subsidies' recipients).
INSERT INTO public.address_objects (addressobjectid, parentid, part_address, level, type, sourceid, code) VALUES
  ('Компания-пример,Приморский край,г. Энск,ул. Садовая', 'Компания-пример,Приморский край,г. Энск', 'ул. Садовая', 5, 122, 1, '250000100030'),
  ('Компания-пример,Приморский край,г. Энск,ул. Садовая,д. 3', 'Компания-пример,Приморский край,г. Энск,ул. Садовая', 'д. 3', 6, 123, 1,
   '25000010003000003'),
  ('Компания-пример,Приморский край,г. Энск,ул. Садовая,д. 3,кв. 1', 'Компания-пример,Приморский край,г. Энск,ул. Садовая,д. 3', 'кв. 1',
   6, 125, 1, '250000100030000030001');
INSERT INTO public.company_objects (companyobjectid, companyobjecttypeid, sourceid, level_last) VALUES
  ('Маршруты обхода, Компания-пример: Энский район, Маршрут №1', 8, 1, 'Маршрут №1'),
  ('Муниципальные образования, Компания-пример: Энский район, Энский городской округ', 11, 1, 'Энский городской округ');
INSERT INTO public.company_object_address_links (addresstocompanyobjectlinkid, companyobjectid, addressobjectid, periodstartdate) VALUES
  (3001, 'Маршруты обхода, Компания-пример: Энский район, Маршрут №1', 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2015-01-01'),
  (3002, 'Маршруты обхода, Компания-пример: Энский район, Маршрут №1', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2016-01-01'),
  (3003, 'Муниципальные образования, Компания-пример: Энский район, Энский городской округ', 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2015-01-01'),
  (3004, 'Муниципальные образования, Компания-пример: Энский район, Энский городской округ', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2016-01-01'),
  (3005, 'Маршруты обхода, Компания-пример: Энский район, Маршрут №1', 'Компания-пример,Приморский край,г. Энск,ул. Садовая,д. 3', '2020-01-01'),
  (3006, 'Муниципальные образования, Компания-пример: Энский район, Энский городской округ', 'Компания-пример,Приморский край,г. Энск,ул. Садовая,д. 3', '2020-01-01');
SELECT setval('public.company_object_address_links_addresstocompanyobjectlinkid_seq',
  (SELECT max(addresstocompanyobjectlinkid) FROM public.company_object_address_links));

-- The honest payer: one person, 40 m2, cold water by the quota of 3.80 m3 a person, its increasing factor 1.5 noted on
-- the charges (a house where a counter could be put), at 45.20.
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday, cell_phone_number) VALUES
  (3001, 'Зайцева', 'Ольга', 'Петровна', '1975-09-02', '+79140003001');
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));
INSERT INTO public.accounts (accountid, addressobjectid, importednumber, opened, create_date) VALUES
  (3001, 'Компания-пример,Приморский край,г. Энск,ул. Садовая,д. 3,кв. 1', '3031', '2024-01-01', '2023-12-20');
SELECT setval('public.accounts_accountid_seq', (SELECT max(accountid) FROM public.accounts));
INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES ('010300100001', 3001, 1, 1);
INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start) VALUES (3001, 3001, '2024-01-01');
INSERT INTO public.registrations (registrationid, accountid, physicalpersonid, registrationtypeid, periodstartdate) VALUES
  (3001, 3001, 3001, 1, '2024-01-01');
SELECT setval(pg_get_serial_sequence('public.registrations', 'registrationid'), (SELECT max(registrationid) FROM public.registrations));
INSERT INTO public.account_periods (accountperiodid, accountid, square, livingsquare, periodstartdate) VALUES
  (3001, 3001, 40.00, 28.00, '2024-01-01');
SELECT setval(pg_get_serial_sequence('public.account_periods', 'accountperiodid'), (SELECT max(accountperiodid) FROM public.account_periods));
INSERT INTO public.account_service_periods (accountserviceperiodid, accountid, serviceid, servicegroupid, sourceid, quotatypeid,
  periodstartdate, change_comment) VALUES (3001, 3001, 3, 1, 1, 1, '2024-01-01', 'Открытие лицевого счета');
SELECT setval(pg_get_serial_sequence('public.account_service_periods', 'accountserviceperiodid'),
  (SELECT max(accountserviceperiodid) FROM public.account_service_periods));
INSERT INTO calculations.charges (transactionid, transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid,
  date, target_month, period_start_date, period_end_date, amount, quotatypeid, quota_name, people_number, square, rate,
  quota_quantity, quota_increasing_factor, quota_quantity_higher, service_quantity, cnt_days, factor)
SELECT 3000 + n, 1, 2601 + n, 3001, 3, 1, m, m, m, (m + interval '1 month - 1 day')::date, 171.76, 1, 'Норматив', 1, 40.00, 45.20,
  3.80, 1.5, 5.70, 3.80, extract(day FROM m + interval '1 month - 1 day')::integer, 1
FROM generate_series(1, 5) n, LATERAL (SELECT (DATE '2023-12-01' + n * interval '1 month')::date AS m) x;
SELECT setval(pg_get_serial_sequence('calculations.charges', 'transactionid'), (SELECT max(transactionid) FROM calculations.charges));

-- Its payments at the cash desk: each month's charge on the 8th of the next month.
INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note)
SELECT 3000 + n, 1, 3000 + n, d, 'Касса, оплаты ' || to_char(d, 'DD.MM.YYYY')
FROM generate_series(1, 5) n, LATERAL (SELECT (DATE '2024-01-08' + n * interval '1 month')::date AS d) x;
INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid, amountexpected) SELECT 3000 + n, 1, 171.76
FROM generate_series(1, 5) n;
SELECT setval('registers.transaction_registers_transactionregisterid_seq', (SELECT max(transactionregisterid) FROM registers.transaction_registers));
INSERT INTO bank.transaction_groups (transactiongroupid, transactionregisterid, accountid, scopeid, chargeperiod, date, date_fact, amount, fio)
SELECT 3000 + n, 3000 + n, 3001, 1, (DATE '2023-12-01' + n * interval '1 month')::date, d, d, 171.76, 'Зайцева Ольга Петровна'
FROM generate_series(1, 5) n, LATERAL (SELECT (DATE '2024-01-08' + n * interval '1 month')::date AS d) x;
SELECT setval('bank.transaction_groups_transactiongroupid_seq', (SELECT max(transactiongroupid) FROM bank.transaction_groups));
INSERT INTO bank.transactions (transactionid, transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid,
  transactiongroupid, scopeid, date, amount)
SELECT 3000 + n, 3, 3001, 3, 1, 3000 + n, 3000 + n, 1, d, 171.76
FROM generate_series(1, 5) n, LATERAL (SELECT (DATE '2024-01-08' + n * interval '1 month')::date AS d) x;
SELECT setval('bank.transactions_transactionid_seq', (SELECT max(transactionid) FROM bank.transactions));

-- Account 1 passed to the collector agency of contract К-1 (911's document 1) on 01.04.2024.
INSERT INTO contract.collector_agency_contract_periods (collector_agency_contract_period_id, document_period_id, accountid,
  servicegroupid, amount, amount_debt, note, version) VALUES (3001, 1, 1, 1, 20000, 21477.26, 'Передан по договору К-1', '2024-04-01');
SELECT setval(pg_get_serial_sequence('contract.collector_agency_contract_periods', 'collector_agency_contract_period_id'),
  (SELECT max(collector_agency_contract_period_id) FROM contract.collector_agency_contract_periods));

-- The social office's file of housing subsidies of April 2024: the heating of accounts 1 and 2, and a row of a
-- recipient not linked to an account.
INSERT INTO bank.obtain_subsidies (obtainsubsidyid, filename, periodstartdate, rowindex, lchet, obtain_name, fio, address,
  basechargeforsubsidy, subsidy, subsidyrecalculation, accountid, sourceid, import_date) VALUES
  (3001, 'subsid_042024.dbf', '2024-04-01', 1, 'П-101', 'Отопление', 'Сидоров Пётр Иванович', 'г. Энск, ул. Ленина, д. 5, кв. 12',
   3392.67, 1200.00, 0, 1, 1, '2024-04-20'),
  (3002, 'subsid_042024.dbf', '2024-04-01', 2, 'П-102', 'Отопление', 'Кузнецов Олег Сергеевич', 'г. Энск, ул. Мира, д. 17, кв. 3',
   3856.73, 950.00, 120.00, 2, 1, '2024-04-20'),
  (3003, 'subsid_042024.dbf', '2024-04-01', 3, 'П-103', 'Отопление', 'Лебедев Иван Ильич', 'г. Энск, ул. Мира, д. 17, кв. 12',
   2400.00, 600.00, 0, NULL, 1, '2024-04-20');
SELECT setval('bank.obtain_subsidies_obtainsubsidyid_seq', (SELECT max(obtainsubsidyid) FROM bank.obtain_subsidies));
