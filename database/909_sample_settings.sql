-- Sample settings of the heat region 1 (the names the screens read), the users and groups of the Администратор
-- screens, the production calendar and the refinancing rates that the penalties are computed by.
INSERT INTO settings.setting_categories (categoryid, categoryname, only_admin_edit) VALUES
  ('COMMON', 'Общие', false),
  ('BILL', 'Квитанции', false),
  ('BANK', 'Банк', false),
  ('JURIST', 'Юристы', false),
  ('PENALTY', 'Пени', true);
INSERT INTO settings.setting_types (settingid, nameshort, namefull, setting_description, settingtypeid, categoryid, sourceid, servicegroupid) VALUES
  (1, 'PathFolder4Documents', 'Папка документов', 'Папка, в которой хранятся файлы документов', 'TEXT', 'COMMON', 1, NULL),
  (2, 'defaultAddress', 'Адрес по умолчанию', 'Адрес, который панели адреса выбирают сначала', 'TEXT', 'COMMON', 1, NULL),
  (3, 'defaultAddressCompany', 'Адрес компании по умолчанию', 'Адрес регистрации по умолчанию', 'TEXT', 'COMMON', 1, NULL),
  (4, 'DurationRegistrationType3_YearMonthDay', 'Срок временного отсутствия (лет;месяцев;дней)', '', 'TEXT', 'COMMON', 1, NULL),
  (5, 'LiteBoxEmailRecipient', 'Email получателя чеков', '', 'TEXT', 'BANK', 1, NULL),
  (6, 'IsQuailitySurveyDisplay', 'Показывать оценку качества обслуживания', '', 'BOOL', 'BANK', 1, NULL),
  (7, 'PenaltySigner', 'Подписант расчёта пени', '', 'TEXT', 'PENALTY', 1, NULL),
  (8, 'PenaltyGracePeriodDays', 'Дней без пени после срока оплаты', 'Пеня начисляется с 31-го дня просрочки', 'INT', 'PENALTY', 1, NULL),
  (9, 'PenaltyRateShareUntil90', 'Доля ставки до 90-го дня просрочки (1/N)', '', 'INT', 'PENALTY', 1, NULL),
  (10, 'PenaltyRateShareFrom91', 'Доля ставки с 91-го дня просрочки (1/N)', '', 'INT', 'PENALTY', 1, NULL),
  (11, 'PaymentDueDay', 'День месяца, до которого оплачивается начисление', '', 'INT', 'PENALTY', 1, NULL),
  (12, 'BillMessage', 'Сообщение в квитанции', '', 'TEXT', 'BILL', 1, 1),
  (13, 'DebtAbsenceCompanyName', 'Справка об отсутствии долга: компания', '', 'TEXT', 'JURIST', 1, NULL),
  (14, 'ProviderDirector', 'Директор', '', 'TEXT', 'JURIST', 1, NULL);
