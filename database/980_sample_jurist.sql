-- Sample data of the lawyers' debtors and suits (800_jurist.sql): courts, the module's settings and templates, the
-- overheads' costs, the work on 070's three sample suits (their defendants, histories, a court decision, a writ, a
-- court order), the debtors' list, a reservation and a second record of a person to join.

INSERT INTO jurist.judges (judge_id, judge_name) VALUES (3201, 'Иванова Мария Петровна'), (3202, 'Петров Сергей Николаевич');
SELECT setval('jurist.judges_judge_id_seq', 3202);
INSERT INTO jurist.judicial_sectors (js_id, js_description, js_postal_address, js_appeal, js_type_id, js_judge_id, js_office_room, js_email,
  js_statement_signer, js_debt_signer, js_sity, js_receipt, js_phone) VALUES
  (3201, 'Судебный участок № 1 Энского судебного района', '692001, г. Энск, ул. Ленина, д. 1', 'Мировому судье судебного участка № 1',
    1, 3201, 'каб. 5', 'uch1@ensk.example', 'Начальник юридического отдела', 'Главный бухгалтер', 'г. Энск', 'УФК по Приморскому краю', '8 (423) 100-01-01'),
  (3202, 'Энский районный суд', '692001, г. Энск, ул. Мира, д. 2', 'В Энский районный суд', 2, 3202, 'каб. 12', 'sud@ensk.example',
    'Начальник юридического отдела', 'Главный бухгалтер', 'г. Энск', 'УФК по Приморскому краю', '8 (423) 100-02-02');
SELECT setval('jurist.judicial_sectors_js_id_seq', 3202);
INSERT INTO jurist.judicial_sector_address_links (addrlink_addressobjectid, addrlink_js_id) VALUES
  ('Компания-пример,Приморский край,г. Энск,ул. Ленина', 3201), ('Компания-пример,Приморский край,г. Энск,ул. Мира', 3201),
  ('Компания-пример,Приморский край,г. Энск', 3202);

-- The statements' requisites, other parameters and templates of the heat region.
INSERT INTO jurist.module_setting_values (msv_msc_id, msv_source_id, msv_is_default, msv_is_many, msv_sub_category, msv_title, msv_value,
  msv_slave_value, msv_type)
