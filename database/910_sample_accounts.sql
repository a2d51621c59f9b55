-- Sample data of the accounts (100_accounts.sql) for a try: the squares, services, ownership forms, an additional
-- attribute, owners and a one-off volume of the two sample accounts (ул. Ленина, д. 5, кв. 12 and ул. Мира, д. 17,
-- кв. 3), with the persons and the one-off service they need.
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday) VALUES
  (2101, 'Сидорова', 'Анна', 'Петровна', '1978-09-02'),
  (2102, 'Сидоров', 'Иван', 'Петрович', '2001-11-15');
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));

-- A service charged by the volumes entered by hand (quota type 5, «Разовая услуга»).
INSERT INTO public.services (service_id, name, service_unit, rate_unit) VALUES (2101, 'Подвоз воды', 'м3', 'руб./м3');
SELECT setval('public.services_service_id_seq', (SELECT max(service_id) FROM public.services));

-- The attribute the account editor shows as a squatter (id 8).
INSERT INTO public.account_additional_parameters (account_additional_parameter_id, namefull, description) VALUES
  (8, 'ФИО самовольщика', 'Кто занимает помещение самовольно');
SELECT setval(pg_get_serial_sequence('public.account_additional_parameters', 'account_additional_parameter_id'),
  (SELECT max(account_additional_parameter_id) FROM public.account_additional_parameters));

INSERT INTO public.account_periods (accountid, square, livingsquare, cornerroomsquare, periodstartdate, periodenddate, note) VALUES
  (1, 52.30, 38.00, 0, '2015-01-01', '2019-12-31', ''),
  (1, 54.10, 38.00, 0, '2020-01-01', '9998-12-01', 'Перепланировка'),
  (2, 61.50, 44.20, 6.30, '2016-03-01', '9998-12-01', '');

-- Quota types of 210: 1 норматив, 4 счетчик, 5 разовая услуга.
INSERT INTO public.account_service_periods (accountid, serviceid, servicegroupid, sourceid, quotatypeid, isactive,
  periodstartdate, periodenddate, change_comment) VALUES
  (1, 1, 1, 1, 1, true, '2015-01-01', '9998-12-01', 'Открытие лицевого счета'),
  (1, 3, 1, 1, 4, true, '2015-01-01', '9998-12-01', 'Открытие лицевого счета'),
  (1, 9, 1, 1, 1, true, '2015-01-01', '2023-05-31', 'Открытие лицевого счета'),
  (1, 9, 1, 1, 1, false, '2023-06-01', '9998-12-01', 'Отключение по заявлению'),
  (1, 50, 1, 1, 1, true, '2015-01-01', '9998-12-01', 'Открытие лицевого счета'),
  (1, 60, 1, 1, 4, true, '2015-01-01', '9998-12-01', 'Открытие лицевого счета'),
  (2, 1, 1, 1, 1, true, '2016-03-01', '9998-12-01', 'Открытие лицевого счета'),
  (2, 3, 1, 1, 1, true, '2016-03-01', '9998-12-01', 'Открытие лицевого счета'),
  (2, 9, 1, 1, 1, true, '2016-03-01', '9998-12-01', 'Открытие лицевого счета'),
  (2, 50, 1, 1, 1, true, '2016-03-01', '9998-12-01', 'Открытие лицевого счета'),
  (2, 2101, 1, 1, 5, true, '2024-01-01', '9998-12-01', 'Подвоз воды по заявке');

INSERT INTO public.account_ownershipform_periods (accountid, ownershipformid, periodstartdate, periodenddate, note) VALUES
  (1, 1, '2015-01-01', '9998-12-01', ''),
  (2, 2, '2016-03-01', '2019-12-31', 'Социальный наем'),
  (2, 1, '2020-01-01', '9998-12-01', 'Приватизация');

INSERT INTO public.account_additional_values (account_additional_parameter_id, accountid, servicegroupid, periodstartdate, value, note) VALUES
  (1, 1, 1, '2020-01-01', '50', 'Ветеран труда'),
  (8, 2, 1, '2024-01-01', 'Петров А. А.', 'Акт обследования');

-- The owners' shares by the extracts of the register (documents 2102 and 2103 below).
INSERT INTO public.apartment_owners (own_physicalperson_id, own_account_id, own_document_period_id, own_start_date, own_numerator_property, own_denominator_property) VALUES
  (1, 1, 2102, '2015-01-01', 1, 2),
  (2101, 1, 2102, '2015-01-01', 1, 2),
  (2, 2, 2103, '2020-01-01', 1, 1);

INSERT INTO public.service_usage_volumes (accountid, serviceid, servicegroupid, value, date, rate) VALUES
  (2, 2101, 1, 3.5, '2024-06-10', 250);

-- Rows of the areas that run before this file in the merged program (110's documents, 210's rates): the act that
-- services are switched on or off by (ServicesTriggerView), the owners' extracts, and the one-off service's rate.
DO $$
BEGIN
  IF to_regclass('contract.document_periods') IS NOT NULL THEN
    INSERT INTO contract.document_periods (document_period_id, document_type_id, document_name, partner_name, document_number,
      document_date, period_start_date, period_end_date, account_fullnumber, sourceid, create_month) VALUES
      (2101, 28, 'Акт отключения (подключения) услуг', 'Управляющая компания', 'А-15', '2024-06-03', '2024-06-01', '9998-12-01', '', 1, '2024-06-01'),
      (2102, 34, 'Выписка из ЕГРП', 'Росреестр', '25-25/001-25/001/2014-7', '2014-12-10', '2015-01-01', '9998-12-01', '010000100001', 1, '2015-01-01'),
      (2103, 34, 'Выписка из ЕГРН', 'Росреестр', '25:28:000000:2020-3', '2019-12-20', '2020-01-01', '9998-12-01', '010000200001', 1, '2020-01-01');
  END IF;
  IF to_regclass('public.rates') IS NOT NULL THEN
    INSERT INTO public.rates (rateid, serviceid, addressobjectid, periodstartdate, quantity, note) VALUES
      (2101, 2101, 'Компания-пример,Приморский край,г. Энск', '2024-01-01', 250, 'Подвоз воды автоцистерной');
  END IF;
END $$;
