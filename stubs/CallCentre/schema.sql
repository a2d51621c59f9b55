-- Stand-in for the call centre's MySQL database of counter readings (005's MySqlService, database prpokfiz): the
-- readings its operators take by phone for the billing databases they serve, and the procedure the service calls.
-- Loaded into this machine's MariaDB by stubs/CallCentre/start.sh.
DROP DATABASE IF EXISTS prpokfiz;
CREATE DATABASE prpokfiz CHARACTER SET utf8mb4;
USE prpokfiz;

-- A reading given by phone: the billing database it is for, the account, the counter and its value on the date.
CREATE TABLE counter_registrations (
  counter_registration_id BIGINT AUTO_INCREMENT PRIMARY KEY,
  database_name VARCHAR(64) NOT NULL,
  account_full_number VARCHAR(20) NOT NULL,
  account_id BIGINT NOT NULL,
  counter_id BIGINT NOT NULL,
  value DECIMAL(16,7) NOT NULL,
  date DATE NOT NULL,
  operator VARCHAR(100) NOT NULL DEFAULT '',
  created TIMESTAMP NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //
-- The readings taken for a billing database, for it to import: the latest first.
CREATE PROCEDURE get_counter_registration_4export(IN _database_name VARCHAR(64))
BEGIN
  SELECT r.counter_registration_id, r.database_name, r.account_full_number, r.account_id, r.counter_id, r.value,
    r.date, r.operator, r.created
  FROM counter_registrations r
  WHERE r.database_name = _database_name
  ORDER BY r.date DESC, r.counter_registration_id DESC;
END //
DELIMITER ;

-- The service signs in as prometheus with the password its code names.
CREATE USER IF NOT EXISTS 'prometheus'@'localhost' IDENTIFIED BY '<password>';
CREATE USER IF NOT EXISTS 'prometheus'@'127.0.0.1' IDENTIFIED BY '<password>';
GRANT SELECT, EXECUTE ON prpokfiz.* TO 'prometheus'@'localhost';
GRANT SELECT, EXECUTE ON prpokfiz.* TO 'prometheus'@'127.0.0.1';

-- Readings of the sample accounts (database/930_sample_counters.sql) for June 2024.
INSERT INTO counter_registrations (database_name, account_full_number, account_id, counter_id, value, date, operator) VALUES
  ('prometheus', '010250300001', 2503, 12, 63.0, '2024-06-21', 'Оператор Иванова'),
  ('prometheus', '010250400001', 2504, 14, 24.5, '2024-06-21', 'Оператор Иванова'),
  ('prometheus', '010250500001', 2505, 15, 41.0, '2024-06-22', 'Оператор Петров'),
  ('other_billing', '020000300001', 3, 40, 15.0, '2024-06-22', 'Оператор Петров');
