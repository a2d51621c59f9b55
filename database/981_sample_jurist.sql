-- Sample data of the lawyers' court documents (810): four suits of accounts 1 and 2 through the court to their
-- enforcement (a court order at the bailiffs paid in part, a writ still to hand over, a court order returned without
-- performing, a suit in court), two registers of statements, a bailiffs' exchange file, a write-off register with its
-- order, and a judicial sector. Rows of the tables 070 and 800 share take ids from 3301 on.

INSERT INTO jurist.judges (judge_id, judge_name) VALUES (3301, 'Морозова Ирина Андреевна');
INSERT INTO jurist.judicial_sectors (js_id, js_description, js_postal_address, js_appeal, js_type_id, js_judge_id, js_sity, js_phone)
VALUES (3301, 'Судебный участок № 33 Энского судебного района', 'г. Энск, ул. Советская, д. 1', 'Мировому судье судебного участка № 33',
        1, 3301, 'г. Энск', '8 (423) 000-33-33');
INSERT INTO jurist.judicial_sector_address_links (addrlink_id, addrlink_addressobjectid, addrlink_js_id)
VALUES (3301, 'Компания-пример,Приморский край,г. Энск', 3301);

-- 3301: a court order for account 2's debt of 12.2023-02.2024, at the bailiffs since May; 3302: a suit statement for
-- account 1's debt of 12.2023-02.2024, its writ received in June (March is claimed by no suit); 3303: a court order for account 2's debt of
-- 03-04.2024 the bailiffs returned without performing; 3304: account 1's suit for 04-05.2024, in court.
INSERT INTO jurist.suits (suit_id, suit_number, account_id, account_number, address, suit_debt, suit_penalty, suit_duty,
    servicegroupid, period_start, period_end, debt_month_count, first_debt, first_penalty, first_duty, first_period_start,
    first_period_end, suit_type, suit_state_id, court_department_id, created_date, scan_payments_from_date) VALUES
  (3301, '2-3301/2024', 2, '010000200001', 'г. Энск, ул. Мира, д. 17, кв. 3', 14954.53, 120.50, 400.00, 1,
    '2023-12-01', '2024-02-29', 3, 14954.53, 120.50, 400.00, '2023-12-01', '2024-02-29', 'writ statement', (jurist.state_ids('executory process open'))[1], 3301, '2024-03-05', '2024-03-05'),
  (3302, '2-3302/2024', 1, '010000100001', 'г. Энск, ул. Ленина, д. 5, кв. 12', 16007.90, 250.00, 844.00, 1,
    '2023-12-01', '2024-02-29', 3, 16007.90, 250.00, 844.00, '2023-12-01', '2024-02-29', 'suit statement', (jurist.state_ids('obtained writ of execution'))[1], 3301, '2024-04-03', '2024-04-03'),
  (3303, '2-3303/2024', 2, '010000200001', 'г. Энск, ул. Мира, д. 17, кв. 3', 9915.46, 0, 400.00, 1,
    '2024-03-01', '2024-04-30', 2, 9915.46, 0, 400.00, '2024-03-01', '2024-04-30', 'writ statement', (jurist.state_ids('return without performing'))[1], 3301, '2024-05-06', '2024-05-06'),
  (3304, '2-3304/2024', 1, '010000100001', 'г. Энск, ул. Ленина, д. 5, кв. 12', 8836.46, 0, 400.00, 1,
    '2024-04-01', '2024-05-31', 2, 8836.46, 0, 400.00, '2024-04-01', '2024-05-31', 'suit statement', (jurist.state_ids('documents in court'))[1], 3301, '2024-06-03', '2024-06-03');
INSERT INTO jurist.suit_defendants (defendant_id, suit_id, fio, birthday, physicalperson_id, is_owner) VALUES
  (3301, 3301, 'Кузнецов Олег Сергеевич', '1969-07-30', 2, true),
  (3302, 3302, 'Сидоров Пётр Иванович', '1975-04-18', 1, true),
  (3303, 3303, 'Кузнецов Олег Сергеевич', '1969-07-30', 2, true),
  (3304, 3304, 'Сидоров Пётр Иванович', '1975-04-18', 1, true);
