-- Sample data for a try: one heat region, a town with two streets, their houses and flats, and two accounts
-- (those of the lawyers' sample suits, 070_jurist_processings.sql) with their responsible tenants.
INSERT INTO settings.companies (companyid, company_name, company_full_name, company_tax_number, company_tax_reason) VALUES
  ('PTE', 'Компания-пример', 'АО "Компания-пример"', '2500000001', '250001001');
INSERT INTO settings.heat_regions (sourceid, companyid, heatregion_name, composite_name, branchcode, regioncode, filial_name, last_charge_date) VALUES
  (1, 'PTE', 'Энский район', 'Компания-пример: Энский район', '01', '25', 'Энский филиал', '2024-05-31');
INSERT INTO version.start_prometheus (start_date) VALUES ('2015-01-01');
INSERT INTO settings.service_groups (servicegroupid, sourceid, name, context, billsuffix) VALUES
  (1, 1, 'Коммунальные услуги', 'Коммунальные услуги', '01');

INSERT INTO public.address_objects (addressobjectid, parentid, part_address, level, type, sourceid, code) VALUES
  ('Компания-пример', NULL, 'Компания-пример', 1, 120, NULL, '0'),
  ('Компания-пример,Приморский край', 'Компания-пример', 'Приморский край', 2, 120, 1, '25'),
  ('Компания-пример,Приморский край,г. Энск', 'Компания-пример,Приморский край', 'г. Энск', 3, 121, 1, '2500001'),
  ('Компания-пример,Приморский край,г. Энск,ул. Ленина', 'Компания-пример,Приморский край,г. Энск', 'ул. Ленина', 5, 122, 1, '250000100001'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира', 'Компания-пример,Приморский край,г. Энск', 'ул. Мира', 5, 122, 1, '250000100002'),
  ('Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', 'Компания-пример,Приморский край,г. Энск,ул. Ленина', 'д. 5', 6, 123, 1, '25000010000100005'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', 'Компания-пример,Приморский край,г. Энск,ул. Мира', 'д. 17', 6, 123, 1, '25000010000200017');
INSERT INTO public.address_objects (addressobjectid, parentid, part_address, level, type, sourceid, code)
SELECT h.addressobjectid || ',кв. ' || f, h.addressobjectid, 'кв. ' || f, 6, 125, 1, h.code || lpad(f::text, 4, '0')
FROM public.address_objects h CROSS JOIN generate_series(1, 12) f
WHERE h.type = 123;

INSERT INTO public.accounts (accountid, addressobjectid, importednumber, gkh_unified_account_number, opened, create_date) VALUES
  (1, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5,кв. 12', '5012', '25АБ000001', '2015-01-01', '2014-12-20'),
  (2, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 3', '17003', '25АБ000002', '2016-03-01', '2016-02-25');
SELECT setval('public.accounts_accountid_seq', 2);
INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES
  ('010000100001', 1, 1, 1),
  ('010000200001', 2, 1, 1);
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday, cell_phone_number) VALUES
  (1, 'Сидоров', 'Пётр', 'Иванович', '1975-04-18', '+79140000001'),
  (2, 'Кузнецов', 'Олег', 'Сергеевич', '1969-07-30', '');
SELECT setval('public.physical_persons_physicalpersonid_seq', 2);
INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start) VALUES
  (1, 1, '2015-01-01'),
  (2, 2, '2016-03-01');

INSERT INTO public.ownership_forms (ownershipformid, name, private) VALUES
  (1, 'Частная собственность', true),
  (2, 'Муниципальная собственность', false),
  (3, 'Краевая собственность', false),
  (4, 'Федеральная собственность', false),
  (5, 'Не определена', false);
INSERT INTO public.registration_types (registrationtypeid, name) VALUES
  (1, 'Постоянная'),
  (2, 'Временная'),
  (3, 'Временно отсутствующий');
INSERT INTO public.account_additional_parameters (namefull, description) VALUES
  ('Процент льготы', 'Доля начислений, оплачиваемая льготой'),
  ('Телефон для оповещений', 'Номер для автодозвона');
INSERT INTO public.company_objects (companyobjectid, companyobjecttypeid, sourceid, level_last) VALUES
  ('Котельные, Компания-пример: Энский район, Котельная №1', 4, 1, 'Котельная №1');
