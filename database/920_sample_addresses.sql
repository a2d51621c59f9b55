-- Sample data of the addresses' area (200_addresses.sql): the two houses' descriptions and parameters, their
-- links to a boiler house, two address groups and a managing company, the town's outside temperatures of 2024 and
-- the months closed up to the region's last charge date (900_sample.sql).
INSERT INTO public.address_house_details (address_house_detail_id, addressobjectid, periodstartdate, periodenddate, build_date,
  quantity_floors, square_common_estate, square_common_electr, hot_water, is_multiflat, material_type_id,
  house_administration_type_id, is_exist_ability_odpu1, is_exist_ability_odpu3, service_provider_name, description, version) VALUES
  (1, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2015-01-01', '2024-03-31', '1978-06-01', 5, 310.50, 120.00,
    true, true, 2, 3, true, true, 'ООО "УК Уют"', 'Пятиэтажный панельный дом', '2015-01-12'),
  (2, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2024-04-01', '9998-12-01', '1978-06-01', 5, 325.80, 120.00,
    true, true, 2, 3, true, true, 'ООО "УК Уют"', 'После надстройки мансарды', '2024-04-03'),
  (3, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2016-01-01', '9998-12-01', '1985-09-01', 9, 540.00, 210.00,
    false, true, 1, 4, true, false, 'ТСЖ "Мира 17"', 'Девятиэтажный кирпичный дом', '2016-01-15');
SELECT setval('public.address_house_details_address_house_detail_id_seq', 3);

INSERT INTO public.address_parameter_periods (address_parameter_period_id, addressobjectid, address_parameter_type_id, quantity,
  periodstartdate, base_document, version) VALUES
  (1, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', 2, 3250.4, '2015-01-01', 'Техпаспорт', '2015-01-12'),
  (2, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', 5, 12, '2015-01-01', 'Техпаспорт', '2015-01-12'),
  (3, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5,кв. 12', 4, 52.4, '2015-01-01', 'Договор', '2015-01-12'),
  (4, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', 2, 4870.0, '2016-01-01', 'Техпаспорт', '2016-01-15'),
  (5, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', 5, 12, '2016-01-01', 'Техпаспорт', '2016-01-15');
SELECT setval('public.address_parameter_periods_address_parameter_period_id_seq', 5);

INSERT INTO public.company_objects (companyobjectid, companyobjecttypeid, sourceid, level_last) VALUES
  ('Группы адресов для отчетов, Компания-пример: Энский район, Центр', 7, 1, 'Центр'),
  ('Группы адресов для отчетов, Компания-пример: Энский район, Окраина', 7, 1, 'Окраина'),
  ('Управляющие компании, Компания-пример: Энский район, ООО "УК Уют"', 30, 1, 'ООО "УК Уют"');
INSERT INTO public.company_object_address_links (addresstocompanyobjectlinkid, companyobjectid, addressobjectid, periodstartdate) VALUES
  (1, 'Котельные, Компания-пример: Энский район, Котельная №1', 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2015-01-01'),
  (2, 'Котельные, Компания-пример: Энский район, Котельная №1', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2016-01-01'),
  (3, 'Группы адресов для отчетов, Компания-пример: Энский район, Центр', 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2015-01-01'),
  (4, 'Группы адресов для отчетов, Компания-пример: Энский район, Окраина', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2016-01-01'),
  (5, 'Управляющие компании, Компания-пример: Энский район, ООО "УК Уют"', 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2015-01-01');
SELECT setval('public.company_object_address_links_addresstocompanyobjectlinkid_seq', 5);
INSERT INTO public.company_object_address_link_services (addresstocompanyobjectlinkid, serviceid, periodstartdate) VALUES
  (1, 1, '2015-01-01'), (1, 9, '2015-01-01'), (2, 1, '2016-01-01');

INSERT INTO public.odpu_temp_values (addressobjectid, sq_type_id, periodstartdate, periodenddate, value, version)
SELECT 'Компания-пример,Приморский край,г. Энск', q.sq_type_id, m, (m + interval '1 month' - interval '1 day')::date,
  CASE q.sq_replacer WHEN '$t_nv_r$' THEN -24 ELSE (ARRAY[-12.5, -9.8, -3.1, 4.2, 10.6])[extract(month FROM m)] END, '2024-06-03'
FROM public.odpu_service_quantity_type q CROSS JOIN generate_series(date '2024-01-01', date '2024-05-01', interval '1 month') m;

INSERT INTO calculations.charge_dates (sourceid, charge_month, c_user, c_user_name, change_time)
SELECT 1, m, -1, 'admin', m + interval '1 month 2 days 10 hours'
FROM generate_series(date '2024-01-01', date '2024-05-01', interval '1 month') m;
