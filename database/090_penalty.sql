-- The penalties (005's PenaltyService): the production calendar and the refinancing (key) rates they are
-- computed by, the overdue debts of the accounts and the penalty on each, the penalty registers and reports.
-- The debts come from the charges (400_charges.sql) and the payments (500_bank.sql).
CREATE SCHEMA penalty;

-- The production calendar: the type of each day (003's CalendarDayType: 0 working, 1 a day off or holiday,
-- 2 a shortened day before a holiday).
CREATE TABLE penalty.calendar_days (
  day date PRIMARY KEY,
  day_type integer NOT NULL CHECK (day_type IN (0, 1, 2))
);

-- The calendar by month (004's ProductionCalendar): of a year (or every one for -1), of a month (or every one
-- for -1), or with a date, of that day alone.
CREATE FUNCTION penalty.calendar_get(_year integer, _month integer, _date date DEFAULT NULL)
RETURNS TABLE (year integer, month integer, workers integer[], holidays integer[], pre_holidays integer[])
LANGUAGE sql STABLE AS $$
  SELECT extract(year FROM d.day)::integer, extract(month FROM d.day)::integer,
    coalesce(array_agg(extract(day FROM d.day)::integer ORDER BY d.day) FILTER (WHERE d.day_type = 0), '{}'),
    coalesce(array_agg(extract(day FROM d.day)::integer ORDER BY d.day) FILTER (WHERE d.day_type = 1), '{}'),
    coalesce(array_agg(extract(day FROM d.day)::integer ORDER BY d.day) FILTER (WHERE d.day_type = 2), '{}')
  FROM penalty.calendar_days d
  WHERE ($1 = -1 OR extract(year FROM d.day) = $1) AND ($2 = -1 OR extract(month FROM d.day) = $2)
    AND ($3 IS NULL OR d.day = $3)
  GROUP BY 1, 2
  ORDER BY 1, 2
$$;

-- Sets the type of a day; true when it is set.
CREATE FUNCTION penalty.calendar_set_day(_date date, _number integer)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  IF _number NOT IN (0, 1, 2) THEN
    RAISE EXCEPTION 'Неизвестный тип дня: %', _number;
  END IF;
  INSERT INTO penalty.calendar_days (day, day_type) VALUES (_date, _number)
  ON CONFLICT (day) DO UPDATE SET day_type = excluded.day_type;
  RETURN true;
END
$$;

-- The first working day on or after the date (a day the calendar does not hold counts as working).
CREATE FUNCTION penalty.working_day_from(p_date date)
RETURNS date LANGUAGE sql STABLE AS $$
  SELECT min(d)::date FROM generate_series($1, $1 + 31, interval '1 day') d
  WHERE NOT EXISTS (SELECT 1 FROM penalty.calendar_days c WHERE c.day = d::date AND c.day_type = 1)
$$;

-- The refinancing (key) rate of the Bank of Russia, in percent a year, from its date until the next one's.
CREATE TABLE penalty.refinancing_rates (
  rr_id bigserial PRIMARY KEY,
  rr_start_date date NOT NULL UNIQUE,
  rr_value numeric(6,2) NOT NULL CHECK (rr_value > 0 AND rr_value <= 100),
  rr_reason text NOT NULL
);

CREATE FUNCTION penalty.refinancing_rates_get()
RETURNS SETOF penalty.refinancing_rates LANGUAGE sql STABLE AS $$
  SELECT * FROM penalty.refinancing_rates ORDER BY rr_start_date DESC
$$;

-- Adds a rate (id of 0 or less) or changes one; the rate as it is stored.
CREATE FUNCTION penalty.refinancing_rate_apply(_id bigint, _date date, _value numeric, _comment text)
RETURNS SETOF penalty.refinancing_rates LANGUAGE plpgsql AS $$
BEGIN
  IF EXISTS (SELECT 1 FROM penalty.refinancing_rates WHERE rr_start_date = _date AND rr_id <> _id) THEN
    RAISE EXCEPTION 'Ставка с датой % уже есть', to_char(_date, 'DD.MM.YYYY');
  END IF;
  IF _id > 0 THEN
    RETURN QUERY UPDATE penalty.refinancing_rates SET rr_start_date = _date, rr_value = _value, rr_reason = _comment
      WHERE rr_id = _id RETURNING *;
  ELSE
    RETURN QUERY INSERT INTO penalty.refinancing_rates (rr_start_date, rr_value, rr_reason) VALUES (_date, _value, _comment)
      RETURNING *;
  END IF;
END
$$;

CREATE FUNCTION penalty.refinancing_rate_drop(_id bigint)
RETURNS boolean LANGUAGE sql AS $$
  WITH d AS (DELETE FROM penalty.refinancing_rates WHERE rr_id = $1 RETURNING 1) SELECT EXISTS (SELECT 1 FROM d)
$$;

-- The rate in force on the date (0 before the first one).
CREATE FUNCTION penalty.refinancing_rate_on(p_date date)
RETURNS numeric LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT rr_value FROM penalty.refinancing_rates WHERE rr_start_date <= $1
    ORDER BY rr_start_date DESC LIMIT 1), 0)
$$;