SELECT c.msc_id, 1, v.is_default, v.is_many, v.sub, v.title, v.value, v.slave, v.type
FROM (VALUES
  ('AllStatementGeneration', true, false, 'company', 'Взыскатель', 'ООО «Энская теплосеть»', '', 'string'),
  ('AllStatementGeneration', true, false, 'company_full', 'Полное наименование', 'Общество с ограниченной ответственностью «Энская теплосеть»', '', 'double_value[string-string]'),
  ('AllStatementGeneration', true, false, 'company_to', 'Поставщик услуг', 'ООО «Энская теплосеть»', '', 'string'),
  ('AllStatementGeneration', true, false, 'address', 'Адрес поставщика', '692001, г. Энск, ул. Ленина, д. 10', '', 'string'),
  ('AllStatementGeneration', true, false, 'address_slave', 'Адреса взыскателя', '692001, г. Энск, а/я 15', '692001, г. Энск, ул. Ленина, д. 10', 'double_value[string-string]'),
  ('AllStatementGeneration', true, false, 'contact', 'Телефон и почта', '8 (423) 100-00-00', 'ensk-teplo@example.org', 'double_value[string-string]'),
  ('AllStatementGeneration', true, false, 'inn_kpp', 'ИНН и КПП', '2501000001', '250101001', 'double_value[string-string]'),
  ('AllStatementGeneration', true, false, 'suit_signer', 'Подписывает заявления', 'Начальник юридического отдела Смирнов А. В.', '', 'string'),
  ('AllStatementGeneration', true, false, 'signer_multi', 'Подписывает расчёты', 'Главный бухгалтер Орлова Т. Н.', '', 'string'),
  ('AllStatementGeneration', true, false, 'attach_suit', 'Приложения к иску', 'Расчёт задолженности; выписка из лицевого счёта; платёжное поручение об оплате госпошлины', '', 'multiline_text'),
  ('AllStatementGeneration', true, false, 'attach_writ', 'Приложения к заявлению о приказе', 'Расчёт задолженности; выписка из лицевого счёта', '', 'multiline_text'),
  ('AllStatementGeneration', true, false, 'writ_max', 'Наибольшая цена приказа', '500000', '', 'decimal[10.2]'),
  ('OtherParameters', true, false, 'penalty_lock', 'Мораторий на пени', '06.04.2020', '01.01.2021', 'double_value[date[dd.MM.yyyy]-date[dd.MM.yyyy]]'),
  ('OtherParameters', true, false, 'court_order_lock', 'Запрет изменения приказа', 'false', '', 'boolean'),
  ('StatementTemplates', true, true, 'declarative_suit', 'Исковое заявление о взыскании задолженности', 'Взыскать с ответчиков задолженность за коммунальные услуги', 'Иск: основной', 'multiline_text'),
  ('StatementTemplates', false, true, 'declarative_suit', 'Исковое заявление о взыскании доли задолженности', 'Взыскать с ответчиков соразмерно их долям', 'Иск: по долям', 'multiline_text'),
  ('StatementTemplates', true, true, 'declarative_writ', 'Заявление о вынесении судебного приказа', 'Вынести судебный приказ о взыскании задолженности', 'Приказ: основной', 'multiline_text'),
  ('StatementTemplates', true, true, 'petitionary_suit', 'Ходатайство о рассмотрении в отсутствие истца', 'Рассмотреть дело в отсутствие представителя истца', 'Ходатайство: без истца', 'multiline_text'),
  ('StatementTemplates', true, true, 'petitionary_writ', 'Ходатайство о зачёте госпошлины', 'Зачесть ранее уплаченную госпошлину', 'Ходатайство: зачёт', 'multiline_text'),
  ('StatementTemplates', true, true, 'attach_suit_template', 'Приложения к иску', 'Расчёт; выписка; квитанция об оплате госпошлины', 'Приложение: иск', 'multiline_text'),
  ('StatementTemplates', true, true, 'attach_writ_template', 'Приложения к заявлению о приказе', 'Расчёт; выписка', 'Приложение: приказ', 'multiline_text'),
  ('CourtOrderTemplate', true, false, 'header', 'Шапка приказа', 'Мировой судья [СПДНаименованиеСудебногоУчасткаРП] [СПДФИОСудьи]', '', 'multiline_text'),
  ('CourtOrderTemplate', true, false, 'petitionary', 'Просительная часть', 'Взыскать с [ФИОДолжника] задолженность [СуммаДолга] руб., пени [СуммаПени] руб.', '', 'multiline_text'),
  ('CourtOrderTemplate', true, false, 'pleading', 'Описательная часть', 'За период [ПериодДолга] по лицевому счёту [ЛицевойСчёт]', '', 'multiline_text')
) v(cat, is_default, is_many, sub, title, value, slave, type)
JOIN jurist.module_setting_categories c ON c.msc_str_id = v.cat;

-- Postal costs of a statement and an owners' extract.
INSERT INTO jurist.overhead_costs (ovc_ovt_id, ovc_heatregion_id, ovc_suit_type, ovc_date_begin, ovc_value) VALUES
  (15, -1, 'all', '2020-01-01', 120), (16, 1, 'suit statement', '2020-01-01', 460);

