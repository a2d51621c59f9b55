-- Sample persons, registrations, debit types, contracts and documents at the two sample accounts (900_sample.sql):
-- the Сидоровы at account 1 (ул. Ленина, д. 5, кв. 12), the Кузнецовы at account 2 (ул. Мира, д. 17, кв. 3), and a
-- person not yet linked to an account.
INSERT INTO public.physical_persons (physicalpersonid, surname, name, middlename, birthday, birthplace, passportseries,
  passportnumber, passportwhogave, passportgavedate, passportgavecode, inn, cell_phone_number, email) VALUES
  (2201, 'Сидорова', 'Елена', 'Викторовна', '1978-02-11', 'г. Энск', '0503', '654321', 'ОВД г. Энска', '2003-03-01', '250001', '', '+79140000002', 'elena@example.ru'),
  (2202, 'Сидоров', 'Илья', 'Петрович', '2012-09-05', 'г. Энск', '', '', '', NULL, '', '', '', ''),
  (2203, 'Кузнецова', 'Мария', 'Олеговна', '1995-12-20', 'г. Владивосток', '0515', '112233', 'УФМС по Приморскому краю', '2015-12-25', '250002', '253600000001', '', ''),
  (2204, 'Орлов', 'Виктор', 'Павлович', '1988-06-14', 'г. Хабаровск', '0809', '445566', 'УФМС по Хабаровскому краю', '2008-07-01', '270001', '', '+79140000004', '');
SELECT setval('public.physical_persons_physicalpersonid_seq', (SELECT max(physicalpersonid) FROM public.physical_persons));

INSERT INTO public.registrations (accountid, physicalpersonid, registrationtypeid, periodstartdate, periodenddate, note) VALUES
  (1, 1, 1, '2015-01-01', '9998-12-01', ''),
  (1, 2201, 1, '2015-01-01', '9998-12-01', ''),
  (1, 2202, 1, '2015-01-01', '9998-12-01', ''),
  (1, 2202, 3, '2023-09-01', '2024-02-29', 'Учеба в другом городе'),
  (2, 2, 1, '2016-03-01', '9998-12-01', ''),
  (2, 2203, 2, '2023-01-01', '2024-12-31', 'Временная регистрация');

INSERT INTO public.physicalperson_guardianship (guard_physicalperson_id, guard_to_physicalperson_id, guard_event_month, guard_end_date, guard_comment)
VALUES (2201, 2202, '2015-01-01', '2030-09-05', 'Мать несовершеннолетнего');

INSERT INTO reference_books.department_jobs (fio, clock_number, organization, department, job) VALUES
  ('Кузнецов Олег Сергеевич', '1017', 'АО "Компания-пример"', 'Энский филиал', 'Слесарь'),
  ('Петрова Алла Викторовна', '1020', 'АО "Компания-пример"', 'Энский филиал', 'Бухгалтер');
INSERT INTO reference_books.physicalperson_job_links (physicalpersonid, department_job_id, declaration_written, declaration_start,
  declaration_end, declaration_amount, declaration_percent, declaration_from_wages)
VALUES (2, 1, '2024-02-01', '2024-03-01', '2024-12-31', 1500, 0, true);

INSERT INTO public.debit_types (debittypeid, code, name, note, is_base) VALUES
  (1, 1, 'Текущая задолженность', '', true),
  (2, 2, 'Реструктуризированная задолженность', 'По соглашению о рассрочке', false),
  (3, 3, 'Задолженность, переданная коллекторам', '', false),
  (4, 4, 'Безнадежная к взысканию задолженность', '', false);
SELECT setval('public.debit_types_debittypeid_seq', 4);
INSERT INTO public.account_debittype_periods (accountid, debittypeid, periodstartdate, periodenddate, note) VALUES
  (1, 1, '2015-01-01', '2024-03-31', ''),
  (1, 2, '2024-04-01', '9998-12-01', 'Соглашение Р-17'),
  (2, 1, '2016-03-01', '2023-12-31', ''),
  (2, 3, '2024-01-01', '9998-12-01', 'Договор К-1');

INSERT INTO contract.document_periods (document_period_id, document_type_id, document_name, partner_name, document_number,
  document_date, document_amount, period_start_date, period_end_date, editable, account_fullnumber, sourceid, file_path, create_month) VALUES
  (1, 2, 'Договор на взыскание задолженности', 'ООО "Взыскание"', 'К-1', '2023-12-20', 0, '2023-01-01', '2024-12-31', true, '', 1, '', '2024-01-01'),
  (2, 2, 'Договор на взыскание задолженности', 'ООО "Долг-Сервис"', 'К-2', '2024-05-15', 0, '2025-01-01', '2025-12-31', true, '', 1, '', '2024-06-01'),
  (3, 1, 'Тарифы на тепловую энергию на 2024 год', 'Департамент по тарифам', '45/1', '2023-12-15', 0, '2024-01-01', '2024-12-31', false, '', 1, '', '2024-01-01'),
  (4, 22, 'Согласие на обработку персональных данных', '', 'С-1', '2024-03-05', 0, '2024-03-05', '9998-12-01', false, '', 1, '', '2024-04-01'),
  (5, 34, 'Выписка из ЕГРП', 'Росреестр', '25-25/001-25/001/2014-1', '2014-12-10', 0, '2015-01-01', '9998-12-01', true, '010000100001', 1, '', '2015-01-01'),
  (6, 8, 'Заявление о перепланировке', '', 'П-3', '2024-05-20', 0, '2024-06-01', '2024-06-30', true, '010000200001', 1, '', '2024-06-01'),
  (7, 38, 'Акт инвентаризации расчетов', '', 'И-1', '2024-05-31', 0, '2024-05-01', '2024-05-31', true, '', 1, '', '2024-05-01');
SELECT setval('contract.document_periods_document_period_id_seq', 7);
UPDATE public.physical_persons SET storage_agreement_documentid = 4, storage_agreement_note = 'Подписано лично' WHERE physicalpersonid = 2201;

INSERT INTO contract.collector_agency_contract_periods (document_period_id, accountid, servicegroupid, amount, amount_debt, note, version)
VALUES (1, 2, 1, 12000, 15000, 'Передан по договору К-1', '2024-01-10');
INSERT INTO contract.account_debtor_inventory (document_period_id, accountid, servicegroupid, periodstartdate, periodenddate)
VALUES (7, 2, 1, '2023-01-01', '2024-04-30');

INSERT INTO contract.debit_contracts (debitcontractid, accountid, servicegroupid, number, createdate, openingbalance, contractamount,
  pre_payment, planstartdate, planenddate, first_payment_month, createcomment, version)
VALUES (1, 1, 1, 'Р-17', '2024-03-20', 9000, 9000, 1800, '2024-04-01', '2024-09-30', '2024-04-01', 'Рассрочка долга за отопление', '2024-03-20');
INSERT INTO contract.debit_contract_plans (debitcontractid, plandate, planamount, version)
SELECT 1, d, 1200, '2024-03-20' FROM generate_series('2024-04-01'::date, '2024-09-01', '1 month') d;
SELECT setval('contract.debit_contracts_debitcontractid_seq', 1);