INSERT INTO jurist.suit_histories (suit_id, suit_state_id, state_change_date, value_id)
SELECT h.suit_id, (jurist.state_ids(h.state))[1], h.day::date, h.value_id FROM (VALUES
  (3301, 'documents in court', '2024-03-11', -1), (3301, 'obtained court decision', '2024-04-02', -1),
  (3301, 'submitted to executive', '2024-04-20', 8), (3301, 'executory process open', '2024-05-06', -1),
  (3302, 'documents in court', '2024-04-10', -1), (3302, 'obtained court decision', '2024-05-14', -1),
  (3302, 'obtained writ of execution', '2024-06-03', -1),
  (3303, 'documents in court', '2024-05-08', -1), (3303, 'obtained court decision', '2024-05-13', -1),
  (3303, 'submitted to executive', '2024-05-15', 8), (3303, 'return without performing', '2024-05-28', -1),
  (3304, 'documents in court', '2024-06-05', -1)) h(suit_id, state, day, value_id);
INSERT INTO jurist.suit_court_decisions (suit_id, decision_date_court, decision_date_receipt, decision_type_id, decision_debt,
    decision_duty, decision_penalty, decision_begin_month, decision_end_month, decision_number_case_court) VALUES
  (3301, '2024-04-02', '2024-04-08', 1, 14954.53, 400.00, 120.50, '2023-12-01', '2024-02-01', '2-3301/2024'),
  (3302, '2024-05-14', '2024-05-20', 1, 16007.90, 844.00, 250.00, '2023-12-01', '2024-02-01', '2-3302/2024'),
  (3303, '2024-05-13', '2024-05-14', 1, 9915.46, 400.00, 0, '2024-03-01', '2024-04-01', '2-3303/2024');
INSERT INTO jurist.execution_writs (writ_id, suit_id, writ_state_id, writ_date_receipt, writ_full_number, writ_begin_debt,
    writ_end_debt, writ_debt, writ_duty, writ_penalty)
VALUES (3301, 3302, (jurist.state_ids('obtained writ of execution'))[1], '2024-06-03', 'ФС № 033010001', '2023-12-01', '2024-02-29', 16007.90, 844.00, 250.00);
UPDATE jurist.suit_defendants SET writ_id = 3301 WHERE defendant_id = 3302;

-- The court orders handed to the bailiffs: 3301 opened in May, 3303 returned without performing.
INSERT INTO jurist.enforcement_proceedings (proceeding_id, suit_id, proceeding_number, proceeding_state_id, proceeding_performer_id,
    proceeding_date_change, proceeding_date_transfer, proceeding_debt, proceeding_penalty, proceeding_duty) VALUES
  (3301, 3301, '31001/24/25001-ИП', (jurist.state_ids('executory process open'))[1], 8, '2024-05-06', '2024-04-20', 14954.53, 120.50, 400.00),
  (3302, 3303, '28555/24/25001-ИП', (jurist.state_ids('return without performing'))[1], 8, '2024-05-28', '2024-05-15', 9915.46, 0, 400.00);
INSERT INTO jurist.enforcement_proceeding_histories (eph_ep_id, eph_state_id, eph_change_date)
SELECT h.id, (jurist.state_ids(h.state))[1], h.day::date FROM (VALUES (3301, 'submitted to executive', '2024-04-20'),
  (3301, 'executory process open', '2024-05-06'), (3302, 'submitted to executive', '2024-05-15'),
  (3302, 'return without performing', '2024-05-28')) h(id, state, day);
-- 070's proceedings of the old suits were handed to the bailiffs in 2023.
UPDATE jurist.enforcement_proceedings e SET proceeding_state_id = (jurist.state_ids('submitted to executive'))[1],
  proceeding_performer_id = 8, proceeding_date_change = '2023-06-01', proceeding_date_transfer = '2023-06-01',
  proceeding_debt = s.suit_debt, proceeding_penalty = s.suit_penalty, proceeding_duty = s.suit_duty
