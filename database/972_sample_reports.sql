-- Sample data of the reports of 720: the generator's reports and the database jobs, the versions of the database, the
-- kinds of certificates of no debt, the debtor inventory's settings; and a house of their own (ул. Мира, д. 21) with
-- three accounts whose debts the reports show: old debts of 2020 partly moved off the balance (кв. 1), an instalment
-- agreement not kept and a manual recalculation of May 2024 (кв. 2), an account closed in 2022 with its debt (кв. 3);
-- an inventory of them of June 2024.

-- Custom reports and database jobs.
INSERT INTO reports.custom_report_categories (categoryid, categoryname) VALUES
  ('Reports', 'Отчёты'),
  ('CustomReport', 'Процедуры обработки БД');
INSERT INTO reports.custom_report_parameter_types (type_id, type_name) VALUES
  ('INT', 'Целое'), ('NUMERIC', 'Число'), ('DATE', 'Дата'), ('TEXT', 'Строка'), ('BOOL', 'Да/нет'),
  ('REGIONCODEAUTOFILL', 'Район'), ('COMPANYPATH', 'Группа адресов'), ('ADDRESS', 'Адрес');
INSERT INTO reports.custom_reports (report_id, report_name, report_query, report_description, report_author, categoryid) VALUES
  (1, 'Должники на дату',
   'SELECT n.fullnumber AS "Лицевой счёт", a.addressobjectid AS "Адрес", bank.account_fio(a.accountid) AS "Квартиросъёмщик",
  reports.group_debt_on(n.accountid, n.servicegroupid, $1) AS "Долг"
FROM public.account_full_numbers n JOIN public.accounts a ON a.accountid = n.accountid
  JOIN settings.heat_regions h ON h.sourceid = n.sourceid
WHERE h.regioncode = $3 AND reports.group_debt_on(n.accountid, n.servicegroupid, $1) >= $2
ORDER BY 4 DESC, 1',
   'Лицевые счета района, долг которых за услуги на конец месяца даты не меньше заданного', 'Отдел отчётности', 'Reports'),
  (2, 'Оплаты за период по способам оплаты',
   'SELECT w.name AS "Способ оплаты", count(DISTINCT g.transactiongroupid) AS "Платежей", sum(g.amount) AS "Сумма"
FROM bank.transaction_groups g JOIN registers.payment_registers p ON p.transactionregisterid = g.transactionregisterid
  JOIN registers.payment_ways w ON w.paymentwayid = p.paymentwayid
WHERE g.date BETWEEN $1 AND $2
GROUP BY w.name ORDER BY 1',
   'Число и сумма оплат, поступивших за период, по способам оплаты', 'Отдел отчётности', 'Reports'),
  (3, 'Перестроение структуры задолженности лицевого счёта',
   'SELECT n.fullnumber, olap.debitstructurerebuildaccount(n.accountid) FROM public.account_full_numbers n WHERE n.fullnumber = $1',
   'Заново собирает структуру задолженности (долг по услугам и месяцам) лицевого счёта по его начислениям и оплатам',
   'Администратор БД', 'CustomReport'),
  (4, 'Расчёт пени района за месяц',
   'SELECT h.heatregion_name, penalty.calculate_penalty_opt(a.addressobjectid, 1, h.sourceid, false, true, 0, make_date($2, $3, 1),
  (make_date($2, $3, 1) + interval ''1 month - 1 day'')::date)
FROM settings.heat_regions h JOIN public.address_objects a ON a.sourceid = h.sourceid AND a.level = 2
WHERE h.regioncode = $1',
   'Пересчитывает пеню всех лицевых счетов района за месяц (кроме уже начисленной)', 'Администратор БД', 'CustomReport');
