-- Sample data of the services' reference books (210_services.sql): the services of service group 1, the
-- utilities and those of accounts 1 and 2, rates and quotas of the heat region (one of a house of its own),
-- electricity quotas, heating seasons, a house service, an archival service, an address left out of the bill
-- settings and a report template. The heat region's last charge date is 2024-05-31 (900_sample.sql).

-- The electricity services whose quotas go by the rooms and the people of a flat (AddQuotaElectricView lists 300-306).
INSERT INTO public.services (service_id, name, service_unit, quota_unit, rate_unit, isquotaperperson, is_electro) VALUES
  (300, 'Электроснабжение по числу комнат и проживающих', 'кВт*ч', 'кВт*ч/мес.', 'руб./кВт*ч', false, true),
  (301, 'Электроснабжение по числу комнат и проживающих (ночь)', 'кВт*ч', 'кВт*ч/мес.', 'руб./кВт*ч', false, true);

INSERT INTO settings.service_group_services (servicegroupid, serviceid, periodstartdate, periodenddate) VALUES
  (1, 1, '2015-01-01', '9998-12-01'), (1, 3, '2015-01-01', '9998-12-01'), (1, 9, '2015-01-01', '9998-12-01'),
  (1, 50, '2015-01-01', '9998-12-01'), (1, 60, '2015-01-01', '9998-12-01'), (1, 70, '2015-01-01', '9998-12-01'),
  (1, 80, '2015-01-01', '2019-12-31'), (1, 300, '2024-01-01', '9998-12-01'), (1, 301, '2024-01-01', '9998-12-01');

INSERT INTO public.utilities (utilityid, name) VALUES
  (1, 'Квартира с ЦГВС, ванной и канализацией'),
  (2, 'Квартира с ХВС и канализацией, без ванны'),
  (3, 'Квартира с электроплитой'),
  (4, 'Квартира с газовой плитой');
INSERT INTO public.utility_services (utilityid, serviceid) VALUES
  (1, 1), (1, 3), (1, 9), (1, 50), (2, 1), (2, 3), (2, 50), (3, 300), (3, 301), (4, 300), (4, 301);
INSERT INTO public.account_utilities (accountutilityid, accountid, utilityid, periodstartdate, change_comment) VALUES
  (2401, 1, 1, '2015-01-01', 'При открытии'),
  (2402, 2, 2, '2016-03-01', 'При открытии');
SELECT setval('public.account_utilities_accountutilityid_seq', (SELECT max(accountutilityid) FROM public.account_utilities));

INSERT INTO public.quota_types (quotatypeid, name) VALUES
  (1, 'Норматив'), (3, 'Отопление равномерно (12 месяцев)'), (4, 'Счетчик'), (5, 'Разовая'),
  (14, 'Сезонный дифференцированный (расчетный)');
INSERT INTO public.quota_type_services (quotatypeid, serviceid) VALUES
  (1, 1), (3, 1), (4, 1), (14, 1), (1, 3), (4, 3), (1, 9), (4, 9), (1, 50), (4, 50), (1, 60), (4, 60),
  (1, 70), (5, 80), (1, 300), (4, 300), (1, 301), (4, 301);

