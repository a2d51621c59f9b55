-- Sample exchanges: the directions of the social office's payments, the social charges of May 2024 read from its SZN
-- file and booked for accounts 1 and 2, the teachers' file of May 2024, a bank's file of autopays.
INSERT INTO public.social_payment_ways (socialpaymentwayid, name, socialpaymentwaytypeid, code) VALUES
  (2801, 'Энский филиал', 1, 35), (2802, 'Выплата на руки', 2, 0), (2803, 'Прекращено', 4, 0);
SELECT setval('public.social_payment_ways_socialpaymentwayid_seq', (SELECT max(socialpaymentwayid) FROM public.social_payment_ways));

-- The services of hot water heating the social office pays for (ExchangeSocialPaymentView names them by these ids:
-- 2 and its common property part 52, the hot water's common property part 29).
INSERT INTO public.services (service_id, name, service_unit, rate_unit, quantityfromserviceid) VALUES
  (2, 'Подогрев воды', 'Гкал', 'руб./Гкал', NULL), (29, 'Горячее водоснабжение на ОДН', 'м3', 'руб./м3', 9),
  (52, 'Подогрев воды на ОДН', 'Гкал', 'руб./Гкал', 2);

-- The social office's SZN file of February 2024, read and booked: the heating it pays for accounts 1 and 2 (social
-- charges, type 7, in a register of payment way 8).
INSERT INTO bank.obtain_subsidy_charges (obtainsubsidychargeid, filename, filedate, rowindex, ls, fio1, fio2, fio3, ul, ltype, d, k, pl,
  prop, lbvs1, itogo, tipspd, accountid) VALUES
  (2801, 'SZN035022024.DBF', '2024-02-01', 0, '010000100001', 'Сидоров', 'Пётр', 'Иванович', 'г. Энск', 'ул. Ленина', '5', '12', 54.10, 3,
   420.00, 420.00, 'Энский филиал', 1),
  (2802, 'SZN035022024.DBF', '2024-02-01', 1, '010000200001', 'Кузнецов', 'Олег', 'Сергеевич', 'г. Энск', 'ул. Мира', '17', '3', 61.50, 2,
   380.00, 380.00, 'Энский филиал', 2);
SELECT setval('bank.obtain_subsidy_charges_obtainsubsidychargeid_seq', (SELECT max(obtainsubsidychargeid) FROM bank.obtain_subsidy_charges));
INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note, sourceid) VALUES
  (2801, 2, 2801, '2024-02-25', 'SZN035022024.DBF', 1);
INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid) VALUES (2801, 8);
INSERT INTO bank.transactions (transactionid, transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, scopeid, date,
  amount, social_payment_way_id) VALUES
  (2801, 7, 1, 1, 1, 2801, 3, '2024-02-01', 420.00, 2801), (2802, 7, 2, 1, 1, 2801, 3, '2024-02-01', 380.00, 2801);
SELECT setval('registers.transaction_registers_transactionregisterid_seq', (SELECT max(transactionregisterid) FROM registers.transaction_registers));
SELECT setval('bank.transactions_transactionid_seq', (SELECT max(transactionid) FROM bank.transactions));

-- The social office's names of the services it pays for (500's links, which the teachers' exchange reads too).
INSERT INTO bank.obtain_subsidy_service_links (obtainsubsidyservicenameid, obtain_name, serviceid) VALUES
  (2801, 'Отопление', 1), (2802, 'Горячее водоснабжение', 9);
SELECT setval('bank.obtain_subsidy_service_links_obtainsubsidyservicenameid_seq',
  (SELECT max(obtainsubsidyservicenameid) FROM bank.obtain_subsidy_service_links));

-- The teachers' file of April 2024: two rows linked to accounts 1 and 2, one not yet linked.
INSERT INTO bank.osznteachertoaccountidlink (osznteacherid, sourceid, monthdate, filename, lchet, famil, imja, otch, nasp, ylic, dom, kw,
  first_obtain_service_name, second_obtain_service_name, first_obtain_service_social_payment, second_obtain_service_social_payment,
  accountid, servicegroupid) VALUES
  (2801, 1, '2024-04-01', 'pedagogi_042024.dbf', '010000100001', 'Сидоров', 'Пётр', 'Иванович', 'г. Энск', 'ул. Ленина', '5', '12',
   'Отопление', 'Горячее водоснабжение', 250.00, 80.00, 1, 1),
  (2802, 1, '2024-04-01', 'pedagogi_042024.dbf', 'Т-0002', 'Кузнецов', 'Олег', 'Сергеевич', 'г. Энск', 'ул. Мира', '17', '3',
   'Отопление', '', 200.00, 0, 2, 1),
  (2803, 1, '2024-04-01', 'pedagogi_042024.dbf', 'Т-0003', 'Петрова', 'Мария', 'Андреевна', 'г. Энск', 'ул. Мира', '17', '40',
   'Отопление', '', 150.00, 0, NULL, NULL);
SELECT setval('bank.osznteachertoaccountidlink_osznteacherid_seq', (SELECT max(osznteacherid) FROM bank.osznteachertoaccountidlink));

-- A bank's file of autopays read in May 2024 for June: accounts 1 (paid by it on 20.05.2024) and 2 (not yet paid).
INSERT INTO exchange.autopays (autopay_id, filename, rowindex, lchet, target_month, attachment_date, next_payment_date, payment_date, amount,
  accountid, servicegroupid, import_date) VALUES
  (2801, 'autopay_052024.xlsx', 2, '010000100001', '2024-06-01', '2024-01-15', '2024-06-20', '2024-05-20', 3595.90, 1, 1, '2024-05-25 10:00'),
  (2802, 'autopay_052024.xlsx', 3, '010000200001', '2024-06-01', '2024-05-10', '2024-06-20', '9998-12-01', 0, 2, 1, '2024-05-25 10:00');
SELECT setval('exchange.autopays_autopay_id_seq', (SELECT max(autopay_id) FROM exchange.autopays));