SELECT setval('settings.setting_types_settingid_seq', 14);
INSERT INTO settings.setting_values (valueid, settingid, valuedate, settingvalue) VALUES
  (1, 1, '2015-01-01', '/tmp'),
  (2, 2, '2015-01-01', 'Компания-пример,Приморский край,г. Энск'),
  (3, 3, '2015-01-01', 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5'),
  (4, 4, '2015-01-01', '0;6;0'),
  (5, 5, '2015-01-01', 'cheki@example.ru'),
  (6, 6, '2015-01-01', 'false'),
  (7, 7, '2015-01-01', 'Главный бухгалтер Петрова А. В.'),
  (8, 7, '2023-01-01', 'Главный бухгалтер Иванова Н. С.'),
  (9, 8, '2015-01-01', '30'),
  (10, 9, '2015-01-01', '300'),
  (11, 10, '2015-01-01', '130'),
  (12, 11, '2015-01-01', '10'),
  (13, 12, '2015-01-01', 'Оплачивайте до 10-го числа'),
  (14, 13, '2015-01-01', 'АО "Компания-пример"'),
  (15, 14, '2015-01-01', 'Иванов И. И.');
SELECT setval('settings.setting_values_valueid_seq', 15);

-- Groups of users and two users (roles are the server's, so they are made once and kept), what they may open,
-- their directory groups and grant levels.
SELECT format('CREATE ROLE %I NOLOGIN', r) FROM unnest(ARRAY['operators', 'economists', 'jurists']) r
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = r) \gexec
SELECT format('CREATE ROLE %I LOGIN', r) FROM unnest(ARRAY['ivanova', 'petrov']) r
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = r) \gexec
COMMENT ON ROLE operators IS 'Операторы';
COMMENT ON ROLE economists IS 'Экономисты';
COMMENT ON ROLE jurists IS 'Юристы';
COMMENT ON ROLE ivanova IS 'Иванова Н. С., оператор';
COMMENT ON ROLE petrov IS 'Петров А. В., экономист';
GRANT operators TO ivanova;
GRANT economists TO petrov;
INSERT INTO admin.role_accordance (accordance_role, accordance_ad) VALUES
  ('operators', 'Prometheus-Operators'),
  ('economists', 'Prometheus-Economists'),
  ('jurists', 'Prometheus-Jurists');
INSERT INTO admin.role_levels (role_name, role_level) VALUES
  ('operators', 4), ('economists', 6), ('jurists', 5);
INSERT INTO admin.views (view_name, details_name) VALUES
  ('AccountEditorView', 'Редактор ЛС'),
  ('ManualRecalculationView', 'Ручной перерасчет'),
  ('PaymentRegisterView', 'Реестр оплат'),
  ('PenaltyRegisterView', 'Начисление пени'),
  ('UsersView', 'Пользователи, права доступа');
INSERT INTO admin.view_access (view_name, role_name) VALUES
  ('AccountEditorView', 'operators'),
  ('PaymentRegisterView', 'operators'),
  ('AccountEditorView', 'economists'),
  ('ManualRecalculationView', 'economists'),
  ('PenaltyRegisterView', 'economists');
INSERT INTO admin.view_controls_access (view_name, control_name, role_name, enable) VALUES
  ('AccountEditorView', 'btnSave', 'operators', false),
  ('PenaltyRegisterView', 'btnCreatePenaltyChargeTransactions', 'economists', true);

-- The production calendar of 2015–2026: Saturdays, Sundays and the public holidays are days off, the working day
-- before a holiday is shortened.
INSERT INTO penalty.calendar_days (day, day_type)
SELECT d, CASE WHEN extract(isodow FROM d) > 5 OR to_char(d, 'MM-DD') IN ('01-01', '01-02', '01-03', '01-04', '01-05',
    '01-06', '01-07', '01-08', '02-23', '03-08', '05-01', '05-09', '06-12', '11-04') THEN 1
  WHEN to_char(d + 1, 'MM-DD') IN ('02-23', '03-08', '05-01', '05-09', '06-12', '11-04', '01-01') THEN 2 ELSE 0 END
FROM generate_series(date '2015-01-01', date '2026-12-31', interval '1 day') g(d0), LATERAL (SELECT g.d0::date AS d) x;
UPDATE penalty.calendar_days SET day_type = 1 WHERE day_type = 2 AND extract(isodow FROM day) > 5;

-- The key rates of the Bank of Russia from 2022 on.
INSERT INTO penalty.refinancing_rates (rr_start_date, rr_value, rr_reason) VALUES
  ('2022-01-01', 8.50, 'Информация Банка России от 17.12.2021'),
  ('2022-02-28', 20.00, 'Информация Банка России от 28.02.2022'),
  ('2022-09-19', 7.50, 'Информация Банка России от 16.09.2022'),
  ('2023-08-15', 12.00, 'Информация Банка России от 15.08.2023'),
  ('2023-12-18', 16.00, 'Информация Банка России от 15.12.2023'),
  ('2024-07-29', 18.00, 'Информация Банка России от 26.07.2024');