FROM jurist.suits s WHERE s.suit_id = e.suit_id AND e.proceeding_id < 3301;
INSERT INTO jurist.enforcement_proceeding_histories (eph_ep_id, eph_state_id, eph_change_date)
SELECT e.proceeding_id, e.proceeding_state_id, e.proceeding_date_change FROM jurist.enforcement_proceedings e WHERE e.proceeding_id < 3301;
INSERT INTO jurist.enforcement_proceeding_defendants (proceeding_id, defendant_id, physicalperson_id) VALUES
  (3301, 3301, 2), (3302, 3303, 2);
SELECT setval('jurist.enforcement_proceedings_proceeding_id_seq', (SELECT max(proceeding_id) FROM jurist.enforcement_proceedings));

-- What the bailiffs recovered of 3301 in June (a payment register of enforced payments), and the duty paid of it.
SELECT bank.book_payment(registers.addpaymentregister('2024-06-10', 'Взыскано ОСП по Энскому району', 2, 2, 1900.00, NULL, 1)::bigint,
  2, 1, 1, '2024-06-01', '2024-06-10', 1500.00, 3301, 2);
SELECT bank.book_payment((SELECT max(transactionregisterid) FROM registers.payment_registers), 2, 1, 4, '2024-06-01', '2024-06-10',
  400.00, 3301, 2);

-- Registers of statements made this month: the writ of 3302 waiting for the bailiffs, and 3301 handed over to them.
INSERT INTO jurist.enforcement_proceedings_registers (epr_id, epr_status_id, epr_source_id, epr_comment, epr_type_id,
    epr_outgoing_number, epr_outgoing_date, epr_transfer_date) VALUES
  (1, 1, 1, 'Исполнительные листы июня', 8, '', current_date, NULL),
  (2, 3, 1, 'Судебные приказы апреля', 8, '33/118', '2024-04-19', '2024-04-20');
INSERT INTO jurist.enforcement_proceedings_register_moves (epr_id, status_id, move_date) VALUES
  (1, 1, current_date), (2, 1, '2024-04-19'), (2, 2, '2024-04-20'), (2, 3, '2024-05-06');
INSERT INTO jurist.enforcement_proceedings_register_links (link_register_id, link_suit_id, link_writ_id, link_physicalperson_id,
    link_debt, link_penalty, link_duty, link_proceeding_id) VALUES
  (1, 3302, 3301, 1, NULL, NULL, NULL, NULL),
  (2, 3301, NULL, 2, 14954.53, 120.50, 400.00, 3301);
SELECT setval('jurist.enforcement_proceedings_registers_epr_id_seq', 2);

-- The bailiffs' June list: 3301's and 3303's proceedings and one of another claimant's court.
INSERT INTO jurist.edv_heatregion_bailiffs (sourceid, bailiff) VALUES (1, 'ОСП по Энскому району');
SELECT jurist.edv_file_add('3a1f6c0e9b7d4e2f8a5c1b3d7e9f0a21', 'ОСП_Энский_2024-06.csv', ARRAY[
  'Номер ИП;Дата возбуждения;Тип ИД;Номер дела;Номер ИД;Должник;Др. должника;СНИЛС;Сумма долга;Взыскатель;ОСП;Частичная оплата',
  '31001/24/25001-ИП;06.05.2024;Судебный приказ;2-3301/2024;2-3301/2024;Кузнецов Олег Сергеевич;30.07.1969;123-456-789 01;15475,03;Компания-пример;ОСП по Энскому району;0',
  '28555/24/25001-ИП;28.05.2024;Судебный приказ;2-3303/2024;2-3303/2024;Кузнецов Олег Сергеевич;30.07.1969;123-456-789 01;10315,46;Компания-пример;ОСП по Энскому району;0',
  '40404/24/25001-ИП;03.06.2024;Исполнительный лист;2-9090/2023;ФС № 090900001;Петров Иван Ильич;01.01.1980;;7300,00;Компания-пример;ОСП по Энскому району;0']);

