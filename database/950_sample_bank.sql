-- Sample payments: the payment ways, three registers of payments of the sample accounts 1 and 2 (two in the months
-- already charged, one open after the last charge date), with their payment orders.
INSERT INTO registers.payment_ways (paymentwayid, name, description, fileprefix, iseditable, is_import_ofd) VALUES
  (1, 'Касса', 'Касса расчётного центра', 'KS', false, true),
  (2, 'ПАО Сбербанк', 'Платежи через отделения и онлайн-банк', 'SB', true, false),
  (3, 'АО Почта России', 'Платежи в почтовых отделениях', 'PR', true, false),
  (8, 'Соцзащита: начисления', 'Начисленные меры соцподдержки', '', false, false),
  (9, 'Соцзащита: оплаты', 'Оплаченные меры соцподдержки', '', false, false),
  (11, 'Интернет', 'Оплаты в личном кабинете', 'IN', false, true),
  (65, 'Скидка от энергопоставщика', 'Скидка за оплату аванса', '', false, false);
SELECT setval('registers.payment_ways_paymentwayid_seq', 65);

INSERT INTO registers.payment_orders (payment_order_id, payment_order_number, payment_order_date, payment_order_target,
  payment_order_amount, payment_order_active_month) VALUES
  (2701, '125', '2024-04-10', 'Перечисление платежей населения за март', 3200.29, '2024-04-01'),
  (2702, '317', '2024-06-05', 'Перечисление платежей населения за май', 3195.41, '2024-06-01');
SELECT setval('registers.payment_orders_payment_order_id_seq', 2702);

INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note) VALUES
  (2701, 1, 1, '2024-04-10', 'Сбербанк, оплаты за март'),
  (2702, 1, 2, '2024-05-15', 'Касса, май'),
  (2703, 1, 3, '2024-06-05', 'Сбербанк, оплаты за май');
SELECT setval('registers.transaction_registers_transactionregisterid_seq', (SELECT max(transactionregisterid) FROM registers.transaction_registers));
INSERT INTO registers.payment_registers (transactionregisterid, paymentwayid, paymentsanctiontype, amountexpected, payment_order_id) VALUES
  (2701, 2, -1, 3200.29, 2701),
  (2702, 1, -1, 1050.00, NULL),
  (2703, 2, -1, 3500.00, 2702);

-- The payments of accounts 1 and 2 (the services of 940's sample charges: 1 cold water, sewage, electricity; 2 cold
-- and hot water, sewage): the charges of March and May paid in full, part of April's, a penalty.
INSERT INTO bank.transaction_groups (transactiongroupid, transactionregisterid, accountid, scopeid, chargeperiod, date, date_fact, amount, fio) VALUES
  (2701, 2701, 1, 1, '2024-03-01', '2024-04-10', '2024-04-08', 2076.69, 'Сидоров Пётр Иванович'),
  (2702, 2701, 2, 1, '2024-03-01', '2024-04-10', '2024-04-09', 1123.60, 'Кузнецов Олег Сергеевич'),
  (2703, 2702, 1, 1, '2024-04-01', '2024-05-15', '2024-05-15', 1000.00, 'Сидоров Пётр Иванович'),
  (2704, 2702, 2, 2, '2024-04-01', '2024-05-15', '2024-05-15', 50.00, 'Кузнецов Олег Сергеевич'),
  (2705, 2703, 1, 1, '2024-05-01', '2024-06-05', '2024-06-03', 1954.29, 'Сидоров Пётр Иванович'),
  (2706, 2703, 2, 1, '2024-05-01', '2024-06-05', '2024-06-04', 1241.12, 'Кузнецов Олег Сергеевич');