-- 070's suits: the sectors, payments scanned from their filing, the defendants' persons, the court order of the second;
-- their histories, the first one's decision and writ.
UPDATE jurist.suits SET scan_payments_from_date = created_date WHERE suit_id <= 3;
UPDATE jurist.suits SET court_department_id = 3202, declarative_template = NULL WHERE suit_id = 1;
UPDATE jurist.suits SET court_department_id = 3201, suit_type = 'writ statement' WHERE suit_id = 2;
UPDATE jurist.suits SET court_department_id = 3201 WHERE suit_id = 3;
UPDATE jurist.suit_defendants SET physicalperson_id = 1, is_owner = true, numerator_property = 1, denominator_property = 2
WHERE fio = 'Сидоров Пётр Иванович';
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday) VALUES (3202, 'Сидорова', 'Анна', 'Викторовна', '1978-11-02');
UPDATE jurist.suit_defendants SET physicalperson_id = 3202, is_owner = true, numerator_property = 1, denominator_property = 2
WHERE fio = 'Сидорова Анна Викторовна';
UPDATE jurist.suits SET defendants_is_assigned = true;
INSERT INTO jurist.suit_overheads (sovc_suit_id, sovc_ovt_id, sovc_amount) SELECT s.suit_id, 14, s.suit_duty FROM jurist.suits s;
INSERT INTO jurist.suit_histories (suit_id, suit_state_id, state_change_date, value_date, comment, is_automaticaly) VALUES
  (1, 1, '2023-02-01', '1900-01-01', '', true), (1, 5, '2023-02-10', '2023-02-09', 'Платёжное поручение № 118', false),
  (1, 6, '2023-02-15', '2023-02-15', '', false),
  (2, 1, '2023-03-01', '1900-01-01', '', true), (2, 6, '2023-03-20', '2023-03-20', '', false),
  (3, 1, '2023-09-01', '1900-01-01', '', true), (3, 2, '2023-09-05', '1900-01-01', 'Пакет документов подготовлен', false);
INSERT INTO jurist.suit_histories (suit_id, suit_state_id, history_type, state_change_date, comment) VALUES
  (1, 10, 'court_decision', '2023-04-20', ''), (2, 10, 'court_decision', '2023-04-05', '');
INSERT INTO jurist.suit_court_decisions (suit_id, history_id, decision_date_court, decision_date_receipt, decision_type_id, punishment_type_id,
  decision_debt, decision_duty, decision_penalty, decision_begin_month, decision_end_month, decision_number_case_court)
SELECT h.suit_id, h.history_id, h.state_change_date - 10, h.state_change_date, 1, CASE h.suit_id WHEN 1 THEN 1 END, s.suit_debt, s.suit_duty,
  s.suit_penalty, s.period_start, s.period_end, s.suit_number
FROM jurist.suit_histories h JOIN jurist.suits s ON s.suit_id = h.suit_id WHERE h.history_type = 'court_decision';
INSERT INTO jurist.execution_writs (suit_id, writ_state_id, writ_date_receipt, writ_full_number, writ_begin_debt, writ_end_debt, writ_debt,
  writ_duty, writ_penalty)
SELECT 1, 15, '2023-05-15', 'ФС № 012345678', s.period_start, s.period_end, s.suit_debt, s.suit_duty, s.suit_penalty FROM jurist.suits s WHERE s.suit_id = 1;
INSERT INTO jurist.suit_histories (suit_id, writ_id, suit_state_id, state_change_date, value_date, value_id, value_text) VALUES
  (1, NULL, 13, '2023-05-15', '2023-05-15', -1, ''), (1, 1, 13, '2023-05-15', '2023-05-15', -1, ''),
  (1, 1, 15, '2023-05-25', '2023-05-25', 2, 'Исполнительное производство'),
  (2, NULL, 15, '2023-04-25', '2023-04-25', 2, 'Исполнительное производство');
UPDATE jurist.suit_defendants SET writ_id = 1 WHERE suit_id = 1 AND physicalperson_id = 1;
SELECT jurist.refresh_suit_state(s.suit_id) FROM jurist.suits s;

-- The second record of a person (a defendant's, to join with person 2), the debtors' list, an ended reservation.
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday) VALUES (3201, 'Кузнецов', 'Олег', 'Сергеевич', NULL);
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));
UPDATE jurist.suit_defendants SET physicalperson_id = 3201, is_owner = true WHERE fio = 'Кузнецов Олег Сергеевич';
INSERT INTO jurist.debt_list (accountid, sourceid) VALUES (2, 1);
INSERT INTO jurist.reservations_to_court (reservation_account_id, reservation_servicegroup_id, reservation_begin, reservation_end,
  reservation_begin_balance, reservation_reason)
VALUES (1, 1, '2024-01-15', '2024-03-31', 7011.93, 'Рассрочка по заявлению собственника до погашения первой части долга');
