-- Sample data of the charges, for the two sample accounts of 900 with their services and squares (910), people (911),
-- rates and quotas (921) and counters (930): the rates of 2023 with their order and the readings of June 2024; the
-- charges of December 2023 to May 2024 (charged and closed: the last charge date is 31.05.2024) and the register of
-- June 2024 to charge; a pending change (account 1's square re-measured from December 2023, with its document) and an
-- act by a factor (heating of д. 5 cut off for ten days of May) for the recalculation of June; the penalty of May.
INSERT INTO contract.document_periods (document_period_id, document_type_id, document_name, document_number, document_date,
  period_start_date, period_end_date, sourceid, create_month) VALUES
  (2602, 1, 'Тарифы на 2023 год', '45-т', '2022-12-15', '2023-01-01', '2023-12-31', 1, '2023-01-01');
INSERT INTO public.rates (rateid, serviceid, addressobjectid, periodstartdate, periodenddate, quantity, document_period_id, note) VALUES
  (2601, 1, 'Компания-пример,Приморский край', '2023-01-01', '2023-12-31', 2710.40, 2602, 'Тариф 2023 года'),
  (2602, 3, 'Компания-пример,Приморский край', '2023-01-01', '2023-12-31', 43.10, 2602, 'Тариф 2023 года'),
  (2603, 9, 'Компания-пример,Приморский край', '2023-01-01', '2023-12-31', 198.70, 2602, 'Тариф 2023 года'),
  (2604, 50, 'Компания-пример,Приморский край', '2023-01-01', '2023-12-31', 36.20, 2602, 'Тариф 2023 года'),
  (2605, 60, 'Компания-пример,Приморский край', '2023-01-01', '2023-12-31', 5.85, 2602, 'Тариф 2023 года');
INSERT INTO public.counter_registrations (counterregistrationid, counterid, date, value) VALUES
  (2601, 1, '2024-06-30', 127), (2602, 2, '2024-06-30', 62.5), (2603, 3, '2024-06-30', 1630), (2604, 5, '2024-06-30', 21),
  (2605, 6, '2024-06-30', 1874.2), (2606, 7, '2024-06-30', 4051), (2607, 9, '2024-06-30', 18);
INSERT INTO contract.document_periods (document_period_id, document_type_id, document_name, document_number, document_date,
  period_start_date, period_end_date, account_fullnumber, sourceid, create_month) VALUES
  (2601, 8, 'Заявление о перепланировке', '17', '2024-06-03', '2023-12-01', '9998-12-01', '010000100001', 1, '2024-06-01');

SELECT setval('public.rates_rateid_seq', (SELECT max(rateid) FROM public.rates));
SELECT setval('public.counter_registrations_counterregistrationid_seq',
  (SELECT max(counterregistrationid) FROM public.counter_registrations));
SELECT setval('contract.document_periods_document_period_id_seq', (SELECT max(document_period_id) FROM contract.document_periods));

-- The registers of charges, December 2023 to June 2024, and the accounts' charges up to May as the data gives them.
INSERT INTO registers.transaction_registers (transactionregisterid, transactionregistertypeid, number, date, note, sourceid)
SELECT 2600 + n, 5, n, (m + interval '1 month - 1 day')::date, 'Начисления за ' || to_char(m, 'MM.YYYY'), 1
FROM generate_series(1, 7) n, LATERAL (SELECT (DATE '2023-11-01' + n * interval '1 month')::date AS m) x;
INSERT INTO registers.charge_registers
SELECT 2600 + n, m, (m + interval '1 month - 1 day')::date, 'Компания-пример,Приморский край'
FROM generate_series(1, 7) n, LATERAL (SELECT (DATE '2023-11-01' + n * interval '1 month')::date AS m) x;
DO $$
DECLARE
  line calculations.charges;
BEGIN
  FOR line IN SELECT c.* FROM generate_series(1, 6) n, public.accounts a,
    LATERAL calculations.compute(a.accountid, (DATE '2023-11-01' + n * interval '1 month')::date) c
  LOOP
    line.transactionregisterid := 2600 + extract(month FROM age(line.date, DATE '2023-11-01'))::int;
    PERFORM calculations.save(line);
  END LOOP;
END
$$;
SELECT setval('registers.transaction_registers_transactionregisterid_seq',
  (SELECT max(transactionregisterid) FROM registers.transaction_registers));
INSERT INTO registers.charge_register_acts VALUES (2606, 1, 'А-0524-01'), (2606, 50, 'А-0524-02');

-- Account 1's square re-measured from December 2023 (a change into charged months, so a change register) and the
-- act by a factor: both wait for the recalculation of June 2024.
SELECT registers.addrecalculationbysquare(1, '2023-12-01', '9998-12-01', 56.00, 39.40, 'Перемер БТИ', 2601);
INSERT INTO registers.recalculation_factor_acts (transactionregisterfactorid, number, registerdate, periodstartdate,
  periodenddate, serviceid, recalculationfactor, companyobjectid, sourceid, recalculationreasonid, note) VALUES
  (2601, 1, '2024-06-05', '2024-05-11', '2024-05-20', 1, 1, 'Управляющие компании, Компания-пример: Энский район, ООО "УК Уют"', 1, 6,
   'Авария на теплотрассе');
INSERT INTO registers.recalculation_factor_act_addresses VALUES (2601, 'Компания-пример,Приморский край,г. Энск,ул. Ленина,д. 5');
SELECT setval('registers.recalculation_factor_acts_transactionregisterfactorid_seq',
  (SELECT max(transactionregisterfactorid) FROM registers.recalculation_factor_acts));

-- The penalty of May 2024 on the debts of these charges (090's register of overdue debts and its charge): a register
-- of penalties for the penalties' register screen.
SELECT penalty.create_register('2024-05-01', 1);
SELECT penalty.do_charge('2024-05-31', 1);