SELECT setval('reports.custom_reports_report_id_seq', 4);
INSERT INTO reports.custom_report_parameters (report_id, type_id, parameter_name, parameter_order, parameter_default) VALUES
  (1, 'DATE', 'Дата', 1, ''),
  (1, 'NUMERIC', 'Долг от', 2, '1000'),
  (1, 'REGIONCODEAUTOFILL', 'Код района', 3, ''),
  (2, 'DATE', 'Начало периода', 1, ''),
  (2, 'DATE', 'Конец периода', 2, ''),
  (3, 'TEXT', 'Номер лицевого счёта', 1, ''),
  (4, 'REGIONCODEAUTOFILL', 'Код района', 1, ''),
  (4, 'INT', 'Год', 2, ''),
  (4, 'INT', 'Месяц', 3, '');

-- The versions of the database.
INSERT INTO version.db_versions (version, l1, l2, l3, release_date) VALUES
  ('0.26.0', 0, 26, 0, '2014-11-20'),
  ('0.27.0', 0, 27, 0, '2015-01-15'),
  ('1.0.0', 1, 0, 0, '2016-03-01'),
  ('1.1.0', 1, 1, 0, '2024-06-01');
INSERT INTO version.db_version_changes (version, task_number, change) VALUES
  ('0.26.0', '101', 'Начальная загрузка лицевых счетов'),
  ('0.27.0', '118', 'Начисления по нормативам и тарифам'),
  ('0.27.0', '124', 'Реестры оплат из банков'),
  ('1.0.0', '201', 'Пеня по ст. 155 ЖК РФ'),
  ('1.0.0', '207', 'Соглашения о рассрочке платежа'),
  ('1.1.0', '315', 'Предупреждения об отключении услуг должникам'),
  ('1.1.0', '322', 'Инвентаризация расчетов по дебиторской задолженности');

-- The kinds of certificates of no debt.
INSERT INTO reports.information_account_debt_absence_types (information_type, information_type_name, sort_order) VALUES
  ('EMPTY', 'Справка об отсутствии задолженности', 1),
  ('SALE', 'Справка для сделки с жильём', 2),
  ('SUBSIDY', 'Справка для оформления субсидии', 3);

-- The debtor inventory's commission and the texts of the certificates of no debt (settings of the heat region).
INSERT INTO settings.setting_types (settingid, nameshort, namefull, setting_description, settingtypeid, categoryid, sourceid, servicegroupid) VALUES
  (3101, 'DebtorInventoryChairman', 'Инвентаризация расчетов: председатель комиссии', '', 'TEXT', 'COMMON', 1, NULL),
  (3102, 'DebtorInventoryMembers', 'Инвентаризация расчетов: члены комиссии', '', 'TEXT', 'COMMON', 1, NULL),
  (3103, 'DebtAbsenceCompanyType', 'Справка об отсутствии долга: вид организации', '', 'TEXT', 'JURIST', 1, NULL),
  (3104, 'DebtAbsenceCompanyFilial', 'Справка об отсутствии долга: филиал', '', 'TEXT', 'JURIST', 1, NULL),
  (3105, 'DebtAbsenceMakerTitul', 'Справка об отсутствии долга: должность исполнителя', '', 'TEXT', 'JURIST', 1, NULL),
  (3106, 'DebtAbsenceFilialDirectorTitul', 'Справка об отсутствии долга: должность директора филиала', '', 'TEXT', 'JURIST', 1, NULL),
  (3107, 'DebtAbsenceBossTitul', 'Справка об отсутствии долга: должность руководителя', '', 'TEXT', 'JURIST', 1, NULL),
  (3108, 'DebtAbsenceBossName', 'Справка об отсутствии долга: руководитель', '', 'TEXT', 'JURIST', 1, NULL),
  (3109, 'DebtAbsenceInformationTarget1', 'Справка об отсутствии долга: назначение справки 1', '', 'TEXT', 'JURIST', 1, NULL),
  (3110, 'DebtAbsenceInformationTarget2', 'Справка об отсутствии долга: назначение справки 2', '', 'TEXT', 'JURIST', 1, NULL),
  (3111, 'DebtAbsenceInformationTarget3', 'Справка об отсутствии долга: назначение справки 3', '', 'TEXT', 'JURIST', 1, NULL);
