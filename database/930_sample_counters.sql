-- Sample counters for a try of the counter screens: the flat counters of the sample accounts with their readings up to
-- the last charge date (31.05.2024), three more accounts (Мира 17, кв. 4 and 5; Ленина 5, кв. 1) for a group counter
-- of hot water, a heating house counter of Ленина 5 with its installation, an interactive cold water house counter
-- of Мира 17, and a house with an open heat supply (Мира 19, two flats with hot water counters) with its heating
-- house counter.
INSERT INTO public.services (service_id, name, service_unit, rate_unit, is_counter_installation) VALUES
  (2501, 'Установка ОДПУ', 'руб.', 'руб.', true);
SELECT setval('public.services_service_id_seq', (SELECT max(service_id) FROM public.services));

INSERT INTO public.address_objects (addressobjectid, parentid, part_address, level, type, sourceid, code) VALUES
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19', 'Компания-пример,Приморский край,г. Энск,ул. Мира', 'д. 19', 6, 123, 1, '25000010000200019'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19,кв. 1', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19', 'кв. 1', 6, 125, 1, '250000100002000190001'),
  ('Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19,кв. 2', 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19', 'кв. 2', 6, 125, 1, '250000100002000190002');
INSERT INTO public.address_house_details (address_house_detail_id, addressobjectid, periodstartdate, build_date, quantity_floors,
  square_common_estate, hot_water, is_multiflat, is_open_heat_water, material_type_id, house_administration_type_id) VALUES
  (2501, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19', '2016-01-01', '1962-05-01', 2, 60.00, true, true, true, 1, 1);
SELECT setval('public.address_house_details_address_house_detail_id_seq', (SELECT max(address_house_detail_id) FROM public.address_house_details));

INSERT INTO public.accounts (accountid, addressobjectid, importednumber, gkh_unified_account_number, opened, create_date) VALUES
  (2504, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19,кв. 1', '19001', '25АБ002504', '2016-03-01', '2016-02-25'),
  (2505, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19,кв. 2', '19002', '25АБ002505', '2016-03-01', '2016-02-25'),
  (2501, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 4', '17004', '25АБ002501', '2016-03-01', '2016-02-25'),
  (2502, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17,кв. 5', '17005', '25АБ002502', '2016-03-01', '2016-02-25'),
  (2503, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5,кв. 1', '5001', '25АБ002503', '2015-01-01', '2014-12-20');
SELECT setval('public.accounts_accountid_seq', (SELECT max(accountid) FROM public.accounts));
INSERT INTO public.account_full_numbers (fullnumber, accountid, servicegroupid, sourceid) VALUES
  ('010250100001', 2501, 1, 1),
  ('010250200001', 2502, 1, 1),
  ('010250300001', 2503, 1, 1),
  ('010250400001', 2504, 1, 1),
  ('010250500001', 2505, 1, 1);
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday) VALUES
  (2501, 'Петрова', 'Мария', 'Андреевна', '1981-09-14'),
  (2502, 'Орлов', 'Игорь', 'Павлович', '1958-01-05'),
  (2503, 'Смирнова', 'Елена', 'Викторовна', '1990-06-21'),
  (2504, 'Белов', 'Андрей', 'Николаевич', '1971-03-02'),
  (2505, 'Белова', 'Ирина', 'Олеговна', '1974-12-11');
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));
INSERT INTO public.flat_lodgers (accountid, physicalpersonid, period_start) VALUES
  (2501, 2501, '2016-03-01'),
  (2502, 2502, '2016-03-01'),
  (2503, 2503, '2015-01-01'),
  (2504, 2504, '2016-03-01'),
  (2505, 2505, '2016-03-01');

INSERT INTO public.counter_types (countertypeid, model, unitid, integerpartcapacity, realpartcapacity, ishousecounter) VALUES
  (1, 'СГВ-15', 1, 5, 3, false),
  (2, 'Меркурий 201', 1, 6, 1, false),
  (3, 'ВСКМ 90-15', 1, 5, 3, false),
  (4, 'ВКТ-7', 1, 7, 3, true),
  (5, 'ВСХд-50', 1, 6, 2, true);
SELECT setval('public.counter_types_countertypeid_seq', 5);

-- 210's house services of the two house counters.
INSERT INTO public.house_services (houseserviceid, addressobjectid, serviceid, sourceid) VALUES
  (2501, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', 1, 1),
  (2502, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', 3, 1),
  (2503, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19', 1, 1);
SELECT setval('public.house_services_houseserviceid_seq', (SELECT max(houseserviceid) FROM public.house_services));
INSERT INTO public.house_service_periods (houseserviceid, periodstartdate, isactive, quotatypeid, change_comment) VALUES
  (2501, '2023-01-01', true, 4, 'ОДПУ ТЭ Ленина 5'),
  (2502, '2023-01-01', true, 4, 'ОДПУ ХВС Мира 17'),
  (2503, '2023-01-01', true, 4, 'ОДПУ ТЭ Мира 19');

INSERT INTO public.counters (counterid, countertypeid, serviceid, accountid, houseserviceid, name, number,
  calibrationdate, periodstartdate, periodenddate, releasedate, is_group_base, is_group_part, is_interactive) VALUES
  (1, 1, 3, 1, NULL, 'ХВС кухня', '1234501', '2022-12-15', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (2, 1, 9, 1, NULL, 'ГВС кухня', '1234502', '2022-12-15', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (3, 2, 60, 1, NULL, 'Электроэнергия', '0045117', '2022-11-01', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (4, 3, 3, 2, NULL, 'ХВС ванная', '7700311', '2020-05-01', '2020-06-01', '2023-12-31', '2023-12-31', false, false, false),
  (5, 3, 3, 2, NULL, 'ХВС ванная', '7700412', '2023-12-20', '2024-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (6, 4, 1, NULL, 2501, 'ОДПУ ТЭ Ленина 5', 'ВКТ-7 №18811', '2022-10-01', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (7, 5, 3, NULL, 2502, 'ОДПУ ХВС Мира 17', 'ВСХд №5521', '2022-10-01', '2023-01-01', '9998-12-01', '9998-12-01', false, false, true),
  (8, 1, 9, NULL, NULL, 'Групповой_Мира_17', 'ГР-17-1', '2023-12-20', '2024-01-01', '9998-12-01', '9998-12-01', true, false, false),
  (9, 1, 9, 2, NULL, 'Групповой_Мира_17_кв. 3', 'Гр.8 кв. 3', '2023-12-20', '2024-01-01', '9998-12-01', '9998-12-01', false, true, false),
  (10, 1, 9, 2501, NULL, 'Групповой_Мира_17_кв. 4', 'Гр.8 кв. 4', '2023-12-20', '2024-01-01', '9998-12-01', '9998-12-01', false, true, false),
  (11, 1, 9, 2502, NULL, 'Групповой_Мира_17_кв. 5', 'Гр.8 кв. 5', '2023-12-20', '2024-01-01', '9998-12-01', '9998-12-01', false, true, false),
  (12, 1, 3, 2503, NULL, 'ХВС', '1299003', '2022-12-15', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (13, 4, 1, NULL, 2503, 'ОДПУ ТЭ Мира 19', 'ВКТ-7 №19019', '2022-10-01', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (14, 1, 9, 2504, NULL, 'ГВС', '1919001', '2022-12-15', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false),
  (15, 1, 9, 2505, NULL, 'ГВС', '1919002', '2022-12-15', '2023-01-01', '9998-12-01', '9998-12-01', false, false, false);
UPDATE public.counters SET q_base_gvs = 0.0661, t_in = 20 WHERE counterid IN (6, 13);
UPDATE public.counters SET customers = 'ТСЖ «Мира 17»', clarification = 'Показания снимает председатель ТСЖ' WHERE counterid = 7;
SELECT setval('public.counters_counterid_seq', 15);
INSERT INTO public.counter_group_parts (part_counterid, group_counterid, count_person) VALUES
  (9, 8, 1), (10, 8, 2), (11, 8, 1);
INSERT INTO public.house_service_addresses (houseserviceid, addressobjectid, periodstartdate) VALUES
  (2501, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5', '2023-01-01'),
  (2502, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 17', '2023-01-01'),
  (2503, 'Компания-пример,Приморский край,г. Энск,ул. Мира,д. 19', '2023-01-01');

-- Readings: the initial ones, then one at each month's end.
INSERT INTO public.counter_registrations (counterid, date, value, is_initial, note, version)
SELECT c.counterid, c.periodstartdate, v.initial, true, 'Начальное показание', c.periodstartdate
FROM public.counters c JOIN (VALUES (1, 61.0), (2, 30.0), (3, 800.0), (4, 0.0), (5, 0.0), (6, 1500.0), (7, 3200.0),
  (8, 0.0), (9, 0.0), (10, 0.0), (11, 0.0), (12, 20.0), (13, 700.0), (14, 10.0), (15, 20.0)) v(counterid, initial)
  ON v.counterid = c.counterid;
INSERT INTO public.counter_registrations (counterid, date, value, note, version)
SELECT v.counterid, (date_trunc('month', date '2024-01-01' + (v.m - 1) * interval '1 month') + interval '1 month - 1 day')::date,
  v.value, '', date_trunc('month', date '2024-01-01' + (v.m - 1) * interval '1 month') + interval '1 month' + interval '20 hours'
FROM (VALUES
  (1, 1, 100.0), (1, 2, 105.0), (1, 3, 111.0), (1, 4, 116.0), (1, 5, 122.0),
  (2, 1, 50.0), (2, 2, 53.0), (2, 3, 55.0), (2, 4, 58.0), (2, 5, 60.0),
  (3, 1, 1000.0), (3, 2, 1150.0), (3, 3, 1290.0), (3, 4, 1400.0), (3, 5, 1520.0),
  (5, 1, 4.0), (5, 2, 8.0), (5, 3, 13.0), (5, 4, 17.0),
  (6, 1, 1612.4), (6, 2, 1718.9), (6, 3, 1801.2), (6, 4, 1852.0), (6, 5, 1871.5),
  (7, 1, 3350.0), (7, 2, 3488.0), (7, 3, 3641.0), (7, 4, 3779.0), (7, 5, 3922.0),
  (12, 1, 42.0), (12, 2, 47.0), (12, 3, 51.0), (12, 4, 56.0), (12, 5, 60.0),
  (14, 1, 13.0), (14, 2, 16.0), (14, 3, 18.5), (14, 4, 21.0), (14, 5, 23.0),
  (15, 1, 24.0), (15, 2, 28.0), (15, 3, 31.0), (15, 4, 35.0), (15, 5, 38.0)) v(counterid, m, value);
-- The heating house counter of Мира 19 gives the open system's heat of the month (heating and hot water), in Gcal.
INSERT INTO public.counter_registrations (counterid, date, value, open_heat_delta, note, version)
SELECT 13, (date '2024-01-01' + v.m * interval '1 month' - interval '1 day')::date, v.value, v.heat, '',
  date '2024-01-01' + v.m * interval '1 month' + interval '20 hours'
FROM (VALUES (1, 718.4, 18.4), (2, 735.1, 16.7), (3, 748.2, 13.1), (4, 756.9, 8.7), (5, 761.3, 4.4)) v(m, value, heat);
INSERT INTO public.counter_registrations (counterid, date, value, note) VALUES
  (4, '2023-06-30', 37.0, ''), (4, '2023-12-31', 64.0, 'Снятие счетчика');
-- The group counter's readings, shared among its flats by their people (1, 2 and 1).
DO $$
DECLARE
  m integer;
  id bigint;
BEGIN
  FOR m IN 1 .. 5 LOOP
    INSERT INTO public.counter_registrations (counterid, date, value, note)
    VALUES (8, (date '2024-01-01' + m * interval '1 month' - interval '1 day')::date, 12.0 * m, '')
    RETURNING counterregistrationid INTO id;
    PERFORM public.counter_group_share(id);
  END LOOP;
END
$$;

INSERT INTO public.house_counter_details (counterid, detail_month, generalsquare, quantity) VALUES
  (6, '2024-04-01', 310.5, 4.2), (6, '2024-05-01', 310.5, 1.6);

-- The installation of the heating house counter of Ленина 5, shared by its two flats' squares, charged from March.
INSERT INTO calculations.counter_installations (counter_installation_id, counterid, serviceid, installation_amount,
  square_all, start_charge_month, count_month, note) VALUES
  (1, 6, 2501, 96000.00, 120.00, '2024-03-01', 60, 'Договор 15/24 на установку ОДПУ');
SELECT setval('calculations.counter_installations_counter_installation_id_seq', 1);
INSERT INTO calculations.counter_installation_details (counter_installation_detail_id, counter_installation_id, accountid,
  initial_square, initial_debt, monthly_payment) VALUES
  (1, 1, 1, 72.00, 57600.00, 960.00),
  (2, 1, 2503, 48.00, 38400.00, 640.00);
SELECT setval('calculations.counter_installation_details_counter_installation_detail_id_seq', 2);
INSERT INTO calculations.counter_installation_charges (counter_installation_detail_id, charge_month, amount, percent_amount) VALUES
  (1, '2024-03-01', 960.00, 0), (1, '2024-04-01', 960.00, 0), (1, '2024-05-01', 960.00, 0),
  (2, '2024-03-01', 640.00, 0), (2, '2024-04-01', 640.00, 0), (2, '2024-05-01', 640.00, 0);

-- The squares of the added accounts (100's account_periods).
INSERT INTO public.account_periods (accountperiodid, accountid, square, livingsquare, periodstartdate) VALUES
  (2501, 2501, 54.30, 38.10, '2016-03-01'),
  (2502, 2502, 61.70, 44.00, '2016-03-01'),
  (2503, 2503, 48.00, 33.50, '2015-01-01'),
  (2504, 2504, 45.00, 30.00, '2016-03-01'),
  (2505, 2505, 75.00, 52.00, '2016-03-01');
SELECT setval('public.account_periods_accountperiodid_seq', (SELECT max(accountperiodid) FROM public.account_periods));