SELECT setval('bank.transaction_groups_transactiongroupid_seq', 2706);
INSERT INTO bank.transactions (transactionid, transactiontypeid, accountid, serviceid, servicegroupid, transactionregisterid,
  transactiongroupid, scopeid, date, amount) VALUES
  (2701, 3, 1, 3, 1, 2701, 2701, 1, '2024-04-10', 271.20),
  (2702, 3, 1, 50, 1, 2701, 2701, 1, '2024-04-10', 948.69),
  (2703, 3, 1, 60, 1, 2701, 2701, 1, '2024-04-10', 856.80),
  (2704, 3, 2, 3, 1, 2701, 2702, 1, '2024-04-10', 226.00),
  (2705, 3, 2, 9, 1, 2701, 2702, 1, '2024-04-10', 630.90),
  (2706, 3, 2, 50, 1, 2701, 2702, 1, '2024-04-10', 266.70),
  (2707, 3, 1, 3, 1, 2702, 2703, 1, '2024-05-15', 122.30),
  (2708, 3, 1, 50, 1, 2702, 2703, 1, '2024-05-15', 513.39),
  (2709, 3, 1, 60, 1, 2702, 2703, 1, '2024-05-15', 364.31),
  (2710, 3, 2, -1, 1, 2702, 2704, 2, '2024-05-15', 50.00),
  (2711, 3, 1, 3, 1, 2703, 2705, 1, '2024-06-05', 271.20),
  (2712, 3, 1, 50, 1, 2703, 2705, 1, '2024-06-05', 948.69),
  (2713, 3, 1, 60, 1, 2703, 2705, 1, '2024-06-05', 734.40),
  (2714, 3, 2, 3, 1, 2703, 2706, 1, '2024-06-05', 343.52),
  (2715, 3, 2, 9, 1, 2703, 2706, 1, '2024-06-05', 630.90),
  (2716, 3, 2, 50, 1, 2703, 2706, 1, '2024-06-05', 266.70);
SELECT setval('bank.transactions_transactionid_seq', 2716);

-- The banks the accounts are exported to, one of each file format (the export screen adds Sberbank's with the unified
-- account numbers), each taking the payments of service group 1.
INSERT INTO bank.banks (bank_bic, bank_name, bank_shorname, corr_account, tax_number, tax_reason_code, legal_address) VALUES
  ('040507601', 'Дальневосточный банк ПАО Сбербанк', 'ОАО «Сбербанк России»', '30101810600000000608', '7707083893', '254002002', 'г. Владивосток'),
  ('040507603', 'Дальневосточный банк ПАО Сбербанк (ИПУ)', 'Сбербанк. Экспорт ИПУ (формат от 05.2020)', '30101810600000000608', '7707083893', '254002002', 'г. Владивосток'),
  ('040507704', 'Филиал ПАО «ВТБ» в г. Хабаровске', 'ПАО «ВТБ»', '30101810400000000727', '7702070139', '272143001', 'г. Хабаровск'),
  ('040507795', 'ПАО АКБ «Приморье»', 'ОАО АКБ «Приморье»', '30101810800000000795', '2536020789', '254001001', 'г. Владивосток'),
  ('040507001', 'УФПС Приморского края', 'ФГУП «Почта России»', '', '7724490000', '254002001', 'г. Владивосток');
INSERT INTO bank.servicegroup_bank_requisites (servicegroup_bank_requisites_id, servicegroupid, bank_bic, tax_reason_code, account_number) VALUES
  (2701, 1, '040507601', '250001001', '40702810550000000001'),
  (2703, 1, '040507603', '250001001', '40702810550000000001'),
  (2704, 1, '040507704', '250001001', '40702810100000000002'),
  (2705, 1, '040507795', '250001001', '40702810900000000003'),
  (2706, 1, '040507001', '250001001', '40702810550000000001');
SELECT setval(pg_get_serial_sequence('bank.servicegroup_bank_requisites', 'servicegroup_bank_requisites_id'), 2706);

-- The payment gateway's address (its stand-in, which database/setup.sh starts on this machine).
INSERT INTO settings.setting_types (settingid, nameshort, namefull, setting_description, settingtypeid, categoryid, sourceid, servicegroupid) VALUES
  (2701, 'PaymentGatewayBaseUrl', 'Адрес платёжного шлюза', 'Сервис, передающий чеки оплат оператору фискальных данных', 'TEXT', 'BANK', 1, NULL);
INSERT INTO settings.setting_values (valueid, settingid, valuedate, settingvalue) VALUES (2701, 2701, '2015-01-01', :'gateway');
-- The energy supplier's discount for an advance (the registers of way 65): 3 per cent of the advance.
INSERT INTO settings.setting_types (settingid, nameshort, namefull, setting_description, settingtypeid, categoryid, sourceid, servicegroupid) VALUES
  (2702, 'DiscountForAdvancePercent', 'Скидка за аванс, %', 'Процент от суммы аванса, на который энергопоставщик даёт скидку', 'TEXT', 'BANK', 1, NULL);
INSERT INTO settings.setting_values (valueid, settingid, valuedate, settingvalue) VALUES (2702, 2702, '2015-01-01', '3');