INSERT INTO settings.setting_values (valueid, settingid, valuedate, settingvalue) VALUES
  (3101, 3101, '2015-01-01', 'Главный бухгалтер Иванова Н. С.'),
  (3102, 3102, '2015-01-01', 'Экономист Сергеева Т. А.; юрисконсульт Павлов Д. Н.'),
  (3103, 3103, '2015-01-01', 'Акционерное общество'),
  (3104, 3104, '2015-01-01', 'Энский филиал'),
  (3105, 3105, '2015-01-01', 'Специалист абонентского отдела'),
  (3106, 3106, '2015-01-01', 'Директор филиала'),
  (3107, 3107, '2015-01-01', 'Начальник абонентского отдела'),
  (3108, 3108, '2015-01-01', 'Орлова В. П.'),
  (3109, 3109, '2015-01-01', 'Справка выдана для предъявления по месту требования'),
  (3110, 3110, '2015-01-01', 'Справка выдана для совершения сделки с жилым помещением'),
  (3111, 3111, '2015-01-01', 'Справка выдана для оформления субсидии на оплату жилищно-коммунальных услуг');

-- The house ул. Мира, д. 21 (a boiler house's), its three flats and accounts.
INSERT INTO public.address_objects (addressobjectid, parentid, part_address, level, type, sourceid, code) VALUES
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21', 'Компания-пример,Приморский край,г. Энск,ул. Мира', 'д. 21', 6, 123, 1, '25000010000200021'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 1', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21', 'кв. 1', 6, 125, 1, '250000100002000210001'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 2', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21', 'кв. 2', 6, 125, 1, '250000100002000210002'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 3', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21', 'кв. 3', 6, 125, 1, '250000100002000210003');
INSERT INTO public.company_object_address_links (addresstocompanyobjectlinkid, companyobjectid, addressobjectid, periodstartdate)
SELECT 3101, c.companyobjectid, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21', '2019-01-01'
FROM public.company_objects c WHERE c.companyobjecttypeid = 4 AND c.level_last = 'Котельная №1';
SELECT setval('public.company_object_address_links_addresstocompanyobjectlinkid_seq',
  (SELECT max(addresstocompanyobjectlinkid) FROM public.company_object_address_links));

INSERT INTO public.accounts (accountid, addressobjectid, importednumber, opened, closed, create_date) VALUES
  (3101, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 1', '21001', '2019-01-01', NULL, '2018-12-20'),
  (3102, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 2', '21002', '2019-01-01', NULL, '2018-12-20'),
  (3103, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21,кв. 3', '21003', '2019-01-01', '2022-06-30', '2018-12-20');
SELECT setval('public.accounts_accountid_seq', (SELECT max(accountid) FROM public.accounts));
INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES
  ('010310100001', 3101, 1, 1), ('010310200001', 3102, 1, 1), ('010310300001', 3103, 1, 1);
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday, birthplace, passportseries,
  passportnumber, passportwhogave, passportgavedate, cell_phone_number) VALUES
  (3101, 'Григорьев', 'Павел', 'Семёнович', '1962-05-17', 'г. Энск', '0507', '334455', 'ОВД г. Энска', '2007-06-01', '+79140003101'),
  (3102, 'Григорьева', 'Нина', 'Алексеевна', '1965-10-03', 'г. Уссурийск', '', '', '', NULL, ''),
  (3103, 'Лебедева', 'Ольга', 'Игоревна', '1988-02-26', 'г. Энск', '0508', '556677', 'ОВД г. Энска', '2008-03-10', '+79140003103'),
  (3104, 'Зайцев', 'Николай', 'Петрович', '1950-08-08', '', '', '', '', NULL, '');
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));
INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start, period_end) VALUES
  (3101, 3101, '2019-01-01', NULL), (3102, 3103, '2019-01-01', NULL), (3103, 3104, '2019-01-01', '2022-06-30');
INSERT INTO public.registrations (accountid, physicalpersonid, registrationtypeid, periodstartdate, periodenddate) VALUES
  (3101, 3101, 1, '2019-01-01', '9998-12-01'), (3101, 3102, 1, '2019-01-01', '9998-12-01'),
  (3102, 3103, 1, '2019-01-01', '9998-12-01'), (3103, 3104, 1, '2019-01-01', '2022-06-30');
