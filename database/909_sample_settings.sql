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