-- A register of hopeless debt to write off (account 2's March) and the order that writes it off, not yet carried out.
INSERT INTO contract.document_periods (document_period_id, document_type_id, document_name, partner_name, document_number,
    document_date, document_amount, period_start_date, period_end_date, create_month, is_approved, is_did_writeoff) VALUES
  (3301, 4, 'Реестр на списание безнадежной задолженности', '', 'РС-1', '2024-06-01', 1000.00, '2024-03-01', '2024-03-31', '2024-06-01', true, false),
  (3302, 5, 'Приказ о списании задолженности', '', 'П-7', '2024-06-05', 1000.00, '2024-03-01', '2024-03-31', '2024-06-01', false, false);
INSERT INTO jurist.writeoff_document_debt_links (wddl_id, document_period_id, accountid, servicegroupid, period_start, period_end, amount)
VALUES (3301, 3301, 2, 1, '2024-03-01', '2024-03-31', 1000.00);
INSERT INTO jurist.writeoff_document_order_links (wdol_id, document_period_id, order_document_period_id) VALUES (3301, 3301, 3302);
SELECT setval('contract.document_periods_document_period_id_seq', (SELECT max(document_period_id) FROM contract.document_periods));
SELECT setval('jurist.suits_suit_id_seq', (SELECT max(suit_id) FROM jurist.suits));
SELECT setval('jurist.suit_defendants_defendant_id_seq', (SELECT max(defendant_id) FROM jurist.suit_defendants));
SELECT setval('jurist.execution_writs_writ_id_seq', (SELECT max(writ_id) FROM jurist.execution_writs));
SELECT setval('jurist.judges_judge_id_seq', (SELECT max(judge_id) FROM jurist.judges));
SELECT setval('jurist.judicial_sectors_js_id_seq', (SELECT max(js_id) FROM jurist.judicial_sectors));
SELECT setval('jurist.judicial_sector_address_links_addrlink_id_seq', (SELECT max(addrlink_id) FROM jurist.judicial_sector_address_links));
SELECT setval('jurist.writeoff_document_debt_links_wddl_id_seq', (SELECT max(wddl_id) FROM jurist.writeoff_document_debt_links));
SELECT setval('jurist.writeoff_document_order_links_wdol_id_seq', (SELECT max(wdol_id) FROM jurist.writeoff_document_order_links));

-- The statements' texts of the enforcement registers of the heat region.
INSERT INTO jurist.module_setting_values (msv_id, msv_msc_id, msv_source_id, msv_is_default, msv_sub_category, msv_title, msv_value) VALUES
  (3301, (SELECT msc_id FROM jurist.module_setting_categories WHERE msc_str_id = 'EnforcementProceedingStatements'), 1, true,
    'header', 'Шапка заявления', 'Начальнику ОСП по Энскому району УФССП России по Приморскому краю'),
  (3302, (SELECT msc_id FROM jurist.module_setting_categories WHERE msc_str_id = 'EnforcementProceedingStatements'), 1, true,
    'petitionary', 'Просительная часть', 'Прошу возбудить исполнительное производство и взыскать задолженность в пользу взыскателя.'),
  (3303, (SELECT msc_id FROM jurist.module_setting_categories WHERE msc_str_id = 'EnforcementProceedingStatements'), 1, true,
    'signer', 'Подписывает', 'Начальник юридического отдела Соколова Е. В.'),
  (3304, (SELECT msc_id FROM jurist.module_setting_categories WHERE msc_str_id = 'EnforcementProceedingStatements'), 1, true,
    'performer', 'Исполнитель', 'ОСП по Энскому району');
SELECT setval('jurist.module_setting_values_msv_id_seq', (SELECT max(msv_id) FROM jurist.module_setting_values));