INSERT INTO public.account_periods (accountid, square, livingsquare, periodstartdate) VALUES
  (3101, 48.00, 32.00, '2019-01-01'), (3102, 36.50, 24.00, '2019-01-01'), (3103, 30.00, 18.00, '2019-01-01');
INSERT INTO public.account_service_periods (accountid, serviceid, servicegroupid, sourceid, quotatypeid, periodstartdate, periodenddate) VALUES
  (3101, 1, 1, 1, 1, '2019-01-01', '9998-12-01'), (3101, 9, 1, 1, 1, '2019-01-01', '9998-12-01'),
  (3102, 1, 1, 1, 1, '2019-01-01', '9998-12-01'), (3102, 3, 1, 1, 1, '2019-01-01', '9998-12-01'),
  (3103, 1, 1, 1, 1, '2019-01-01', '2022-06-30');

-- Their charges: of 2020 (кв. 1) and 2021 to June 2022 (кв. 3) in a register of their own, of January to May 2024
-- (кв. 1, 2) in 940's registers of those months.
INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, date, note, sourceid) VALUES
  (3101, 5, '2022-06-30', 'Начисления 2020 – 2022 годов, д. 21 по ул. Мира', 1),
  (3102, 2, '2024-05-31', 'Ручной перерасчёт отопления и ХВС, д. 21 кв. 2', 1),
  (3103, 1, '2020-06-15', 'Касса, июнь 2020', NULL),
  (3105, 2, '2022-12-15', 'Перенос долга 2020 года на забалансовый учёт, д. 21 кв. 1', 1);
SELECT setval('registers.transaction_registers_transactionregisterid_seq', (SELECT max(transactionregisterid) FROM registers.transaction_registers));
INSERT INTO registers.charge_registers (transactionregisterid, periodstartdate, periodenddate, addressobjectid) VALUES
  (3101, '2020-01-01', '2022-06-30', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 21');
INSERT INTO registers.recalculation_register_details (transactionregisterid, recalculationtypeid, recalculationreasonid,
  periodstartdate, periodenddate, accountid) VALUES
  (3102, 9, 1, '2024-02-01', '2024-04-30', 3102),
  (3105, 15, 3, '2020-01-01', '2020-12-31', 3101);
INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid, paymentsanctiontype, amountexpected) VALUES
  (3103, 1, -1, 6000.00);

INSERT INTO calculations.charges (transactiontypeid, transactionregisterid, accountid, serviceid, servicegroupid, date,
  target_month, period_start_date, period_end_date, amount, quotatypeid, quota_name, people_number, square, rate,
  quota_quantity, service_quantity, cnt_days)
SELECT 1, r, a, s, 1, m, m, m, (m + interval '1 month - 1 day')::date, amount, 1, 'Норматив', people, square, rate, quota,
  quantity, extract(day FROM m + interval '1 month - 1 day')::integer
FROM (
  SELECT 3101 AS r, 3101 AS a, 1 AS s, g::date AS m, 1800.00 AS amount, 2 AS people, 48.00 AS square, 2812.50 AS rate,
    0.0133 AS quota, 0.64 AS quantity FROM generate_series('2020-01-01'::date, '2020-12-01', interval '1 month') g
  UNION ALL SELECT 3101, 3101, 9, g::date, 400.00, 2, 48.00, 200.00, 1.0, 2.0 FROM generate_series('2020-01-01'::date, '2020-12-01', interval '1 month') g
  UNION ALL SELECT 3101, 3103, 1, g::date, 1700.00, 1, 30.00, 2833.33, 0.02, 0.60 FROM generate_series('2021-01-01'::date, '2022-06-01', interval '1 month') g
  UNION ALL SELECT 2600 + extract(month FROM g)::integer + 1, 3101, 1, g::date, 2000.00, 2, 48.00, 3125.00, 0.0133, 0.64
    FROM generate_series('2024-01-01'::date, '2024-05-01', interval '1 month') g
  UNION ALL SELECT 2600 + extract(month FROM g)::integer + 1, 3101, 9, g::date, 450.00, 2, 48.00, 225.00, 1.0, 2.0
    FROM generate_series('2024-01-01'::date, '2024-05-01', interval '1 month') g
  UNION ALL SELECT 2600 + extract(month FROM g)::integer + 1, 3102, 1, g::date, 1900.00, 1, 36.50, 3125.00, 0.0166, 0.608
    FROM generate_series('2024-01-01'::date, '2024-05-01', interval '1 month') g
  UNION ALL SELECT 2600 + extract(month FROM g)::integer + 1, 3102, 3, g::date, 300.00, 1, 36.50, 45.20, 3.5, 6.6372
    FROM generate_series('2024-01-01'::date, '2024-05-01', interval '1 month') g) x;