-- The rates of 2024 by the tariff order of 911_sample_persons.sql (document 3, of the kind RateView lists).
INSERT INTO public.rates (serviceid, addressobjectid, periodstartdate, periodenddate, quantity, quantity_juridical, withvat, note) VALUES
  (1, 'Компания-пример,Приморский край', '2024-01-01', '2024-06-30', 2850.50, 3420.60, 'Y', ''),
  (1, 'Компания-пример,Приморский край', '2024-07-01', '9998-12-01', 3020.75, 3624.90, 'Y', 'Индексация с 1 июля'),
  (3, 'Компания-пример,Приморский край', '2024-01-01', '9998-12-01', 45.20, 54.24, 'Y', ''),
  (9, 'Компания-пример,Приморский край', '2024-01-01', '9998-12-01', 210.30, 252.36, 'Y', ''),
  (50, 'Компания-пример,Приморский край', '2024-01-01', '9998-12-01', 38.10, 45.72, 'Y', ''),
  (60, 'Компания-пример,Приморский край', '2024-01-01', '9998-12-01', 6.12, 7.34, 'Y', ''),
  (70, 'Компания-пример,Приморский край', '2024-01-01', '9998-12-01', 28.50, 28.50, 'N', ''),
  (70, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2024-01-01', '9998-12-01', 32.00, 32.00, 'N', 'Решение собрания собственников'),
  (300, 'Компания-пример,Приморский край', '2024-01-01', '9998-12-01', 6.12, 7.34, 'Y', '');
UPDATE public.rates SET document_period_id = 3 WHERE document_period_id IS NULL;

INSERT INTO public.quotas (addressobjectid, quotatypeid, utilityid, serviceid, sourceid, periodstartdate, periodenddate, quantity, note) VALUES
  ('Компания-пример,Приморский край', 1, 1, 3, 1, '2015-01-01', '2023-12-31', 4.50, ''),
  ('Компания-пример,Приморский край', 1, 1, 3, 1, '2024-01-01', '9998-12-01', 4.90, ''),
  ('Компания-пример,Приморский край', 1, 2, 3, 1, '2015-01-01', '9998-12-01', 3.50, ''),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', 1, 2, 3, 1, '2020-01-01', '9998-12-01', 3.80, 'Дом с повысительными насосами'),
  ('Компания-пример,Приморский край', 1, 1, 9, 1, '2015-01-01', '9998-12-01', 3.40, ''),
  ('Компания-пример,Приморский край', 1, 1, 50, 1, '2015-01-01', '9998-12-01', 8.30, ''),
  ('Компания-пример,Приморский край', 1, 2, 50, 1, '2015-01-01', '9998-12-01', 3.50, ''),
  ('Компания-пример,Приморский край', 1, 1, 1, 1, '2015-01-01', '9998-12-01', 0.0220, ''),
  ('Компания-пример,Приморский край', 1, 2, 1, 1, '2015-01-01', '9998-12-01', 0.0220, '');

INSERT INTO public.quotas_electric (servicegroupid, addressobjectid, utilityid, periodstartdate, flat_count_min, flat_count_max,
  reg_count_min, reg_count_max, quantity) VALUES
  (1, 'Компания-пример,Приморский край', 3, '2024-01-01', 1, 1, 1, 1, 168),
  (1, 'Компания-пример,Приморский край', 3, '2024-01-01', 1, 1, 2, 2, 104),
  (1, 'Компания-пример,Приморский край', 3, '2024-01-01', 2, 2, 1, 1, 211),
  (1, 'Компания-пример,Приморский край', 4, '2024-01-01', 1, 1, 1, 1, 134);

INSERT INTO public.heating_seasons (addressobjectid, companyobjectid, periodstartdate, periodenddate, note) VALUES
  ('Компания-пример,Приморский край', NULL, '2023-10-01', '2024-05-15', 'Постановление администрации'),
  ('Компания-пример,Приморский край', NULL, '2024-10-01', '9998-12-01', ''),
  (NULL, (SELECT companyobjectid FROM public.company_objects WHERE companyobjecttypeid = 4 AND level_last = 'Котельная №1'),
   '2024-09-25', '9998-12-01', 'Ранний пуск котельной');

INSERT INTO public.house_services (houseserviceid, addressobjectid, serviceid, sourceid) VALUES
  (1, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', 70, 1);
SELECT setval('public.house_services_houseserviceid_seq', 1);
INSERT INTO public.house_service_periods (houseserviceid, periodstartdate, isactive, quotatypeid, change_comment) VALUES
  (1, '2015-01-01', true, 1, 'Договор управления');

INSERT INTO public.archival_services (serviceid, sourceid, servicegroupid, addressobjectid, periodstartdate, note) VALUES
  (80, 1, 1, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2017-01-01', 'Радиоточки демонтированы');

INSERT INTO settings.exclusion_address_source_links (sourceid, addressobjectid) VALUES
  (1, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17');

-- The template the report template editor's preview opens (id 1).
INSERT INTO public.report_templates (reporttemplateid, templatetype, addressobjectid, isactive, filename, filevalue, filecomment, workdate) VALUES
  (1, 'PleaStatement', 'Приморский край, г.Артем', true, 'PleaStatement.rdlc',
   convert_to('<?xml version="1.0" encoding="utf-8"?><Report xmlns="http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition"><Body><Height>1in</Height></Body><Width>6.5in</Width></Report>', 'UTF8'),
   'Заявление о выдаче судебного приказа', '2024-01-01');
SELECT setval('public.report_templates_reporttemplateid_seq', 1);
