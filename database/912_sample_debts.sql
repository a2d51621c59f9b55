-- Sample data of the other companies' debts (110_persons.sql, OutCompanyAccountDebitView): a water company's file of
-- its debtors loaded for May 2024, two rows matched to our accounts (by our number, by the address) and one not.
INSERT INTO contract.outcompany_account_debits (code, fio, imported_address, debit_sum, accountid, target_month, file_name, row_index, sourceid, import_date) VALUES
  ('010000100001', 'Сидоров Пётр Иванович', 'г. Энск, ул. Ленина, д. 5, кв. 12', 1250.40, 1, '2024-05-01', 'vodokanal_052024.xlsx', 2, 1, '2024-05-20 10:00'),
  ('В-1702', 'Кузнецов Олег Сергеевич', 'г. Энск, ул. Мира, д. 17, кв. 3', 830.00, 2, '2024-05-01', 'vodokanal_052024.xlsx', 3, 1, '2024-05-20 10:00'),
  ('В-4410', 'Белов Андрей Ильич', 'г. Энск, ул. Заречная, д. 2, кв. 8', 415.75, NULL, '2024-05-01', 'vodokanal_052024.xlsx', 4, 1, '2024-05-20 10:00');