-- кв. 1's payment of June 2020 and its heating debt of 2020 moved off the balance; the manual recalculation of May 2024
-- of кв. 2 (500's transactions of a month it is for): heating of February and March taken back (March's more than was
-- charged), cold water of April added.
INSERT INTO bank.transaction_groups (transactiongroupid, transactionregisterid, accountid, scopeid, chargeperiod, date, date_fact, amount, fio) VALUES
  (3101, 3103, 3101, 1, '2020-05-01', '2020-06-15', '2020-06-15', 6000.00, 'Григорьев Павел Семёнович');
SELECT setval('bank.transaction_groups_transactiongroupid_seq', (SELECT max(transactiongroupid) FROM bank.transaction_groups));
INSERT INTO bank.transactions (transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid, transactiongroupid, scopeid, date, amount) VALUES
  (3, 3101, 1, 1, 3103, 3101, 1, '2020-06-15', 5000.00),
  (3, 3101, 9, 1, 3103, 3101, 1, '2020-06-15', 1000.00),
  (2, 3101, 1, 1, 3105, NULL, 1, '2022-12-15', -10000.00),
  (2, 3101, 1, 1, 3105, NULL, 5, '2022-12-15', 10000.00),
  (2, 3102, 1, 1, 3102, NULL, 1, '2024-02-01', -950.00),
  (2, 3102, 1, 1, 3102, NULL, 1, '2024-03-01', -2500.00),
  (2, 3102, 3, 1, 3102, NULL, 1, '2024-04-01', 150.00);

-- кв. 2's instalment agreement of January 2024: 1000 a month from February, nothing paid by it.
INSERT INTO contract.debit_contracts (debitcontractid, accountid, servicegroupid, number, createdate, openingbalance,
  contractamount, pre_payment, planstartdate, planenddate, first_payment_month, createcomment) VALUES
  (3101, 3102, 1, 'Р-31', '2024-01-15', 6000, 6000, 0, '2024-02-01', '2024-07-31', '2024-02-01', 'Рассрочка долга за отопление');
SELECT setval('contract.debit_contracts_debitcontractid_seq', (SELECT max(debitcontractid) FROM contract.debit_contracts));
INSERT INTO contract.debit_contract_plans (debitcontractid, plandate, planamount)
SELECT 3101, g::date, 1000 FROM generate_series('2024-02-01'::date, '2024-07-01', interval '1 month') g;

-- The inventory of June 2024 of кв. 1 and 2 (кв. 1 over its whole debt, кв. 2 over 2024's).
INSERT INTO contract.document_periods (document_period_id, document_type_id, document_name, document_number, document_date,
  period_start_date, period_end_date, sourceid, create_month) VALUES
  (3101, 38, 'Акт инвентаризации расчетов', 'И-31', '2024-06-28', '2024-06-01', '2024-06-30', 1, '2024-06-01');
SELECT setval('contract.document_periods_document_period_id_seq', (SELECT max(document_period_id) FROM contract.document_periods));
INSERT INTO contract.account_debtor_inventory (document_period_id, accountid, servicegroupid, periodstartdate, periodenddate) VALUES
  (3101, 3101, 1, '2020-01-01', '2024-05-31'),
  (3101, 3102, 1, '2024-01-01', '2024-05-31');
