-- The lawyers' court documents after the suit (Infrastructure.Library's SuitService.7.cs, .8.cs,
-- .9.cs, .10.cs, .11.cs and .12.cs, JuristModule's
-- ReportService): the
-- enforcement proceedings of court orders and writs, the registers of statements handed to bailiffs, banks and
-- employers, the bailiffs' exchange files checked against the documents, the write-off documents' details, and the
-- lawyers' reports. The suits, defendants, writs and histories are 070's and 800's; an account's debt is 800's
-- jurist.account_debt_months (400's charges less 500's payments), the penalty 090's. Parameters are named as the
-- calling code names its NpgsqlParameters.
CREATE SCHEMA IF NOT EXISTS jurist;

-- The performers the enforcement registers name by their titles (EnforcementProceedingsRegister.is_ossp: id 8 is the
-- bailiffs); 500 owns the table.
INSERT INTO jurist.sanction_types (handbookrecordid, title, exportable) VALUES (4, 'Банк', true),
  (5, 'Пенсионный фонд РФ', false), (6, 'По месту работы должника', false),
  (8, 'Конкретный перечень судебных приставов', false)
ON CONFLICT (handbookrecordid) DO NOTHING;

-- The statements' texts an enforcement register is printed with (module settings of the category
-- EnforcementProceedingStatements, EnforcementProceedingsRegisterView): besides 800's header and petitionary, who signs
-- and whom it is addressed to.
INSERT INTO jurist.module_setting_subcategories (mssc_id, mssc_description, mssc_slave_description, mssc_use_template) VALUES
  ('signer', 'Подписывает заявление о возбуждении производства', '', false),
  ('performer', 'Исполнитель (адресат заявления)', '', false)
ON CONFLICT (mssc_id) DO NOTHING;

------------------------------------------------------------------------------------------------------------------------
-- Helpers

-- What is left to recover of a suit's court document: the amounts a writ (or, with no writ, the suit) orders less
-- what was paid of the suit (800's jurist.suit_paid: the payments linked to it, scope 1 the debt, 2 the penalty, 4 the
-- duty).
CREATE FUNCTION jurist.document_balance(p_suit_id bigint, p_writ_id bigint)
RETURNS TABLE (debt numeric, penalty numeric, duty numeric) LANGUAGE sql STABLE AS $$
  SELECT greatest(coalesce(w.writ_debt, s.suit_debt) - jurist.suit_paid(s.suit_id, 1), 0),
    greatest(coalesce(w.writ_penalty, s.suit_penalty) - jurist.suit_paid(s.suit_id, 2), 0),
    greatest(coalesce(w.writ_duty, s.suit_duty) - jurist.suit_paid(s.suit_id, 4), 0)
  FROM jurist.suits s LEFT JOIN jurist.execution_writs w ON w.writ_id = $2 AND w.suit_id = s.suit_id
  WHERE s.suit_id = $1
$$;

-- The ids of suit states by their str_id (800's jurist.suit_states).
CREATE FUNCTION jurist.state_ids(VARIADIC p_str_ids text[])
RETURNS bigint[] LANGUAGE sql STABLE AS $$
  SELECT coalesce(array_agg(st.suit_state_id), '{}') FROM jurist.suit_states st WHERE st.str_id = ANY ($1)
$$;

-- The state of a court document: a writ's own, else the suit's.
CREATE FUNCTION jurist.document_state(p_suit_id bigint, p_writ_id bigint)
RETURNS bigint LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT w.writ_state_id FROM jurist.execution_writs w WHERE w.writ_id = $2),
    (SELECT s.suit_state_id FROM jurist.suits s WHERE s.suit_id = $1))
$$;

------------------------------------------------------------------------------------------------------------------------
-- Enforcement proceedings of a suit (SuitView's mdcEnforcementProceeding): 070's jurist.enforcement_proceedings, each
-- state it is set to an entry of its history (800's jurist.enforcement_proceeding_histories), the defendants it is
-- against.

CREATE TABLE jurist.enforcement_proceeding_defendants (
  proceeding_id bigint NOT NULL REFERENCES jurist.enforcement_proceedings ON DELETE CASCADE,
  defendant_id bigint,                                  -- 070's jurist.suit_defendants, NULL for a person alone
  physicalperson_id bigint NOT NULL REFERENCES public.physical_persons,
  PRIMARY KEY (proceeding_id, physicalperson_id)
);

-- A proceeding as EnforcementProceeding reads it.
CREATE VIEW jurist.enforcement_proceedings_view AS
  SELECT e.proceeding_id, e.proceeding_event_date, e.proceeding_event_user, e.proceeding_date_change,
    e.proceeding_date_transfer, e.suit_id AS proceeding_suit_id, coalesce(e.proceeding_writ_id, -1) AS proceeding_writ_id,
    e.proceeding_state_id, e.proceeding_performer_id, e.proceeding_debt, e.proceeding_penalty, e.proceeding_duty,
    e.proceeding_debt + e.proceeding_penalty + e.proceeding_duty AS proceeding_price, e.proceeding_comment,
    e.proceeding_removed, e.proceeding_date_removed, e.proceeding_user_removed, e.proceeding_number
  FROM jurist.enforcement_proceedings e;

-- A proceeding by its id; with p_current, the last proceeding not removed of a suit (p_from_suit) or of a writ.
CREATE FUNCTION jurist.enforcement_proceeding_get(p_id bigint, p_current boolean, p_from_suit boolean)
RETURNS SETOF jurist.enforcement_proceedings_view LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.enforcement_proceedings_view v
  WHERE CASE WHEN NOT $2 THEN v.proceeding_id = $1
             ELSE NOT v.proceeding_removed AND (CASE WHEN $3 THEN v.proceeding_suit_id ELSE v.proceeding_writ_id END) = $1 END
  ORDER BY v.proceeding_id DESC LIMIT 1
$$;

-- The proceedings of a suit; p_current: those not removed.
CREATE FUNCTION jurist.enforcement_proceedings_get(p_suit_id bigint, p_current boolean)
RETURNS SETOF jurist.enforcement_proceedings_view LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.enforcement_proceedings_view v
  WHERE v.proceeding_suit_id = $1 AND NOT ($2 AND v.proceeding_removed) ORDER BY v.proceeding_id
$$;

-- The defendants of a proceeding (SuitDefendant: the person's id as physicalperson_id).
CREATE FUNCTION jurist.enforcement_proceeding_defendants_get(p_proceeding_id bigint)
RETURNS TABLE (defendant_id bigint, physicalperson_id bigint, suit_id bigint, writ_id bigint, fio text)
LANGUAGE sql STABLE AS $$
  SELECT coalesce(d.defendant_id, -1), d.physicalperson_id, e.suit_id, coalesce(e.proceeding_writ_id, -1),
    jurist.person_fio(d.physicalperson_id)
  FROM jurist.enforcement_proceeding_defendants d JOIN jurist.enforcement_proceedings e USING (proceeding_id)
  WHERE d.proceeding_id = $1 ORDER BY d.defendant_id
$$;

-- Saves a proceeding (p_id -1: a new one), a new state as an entry of its history, with its defendants when given
-- (the defendants' ids and, beside them, their persons' ids); a removed one is marked so with its entries. Gives the
-- proceeding.
CREATE FUNCTION jurist.enforcement_proceeding_apply(p_id bigint, p_date_change date, p_date_transfer date,
  p_suit_id bigint, p_writ_id bigint, p_state_id bigint, p_performer_id bigint, p_debt numeric, p_penalty numeric,
  p_duty numeric, p_comment text, p_removed boolean, p_defendant_ids bigint[] DEFAULT NULL,
  p_person_ids bigint[] DEFAULT NULL)
RETURNS SETOF jurist.enforcement_proceedings_view LANGUAGE plpgsql AS $$
DECLARE
  id bigint := p_id;
BEGIN
  IF id IS NULL OR id <= 0 THEN
    INSERT INTO jurist.enforcement_proceedings (suit_id, proceeding_writ_id, proceeding_state_id, proceeding_performer_id,
        proceeding_date_change, proceeding_date_transfer, proceeding_debt, proceeding_penalty, proceeding_duty,
        proceeding_comment)
    VALUES (p_suit_id, nullif(greatest(p_writ_id, -1), -1), p_state_id, coalesce(p_performer_id, -1),
        coalesce(p_date_change, current_date), coalesce(p_date_transfer, current_date), coalesce(p_debt, 0),
        coalesce(p_penalty, 0), coalesce(p_duty, 0), coalesce(p_comment, ''))
    RETURNING proceeding_id INTO id;
  ELSIF p_removed THEN
    UPDATE jurist.enforcement_proceedings SET proceeding_removed = true, proceeding_date_removed = current_date,
      proceeding_user_removed = session_user
    WHERE proceeding_id = id AND NOT proceeding_removed;
    UPDATE jurist.enforcement_proceeding_histories SET eph_removed = true, eph_date_removed = current_date, eph_user_removed = session_user
    WHERE eph_ep_id = id AND NOT eph_removed;
    RETURN QUERY SELECT * FROM jurist.enforcement_proceedings_view WHERE proceeding_id = id;
    RETURN;
  ELSE
    UPDATE jurist.enforcement_proceedings SET proceeding_writ_id = nullif(greatest(p_writ_id, -1), -1),
      proceeding_state_id = p_state_id, proceeding_performer_id = coalesce(p_performer_id, -1),
      proceeding_date_change = p_date_change, proceeding_date_transfer = p_date_transfer, proceeding_debt = p_debt,
      proceeding_penalty = p_penalty, proceeding_duty = p_duty, proceeding_comment = coalesce(p_comment, ''),
      proceeding_removed = false, proceeding_date_removed = NULL, proceeding_user_removed = '',
      proceeding_event_date = localtimestamp, proceeding_event_user = session_user
    WHERE proceeding_id = id;
    IF NOT FOUND THEN
      RAISE EXCEPTION 'Исполнительное производство % не найдено', id;
    END IF;
  END IF;
  -- A state other than the last one kept becomes an entry of the proceeding's history.
  INSERT INTO jurist.enforcement_proceeding_histories (eph_ep_id, eph_state_id, eph_change_date)
  SELECT e.proceeding_id, e.proceeding_state_id, e.proceeding_date_change FROM jurist.enforcement_proceedings e
  WHERE e.proceeding_id = id AND e.proceeding_state_id IS DISTINCT FROM
    (SELECT h.eph_state_id FROM jurist.enforcement_proceeding_histories h WHERE h.eph_ep_id = id AND NOT h.eph_removed
     ORDER BY h.eph_id DESC LIMIT 1);
  IF p_person_ids IS NOT NULL THEN
    DELETE FROM jurist.enforcement_proceeding_defendants WHERE proceeding_id = id;
    INSERT INTO jurist.enforcement_proceeding_defendants (proceeding_id, defendant_id, physicalperson_id)
    SELECT DISTINCT ON (p.person) id, nullif(greatest(d.defendant, 0), 0), p.person
    FROM unnest(p_person_ids) WITH ORDINALITY AS p(person, n)
    LEFT JOIN unnest(p_defendant_ids) WITH ORDINALITY AS d(defendant, n) USING (n)
    WHERE p.person > 0;
  END IF;
  RETURN QUERY SELECT * FROM jurist.enforcement_proceedings_view WHERE proceeding_id = id;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- Registers of enforcement statements (EnforcementProceedingsRegisterView): the court documents of suits put together
-- for one performer (a sanction type) of a heat region, printed as statements and handed over. A register moves
-- through the statuses of its performer's kind: the bailiffs' (type 8) Сформирован, Передан исполнителю, Открыто
-- исполнительное производство; the others' Сформирован, Передан на удержание. Handing the documents over opens an
-- enforcement proceeding of each (submitted to the bailiffs, or passed on hold elsewhere; the bailiffs' opened).

CREATE TABLE jurist.enforcement_proceedings_register_statuses (
  status_id bigint PRIMARY KEY,
  status_description text NOT NULL,
  ossp_prior bigint, ossp_next bigint,                  -- its neighbours for the bailiffs (NULL: not theirs; -1 none)
  other_prior bigint, other_next bigint,                -- and for the other performers
  proceeding_state text                                  -- the state the register's documents get (800's suit_states.str_id)
);
INSERT INTO jurist.enforcement_proceedings_register_statuses VALUES
  (1, 'Сформирован', -1, 2, -1, 4, NULL),
  (2, 'Передан исполнителю', 1, 3, NULL, NULL, 'submitted to executive'),
  (3, 'Открыто исполнительное производство', 2, -1, NULL, NULL, 'executory process open'),
  (4, 'Передан на удержание', NULL, NULL, 1, -1, 'passed on hold');

CREATE TABLE jurist.enforcement_proceedings_registers (
  epr_id bigserial PRIMARY KEY,
  epr_date timestamp NOT NULL DEFAULT localtimestamp,
  epr_user text NOT NULL DEFAULT session_user,
  epr_status_id bigint NOT NULL DEFAULT 1 REFERENCES jurist.enforcement_proceedings_register_statuses,
  epr_source_id bigint NOT NULL REFERENCES settings.heat_regions,
  epr_comment text NOT NULL DEFAULT '',
  epr_type_id bigint NOT NULL,                          -- the performer: 500's jurist.sanction_types
  epr_outgoing_number text NOT NULL DEFAULT '',
  epr_outgoing_date date NOT NULL DEFAULT current_date,
  epr_transfer_date date,                               -- the day its statements were handed over
  epr_exchange_number text NOT NULL DEFAULT '',         -- the electronic request sent to the bank, its file
  epr_exchange_file text NOT NULL DEFAULT ''
);

-- The moves of a register between statuses (the last one is undone by a move back).
CREATE TABLE jurist.enforcement_proceedings_register_moves (
  move_id bigserial PRIMARY KEY,
  epr_id bigint NOT NULL REFERENCES jurist.enforcement_proceedings_registers ON DELETE CASCADE,
  status_id bigint NOT NULL,
  move_date date NOT NULL,
  event_user text NOT NULL DEFAULT session_user,
  event_time timestamp NOT NULL DEFAULT localtimestamp
);

-- The court documents of a register: a suit's court order (writ NULL) or a writ, against one defendant; the balances
-- printed, the state of the electronic exchange (800's jurist.ed_exchange_statuses), the proceeding it opened.
CREATE TABLE jurist.enforcement_proceedings_register_links (
  link_id bigserial PRIMARY KEY,
  link_register_id bigint NOT NULL REFERENCES jurist.enforcement_proceedings_registers ON DELETE CASCADE,
  link_suit_id bigint NOT NULL REFERENCES jurist.suits ON DELETE CASCADE,
  link_writ_id bigint REFERENCES jurist.execution_writs ON DELETE CASCADE,
  link_physicalperson_id bigint,
  link_exchange_status_id bigint NOT NULL DEFAULT 1,
  link_debt numeric(14,2), link_penalty numeric(14,2), link_duty numeric(14,2),   -- as printed (NULL: not yet)
  link_proceeding_id bigint REFERENCES jurist.enforcement_proceedings ON DELETE SET NULL,
  UNIQUE NULLS NOT DISTINCT (link_register_id, link_suit_id, link_writ_id, link_physicalperson_id)
);

-- The statement texts (module settings of the category EnforcementProceedingStatements) a register was printed with.
CREATE TABLE jurist.enforcement_proceedings_register_print_values (
  epr_id bigint NOT NULL REFERENCES jurist.enforcement_proceedings_registers ON DELETE CASCADE,
  msv_id bigint NOT NULL,                               -- 800's jurist.module_setting_values
  PRIMARY KEY (epr_id, msv_id)
);

-- The statuses of registers of a performer (p_type_id, -1 any): with p_next, those after p_status_id (all when -1),
-- else that status; each with its neighbours for the performer.
CREATE FUNCTION jurist.enforcement_proceedings_register_status_get(p_status_id bigint, p_type_id bigint, p_next boolean)
RETURNS TABLE (status_id bigint, status_description text, prior_status_id bigint, next_status_id bigint)
LANGUAGE sql STABLE AS $$
  WITH s AS (
    SELECT r.status_id, r.status_description,
      CASE WHEN $2 = 8 THEN r.ossp_prior WHEN $2 > 0 THEN r.other_prior ELSE coalesce(r.ossp_prior, r.other_prior) END AS prior_status_id,
      CASE WHEN $2 = 8 THEN r.ossp_next WHEN $2 > 0 THEN r.other_next ELSE coalesce(r.ossp_next, r.other_next) END AS next_status_id
    FROM jurist.enforcement_proceedings_register_statuses r)
  SELECT * FROM s WHERE s.prior_status_id IS NOT NULL
    AND CASE WHEN $3 THEN $1 <= 0 OR s.status_id > $1 ELSE s.status_id = $1 END
  ORDER BY s.status_id
$$;

-- A register as EnforcementProceedingsRegister reads it, with the number of its documents.
CREATE VIEW jurist.enforcement_proceedings_registers_view AS
  SELECT r.epr_id, r.epr_date, r.epr_user, r.epr_status_id, r.epr_source_id,
    (SELECT count(*)::integer FROM jurist.enforcement_proceedings_register_links l WHERE l.link_register_id = r.epr_id)
      AS epr_doc_count,
    r.epr_comment, r.epr_type_id, r.epr_outgoing_number, r.epr_outgoing_date, r.epr_exchange_number, r.epr_exchange_file,
    r.epr_transfer_date
  FROM jurist.enforcement_proceedings_registers r;

-- The registers of a heat region in a status (-1 any) made over the days given, or the one of p_id in whatever status it
-- is now (the screen follows a register that has moved on to its new status).
CREATE FUNCTION jurist.enforcement_proceedings_registers_get(p_source_id bigint, p_status_id bigint, p_begin date,
  p_end date, p_id bigint)
RETURNS SETOF jurist.enforcement_proceedings_registers_view LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.enforcement_proceedings_registers_view r
  WHERE CASE WHEN $5 > 0 THEN r.epr_id = $5
    ELSE ($2 <= 0 OR r.epr_status_id = $2) AND r.epr_source_id = $1 AND r.epr_date::date BETWEEN $3 AND $4 END
  ORDER BY r.epr_id
$$;

-- Adds a register (p_id -1, in the first status) or changes its comment, performer and outgoing letter.
CREATE FUNCTION jurist.enforcement_proceedings_register_apply(p_id bigint, p_status_id bigint, p_source_id bigint,
  p_comment text, p_type_id bigint, p_outgoing_number text, p_outgoing_date date)
RETURNS SETOF jurist.enforcement_proceedings_registers_view LANGUAGE plpgsql AS $$
DECLARE
  id bigint := p_id;
BEGIN
  IF coalesce(p_type_id, -1) <= 0 THEN
    RAISE EXCEPTION 'Не указан вид реестра (исполнитель)';
  END IF;
  IF id IS NULL OR id <= 0 THEN
    INSERT INTO jurist.enforcement_proceedings_registers (epr_source_id, epr_comment, epr_type_id, epr_outgoing_number,
        epr_outgoing_date)
    VALUES (p_source_id, coalesce(p_comment, ''), p_type_id, coalesce(p_outgoing_number, ''), coalesce(p_outgoing_date, current_date))
    RETURNING epr_id INTO id;
    INSERT INTO jurist.enforcement_proceedings_register_moves (epr_id, status_id, move_date) VALUES (id, 1, current_date);
  ELSE
    IF p_type_id <> (SELECT epr_type_id FROM jurist.enforcement_proceedings_registers WHERE epr_id = id)
       AND (SELECT epr_status_id FROM jurist.enforcement_proceedings_registers WHERE epr_id = id) <> 1 THEN
      RAISE EXCEPTION 'Вид реестра меняется только у сформированного реестра';
    END IF;
    UPDATE jurist.enforcement_proceedings_registers SET epr_comment = coalesce(p_comment, ''), epr_type_id = p_type_id,
      epr_outgoing_number = coalesce(p_outgoing_number, ''), epr_outgoing_date = coalesce(p_outgoing_date, epr_outgoing_date)
    WHERE epr_id = id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.enforcement_proceedings_registers_view WHERE epr_id = id;
END
$$;

-- Deletes a register with its documents (the proceedings it opened stay, removed).
CREATE FUNCTION jurist.enforcement_proceedings_register_drop(p_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  UPDATE jurist.enforcement_proceedings SET proceeding_removed = true, proceeding_date_removed = current_date,
    proceeding_user_removed = session_user
  WHERE proceeding_id IN (SELECT link_proceeding_id FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_id);
  DELETE FROM jurist.enforcement_proceedings_registers WHERE epr_id = p_id;
  RETURN FOUND;
END
$$;

-- Moves a register to the next status of its performer (p_forward) or back to the one before, on a date. Moving on
-- hands its documents over: each gets an enforcement proceeding in the status's state for the balance printed (or
-- left now), against the document's defendant; moving back takes the proceedings back to their state before.
CREATE FUNCTION jurist.enforcement_proceedings_register_fix(p_id bigint, p_date date, p_forward boolean)
RETURNS SETOF jurist.enforcement_proceedings_registers_view LANGUAGE plpgsql AS $$
DECLARE
  reg jurist.enforcement_proceedings_registers;
  cur record;
  new_status bigint;
  lk record;
  b record;
  proceeding bigint;
BEGIN
  SELECT * INTO reg FROM jurist.enforcement_proceedings_registers WHERE epr_id = p_id FOR UPDATE;
  IF NOT FOUND THEN
    RAISE EXCEPTION 'Реестр % не найден', p_id;
  END IF;
  SELECT * INTO cur FROM jurist.enforcement_proceedings_register_status_get(reg.epr_status_id, reg.epr_type_id, false);
  new_status := CASE WHEN p_forward THEN cur.next_status_id ELSE cur.prior_status_id END;
  IF coalesce(new_status, -1) <= 0 THEN
    RAISE EXCEPTION 'Реестр в состоянии «%»: % состояния нет', cur.status_description,
      CASE WHEN p_forward THEN 'следующего' ELSE 'предыдущего' END;
  END IF;
  IF p_forward AND NOT EXISTS (SELECT 1 FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_id) THEN
    RAISE EXCEPTION 'В реестре нет документов';
  END IF;
  IF p_forward THEN
    FOR lk IN SELECT * FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_id ORDER BY link_id LOOP
      SELECT * INTO b FROM jurist.document_balance(lk.link_suit_id, lk.link_writ_id);
      SELECT proceeding_id INTO proceeding FROM jurist.enforcement_proceeding_apply(
        coalesce((SELECT e.proceeding_id FROM jurist.enforcement_proceedings e WHERE e.proceeding_id = lk.link_proceeding_id
                  AND NOT e.proceeding_removed), -1),
        p_date, coalesce(reg.epr_transfer_date, p_date), lk.link_suit_id, coalesce(lk.link_writ_id, -1),
        (SELECT st.suit_state_id FROM jurist.enforcement_proceedings_register_statuses r JOIN jurist.suit_states st
         ON st.str_id = r.proceeding_state WHERE r.status_id = new_status),
        reg.epr_type_id, coalesce(lk.link_debt, b.debt), coalesce(lk.link_penalty, b.penalty), coalesce(lk.link_duty, b.duty),
        'Реестр № ' || p_id, false,
        ARRAY[coalesce((SELECT d.defendant_id FROM jurist.suit_defendants d WHERE d.suit_id = lk.link_suit_id
                         AND d.physicalperson_id = lk.link_physicalperson_id ORDER BY d.defendant_id LIMIT 1), -1)],
        CASE WHEN lk.link_physicalperson_id > 0 THEN ARRAY[lk.link_physicalperson_id] END);
      UPDATE jurist.enforcement_proceedings_register_links SET link_proceeding_id = proceeding WHERE link_id = lk.link_id;
    END LOOP;
  ELSE
    -- The proceedings go back to their state before the status undone; one left without an earlier state is removed.
    UPDATE jurist.enforcement_proceedings e SET proceeding_removed = true, proceeding_date_removed = current_date,
      proceeding_user_removed = session_user
    FROM jurist.enforcement_proceedings_register_links l
    WHERE l.link_register_id = p_id AND l.link_proceeding_id = e.proceeding_id AND NOT e.proceeding_removed
      AND NOT jurist.enforcement_set_previous_state(e.proceeding_id);
    UPDATE jurist.enforcement_proceeding_histories h SET eph_removed = true, eph_date_removed = current_date, eph_user_removed = session_user
    FROM jurist.enforcement_proceedings_register_links l JOIN jurist.enforcement_proceedings e ON e.proceeding_id = l.link_proceeding_id
    WHERE l.link_register_id = p_id AND e.proceeding_removed AND h.eph_ep_id = e.proceeding_id AND NOT h.eph_removed;
    IF new_status = 1 THEN
      UPDATE jurist.enforcement_proceedings_registers SET epr_transfer_date = NULL WHERE epr_id = p_id;
    END IF;
  END IF;
  UPDATE jurist.enforcement_proceedings_registers SET epr_status_id = new_status,
    epr_transfer_date = CASE WHEN p_forward THEN coalesce(epr_transfer_date, p_date) ELSE epr_transfer_date END
  WHERE epr_id = p_id;
  IF p_forward THEN
    INSERT INTO jurist.enforcement_proceedings_register_moves (epr_id, status_id, move_date) VALUES (p_id, new_status, p_date);
  ELSE
    DELETE FROM jurist.enforcement_proceedings_register_moves
    WHERE move_id = (SELECT max(move_id) FROM jurist.enforcement_proceedings_register_moves WHERE epr_id = p_id);
  END IF;
  RETURN QUERY SELECT * FROM jurist.enforcement_proceedings_registers_view WHERE epr_id = p_id;
END
$$;

-- The court documents of a register as the screen lists them (EnforcementProceedingDocument): the document (a writ or
-- the suit's court order), its defendant, what is left of it, its state and its state of exchange.
CREATE VIEW jurist.enforcement_proceedings_register_documents AS
  SELECT l.link_register_id, l.link_id, l.link_suit_id AS suit_id, coalesce(l.link_writ_id, -1) AS writ_id,
    s.suit_number AS court_number, coalesce(w.writ_full_number, s.suit_number) AS doc_number,
    coalesce(w.writ_date_receipt, (SELECT max(d.decision_date_court) FROM jurist.suit_court_decisions d
                                   WHERE d.suit_id = s.suit_id AND NOT d.decision_removed), s.created_date) AS doc_date,
    CASE WHEN l.link_writ_id IS NULL THEN 'Судебный приказ' ELSE 'Исполнительный лист' END AS doc_type,
    s.address AS suit_address, coalesce(l.link_debt, b.debt) AS debt_balance, coalesce(l.link_penalty, b.penalty) AS penalty_balance,
    coalesce(l.link_duty, b.duty) AS duty_balance, st.description AS doc_status, st.suit_state_id AS doc_status_id,
    coalesce(l.link_physicalperson_id, -1) AS physicalperson_id, s.is_old, l.link_exchange_status_id AS doc_exchange_status_id
  FROM jurist.enforcement_proceedings_register_links l
  JOIN jurist.suits s ON s.suit_id = l.link_suit_id
  LEFT JOIN jurist.execution_writs w ON w.writ_id = l.link_writ_id
  CROSS JOIN LATERAL jurist.document_balance(l.link_suit_id, l.link_writ_id) b
  LEFT JOIN jurist.suit_states st ON st.suit_state_id = jurist.document_state(l.link_suit_id, l.link_writ_id);

-- The documents of a register (of a suit, of a writ; -1 all).
CREATE FUNCTION jurist.enforcement_proceedings_register_documents_get(p_register_id bigint, p_suit_id bigint, p_writ_id bigint)
RETURNS SETOF jurist.enforcement_proceedings_register_documents LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.enforcement_proceedings_register_documents d
  WHERE d.link_register_id = $1 AND ($2 <= 0 OR d.suit_id = $2) AND ($3 <= 0 OR d.writ_id = $3)
  ORDER BY d.link_id
$$;

-- Sets the state of exchange of one document of a register (by its link, else by its suit, writ and person) and
-- gives the document.
CREATE FUNCTION jurist.enforcement_proceedings_register_documents_get(p_register_id bigint, p_suit_id bigint,
  p_writ_id bigint, p_physicalperson_id bigint, p_link_id bigint, p_exchange_status_id bigint)
RETURNS SETOF jurist.enforcement_proceedings_register_documents LANGUAGE plpgsql AS $$
DECLARE
  id bigint;
BEGIN
  SELECT l.link_id INTO id FROM jurist.enforcement_proceedings_register_links l
  WHERE l.link_register_id = p_register_id
    AND (l.link_id = p_link_id OR (coalesce(p_link_id, -1) <= 0 AND l.link_suit_id = p_suit_id
         AND coalesce(l.link_writ_id, -1) = p_writ_id AND coalesce(l.link_physicalperson_id, -1) = p_physicalperson_id));
  IF id IS NULL THEN
    RAISE EXCEPTION 'Документ не найден в реестре %', p_register_id;
  END IF;
  IF p_exchange_status_id > 0 THEN
    UPDATE jurist.enforcement_proceedings_register_links SET link_exchange_status_id = p_exchange_status_id WHERE link_id = id;
  END IF;
  RETURN QUERY SELECT * FROM jurist.enforcement_proceedings_register_documents d WHERE d.link_id = id;
END
$$;

-- The defendants of suits to choose from for a register: of a suit statement each writ's defendants (a writ names
-- them, or all of the suit's), of a court order the suit's; count: how many there are to choose from for the
-- document.
CREATE FUNCTION jurist.get_suit_defendants_to_choose(p_suit_ids bigint[])
RETURNS TABLE (defendant_id bigint, physicalperson_id bigint, court_number text, writ_number text, fio text,
  birth_day date, suit_id bigint, writ_id bigint, address text, count integer, is_dead boolean)
LANGUAGE sql STABLE AS $$
  WITH docs AS (
    SELECT s.suit_id, w.writ_id, s.suit_number, coalesce(w.writ_full_number, '') AS writ_number, s.address
    FROM jurist.suits s
    LEFT JOIN jurist.execution_writs w ON w.suit_id = s.suit_id AND s.suit_type = 'suit statement'
    WHERE s.suit_id = ANY ($1) AND s.suit_state_id <> 99),
  d AS (
    SELECT docs.*, sd.defendant_id, sd.physicalperson_id, sd.fio, sd.birthday, p.deathdate
    FROM docs JOIN jurist.suit_defendants sd ON sd.suit_id = docs.suit_id
      AND (docs.writ_id IS NULL OR sd.writ_id IS NULL OR sd.writ_id = docs.writ_id)
    LEFT JOIN public.physical_persons p ON p.physicalpersonid = sd.physicalperson_id)
  SELECT d.defendant_id, coalesce(d.physicalperson_id, -1), d.suit_number, d.writ_number, d.fio,
    coalesce(d.birthday, '1900-01-01'), d.suit_id, coalesce(d.writ_id, -1), d.address,
    (count(*) OVER (PARTITION BY d.suit_id, d.writ_id))::integer, d.deathdate IS NOT NULL
  FROM d ORDER BY d.suit_id, d.writ_id, d.defendant_id
$$;

-- Puts documents into a register (a register in its first status only), one a defendant chosen.
CREATE FUNCTION jurist.enforcement_proceedings_register_link(p_register_id bigint, p_suit_id bigint, p_writ_id bigint,
  p_physicalperson_id bigint)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
  IF (SELECT epr_status_id FROM jurist.enforcement_proceedings_registers WHERE epr_id = p_register_id) IS DISTINCT FROM 1 THEN
    RAISE EXCEPTION 'Документы добавляются только в сформированный реестр';
  END IF;
  INSERT INTO jurist.enforcement_proceedings_register_links (link_register_id, link_suit_id, link_writ_id, link_physicalperson_id)
  VALUES (p_register_id, p_suit_id, nullif(greatest(p_writ_id, -1), -1), nullif(greatest(p_physicalperson_id, -1), -1))
  ON CONFLICT DO NOTHING;
END
$$;

-- Puts the documents of suits into a register, each with all its defendants.
CREATE FUNCTION jurist.enforcement_proceedings_suits_link_apply(p_register_id bigint, p_suits_ids bigint[])
RETURNS boolean LANGUAGE sql AS $$
  SELECT count(jurist.enforcement_proceedings_register_link($1, c.suit_id, c.writ_id, c.physicalperson_id)) >= 0
  FROM jurist.get_suit_defendants_to_choose($2) c
$$;

-- Puts the documents into a register with the defendants chosen ("link_register_id = …~ link_suit_id = …~
-- link_writ_id = …~ link_physicalperson_id = …").
CREATE FUNCTION jurist.enforcement_proceedings_suits_link_by_defendant_apply(p_data varchar[])
RETURNS boolean LANGUAGE sql AS $$
  SELECT count(jurist.enforcement_proceedings_register_link(jurist.parsed(x, 'link_register_id')::bigint,
    jurist.parsed(x, 'link_suit_id')::bigint, jurist.parsed(x, 'link_writ_id')::bigint,
    jurist.parsed(x, 'link_physicalperson_id')::bigint)) >= 0
  FROM unnest($1) AS x
$$;

-- Takes a document out of a register.
CREATE FUNCTION jurist.enforcement_proceedings_suit_link_drop(p_register_id bigint, p_suit_id bigint, p_writ_id bigint,
  p_physicalperson_id bigint)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM jurist.enforcement_proceedings_register_links
  WHERE link_register_id = p_register_id AND link_suit_id = p_suit_id AND coalesce(link_writ_id, -1) = p_writ_id
    AND coalesce(link_physicalperson_id, -1) = p_physicalperson_id;
  RETURN FOUND;
END
$$;

-- The statement texts a register was printed with.
CREATE FUNCTION jurist.enforcement_proceedings_register_print_values_get(p_register_id bigint)
RETURNS TABLE (msv_id bigint, msv_msc_id bigint, msv_type text, msv_source_id bigint, msv_is_default boolean,
  msv_is_many boolean, msv_sub_category text, msv_title text, msv_value text, msv_description text, msv_slave_value text)
LANGUAGE sql STABLE AS $$
  SELECT v.msv_id, v.msv_msc_id, v.msv_type, v.msv_source_id, v.msv_is_default, v.msv_is_many, v.msv_sub_category,
    v.msv_title, v.msv_value, v.msv_description, v.msv_slave_value
  FROM jurist.module_setting_values v
  JOIN jurist.enforcement_proceedings_register_print_values p ON p.msv_id = v.msv_id
  WHERE p.epr_id = $1 ORDER BY v.msv_id
$$;

-- The statements of a register (p_parameters: the register, a suit and a writ of it or -1 for all, the texts chosen
-- for the header, the petition, the signer and the performer), one row a document. p_fix: the print is kept (the
-- balances and texts printed) and a register in its first status is handed over on p_date_transfer.
CREATE FUNCTION jurist.enforcement_proceedings_register_report(p_parameters bigint[], p_fix boolean, p_date_transfer date)
RETURNS TABLE (epr_id bigint, epr_date date, epr_type text, epr_outgoing_number text, epr_outgoing_date date,
  date_transfer date, row_number integer, suit_id bigint, writ_id bigint, doc_type text, court_number text,
  doc_number text, doc_date date, defendant_fio text, defendant_birthday date, defendant_birth_place text,
  defendant_passport text, address text, account_number text, period_start date, period_end date, debt numeric,
  penalty numeric, duty numeric, total numeric, header_text text, petitionary_text text, signer_text text,
  performer_text text, heat_region text)
LANGUAGE plpgsql AS $$
DECLARE
  reg_id bigint := p_parameters[1];
BEGIN
  IF NOT EXISTS (SELECT 1 FROM jurist.enforcement_proceedings_registers r WHERE r.epr_id = reg_id) THEN
    RAISE EXCEPTION 'Реестр % не найден', reg_id;
  END IF;
  IF p_fix THEN
    UPDATE jurist.enforcement_proceedings_register_links l SET link_debt = b.debt, link_penalty = b.penalty, link_duty = b.duty
    FROM jurist.enforcement_proceedings_register_links l2 CROSS JOIN LATERAL jurist.document_balance(l2.link_suit_id, l2.link_writ_id) b
    WHERE l2.link_id = l.link_id AND l.link_register_id = reg_id;
    DELETE FROM jurist.enforcement_proceedings_register_print_values v WHERE v.epr_id = reg_id;
    INSERT INTO jurist.enforcement_proceedings_register_print_values (epr_id, msv_id)
    SELECT DISTINCT reg_id, x FROM unnest(p_parameters[4:7]) x WHERE x > 0;
    UPDATE jurist.enforcement_proceedings_registers r SET epr_transfer_date = p_date_transfer WHERE r.epr_id = reg_id;
    IF (SELECT r.epr_status_id FROM jurist.enforcement_proceedings_registers r WHERE r.epr_id = reg_id) = 1 THEN
      PERFORM jurist.enforcement_proceedings_register_fix(reg_id, p_date_transfer, true);
    END IF;
  END IF;
  RETURN QUERY
  SELECT r.epr_id, r.epr_date::date, t.title, r.epr_outgoing_number, r.epr_outgoing_date, coalesce(r.epr_transfer_date, p_date_transfer),
    (row_number() OVER (ORDER BY d.link_id))::integer, d.suit_id, d.writ_id, d.doc_type, d.court_number, d.doc_number,
    d.doc_date, coalesce(jurist.person_fio(nullif(d.physicalperson_id, -1)), ''), p.birthday, coalesce(p.birthplace, ''),
    coalesce(nullif(trim(p.passportseries || ' ' || p.passportnumber), ''), ''), d.suit_address, s.account_number,
    coalesce(w.writ_begin_debt, s.period_start), coalesce(w.writ_end_debt, s.period_end), d.debt_balance, d.penalty_balance,
    d.duty_balance, d.debt_balance + d.penalty_balance + d.duty_balance,
    coalesce((SELECT v.msv_value FROM jurist.module_setting_values v WHERE v.msv_id = p_parameters[4]), ''),
    coalesce((SELECT v.msv_value FROM jurist.module_setting_values v WHERE v.msv_id = p_parameters[5]), ''),
    coalesce((SELECT v.msv_value FROM jurist.module_setting_values v WHERE v.msv_id = p_parameters[6]), ''),
    coalesce((SELECT v.msv_value FROM jurist.module_setting_values v WHERE v.msv_id = p_parameters[7]), ''),
    h.heatregion_name
  FROM jurist.enforcement_proceedings_registers r
  JOIN jurist.enforcement_proceedings_register_documents d ON d.link_register_id = r.epr_id
  JOIN jurist.suits s ON s.suit_id = d.suit_id
  LEFT JOIN jurist.execution_writs w ON w.writ_id = nullif(d.writ_id, -1)
  LEFT JOIN jurist.sanction_types t ON t.handbookrecordid = r.epr_type_id
  LEFT JOIN public.physical_persons p ON p.physicalpersonid = d.physicalperson_id
  LEFT JOIN settings.heat_regions h ON h.sourceid = r.epr_source_id
  WHERE r.epr_id = reg_id AND (coalesce(p_parameters[2], -1) <= 0 OR d.suit_id = p_parameters[2])
    AND (coalesce(p_parameters[3], -1) <= 0 OR d.writ_id = p_parameters[3])
  ORDER BY d.link_id;
END
$$;

-- The bank's electronic request of a register (a register of an exportable performer in its first status): a header
-- line and a line a document; the request's number and file are kept with the register, its documents are marked sent.
CREATE FUNCTION jurist.enforcement_proceedings_prepare_request_sbed(p_register_id bigint)
RETURNS SETOF text LANGUAGE plpgsql AS $$
DECLARE
  reg jurist.enforcement_proceedings_registers;
BEGIN
  SELECT * INTO reg FROM jurist.enforcement_proceedings_registers WHERE epr_id = p_register_id;
  IF NOT FOUND OR NOT coalesce((SELECT exportable FROM jurist.sanction_types WHERE handbookrecordid = reg.epr_type_id), false) THEN
    RAISE EXCEPTION 'Реестр % не выгружается в виде электронного документа', p_register_id;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_register_id
                 AND link_exchange_status_id NOT IN (SELECT id FROM jurist.ed_exchange_statuses WHERE is_doc_revoked)) THEN
    RAISE EXCEPTION 'В реестре нет документов для выгрузки';
  END IF;
  UPDATE jurist.enforcement_proceedings_registers SET epr_exchange_number = p_register_id || '-' || to_char(localtimestamp, 'YYYYMMDDHH24MISS'),
    epr_exchange_file = 'z' || lpad(p_register_id::text, 7, '0') || '_' || to_char(current_date, 'YYYYMMDD') || '.txt'
  WHERE epr_id = p_register_id RETURNING * INTO reg;
  UPDATE jurist.enforcement_proceedings_register_links SET link_exchange_status_id =
    (SELECT min(id) FROM jurist.ed_exchange_statuses WHERE is_doc_exported AND NOT is_doc_revoked)
  WHERE link_register_id = p_register_id AND link_exchange_status_id NOT IN (SELECT id FROM jurist.ed_exchange_statuses WHERE is_doc_revoked);
  RETURN NEXT concat_ws(';', 'ЗАЯВКА', reg.epr_exchange_number, to_char(current_date, 'DD.MM.YYYY'),
    (SELECT count(*) FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_register_id));
  RETURN QUERY SELECT concat_ws(';', d.link_id, d.doc_type, d.doc_number, to_char(d.doc_date, 'DD.MM.YYYY'), d.court_number,
      coalesce(jurist.person_fio(nullif(d.physicalperson_id, -1)), ''), coalesce(to_char(p.birthday, 'DD.MM.YYYY'), ''),
      coalesce(p.passportseries || ' ' || p.passportnumber, ''), d.suit_address,
      to_char(d.debt_balance + d.penalty_balance + d.duty_balance, 'FM999999990.00'))
    FROM jurist.enforcement_proceedings_register_documents d
    LEFT JOIN public.physical_persons p ON p.physicalpersonid = d.physicalperson_id
    WHERE d.link_register_id = p_register_id
      AND d.doc_exchange_status_id IN (SELECT id FROM jurist.ed_exchange_statuses WHERE is_doc_exported AND NOT is_doc_revoked)
    ORDER BY d.link_id;
END
$$;

-- The bank's electronic recall of a register's documents marked revoked: a header line and a line a document.
CREATE FUNCTION jurist.enforcement_proceedings_prepare_recovery_sbed(p_register_id bigint)
RETURNS SETOF text LANGUAGE plpgsql STABLE AS $$
DECLARE
  reg jurist.enforcement_proceedings_registers;
BEGIN
  SELECT * INTO reg FROM jurist.enforcement_proceedings_registers WHERE epr_id = p_register_id;
  IF NOT FOUND OR reg.epr_exchange_file = '' THEN
    RAISE EXCEPTION 'Реестр % не выгружался в виде электронного документа', p_register_id;
  END IF;
  IF NOT EXISTS (SELECT 1 FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_register_id
                 AND link_exchange_status_id IN (SELECT id FROM jurist.ed_exchange_statuses WHERE is_doc_revoked)) THEN
    RAISE EXCEPTION 'В реестре нет отозванных документов';
  END IF;
  RETURN NEXT concat_ws(';', 'ОТЗЫВ', reg.epr_exchange_number, to_char(current_date, 'DD.MM.YYYY'),
    (SELECT count(*) FROM jurist.enforcement_proceedings_register_links WHERE link_register_id = p_register_id
     AND link_exchange_status_id IN (SELECT id FROM jurist.ed_exchange_statuses WHERE is_doc_revoked)));
  RETURN QUERY SELECT concat_ws(';', d.link_id, d.doc_type, d.doc_number, to_char(d.doc_date, 'DD.MM.YYYY'),
      coalesce(jurist.person_fio(nullif(d.physicalperson_id, -1)), ''))
    FROM jurist.enforcement_proceedings_register_documents d
    WHERE d.link_register_id = p_register_id
      AND d.doc_exchange_status_id IN (SELECT id FROM jurist.ed_exchange_statuses WHERE is_doc_revoked)
    ORDER BY d.link_id;
END
$$;

------------------------------------------------------------------------------------------------------------------------
-- The bailiffs' exchange files (ExecDocVerificationView): the lists of enforcement proceedings a bailiffs' department
-- (ОСП) sends, ";"-separated with a header line ("Номер ИП", "Дата возбуждения", "Тип ИД", "Номер дела", "Номер ИД",
-- "Должник", "Др. должника", "СНИЛС", "Сумма долга", "Взыскатель", "ОСП", maybe "Частичная оплата"), each line matched
-- to the court document it enforces (a suit's court order, or a writ), with what was paid to us meanwhile.

CREATE TABLE jurist.edv_files (
  edv_md5 text PRIMARY KEY,
  edv_name text NOT NULL,
  edv_user text NOT NULL DEFAULT session_user,
  edv_time timestamp NOT NULL DEFAULT localtimestamp,
  edv_data text[] NOT NULL                              -- the file's lines
);

CREATE TABLE jurist.edv_data (
  id bigserial PRIMARY KEY,
  edv_md5 text NOT NULL REFERENCES jurist.edv_files ON DELETE CASCADE,
  row_index integer NOT NULL,                           -- the line of the file (the header is 1)
  bailiffs_department text NOT NULL DEFAULT '',
  number_exec_production text NOT NULL DEFAULT '',
  date_exec_production date,
  type_exec_doc text NOT NULL DEFAULT '',
  number_court text NOT NULL DEFAULT '',
  number_exec_doc text NOT NULL DEFAULT '',
  debtor text NOT NULL DEFAULT '',
  debtor_birth_day date,
  debtor_pensionernumber text NOT NULL DEFAULT '',
  debt_amount numeric(14,2) NOT NULL DEFAULT 0,
  claimant text NOT NULL DEFAULT '',
  partial_payment numeric(14,2) NOT NULL DEFAULT 0,     -- paid to us beyond the bailiffs' debt
  suit_id bigint REFERENCES jurist.suits ON DELETE SET NULL,
  writ_id bigint REFERENCES jurist.execution_writs ON DELETE SET NULL,
  is_manual boolean NOT NULL DEFAULT false,             -- matched by hand
  UNIQUE (edv_md5, row_index)
);

-- The bailiffs' departments whose lines a heat region reconciles.
CREATE TABLE jurist.edv_heatregion_bailiffs (
  sourceid bigint NOT NULL REFERENCES settings.heat_regions,
  bailiff text NOT NULL,
  PRIMARY KEY (sourceid, bailiff)
);

-- A line of a file as EdvData reads it.
CREATE VIEW jurist.edv_data_view AS
  SELECT d.id, d.edv_md5, d.row_index, d.bailiffs_department, d.number_exec_production,
    coalesce(d.date_exec_production, '1900-01-01') AS date_exec_production, d.type_exec_doc, d.number_court,
    d.number_exec_doc, d.debtor, coalesce(d.debtor_birth_day, '1900-01-01') AS debtor_birth_day, d.debtor_pensionernumber,
    d.debt_amount, d.claimant, d.partial_payment, coalesce(d.suit_id, -1) AS suit_id, coalesce(d.writ_id, -1) AS writ_id,
    d.is_manual
  FROM jurist.edv_data d;

-- The files loaded (one by its md5, '' all), with their lines when asked.
CREATE FUNCTION jurist.edv_file_get(p_md5 text, p_get_data boolean)
RETURNS TABLE (edv_md5 text, edv_name text, edv_user text, edv_time timestamp, edv_data text[]) LANGUAGE sql STABLE AS $$
  SELECT f.edv_md5, f.edv_name, f.edv_user, f.edv_time, CASE WHEN $2 THEN f.edv_data END
  FROM jurist.edv_files f WHERE coalesce($1, '') = '' OR f.edv_md5 = $1 ORDER BY f.edv_time DESC
$$;

-- Loads a file: its lines (the header names the columns) become rows to match. A file loaded before is refused.
CREATE FUNCTION jurist.edv_file_add(p_md5 text, p_name text, p_data text[])
RETURNS boolean LANGUAGE plpgsql AS $$
DECLARE
  header text[];
  f text[];
  i integer;
  col jsonb := '{}';
  k text;
BEGIN
  IF EXISTS (SELECT 1 FROM jurist.edv_files WHERE edv_md5 = p_md5) THEN
    RAISE EXCEPTION 'Файл «%» уже загружен', p_name;
  END IF;
  header := string_to_array(p_data[1], ';');
  FOREACH k IN ARRAY ARRAY['Номер ИП', 'Дата возбуждения', 'Тип ИД', 'Номер дела', 'Номер ИД', 'Должник', 'Др. должника',
                           'СНИЛС', 'Сумма долга', 'Взыскатель', 'ОСП', 'Частичная оплата'] LOOP
    i := (SELECT min(n) FROM unnest(header) WITH ORDINALITY h(c, n) WHERE trim(h.c) = k);
    IF i IS NULL AND k <> 'Частичная оплата' THEN
      RAISE EXCEPTION 'В заголовке файла нет колонки «%»', k;
    END IF;
    col := col || jsonb_build_object(k, i);
  END LOOP;
  INSERT INTO jurist.edv_files (edv_md5, edv_name, edv_data) VALUES (p_md5, p_name, p_data);
  FOR i IN 2 .. coalesce(array_length(p_data, 1), 1) LOOP
    CONTINUE WHEN trim(coalesce(p_data[i], '')) = '';
    f := string_to_array(p_data[i], ';');
    INSERT INTO jurist.edv_data (edv_md5, row_index, number_exec_production, date_exec_production, type_exec_doc,
        number_court, number_exec_doc, debtor, debtor_birth_day, debtor_pensionernumber, debt_amount, claimant,
        bailiffs_department, partial_payment)
    VALUES (p_md5, i, trim(coalesce(f[(col->>'Номер ИП')::int], '')), jurist.parsed_date(f[(col->>'Дата возбуждения')::int]),
      trim(coalesce(f[(col->>'Тип ИД')::int], '')), trim(coalesce(f[(col->>'Номер дела')::int], '')),
      trim(coalesce(f[(col->>'Номер ИД')::int], '')), trim(coalesce(f[(col->>'Должник')::int], '')),
      jurist.parsed_date(f[(col->>'Др. должника')::int]), trim(coalesce(f[(col->>'СНИЛС')::int], '')),
      coalesce(jurist.parsed_number(f[(col->>'Сумма долга')::int]), 0), trim(coalesce(f[(col->>'Взыскатель')::int], '')),
      trim(coalesce(f[(col->>'ОСП')::int], '')), coalesce(jurist.parsed_number(f[(col->>'Частичная оплата')::int]), 0));
  END LOOP;
  RETURN true;
END
$$;

CREATE FUNCTION jurist.edv_file_drop(p_md5 text)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM jurist.edv_files WHERE edv_md5 = p_md5;
  RETURN FOUND;
END
$$;

-- The bailiffs' departments of a file, and those a heat region reconciles.
CREATE FUNCTION jurist.edv_file_bailiffs_get(p_md5 text)
RETURNS SETOF text LANGUAGE sql STABLE AS $$
  SELECT DISTINCT d.bailiffs_department FROM jurist.edv_data d WHERE d.edv_md5 = $1 AND d.bailiffs_department <> ''
  ORDER BY 1
$$;

CREATE FUNCTION jurist.edv_heatregion_bailiffs_get(p_sourceid bigint)
RETURNS SETOF text LANGUAGE sql STABLE AS $$
  SELECT b.bailiff FROM jurist.edv_heatregion_bailiffs b WHERE b.sourceid = $1 ORDER BY 1
$$;

-- Gives a bailiffs' department to a heat region (p_add) or takes it away.
CREATE FUNCTION jurist.edv_heatregion_bailiffs_update(p_bailiff text, p_sourceid bigint, p_add boolean)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  IF p_add THEN
    INSERT INTO jurist.edv_heatregion_bailiffs (sourceid, bailiff) VALUES (p_sourceid, trim(p_bailiff)) ON CONFLICT DO NOTHING;
  ELSE
    DELETE FROM jurist.edv_heatregion_bailiffs WHERE sourceid = p_sourceid AND bailiff = trim(p_bailiff);
  END IF;
  RETURN true;
END
$$;

-- The court documents of suits as ExecutiveDoc reads them: the court orders of writ statements (doc_id the suit's) and
-- the writs of suit statements (doc_id the writ's), with what is left of them.
CREATE VIEW jurist.executive_documents AS
  SELECT s.suit_id AS doc_id, s.suit_id AS doc_suit_id, 'Судебный приказ'::text AS doc_type, s.suit_number AS doc_number,
    s.account_id AS doc_account_id, s.account_number AS doc_account_number, s.address AS doc_demand_address,
    s.period_start AS doc_begin_date, s.period_end AS doc_end_date, s.suit_debt AS doc_debt, s.suit_duty AS doc_duty,
    s.suit_penalty AS doc_penalty, b.debt AS doc_debt_balance, b.duty AS doc_duty_balance, b.penalty AS doc_penalty_balance,
    s.is_old AS doc_is_manual, st.description AS doc_state, NULL::bigint AS writ_id
  FROM jurist.suits s CROSS JOIN LATERAL jurist.document_balance(s.suit_id, NULL) b
  JOIN jurist.suit_states st ON st.suit_state_id = s.suit_state_id
  WHERE s.suit_type = 'writ statement' AND s.suit_state_id <> 99
  UNION ALL
  SELECT w.writ_id, s.suit_id, 'Исполнительный лист', w.writ_full_number, s.account_id, s.account_number, s.address,
    w.writ_begin_debt, w.writ_end_debt, w.writ_debt, w.writ_duty, w.writ_penalty, b.debt, b.duty, b.penalty, s.is_old,
    st.description, w.writ_id
  FROM jurist.execution_writs w JOIN jurist.suits s ON s.suit_id = w.suit_id
  CROSS JOIN LATERAL jurist.document_balance(s.suit_id, w.writ_id) b
  JOIN jurist.suit_states st ON st.suit_state_id = w.writ_state_id
  WHERE s.suit_state_id <> 99;

-- A document by its id and kind ('Исполнительный лист' a writ, else a court order).
CREATE FUNCTION jurist.executive_document_get(p_id bigint, p_type text)
RETURNS SETOF jurist.executive_documents LANGUAGE sql STABLE AS $$
  SELECT * FROM jurist.executive_documents d
  WHERE d.doc_id = $1 AND (d.doc_type = 'Исполнительный лист') = (coalesce($2, '') = 'Исполнительный лист')
$$;

-- The documents whose number, case, account number, address or defendant holds the text (the md5 names the file the
-- search is made for: its documents matched already come first).
CREATE FUNCTION jurist.executive_document_find(p_condition text, p_md5 text)
RETURNS SETOF jurist.executive_documents LANGUAGE sql STABLE AS $$
  SELECT d.* FROM jurist.executive_documents d
  JOIN jurist.suits s ON s.suit_id = d.doc_suit_id
  WHERE strpos(lower(concat_ws('|', d.doc_number, s.suit_number, d.doc_account_number, d.doc_demand_address,
          (SELECT string_agg(sd.fio, '|') FROM jurist.suit_defendants sd WHERE sd.suit_id = s.suit_id))),
        lower(trim($1))) > 0
  ORDER BY EXISTS (SELECT 1 FROM jurist.edv_data e WHERE e.edv_md5 = $2 AND e.suit_id = d.doc_suit_id) DESC, d.doc_suit_id, d.doc_id
  LIMIT 200
$$;

-- The document a line of a file enforces: the bailiffs' writ number, else the case number (a writ of the case that
-- names the debtor, or its court order), the kind of document as the line gives it.
CREATE FUNCTION jurist.edv_match(p_type text, p_number_court text, p_number_doc text, p_debtor text)
RETURNS TABLE (suit_id bigint, writ_id bigint) LANGUAGE sql STABLE AS $$
  SELECT d.doc_suit_id, d.writ_id FROM jurist.executive_documents d
  JOIN jurist.suits s ON s.suit_id = d.doc_suit_id
  WHERE d.doc_type = $1
    AND (d.doc_number = $3 OR s.suit_number = $2 OR (d.writ_id IS NULL AND s.suit_number = $3))
  ORDER BY (d.doc_number = $3) DESC,
    EXISTS (SELECT 1 FROM jurist.suit_defendants sd WHERE sd.suit_id = s.suit_id AND lower(sd.fio) = lower(trim($4))
            AND (d.writ_id IS NULL OR sd.writ_id IS NULL OR sd.writ_id = d.writ_id)) DESC, d.doc_suit_id DESC
  LIMIT 1
$$;

-- The lines of a file; p_search matches them first (those matched by hand too when p_ignore_manual), the paid part of
-- a matched line being what the bailiffs claim beyond what is left of the document.
CREATE FUNCTION jurist.edv_data_get(p_md5 text, p_search boolean, p_ignore_manual boolean)
RETURNS SETOF jurist.edv_data_view LANGUAGE plpgsql AS $$
BEGIN
  IF p_search THEN
    UPDATE jurist.edv_data e SET suit_id = m.suit_id, writ_id = m.writ_id, is_manual = false,
      partial_payment = CASE WHEN m.suit_id IS NULL THEN 0
        ELSE greatest(e.debt_amount - (SELECT b.debt + b.penalty + b.duty FROM jurist.document_balance(m.suit_id, m.writ_id) b), 0) END
    FROM jurist.edv_data e2 LEFT JOIN LATERAL jurist.edv_match(e2.type_exec_doc, e2.number_court, e2.number_exec_doc, e2.debtor) m ON true
    WHERE e2.id = e.id AND e.edv_md5 = p_md5 AND (p_ignore_manual OR NOT e.is_manual);
  END IF;
  RETURN QUERY SELECT * FROM jurist.edv_data_view v WHERE v.edv_md5 = p_md5 ORDER BY v.row_index;
END
$$;

-- Matches a line to a document by hand (suit -1: unmatched) with the part paid to us.
CREATE FUNCTION jurist.edv_data_apply(p_id bigint, p_suit_id bigint, p_writ_id bigint, p_partial_payment numeric)
RETURNS SETOF jurist.edv_data_view LANGUAGE plpgsql AS $$
BEGIN
  IF coalesce(p_partial_payment, 0) < 0 THEN
    RAISE EXCEPTION 'Сумма частичной оплаты не может быть отрицательной';
  END IF;
  UPDATE jurist.edv_data SET suit_id = nullif(greatest(p_suit_id, -1), -1), writ_id = nullif(greatest(p_writ_id, -1), -1),
    partial_payment = CASE WHEN p_suit_id > 0 THEN coalesce(p_partial_payment, 0) ELSE 0 END, is_manual = p_suit_id > 0
  WHERE id = p_id;
  RETURN QUERY SELECT * FROM jurist.edv_data_view v WHERE v.id = p_id;
END
$$;

-- An account's debt now, by age (AccountDebtStructure), over its service groups as 800's jurist.debtor_row gives it:
-- the months owed, the current month's debt, the overdue within the three years of limitation and the dead beyond
-- them, each in and out of suits (waste: claimed by a suit), and the debt of the months before the program's start.
CREATE FUNCTION jurist.get_account_debt_structure(p_accountid bigint)
RETURNS TABLE (accountid bigint, monthes_count integer, first_month date, last_month date, debt numeric, tekschy numeric,
  overdue_no_waste numeric, overdue_waste numeric, dead_no_waste numeric, dead_waste numeric, imported_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT $1, sum(r.debtmonthcount)::integer, min(r.paymentperiodstart), max(r.paymentperiodend), sum(r.debtsum), sum(r.tekschy),
    sum(r.overdue_no_waste), sum(r.overdue_waste), sum(r.dead_no_waste), sum(r.dead_waste), sum(r.imported_debt)
  FROM public.account_full_numbers n CROSS JOIN LATERAL jurist.debtor_row(n.accountid, n.servicegroupid, jurist.debts_date(n.sourceid)) r
  WHERE n.accountid = $1
  HAVING count(*) > 0
$$;

-- The lines of a file in a heat region's reconciliation: of the bailiffs' departments the region reconciles (p_sourceid
-- -1 all lines, -2 the lines of the departments any region reconciles) and of one department ('Все' all).
CREATE FUNCTION jurist.edv_lines(p_md5 text, p_sourceid bigint, p_bailiff text DEFAULT 'Все')
RETURNS SETOF jurist.edv_data LANGUAGE sql STABLE AS $$
  SELECT e.* FROM jurist.edv_data e
  WHERE e.edv_md5 = $1 AND coalesce($3, 'Все') IN ('Все', '', e.bailiffs_department)
    AND ($2 = -1 OR EXISTS (SELECT 1 FROM jurist.edv_heatregion_bailiffs b WHERE b.bailiff = e.bailiffs_department
                            AND ($2 = -2 OR b.sourceid = $2)))
$$;

-- The suits with documents at the bailiffs (an enforcement proceeding of the bailiffs not removed, not ended) of a heat
-- region (-1 all) that no line of the file names: they take no part in the reconciliation.
CREATE FUNCTION jurist.edv_fail_verification_suits_get(p_md5 text, p_sourceid bigint)
RETURNS TABLE ("ИД иска" bigint, "Номер дела" text, "Вид документа" text, "Номер документа" text, "Лицевой счёт" text,
  "Адрес" text, "Должник" text, "Номер ИП" text, "Дата передачи" date, "Остаток долга" numeric)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.suit_number, CASE WHEN e.proceeding_writ_id IS NULL THEN 'Судебный приказ' ELSE 'Исполнительный лист' END,
    coalesce(w.writ_full_number, s.suit_number), s.account_number, s.address, jurist.suit_fio(s.suit_id), e.proceeding_number,
    e.proceeding_date_transfer, b.debt + b.penalty + b.duty
  FROM jurist.enforcement_proceedings e
  JOIN jurist.suits s ON s.suit_id = e.suit_id
  LEFT JOIN jurist.execution_writs w ON w.writ_id = e.proceeding_writ_id
  CROSS JOIN LATERAL jurist.document_balance(s.suit_id, e.proceeding_writ_id) b
  WHERE NOT e.proceeding_removed AND e.proceeding_performer_id = 8 AND e.proceeding_state_id = ANY (jurist.state_ids('submitted to executive', 'executory process open'))
    AND s.suit_state_id <> 99
    AND ($2 <= 0 OR (SELECT g.sourceid FROM settings.service_groups g WHERE g.servicegroupid = s.servicegroupid) = $2)
    AND NOT EXISTS (SELECT 1 FROM jurist.edv_data d WHERE d.edv_md5 = $1 AND d.suit_id = s.suit_id
                    AND coalesce(d.writ_id, -1) = coalesce(e.proceeding_writ_id, -1))
  ORDER BY s.suit_id
$$;

-- The file back with the reconciliation's columns added (the document found, its account, what is left of it, the part
-- paid to us): the whole file (-1), the lines of the departments of all regions (-2) or of one region.
CREATE FUNCTION jurist.edv_data_export(p_md5 text, p_sourceid bigint)
RETURNS TABLE (line text) LANGUAGE sql STABLE AS $$
  SELECT x.line FROM (
    SELECT 0 AS n, f.edv_data[1] || ';Номер документа;Лицевой счёт;Остаток долга;Частичная оплата' AS line
    FROM jurist.edv_files f WHERE f.edv_md5 = $1
    UNION ALL
    SELECT e.row_index, f.edv_data[e.row_index] || ';' || concat_ws(';', coalesce(d.doc_number, ''),
      coalesce(s.account_number, ''), coalesce(to_char(d.doc_debt_balance + d.doc_penalty_balance + d.doc_duty_balance, 'FM999999990.00'), ''),
      to_char(e.partial_payment, 'FM999999990.00'))
    FROM jurist.edv_lines($1, $2) e
    JOIN jurist.edv_files f ON f.edv_md5 = e.edv_md5
    LEFT JOIN jurist.suits s ON s.suit_id = e.suit_id
    LEFT JOIN jurist.executive_documents d ON d.doc_suit_id = e.suit_id AND d.writ_id IS NOT DISTINCT FROM e.writ_id) x
  ORDER BY x.n
$$;

-- What keeps a reconciliation act from being made: lines of the department (of the region) matched to no document, or
-- to a document whose kind differs from the line's, or whose defendants do not name the line's debtor.
CREATE FUNCTION jurist.edv_matching_validation(p_md5 text, p_bailiff text, p_sourceid bigint)
RETURNS TABLE (row_index integer, bailiffs_department text, number_exec_production text, number_court text,
  number_exec_doc text, debtor text, debt_amount numeric, error text)
LANGUAGE sql STABLE AS $$
  SELECT e.row_index, e.bailiffs_department, e.number_exec_production, e.number_court, e.number_exec_doc, e.debtor,
    e.debt_amount,
    CASE WHEN e.suit_id IS NULL THEN 'Документ не найден'
         WHEN e.type_exec_doc = 'Исполнительный лист' AND e.writ_id IS NULL THEN 'Не указан исполнительный лист'
         WHEN e.type_exec_doc <> 'Исполнительный лист' AND e.writ_id IS NOT NULL THEN 'Вид документа не совпадает'
         ELSE 'Должник не является ответчиком по делу' END
  FROM jurist.edv_lines($1, CASE WHEN $3 > 0 THEN $3 ELSE -1 END, $2) e
  WHERE e.suit_id IS NULL
     OR (e.type_exec_doc = 'Исполнительный лист') <> (e.writ_id IS NOT NULL)
     OR NOT EXISTS (SELECT 1 FROM jurist.suit_defendants sd WHERE sd.suit_id = e.suit_id AND lower(sd.fio) = lower(e.debtor))
  ORDER BY e.row_index
$$;

-- The reconciliation act of a department (of a region): each line's proceeding, the debt the bailiffs claim, what is
-- left of the document by our books and the part paid to us; p_ignore_empty leaves out the lines with nothing paid.
CREATE FUNCTION jurist.edv_matching_report(p_md5 text, p_bailiff text, p_ignore_empty boolean, p_sourceid bigint)
RETURNS TABLE (row_number integer, bailiffs_department text, number_exec_production text, date_exec_production date,
  type_exec_doc text, number_court text, number_exec_doc text, debtor text, debtor_birth_day date, account_number text,
  address text, debt_amount numeric, balance numeric, partial_payment numeric, difference numeric)
LANGUAGE sql STABLE AS $$
  SELECT (row_number() OVER (ORDER BY e.bailiffs_department, e.row_index))::integer, e.bailiffs_department,
    e.number_exec_production, e.date_exec_production, e.type_exec_doc, e.number_court, e.number_exec_doc, e.debtor,
    e.debtor_birth_day, s.account_number, s.address, e.debt_amount, b.debt + b.penalty + b.duty, e.partial_payment,
    e.debt_amount - (b.debt + b.penalty + b.duty)
  FROM jurist.edv_lines($1, CASE WHEN $4 > 0 THEN $4 ELSE -1 END, $2) e
  JOIN jurist.suits s ON s.suit_id = e.suit_id
  CROSS JOIN LATERAL jurist.document_balance(e.suit_id, e.writ_id) b
  WHERE NOT ($3 AND e.partial_payment = 0)
  ORDER BY e.bailiffs_department, e.row_index
$$;

------------------------------------------------------------------------------------------------------------------------
-- Reports (JuristModule's Юрист › Отчёты)

-- Whether an address lies at (or below) the address given ('' any).
CREATE FUNCTION jurist.in_address(p_addressobjectid text, p_filter text)
RETURNS boolean LANGUAGE sql IMMUTABLE AS $$
  SELECT coalesce($2, '') = '' OR $1 = $2 OR $1 LIKE $2 || ',%'
$$;

-- The state of a suit on a day: its last history entry not removed made by then (created: 1).
CREATE FUNCTION jurist.suit_state_on(p_suit_id bigint, p_date date)
RETURNS TABLE (state_id bigint, state_date date) LANGUAGE sql STABLE AS $$
  SELECT coalesce(h.suit_state_id, 1), coalesce(h.state_change_date, s.created_date)
  FROM jurist.suits s
  LEFT JOIN LATERAL (SELECT h.suit_state_id, h.state_change_date FROM jurist.suit_histories h
                     WHERE h.suit_id = s.suit_id AND h.writ_id IS NULL AND NOT h.removed AND h.state_change_date <= $2
                       AND h.history_type = 'suit_history'
                     ORDER BY h.state_change_date DESC, h.history_id DESC LIMIT 1) h ON true
  WHERE s.suit_id = $1 AND s.created_date <= $2
$$;

-- The state of an enforcement proceeding on a day: its last history entry not removed of a date by then.
CREATE FUNCTION jurist.proceeding_state_on(p_proceeding_id bigint, p_date date)
RETURNS TABLE (state_id bigint, state_date date) LANGUAGE sql STABLE AS $$
  SELECT h.eph_state_id, h.eph_change_date FROM jurist.enforcement_proceeding_histories h
  WHERE h.eph_ep_id = $1 AND NOT h.eph_removed AND h.eph_change_date <= $2
  ORDER BY h.eph_change_date DESC, h.eph_id DESC LIMIT 1
$$;

-- The suits a report of the suit work covers ("_type = 0~ _heat_region_id = …~ _address = …": 0 the heat region's
-- (-1 all), 1 those at an address, 2 those at the addresses of an address group), of a heat region (-1 any).
CREATE FUNCTION jurist.suit_work_suits(p_filter text, p_sourceid bigint DEFAULT -1)
RETURNS SETOF jurist.suits LANGUAGE sql STABLE AS $$
  SELECT s.* FROM jurist.suits s
  JOIN public.accounts a ON a.accountid = s.account_id
  JOIN settings.service_groups g ON g.servicegroupid = s.servicegroupid
  CROSS JOIN (SELECT coalesce(jurist.parsed($1, '_type'), '0') AS kind, coalesce(jurist.parsed($1, '_heat_region_id'), '-1')::bigint AS source,
                     coalesce(jurist.parsed($1, '_address'), '') AS address) f
  WHERE ($2 <= 0 OR g.sourceid = $2) AND (f.source <= 0 OR g.sourceid = f.source)
    AND CASE f.kind WHEN '1' THEN jurist.in_address(a.addressobjectid, f.address)
                    WHEN '2' THEN EXISTS (SELECT 1 FROM public.company_object_address_links l WHERE l.companyobjectid = f.address
                                          AND current_date BETWEEN l.periodstartdate AND l.periodenddate
                                          AND jurist.in_address(a.addressobjectid, l.addressobjectid))
                    ELSE true END
$$;

-- The suit work of a month by the report's groups of columns, one row a suit (or a writ) a group: "02-05" filed in
-- court in the month, "06-09" decisions to recover, "10-13" refused as the debt was paid, "14-17" refused otherwise,
-- "18-21" documents handed to a pension fund, a bank or an employer, "22-25" to the bailiffs, "26-28" returned without
-- performing, "29-31" paid; at the month's end: "32-35" in court, "36-39" refused, "40-43" decisions with no writ yet,
-- "44-47" documents not handed over, "48-51" at a pension fund, bank or employer, "52-55" at the bailiffs, "56-58"
-- returned without performing.
CREATE FUNCTION jurist.suit_work_rows(p_month date, p_filter text, p_sourceid bigint DEFAULT -1)
RETURNS TABLE (group_id text, suit_id bigint, writ_id bigint, filing_date date, decision_date date, receipt_date date,
  return_date date, debt numeric, penalty numeric, duty numeric)
LANGUAGE sql STABLE AS $$
  WITH b AS (SELECT date_trunc('month', $1)::date AS m0, (date_trunc('month', $1) + interval '1 month - 1 day')::date AS m1),
  s AS (SELECT w.* FROM jurist.suit_work_suits($2, $3) w),
  d AS (SELECT DISTINCT ON (c.suit_id) c.*, t.in_our_favor FROM jurist.suit_court_decisions c
        JOIN jurist.court_decision_types t ON t.decision_type_id = c.decision_type_id, b
        WHERE NOT c.decision_removed AND c.decision_date_court <= b.m1 ORDER BY c.suit_id, c.decision_date_court DESC, c.decision_id DESC),
  p AS (SELECT e.proceeding_id, e.suit_id, e.proceeding_writ_id, h.state_id, h.state_date AS date_change,
          e.proceeding_performer_id AS performer_id, e.proceeding_date_transfer AS date_transfer, e.proceeding_debt AS debt,
          e.proceeding_penalty AS penalty, e.proceeding_duty AS duty
        FROM jurist.enforcement_proceedings e, b, LATERAL jurist.proceeding_state_on(e.proceeding_id, b.m1) h
        WHERE NOT e.proceeding_removed),
  ph AS (SELECT e.proceeding_id, e.suit_id, e.proceeding_writ_id, h.eph_id AS history_id, h.eph_state_id AS state_id,
           h.eph_change_date AS date_change, e.proceeding_performer_id AS performer_id, e.proceeding_date_transfer AS date_transfer,
           e.proceeding_debt AS debt, e.proceeding_penalty AS penalty, e.proceeding_duty AS duty
         FROM jurist.enforcement_proceedings e
         JOIN jurist.enforcement_proceeding_histories h ON h.eph_ep_id = e.proceeding_id, b
         WHERE NOT e.proceeding_removed AND NOT h.eph_removed AND h.eph_change_date BETWEEN b.m0 AND b.m1),
  st AS (SELECT s.suit_id, x.state_id, x.state_date FROM s, b, LATERAL jurist.suit_state_on(s.suit_id, b.m1) x)
  SELECT '02-05', s.suit_id, NULL::bigint, h.state_change_date, NULL::date, NULL::date, NULL::date, s.suit_debt, s.suit_penalty, s.suit_duty
  FROM s JOIN jurist.suit_histories h ON h.suit_id = s.suit_id AND h.writ_id IS NULL AND NOT h.removed
    AND h.suit_state_id = ANY (jurist.state_ids('documents in court')), b
  WHERE h.state_change_date BETWEEN b.m0 AND b.m1
  UNION ALL
  SELECT CASE WHEN d.in_our_favor THEN '06-09' WHEN jurist.suit_balance(s.suit_id, 1) <= 0 THEN '10-13' ELSE '14-17' END,
    s.suit_id, NULL, NULL, d.decision_date_court, d.decision_date_receipt, NULL,
    CASE WHEN d.in_our_favor THEN d.decision_debt ELSE s.suit_debt END,
    CASE WHEN d.in_our_favor THEN d.decision_penalty ELSE s.suit_penalty END,
    CASE WHEN d.in_our_favor THEN d.decision_duty ELSE s.suit_duty END
  FROM s JOIN d ON d.suit_id = s.suit_id, b WHERE d.decision_date_court BETWEEN b.m0 AND b.m1
  UNION ALL
  SELECT CASE WHEN ph.performer_id = 8 THEN '22-25' ELSE '18-21' END, ph.suit_id, ph.proceeding_writ_id, ph.date_transfer,
    NULL, NULL, NULL, ph.debt, ph.penalty, ph.duty
  FROM ph JOIN s ON s.suit_id = ph.suit_id WHERE ph.state_id = ANY (jurist.state_ids('submitted to executive', 'passed on hold'))
    AND NOT EXISTS (SELECT 1 FROM jurist.enforcement_proceeding_histories h2 WHERE h2.eph_ep_id = ph.proceeding_id
                    AND NOT h2.eph_removed AND h2.eph_state_id = ANY (jurist.state_ids('submitted to executive', 'passed on hold')) AND h2.eph_id < ph.history_id)
  UNION ALL
  SELECT '26-28', ph.suit_id, ph.proceeding_writ_id, NULL, NULL, NULL, ph.date_change, ph.debt, 0, ph.duty
  FROM ph JOIN s ON s.suit_id = ph.suit_id WHERE ph.state_id = ANY (jurist.state_ids('return without performing'))
  UNION ALL
  SELECT '29-31', s.suit_id, NULL, NULL, NULL, NULL, NULL,
    sum(sp.amount) FILTER (WHERE sp.scope_id = 1), sum(sp.amount) FILTER (WHERE sp.scope_id = 2), sum(sp.amount) FILTER (WHERE sp.scope_id = 4)
  FROM s JOIN jurist.suit_payments sp ON sp.suit_id = s.suit_id, b WHERE sp.payment_date BETWEEN b.m0 AND b.m1
  GROUP BY s.suit_id
  UNION ALL
  SELECT CASE WHEN st.state_id = ANY (jurist.state_ids('documents in court')) THEN '32-35' ELSE '36-39' END, s.suit_id, NULL, st.state_date, NULL, NULL, NULL,
    s.suit_debt, s.suit_penalty, s.suit_duty
  FROM s JOIN st ON st.suit_id = s.suit_id WHERE st.state_id = ANY (jurist.state_ids('documents in court', 'suit denied'))
  UNION ALL
  SELECT '40-43', s.suit_id, NULL, NULL, d.decision_date_court, d.decision_date_receipt, NULL, d.decision_debt, d.decision_penalty, d.decision_duty
  FROM s JOIN d ON d.suit_id = s.suit_id AND d.in_our_favor, b
  WHERE s.suit_type = 'suit statement' AND s.suit_state_id <> 99
    AND NOT EXISTS (SELECT 1 FROM jurist.execution_writs w WHERE w.suit_id = s.suit_id AND w.writ_date_receipt <= b.m1)
  UNION ALL
  SELECT '44-47', s.suit_id, w.writ_id, NULL, NULL, w.writ_date_receipt, NULL, bl.debt, bl.penalty, bl.duty
  FROM s, b, LATERAL (SELECT w.writ_id, w.writ_date_receipt FROM jurist.execution_writs w WHERE w.suit_id = s.suit_id
                      AND w.writ_date_receipt <= b.m1
                      UNION ALL
                      SELECT NULL, d.decision_date_receipt FROM d WHERE d.suit_id = s.suit_id AND d.in_our_favor
                      AND s.suit_type = 'writ statement') w,
    LATERAL jurist.document_balance(s.suit_id, w.writ_id) bl
  WHERE s.suit_state_id <> 99 AND bl.debt + bl.penalty + bl.duty > 0
    AND NOT EXISTS (SELECT 1 FROM p WHERE p.suit_id = s.suit_id AND p.proceeding_writ_id IS NOT DISTINCT FROM w.writ_id)
  UNION ALL
  SELECT CASE WHEN p.returned THEN '56-58' WHEN p.performer_id = 8 THEN '52-55' ELSE '48-51' END, p.suit_id,
    p.proceeding_writ_id, p.date_transfer, NULL, NULL, CASE WHEN p.returned THEN p.date_change END, p.debt,
    CASE WHEN p.returned THEN 0 ELSE p.penalty END, p.duty
  FROM (SELECT p.*, p.state_id = ANY (jurist.state_ids('return without performing')) AS returned FROM p) p JOIN s ON s.suit_id = p.suit_id
  WHERE p.state_id = ANY (jurist.state_ids('submitted to executive', 'executory process open', 'passed on hold', 'return without performing'))
$$;

-- Отчёт по исковой работе: the counts and amounts of each group of columns (col_NN, see jurist.suit_work_rows) of a
-- month, one row for the heat region or the address (group) of the filter.
CREATE FUNCTION jurist.suit_report(p_year integer, p_month integer, p_filter varchar)
RETURNS TABLE (report_object text, col_02 bigint, col_03 numeric, col_04 numeric, col_05 numeric, col_06 bigint,
  col_07 numeric, col_08 numeric, col_09 numeric, col_10 bigint, col_11 numeric, col_12 numeric, col_13 numeric,
  col_14 bigint, col_15 numeric, col_16 numeric, col_17 numeric, col_18 bigint, col_19 numeric, col_20 numeric,
  col_21 numeric, col_22 bigint, col_23 numeric, col_24 numeric, col_25 numeric, col_26 bigint, col_27 numeric,
  col_28 numeric, col_29 numeric, col_30 numeric, col_31 numeric, col_32 bigint, col_33 numeric, col_34 numeric,
  col_35 numeric, col_36 bigint, col_37 numeric, col_38 numeric, col_39 numeric, col_40 bigint, col_41 numeric,
  col_42 numeric, col_43 numeric, col_44 bigint, col_45 numeric, col_46 numeric, col_47 numeric, col_48 bigint,
  col_49 numeric, col_50 numeric, col_51 numeric, col_52 bigint, col_53 numeric, col_54 numeric, col_55 numeric,
  col_56 bigint, col_57 numeric, col_58 numeric)
LANGUAGE sql STABLE AS $$
  WITH r AS (SELECT * FROM jurist.suit_work_rows(make_date($1, $2, 1), $3)),
  g AS (SELECT r.group_id, count(*) AS n, coalesce(sum(r.debt), 0) AS debt, coalesce(sum(r.penalty), 0) AS penalty,
          coalesce(sum(r.duty), 0) AS duty FROM r GROUP BY r.group_id),
  x AS (SELECT coalesce(a.n, 0) AS n, coalesce(a.debt, 0) AS debt, coalesce(a.penalty, 0) AS penalty, coalesce(a.duty, 0) AS duty, k.id
        FROM unnest(ARRAY['02-05', '06-09', '10-13', '14-17', '18-21', '22-25', '26-28', '29-31', '32-35', '36-39', '40-43',
                          '44-47', '48-51', '52-55', '56-58']) k(id) LEFT JOIN g a ON a.group_id = k.id)
  SELECT CASE coalesce(jurist.parsed($3, '_type'), '0')
           WHEN '0' THEN coalesce((SELECT h.heatregion_name FROM settings.heat_regions h
                                   WHERE h.sourceid = jurist.parsed($3, '_heat_region_id')::bigint), 'Все тепловые районы')
           ELSE coalesce(jurist.parsed($3, '_address'), '') END,
    (SELECT n FROM x WHERE id = '02-05'), (SELECT debt FROM x WHERE id = '02-05'), (SELECT penalty FROM x WHERE id = '02-05'), (SELECT duty FROM x WHERE id = '02-05'),
    (SELECT n FROM x WHERE id = '06-09'), (SELECT debt FROM x WHERE id = '06-09'), (SELECT penalty FROM x WHERE id = '06-09'), (SELECT duty FROM x WHERE id = '06-09'),
    (SELECT n FROM x WHERE id = '10-13'), (SELECT debt FROM x WHERE id = '10-13'), (SELECT penalty FROM x WHERE id = '10-13'), (SELECT duty FROM x WHERE id = '10-13'),
    (SELECT n FROM x WHERE id = '14-17'), (SELECT debt FROM x WHERE id = '14-17'), (SELECT penalty FROM x WHERE id = '14-17'), (SELECT duty FROM x WHERE id = '14-17'),
    (SELECT n FROM x WHERE id = '18-21'), (SELECT debt FROM x WHERE id = '18-21'), (SELECT penalty FROM x WHERE id = '18-21'), (SELECT duty FROM x WHERE id = '18-21'),
    (SELECT n FROM x WHERE id = '22-25'), (SELECT debt FROM x WHERE id = '22-25'), (SELECT penalty FROM x WHERE id = '22-25'), (SELECT duty FROM x WHERE id = '22-25'),
    (SELECT n FROM x WHERE id = '26-28'), (SELECT debt FROM x WHERE id = '26-28'), (SELECT duty FROM x WHERE id = '26-28'),
    (SELECT debt FROM x WHERE id = '29-31'), (SELECT penalty FROM x WHERE id = '29-31'), (SELECT duty FROM x WHERE id = '29-31'),
    (SELECT n FROM x WHERE id = '32-35'), (SELECT debt FROM x WHERE id = '32-35'), (SELECT penalty FROM x WHERE id = '32-35'), (SELECT duty FROM x WHERE id = '32-35'),
    (SELECT n FROM x WHERE id = '36-39'), (SELECT debt FROM x WHERE id = '36-39'), (SELECT penalty FROM x WHERE id = '36-39'), (SELECT duty FROM x WHERE id = '36-39'),
    (SELECT n FROM x WHERE id = '40-43'), (SELECT debt FROM x WHERE id = '40-43'), (SELECT penalty FROM x WHERE id = '40-43'), (SELECT duty FROM x WHERE id = '40-43'),
    (SELECT n FROM x WHERE id = '44-47'), (SELECT debt FROM x WHERE id = '44-47'), (SELECT penalty FROM x WHERE id = '44-47'), (SELECT duty FROM x WHERE id = '44-47'),
    (SELECT n FROM x WHERE id = '48-51'), (SELECT debt FROM x WHERE id = '48-51'), (SELECT penalty FROM x WHERE id = '48-51'), (SELECT duty FROM x WHERE id = '48-51'),
    (SELECT n FROM x WHERE id = '52-55'), (SELECT debt FROM x WHERE id = '52-55'), (SELECT penalty FROM x WHERE id = '52-55'), (SELECT duty FROM x WHERE id = '52-55'),
    (SELECT n FROM x WHERE id = '56-58'), (SELECT debt FROM x WHERE id = '56-58'), (SELECT duty FROM x WHERE id = '56-58')
$$;

-- The suits behind a group of columns of the report (its detail panel: "SELECT * FROM jurist.suit_work_report_details_NN…
-- ('group', 'month', heat region, 'filter')", the month in the program's short date form).
CREATE FUNCTION jurist.suit_work_details(p_group text, p_month text, p_sourceid bigint, p_filter text)
RETURNS TABLE (suit_id bigint, suit_address text, suit_fio text, deleted boolean, is_old boolean, filing_date date,
  decision_date date, receipt_date date, return_date date, debt numeric, penalty numeric, duty numeric)
LANGUAGE sql STABLE AS $$
  SELECT r.suit_id, s.address, jurist.suit_fio(s.suit_id), s.suit_state_id = 99, s.is_old, r.filing_date, r.decision_date,
    r.receipt_date, r.return_date, coalesce(r.debt, 0), coalesce(r.penalty, 0), coalesce(r.duty, 0)
  FROM jurist.suit_work_rows(jurist.parsed_date($2), $4, $3) r JOIN jurist.suits s ON s.suit_id = r.suit_id
  WHERE r.group_id = CASE WHEN coalesce($1, '') = '' THEN '02-05' ELSE $1 END
  ORDER BY s.address, r.suit_id
$$;

-- The detail functions of the report's groups, each with the columns its panel shows (SuitWorkReport.cs): _00
-- "02-05" whatever the group given, _01 "06-09" … "14-17", _02 "18-21" and "22-25", _02_01 "26-28", _02_02 "29-31",
-- _03 "32-35" and "36-39", _04 "40-43" … "56-58".
DO $$
DECLARE
  f record;
BEGIN
  FOR f IN SELECT * FROM (VALUES ('00', 'filing_date', true, '''02-05'''), ('01', 'decision_date, receipt_date', true, '$1'),
      ('02', 'filing_date', true, '$1'), ('02_01', 'return_date', false, '$1'), ('02_02', '', true, '$1'), ('03', 'filing_date', true, '$1'),
      ('04', '', true, '$1')) x(suffix, dates, penalty, grp) LOOP
    EXECUTE format('CREATE FUNCTION jurist.suit_work_report_details_%s(p_group text, p_month text, p_sourceid bigint, p_filter text) '
      'RETURNS TABLE (suit_id bigint, suit_address text, suit_fio text, deleted boolean, is_old boolean%s, debt numeric%s, duty numeric) '
      'LANGUAGE sql STABLE AS %L', f.suffix, coalesce(regexp_replace(', ' || nullif(f.dates, ''), '_date', '_date date', 'g'), ''),
      CASE WHEN f.penalty THEN ', penalty numeric' ELSE '' END,
      format('SELECT suit_id, suit_address, suit_fio, deleted, is_old%s, debt%s, duty FROM jurist.suit_work_details(%s, $2, $3, $4)',
        coalesce(', ' || nullif(f.dates, ''), ''), CASE WHEN f.penalty THEN ', penalty' ELSE '' END, f.grp));
  END LOOP;
END
$$;

-- The payments counted against suits over the days given, of the suits in the states given (none: all): a row a
-- payment with its suit and what is left of the suit.
CREATE FUNCTION jurist.suit_payments_report(p_date_start date, p_date_end date, p_id_states bigint[])
RETURNS TABLE (suit_id bigint, suit_number text, suit_type text, suit_state text, account_number text, address text,
  fio text, payment_date date, scope_name text, amount numeric, suit_amount numeric, suit_balance numeric)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.suit_number, CASE s.suit_type WHEN 'writ statement' THEN 'Судебный приказ' ELSE 'Исковое заявление' END,
    c.state_description, s.account_number, s.address, jurist.suit_fio(s.suit_id), p.payment_date,
    coalesce(sc.name, ''), p.amount, s.suit_debt + s.suit_penalty + s.suit_duty,
    jurist.suit_balance(s.suit_id, 1) + jurist.suit_balance(s.suit_id, 2) + jurist.suit_balance(s.suit_id, 4)
  FROM jurist.suit_payments p JOIN jurist.suits s ON s.suit_id = p.suit_id
  JOIN jurist.suit_current c ON c.suit_id = s.suit_id
  LEFT JOIN bank.scopes sc ON sc.scopeid = p.scope_id
  WHERE p.payment_date BETWEEN $1 AND $2 AND (coalesce(cardinality($3), 0) = 0 OR s.suit_state_id = ANY ($3))
  ORDER BY s.address, s.suit_id, p.payment_date, p.payment_id
$$;

-- The payments received from the months given on accounts with court documents (suits not deleted; the old ones
-- brought in by hand only with p_use_free_docs), by the performer that recovered them (the sanction type of the
-- payment register); p_ign_subsidy leaves out the social payments (scope 3). Summary: a row a month and performer.
CREATE FUNCTION jurist.sanction_payments(p_start date, p_end date, p_use_free_docs boolean, p_ign_subsidy boolean)
RETURNS TABLE (accountid bigint, month date, sanction_type_id bigint, sanction_type text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT g.accountid, date_trunc('month', g.date)::date, coalesce(r.paymentsanctiontype, -1), coalesce(t.title, 'Не указан'), sum(g.amount)
  FROM bank.transaction_groups g
  JOIN registers.payment_registers r ON r.transactionregisterid = g.transactionregisterid
  LEFT JOIN jurist.sanction_types t ON t.handbookrecordid = r.paymentsanctiontype
  WHERE g.date BETWEEN date_trunc('month', $1) AND (date_trunc('month', $2) + interval '1 month - 1 day')::date
    AND g.scopeid IN (1, 2, 3, 4) AND NOT ($4 AND g.scopeid = 3)
    AND EXISTS (SELECT 1 FROM jurist.suits s WHERE s.account_id = g.accountid AND s.suit_state_id <> 99 AND ($3 OR NOT s.is_old))
  GROUP BY 1, 2, 3, 4
$$;

CREATE FUNCTION jurist.payments_by_sanction_type_report(p_start date, p_end date, p_use_free_docs boolean, p_ign_subsidy boolean)
RETURNS TABLE (month date, sanction_type_id bigint, sanction_type text, account_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT p.month, p.sanction_type_id, p.sanction_type, count(DISTINCT p.accountid), sum(p.amount)
  FROM jurist.sanction_payments($1, $2, $3, $4) p GROUP BY 1, 2, 3 ORDER BY 1, 2
$$;

-- By address: a row an account (at the address, or the one account) and month.
CREATE FUNCTION jurist.payments_by_sanction_type_on_address_report(p_start date, p_end date, p_use_free_docs boolean,
  p_ign_subsidy boolean, p_address text, p_accountid bigint DEFAULT -1)
RETURNS TABLE (account_number text, address text, fio text, month date, sanction_type text, amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT jurist.account_number(a.accountid, -1), jurist.account_address(a.accountid), jurist.account_fio(a.accountid), p.month,
    p.sanction_type, p.amount
  FROM jurist.sanction_payments($1, $2, $3, $4) p JOIN public.accounts a ON a.accountid = p.accountid
  WHERE CASE WHEN $6 > 0 THEN a.accountid = $6 ELSE jurist.in_address(a.addressobjectid, $5) END
  ORDER BY a.addressobjectid, p.month, p.sanction_type_id
$$;

-- Acts of impossible recovery: the court documents the performers returned without performing (an enforcement
-- proceeding returned without performing, not removed) at an address, with the amount handed over or, p_use_curr_balance, what is left
-- now; of the returns made in the months given when they are given (the subsidies' register).
CREATE FUNCTION jurist.return_without_performing_rows(p_address text, p_use_curr_balance boolean, p_start date, p_end date)
RETURNS TABLE (suit_id bigint, suit_number text, doc_type text, doc_number text, account_number text, address text,
  fio text, performer text, proceeding_number text, date_transfer date, return_date date, debt numeric, penalty numeric,
  duty numeric, total numeric)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.suit_number, CASE WHEN e.proceeding_writ_id IS NULL THEN 'Судебный приказ' ELSE 'Исполнительный лист' END,
    coalesce(w.writ_full_number, s.suit_number), s.account_number, s.address, jurist.suit_fio(s.suit_id), coalesce(t.title, ''),
    e.proceeding_number, e.proceeding_date_transfer, e.proceeding_date_change,
    CASE WHEN $2 THEN b.debt ELSE e.proceeding_debt END, CASE WHEN $2 THEN b.penalty ELSE e.proceeding_penalty END,
    CASE WHEN $2 THEN b.duty ELSE e.proceeding_duty END,
    CASE WHEN $2 THEN b.debt + b.penalty + b.duty ELSE e.proceeding_debt + e.proceeding_penalty + e.proceeding_duty END
  FROM jurist.enforcement_proceedings e
  JOIN jurist.suits s ON s.suit_id = e.suit_id
  JOIN public.accounts a ON a.accountid = s.account_id
  LEFT JOIN jurist.execution_writs w ON w.writ_id = e.proceeding_writ_id
  LEFT JOIN jurist.sanction_types t ON t.handbookrecordid = e.proceeding_performer_id
  CROSS JOIN LATERAL jurist.document_balance(s.suit_id, e.proceeding_writ_id) b
  WHERE NOT e.proceeding_removed AND e.proceeding_state_id = ANY (jurist.state_ids('return without performing')) AND s.suit_state_id <> 99
    AND jurist.in_address(a.addressobjectid, $1)
    AND ($3 IS NULL OR e.proceeding_date_change BETWEEN $3 AND (date_trunc('month', $4) + interval '1 month - 1 day')::date)
  ORDER BY a.addressobjectid, s.suit_id, e.proceeding_id
$$;

CREATE FUNCTION jurist.return_without_performing_report(p_address text, p_use_curr_balance boolean)
RETURNS TABLE (suit_id bigint, suit_number text, doc_type text, doc_number text, account_number text, address text,
  fio text, performer text, proceeding_number text, date_transfer date, return_date date, debt numeric, penalty numeric,
  duty numeric, total numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.return_without_performing_rows($1, $2, NULL, NULL) $$;

CREATE FUNCTION jurist.return_without_performing_subs_report(p_address text, p_use_curr_balance boolean, p_start date, p_end date)
RETURNS TABLE (suit_id bigint, suit_number text, doc_type text, doc_number text, account_number text, address text,
  fio text, performer text, proceeding_number text, date_transfer date, return_date date, debt numeric, penalty numeric,
  duty numeric, total numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.return_without_performing_rows($1, $2, $3, $4) $$;

-- How long a suit may stay in a state before the lawyers must move it on (WorkDesk), in days.
CREATE TABLE jurist.suit_state_delays (
  suit_state_id bigint PRIMARY KEY REFERENCES jurist.suit_states,
  delay_days integer NOT NULL
);
INSERT INTO jurist.suit_state_delays
SELECT st.suit_state_id, d.days FROM jurist.suit_states st JOIN (VALUES ('created', 10), ('documents ready', 5),
  ('check documents', 5), ('returned for revision', 10), ('state tax paid', 5), ('documents in court', 90),
  ('obtained court decision', 30), ('appeal against court decision', 60), ('determination abolish the writ', 30),
  ('obtained writ of execution', 10), ('return without performing', 180), ('prepare to withdrawal', 30)) d(str_id, days)
  ON d.str_id = st.str_id;

-- The time a suit (not deleted) has been in its state on a day (the day of its last history entry, else made).
CREATE FUNCTION jurist.suit_state_ages(p_date date)
RETURNS TABLE (suit_id bigint, state_id bigint, state_date date, days integer) LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, x.state_id, x.state_date, $1 - x.state_date
  FROM jurist.suits s CROSS JOIN LATERAL jurist.suit_state_on(s.suit_id, $1) x
  WHERE s.suit_state_id <> 99
$$;

-- The suits kept in their state longer than the state allows (WorkDesk's plain SQL reads this view).
CREATE VIEW jurist.suit_states_delay AS
  SELECT a.state_date::timestamp AS create_time, s.suit_id AS suitid, a.state_id AS current_suit_state_id,
    CASE WHEN s.suit_type = 'writ statement' THEN st.description_writ ELSE st.description END AS current_suit_state_name,
    s.account_id AS acc_id, s.account_number AS acc_number,
    coalesce((SELECT d.physicalperson_id FROM jurist.suit_defendants d WHERE d.suit_id = s.suit_id AND d.physicalperson_id IS NOT NULL
              ORDER BY d.is_owner DESC, d.defendant_id LIMIT 1), -1) AS person_id,
    coalesce(jurist.suit_fio(s.suit_id), '') AS fio, s.address,
    jurist.suit_balance(s.suit_id, 1) + jurist.suit_balance(s.suit_id, 2) + jurist.suit_balance(s.suit_id, 4) AS debt_amount
  FROM jurist.suit_state_ages(current_date) a
  JOIN jurist.suits s ON s.suit_id = a.suit_id
  JOIN jurist.suit_state_delays d ON d.suit_state_id = a.state_id
  JOIN jurist.suit_states st ON st.suit_state_id = a.state_id
  WHERE a.days > d.delay_days;

-- The suits of a heat region (-1 all) at an address ('' all) on a day, as the delay report counts them: the states
-- and how long the suits have stayed in them (a week, a month, three and six months, a year, more).
CREATE FUNCTION jurist.suit_delay_rows(p_date date, p_sourceid bigint, p_address text)
RETURNS TABLE (suit_id bigint, state_id bigint, state_str_id text, state_name text, state_date date, days integer, period integer)
LANGUAGE sql STABLE AS $$
  SELECT a.suit_id, a.state_id, st.str_id, CASE WHEN s.suit_type = 'writ statement' THEN st.description_writ ELSE st.description END,
    a.state_date, a.days,
    CASE WHEN a.days <= 7 THEN 1 WHEN a.days <= 31 THEN 2 WHEN a.days <= 92 THEN 3 WHEN a.days <= 183 THEN 4
         WHEN a.days <= 366 THEN 5 ELSE 6 END
  FROM jurist.suit_state_ages($1) a
  JOIN jurist.suits s ON s.suit_id = a.suit_id
  JOIN public.accounts ac ON ac.accountid = s.account_id
  JOIN settings.service_groups g ON g.servicegroupid = s.servicegroupid
  JOIN jurist.suit_states st ON st.suit_state_id = a.state_id
  WHERE ($2 <= 0 OR g.sourceid = $2) AND jurist.in_address(ac.addressobjectid, $3)
$$;

CREATE FUNCTION jurist.get_suit_records_delay_consolidated(p_date date, p_sourceid bigint, p_address text)
RETURNS TABLE (state_id bigint, state_name text, one_week bigint, one_month bigint, three_months bigint,
  six_months bigint, one_year bigint, over_one_year bigint, total bigint)
LANGUAGE sql STABLE AS $$
  SELECT r.state_id, min(r.state_name), count(*) FILTER (WHERE r.period = 1), count(*) FILTER (WHERE r.period = 2),
    count(*) FILTER (WHERE r.period = 3), count(*) FILTER (WHERE r.period = 4), count(*) FILTER (WHERE r.period = 5),
    count(*) FILTER (WHERE r.period = 6), count(*)
  FROM jurist.suit_delay_rows($1, $2, $3) r GROUP BY r.state_id ORDER BY r.state_id
$$;

-- The suits in the states given (str_id) that have stayed in them for the periods checked (six flags, the week first).
CREATE FUNCTION jurist.get_suit_records_delay_detailed(p_date date, p_sourceid bigint, p_address text, p_periods boolean[],
  p_states text[])
RETURNS TABLE (suit_id bigint, suit_number text, account_number text, address text, fio text, state_name text,
  state_date date, days integer, debt numeric, penalty numeric, duty numeric)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.suit_number, s.account_number, s.address, jurist.suit_fio(s.suit_id), r.state_name, r.state_date, r.days,
    s.suit_debt, s.suit_penalty, s.suit_duty
  FROM jurist.suit_delay_rows($1, $2, $3) r JOIN jurist.suits s ON s.suit_id = r.suit_id
  WHERE r.state_str_id = ANY ($5) AND coalesce($4[r.period], false)
  ORDER BY r.state_id, r.days DESC, s.suit_id
$$;

-- The months of debt of the accounts a debtor filter gives (800's jurist.get_filtered_debtors) between its start_month
-- and final_month, as 800's jurist.debt_months sees them on the heat region's debt day, with what was taken off the
-- balance (scope 5, 500's off-balance recalculations) in those months and whether a suit in court work (not brought in
-- by hand) claims them.
CREATE FUNCTION jurist.filtered_debt_months(p_filter text)
RETURNS TABLE (accountid bigint, servicegroupid bigint, month date, debt numeric, offbalance numeric, is_current boolean,
  is_dead boolean, suit_id bigint, in_court boolean)
LANGUAGE sql STABLE AS $$
  WITH f AS (SELECT coalesce(jurist.parsed_date(jurist.parsed($1, 'start_month')), '1900-01-01') AS m0,
                    coalesce(jurist.parsed_date(jurist.parsed($1, 'final_month')), '3001-01-01') AS m1)
  SELECT d.accountid, d.servicegroupid, m.month, m.debt,
    coalesce((SELECT sum(t.amount) FROM bank.transactions t WHERE t.accountid = d.accountid AND t.servicegroupid = d.servicegroupid
              AND t.scopeid = 5 AND date_trunc('month', t.date) = m.month), 0),
    m.is_current, m.is_dead, m.suit_id,
    EXISTS (SELECT 1 FROM jurist.suits s WHERE s.suit_id = m.suit_id AND NOT s.is_old
            AND s.suit_state_id = ANY (jurist.state_ids('documents in court', 'obtained court decision', 'appeal against court decision', 'determination abolish the writ', 'obtained writ of execution', 'submitted to executive', 'executory process open', 'passed on hold', 'ending executive', 'return without performing', 'terminate of proceed')))
  FROM jurist.get_filtered_debtors($1) d, f,
    LATERAL jurist.debt_months(d.accountid, d.servicegroupid,
      jurist.debts_date((SELECT g.sourceid FROM settings.service_groups g WHERE g.servicegroupid = d.servicegroupid))) m
  WHERE m.month BETWEEN date_trunc('month', f.m0) AND f.m1
$$;

-- The analysis of receivable debt by accounts: each account's debt of the period by its age, in court work or not
-- (use_writeoff_debt: with what was taken off the balance).
CREATE FUNCTION jurist.debt_work_analysis_report_by_accounts(p_filter varchar)
RETURNS TABLE (account_number text, address text, fio text, debt_month_count integer, first_month date, last_month date,
  debt numeric, current_debt numeric, overdue_in_work numeric, overdue_out_work numeric, dead_in_work numeric,
  dead_out_work numeric, offbalance numeric)
LANGUAGE sql STABLE AS $$
  SELECT jurist.account_number(m.accountid, m.servicegroupid), jurist.account_address(m.accountid), jurist.account_fio(m.accountid),
    count(*)::integer, min(m.month), (max(m.month) + interval '1 month - 1 day')::date, sum(m.debt) + sum(m.offbalance) * x.w,
    sum(m.debt) FILTER (WHERE m.is_current), coalesce(sum(m.debt) FILTER (WHERE NOT m.is_current AND NOT m.is_dead AND m.suit_id IS NOT NULL), 0),
    coalesce(sum(m.debt) FILTER (WHERE NOT m.is_current AND NOT m.is_dead AND m.suit_id IS NULL), 0),
    coalesce(sum(m.debt) FILTER (WHERE m.is_dead AND m.suit_id IS NOT NULL), 0),
    coalesce(sum(m.debt) FILTER (WHERE m.is_dead AND m.suit_id IS NULL), 0), sum(m.offbalance) * x.w
  FROM jurist.filtered_debt_months($1) m
  CROSS JOIN (SELECT CASE WHEN lower(coalesce(jurist.parsed($1, 'use_writeoff_debt'), 'false')) = 'true' THEN 1 ELSE 0 END AS w) x
  GROUP BY m.accountid, m.servicegroupid, x.w
  ORDER BY 2, 1
$$;

-- The same in total: a row a kind of debt with the accounts owing it and its amount.
CREATE FUNCTION jurist.debt_work_analysis_report(p_filter varchar)
RETURNS TABLE (sort_index integer, debt_kind text, account_count bigint, amount numeric)
LANGUAGE sql STABLE AS $$
  WITH r AS (SELECT * FROM jurist.debt_work_analysis_report_by_accounts($1))
  SELECT k.i, k.name, count(*) FILTER (WHERE k.v > 0), coalesce(sum(k.v), 0)
  FROM r CROSS JOIN LATERAL (VALUES (1, 'Вся задолженность', r.debt), (2, 'Текущая', r.current_debt),
    (3, 'Просроченная в работе', r.overdue_in_work), (4, 'Просроченная вне работы', r.overdue_out_work),
    (5, 'Безнадёжная в работе', r.dead_in_work), (6, 'Безнадёжная вне работы', r.dead_out_work),
    (7, 'Внебаланс', r.offbalance)) k(i, name, v)
  GROUP BY k.i, k.name
  UNION ALL
  SELECT 1, 'Вся задолженность', 0, 0 WHERE NOT EXISTS (SELECT 1 FROM r)
  ORDER BY 1
$$;

-- Debt with regard to the suit work (DebtByLawsuitInfoView, whose filter counts no months): of each owing account of the
-- filter, its debt of the period (report_version 0: the dead months, for a write-off register; 1: the overdue ones, to
-- take to court), what was taken off the balance, what suits in court work claim, and what is left to write off or to
-- claim (repayment); the accounts with something left.
CREATE FUNCTION jurist.debt_by_lawsuit_info_report(p_filter_str varchar)
RETURNS TABLE (lchet text, address text, fio text, period_start date, period_end date, debt numeric, offbalance numeric,
  in_court numeric, repayment numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT * FROM jurist.filtered_debt_months('use_filter_from_to = True; monthes_cnt = 0; monthes_cnt_to = 100000; min_debt = 0; '
                                                     || $1)
             WHERE CASE coalesce(jurist.parsed($1, 'report_version'), '0') WHEN '1' THEN NOT is_dead AND NOT is_current ELSE is_dead END
               AND debt > 0)
  SELECT jurist.account_number(m.accountid, m.servicegroupid), jurist.account_address(m.accountid), jurist.account_fio(m.accountid),
    min(m.month), (max(m.month) + interval '1 month - 1 day')::date, sum(m.debt),
    sum(m.offbalance) FILTER (WHERE NOT m.in_court), coalesce(sum(m.debt) FILTER (WHERE m.in_court), 0),
    sum(m.debt) - coalesce(sum(m.debt) FILTER (WHERE m.in_court), 0)
  FROM m GROUP BY m.accountid, m.servicegroupid
  HAVING sum(m.debt) - coalesce(sum(m.offbalance) FILTER (WHERE NOT m.in_court), 0) > 0
    AND sum(m.debt) - coalesce(sum(m.debt) FILTER (WHERE m.in_court), 0) > 0
  ORDER BY 2, 1
$$;

-- An account as the statements and the debt structure print it on a day (of a suit, when given): its number, address,
-- tenant (account_fio), squares, the people registered, its debt, room for the court (judge_data), and who signs the
-- statement and the debt's calculation (the heat region's settings suit_signer and signer_multi, which the printing
-- replaces by the judicial sector's signers when it has them).
CREATE FUNCTION jurist.get_plea_account(p_date date, p_accountid bigint, p_servicegroupid bigint, p_suit_id bigint DEFAULT -1)
RETURNS TABLE (account_id bigint, account_number text, account_address text, account_fio text, square numeric,
  living_square numeric, registered_count integer, owners text, debt numeric, debt_month_count integer,
  suit_number text, suit_period_start date, suit_period_end date, heat_region text, judge_data text, signer_part text,
  bill_part text)
LANGUAGE sql STABLE AS $$
  SELECT a.accountid, jurist.account_number(a.accountid, $3), jurist.account_address(a.accountid), jurist.account_fio(a.accountid),
    coalesce(p.square, 0), coalesce(p.livingsquare, 0),
    (SELECT count(*)::integer FROM public.registrations r WHERE r.accountid = a.accountid AND r.registrationtypeid IN (1, 2)
       AND $1 BETWEEN r.periodstartdate AND r.periodenddate),
    coalesce((SELECT string_agg(jurist.person_fio(o.own_physicalperson_id) || ' (' || o.own_numerator_property || '/'
                                || o.own_denominator_property || ')', ', ' ORDER BY o.own_id)
              FROM public.apartment_owners o WHERE o.own_account_id = a.accountid AND $1 BETWEEN o.own_start_date AND o.own_end_date), ''),
    coalesce((SELECT sum(m.debt) FROM jurist.account_debt_months(a.accountid, $3, $1) m), 0),
    (SELECT count(*)::integer FROM jurist.account_debt_months(a.accountid, $3, $1) m WHERE m.debt > 0),
    coalesce(s.suit_number, ''), s.period_start, s.period_end, coalesce(h.heatregion_name, ''), ''::text,
    coalesce((SELECT v.msv_value FROM jurist.module_setting_values v WHERE v.msv_source_id = g.sourceid
              AND v.msv_sub_category = 'suit_signer' ORDER BY v.msv_is_default DESC, v.msv_id LIMIT 1), ''),
    coalesce((SELECT v.msv_value FROM jurist.module_setting_values v WHERE v.msv_source_id = g.sourceid
              AND v.msv_sub_category = 'signer_multi' ORDER BY v.msv_is_default DESC, v.msv_id LIMIT 1), '')
  FROM public.accounts a
  LEFT JOIN LATERAL (SELECT p.square, p.livingsquare FROM public.account_periods p WHERE p.accountid = a.accountid
                     AND $1 BETWEEN p.periodstartdate AND p.periodenddate ORDER BY p.periodstartdate DESC LIMIT 1) p ON true
  LEFT JOIN jurist.suits s ON s.suit_id = $4
  LEFT JOIN settings.service_groups g ON g.servicegroupid = $3
  LEFT JOIN settings.heat_regions h ON h.sourceid = g.sourceid
  WHERE a.accountid = $2
$$;

-- An account's charges and payments month by month over a period (the debt's calculation of a statement): a row a
-- month and service (p_combined: the services of a month together) with what was charged, what was paid by p_date for
-- it (the payments paying the oldest months first, 800's jurist.account_debt_months), what is left of it and the debt
-- left so far; of an owner, his share of the flat in each month.
CREATE FUNCTION jurist.charge_payment_rows(p_accountid bigint, p_physicalpersonid bigint, p_servicegroupid bigint,
  p_start date, p_end date, p_combined boolean, p_date date)
RETURNS TABLE (month date, service_name text, share_numerator integer, share_denominator integer, charge numeric,
  paid numeric, debt numeric, debt_total numeric)
LANGUAGE sql STABLE AS $$
  WITH m AS (SELECT d.* FROM jurist.account_debt_months($1, $3, $7) d
             WHERE d.month BETWEEN date_trunc('month', $4) AND $5),
  c AS (SELECT c.month, CASE WHEN $6 THEN 'Все услуги' ELSE coalesce(sv.name, c.serviceid::text) END AS service_name,
          sum(c.amount) AS charge
        FROM bank.account_charges($1, $3) c LEFT JOIN public.services sv ON sv.service_id = c.serviceid
        WHERE c.month IN (SELECT month FROM m) GROUP BY 1, 2),
  o AS (SELECT m.month, coalesce((SELECT o.own_numerator_property FROM public.apartment_owners o WHERE o.own_account_id = $1
          AND o.own_physicalperson_id = $2 AND o.own_start_date <= (m.month + interval '1 month - 1 day')::date
          AND o.own_end_date >= m.month ORDER BY o.own_start_date DESC LIMIT 1), CASE WHEN $2 > 0 THEN 0 ELSE 1 END) AS num,
        coalesce((SELECT o.own_denominator_property FROM public.apartment_owners o WHERE o.own_account_id = $1
          AND o.own_physicalperson_id = $2 AND o.own_start_date <= (m.month + interval '1 month - 1 day')::date
          AND o.own_end_date >= m.month ORDER BY o.own_start_date DESC LIMIT 1), 1) AS den
        FROM m),
  r AS (SELECT c.month, c.service_name, o.num, o.den, round(c.charge * o.num / o.den, 2) AS charge,
          round(CASE WHEN m.charge > 0 THEN (m.charge - m.debt) * c.charge / m.charge ELSE 0 END * o.num / o.den, 2) AS paid,
          round(CASE WHEN m.charge > 0 THEN m.debt * c.charge / m.charge ELSE 0 END * o.num / o.den, 2) AS debt
        FROM c JOIN m ON m.month = c.month JOIN o ON o.month = c.month)
  SELECT r.month, r.service_name, r.num, r.den, r.charge, r.paid, r.debt,
    sum(r.debt) OVER (ORDER BY r.month, r.service_name)
  FROM r ORDER BY r.month, r.service_name
$$;

CREATE FUNCTION jurist.get_charge_payment(p_accountid bigint, p_servicegroupid bigint, p_start date, p_end date,
  p_combined boolean, p_date date)
RETURNS TABLE (month date, service_name text, share_numerator integer, share_denominator integer, charge numeric,
  paid numeric, debt numeric, debt_total numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.charge_payment_rows($1, -1, $2, $3, $4, $5, $6) $$;

CREATE FUNCTION jurist.get_charge_payment_on_appartment_owner(p_accountid bigint, p_physicalpersonid bigint,
  p_servicegroupid bigint, p_start date, p_end date, p_combined boolean, p_date date)
RETURNS TABLE (month date, service_name text, share_numerator integer, share_denominator integer, charge numeric,
  paid numeric, debt numeric, debt_total numeric)
LANGUAGE sql STABLE AS $$ SELECT * FROM jurist.charge_payment_rows($1, $2, $3, $4, $5, $6, $7) $$;

------------------------------------------------------------------------------------------------------------------------
-- Write-off documents (WriteoffDocumentView, DebtWriteoffView): the debts of accounts a document (110's
-- contract.document_periods of a write-off type) lists, 800's jurist.writeoff_document_debt_links, with the suits and
-- writs they are linked to, and the orders that write them off.

-- The debts a write-off document lists, a row a debt with its account, period, amount and suit (or -1).
CREATE FUNCTION jurist.get_writeoff_document_details(p_document_id bigint)
RETURNS TABLE (row_number integer, writeoff_document_debt_link_id bigint, fullnumber text, address text,
  writeoff_period text, period_start date, period_end date, amount numeric, suit_id bigint, writ_id bigint,
  writ_decision_number text, suit_type text, is_suit_old boolean, fio text, is_written_off boolean)
LANGUAGE sql STABLE AS $$
  SELECT (row_number() OVER (ORDER BY a.addressobjectid, d.wddl_id))::integer, d.wddl_id,
    jurist.account_number(d.accountid, d.servicegroupid), jurist.account_address(d.accountid),
    to_char(d.period_start, 'MM.YYYY') || ' - ' || to_char(d.period_end, 'MM.YYYY'), d.period_start, d.period_end, d.amount,
    coalesce(l.sdocument_suit_id, -1), coalesce(l.sdocument_writ_id, -1),
    coalesce(w.writ_full_number, s.suit_number, ''),
    CASE s.suit_type WHEN 'writ statement' THEN 'Судебный приказ' WHEN 'suit statement' THEN 'Исковое заявление' ELSE '' END,
    coalesce(s.is_old, false), jurist.account_fio(d.accountid), d.transactionregisterid IS NOT NULL
  FROM jurist.writeoff_document_debt_links d
  JOIN public.accounts a ON a.accountid = d.accountid
  LEFT JOIN LATERAL (SELECT x.* FROM jurist.writeoff_document_suit_link x WHERE x.sdocument_debt_link_id = d.wddl_id
                     ORDER BY x.sdocument_id LIMIT 1) l ON true
  LEFT JOIN jurist.suits s ON s.suit_id = l.sdocument_suit_id
  LEFT JOIN jurist.execution_writs w ON w.writ_id = l.sdocument_writ_id
  WHERE d.document_period_id = $1
  ORDER BY 1
$$;

-- The same for the document's print: the account's tenant, the debt's months, the total of the document.
CREATE FUNCTION jurist.get_writeoff_document_details_4print(p_document_id bigint)
RETURNS TABLE (row_number integer, fullnumber text, address text, fio text, period_start date, period_end date,
  month_count integer, amount numeric, suit_number text, suit_type text, document_number text, document_date date,
  total_amount numeric)
LANGUAGE sql STABLE AS $$
  SELECT d.row_number, d.fullnumber, d.address, d.fio, d.period_start, d.period_end,
    ((extract(year FROM age(d.period_end + 1, d.period_start)) * 12 + extract(month FROM age(d.period_end + 1, d.period_start))))::integer,
    d.amount, d.writ_decision_number, d.suit_type, coalesce(p.document_number, ''), p.document_date,
    sum(d.amount) OVER ()
  FROM jurist.get_writeoff_document_details($1) d
  LEFT JOIN contract.document_periods p ON p.document_period_id = $1
  ORDER BY d.row_number
$$;

-- The debts of the documents an order writes off, as the order shows them (the same columns as 800's
-- jurist.add_debt_writeoff gives): before the write-off, the debt of each period now beside the amount to write off;
-- after it, what was written off.
CREATE FUNCTION jurist.get_writeoff_order_details(p_order_id bigint)
RETURNS TABLE (writeoff_document_id bigint, writeoff_document_name text, fullnumber text, periodstart date, periodend date,
  writeoff_debtsum numeric, ds_debt numeric, result text, is_correct_result boolean)
LANGUAGE sql STABLE AS $$
  SELECT d.document_period_id, coalesce(doc.document_name, ''), jurist.account_number(d.accountid, d.servicegroupid),
    d.period_start, d.period_end, d.amount, x.debt,
    CASE WHEN d.transactionregisterid IS NOT NULL THEN CASE WHEN x.debt = d.amount THEN 'Списано' ELSE 'Списано частично' END
         WHEN x.debt >= d.amount THEN 'Сумма к списанию не больше долга' ELSE 'Долг меньше суммы списания' END,
    CASE WHEN d.transactionregisterid IS NOT NULL THEN x.debt = d.amount ELSE x.debt >= d.amount END
  FROM jurist.writeoff_document_order_links o
  JOIN jurist.writeoff_document_debt_links d ON d.document_period_id = o.document_period_id
  LEFT JOIN contract.document_periods doc ON doc.document_period_id = d.document_period_id
  CROSS JOIN LATERAL (SELECT CASE WHEN d.transactionregisterid IS NOT NULL
      THEN coalesce((SELECT sum(t.amount) FROM bank.transactions t WHERE t.transactionregisterid = d.transactionregisterid
                     AND t.accountid = d.accountid AND t.servicegroupid = d.servicegroupid AND t.scopeid = 6
                     AND t.transactiontypeid = 3), 0)
      ELSE coalesce((SELECT sum(m.debt) FROM jurist.account_debt_months(d.accountid, d.servicegroupid, current_date) m
                     WHERE m.month BETWEEN date_trunc('month', d.period_start) AND d.period_end), 0) END AS debt) x
  WHERE o.order_document_period_id = $1
  ORDER BY d.document_period_id, d.wddl_id
$$;

------------------------------------------------------------------------------------------------------------------------
-- The suits' other documents

-- The judicial sectors of a suit (of a kind, when given): the one it was filed in, else those serving its account's
-- address (the most specific address first).
CREATE FUNCTION jurist.judicial_sector_get_by_suit(p_suit_id bigint, p_type_id bigint DEFAULT -1)
RETURNS SETOF jurist.judicial_sectors LANGUAGE sql STABLE AS $$
  SELECT j.* FROM jurist.suits s JOIN jurist.judicial_sectors j ON j.js_id = s.court_department_id
  WHERE s.suit_id = $1 AND ($2 <= 0 OR j.js_type_id = $2)
  UNION ALL
  (SELECT j.* FROM jurist.suits s JOIN public.accounts a ON a.accountid = s.account_id
   JOIN jurist.judicial_sector_address_links l ON jurist.in_address(a.addressobjectid, l.addrlink_addressobjectid)
   JOIN jurist.judicial_sectors j ON j.js_id = l.addrlink_js_id
   WHERE s.suit_id = $1 AND ($2 <= 0 OR j.js_type_id = $2) AND j.js_id IS DISTINCT FROM s.court_department_id
   ORDER BY length(l.addrlink_addressobjectid) DESC, j.js_id)
$$;

-- Whether a suit may be made for an account's debt over a period against a person's share (CreateSuitManualView): ''
-- when it may, else why not: a suit not deleted nor denied of the account over a month of the period that claims the
-- whole debt, or this person's, or shares that with this one exceed the whole.
CREATE FUNCTION jurist.check_for_suit(p_accountid bigint, p_begin date, p_end date, p_physicalpersonid bigint,
  p_numerator bigint, p_denominator bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  WITH o AS (
    SELECT s.*, EXISTS (SELECT 1 FROM jurist.suit_defendants d WHERE d.suit_id = s.suit_id AND d.physicalperson_id = $4) AS same_person
    FROM jurist.suits s
    WHERE s.account_id = $1 AND NOT s.suit_state_id = ANY (jurist.state_ids('suit denied', 'deleted')) AND s.period_start <= $3 AND s.period_end >= date_trunc('month', $2))
  SELECT coalesce(
    CASE WHEN coalesce($5, 0) <= 0 OR coalesce($6, 0) <= 0 OR $5 > $6 THEN 'Доля собственности указана не верно' END,
    (SELECT format('Период пересекается с делом № %s (ИД %s) за %s - %s', coalesce(nullif(o.suit_number, ''), '-'), o.suit_id,
                   to_char(o.period_start, 'MM.YYYY'), to_char(o.period_end, 'MM.YYYY'))
     FROM o WHERE o.numerator = o.denominator OR o.same_person OR $5 = $6 ORDER BY o.suit_id LIMIT 1),
    (SELECT format('Сумма долей по делам за период превышает единицу (дела: %s)', string_agg(o.suit_id::text, ', ' ORDER BY o.suit_id))
     FROM o HAVING sum(o.numerator::numeric / o.denominator) + $5::numeric / $6 > 1),
    '')
$$;

-- The court order of a suit as printed (CourtOrderView): the court, the claimant, the debtors, the debt's period and
-- the amounts ordered.
CREATE FUNCTION jurist.court_order_report(p_suit_id bigint)
RETURNS TABLE (suit_id bigint, suit_number text, court_name text, court_address text, judge_name text, claimant text,
  account_number text, address text, debtors text, period_start date, period_end date, debt numeric, penalty numeric,
  duty numeric, total numeric, total_text text, order_date date)
LANGUAGE sql STABLE AS $$
  SELECT s.suit_id, s.suit_number, coalesce(j.js_description, ''), coalesce(j.js_postal_address, ''), coalesce(g.judge_name, ''),
    coalesce(h.composite_name, ''), s.account_number, s.address,
    coalesce((SELECT string_agg(d.fio || coalesce(', ' || to_char(d.birthday, 'DD.MM.YYYY') || ' г.р.', '')
                                || coalesce(nullif(', ' || d.passport, ', '), ''), E'\n' ORDER BY d.is_owner DESC, d.defendant_id)
              FROM jurist.suit_defendants d WHERE d.suit_id = s.suit_id), ''),
    s.period_start, s.period_end, coalesce(c.decision_debt, s.suit_debt), coalesce(c.decision_penalty, s.suit_penalty),
    coalesce(c.decision_duty, s.suit_duty),
    coalesce(c.decision_debt, s.suit_debt) + coalesce(c.decision_penalty, s.suit_penalty) + coalesce(c.decision_duty, s.suit_duty),
    to_char(coalesce(c.decision_debt, s.suit_debt) + coalesce(c.decision_penalty, s.suit_penalty) + coalesce(c.decision_duty, s.suit_duty),
            'FM999G999G990D00') || ' руб.',
    coalesce(c.decision_date_court, current_date)
  FROM jurist.suits s
  LEFT JOIN LATERAL (SELECT * FROM jurist.judicial_sector_get_by_suit(s.suit_id) LIMIT 1) j ON true
  LEFT JOIN jurist.judges g ON g.judge_id = j.js_judge_id
  LEFT JOIN settings.service_groups sg ON sg.servicegroupid = s.servicegroupid
  LEFT JOIN settings.heat_regions h ON h.sourceid = sg.sourceid
  LEFT JOIN LATERAL (SELECT * FROM jurist.suit_court_decisions c WHERE c.suit_id = s.suit_id AND NOT c.decision_removed
                     ORDER BY c.decision_date_court DESC, c.decision_id DESC LIMIT 1) c ON true
  WHERE s.suit_id = $1
$$;

-- The months of a suit's penalty (its print's penalty interval): from the first to the last month of the suit's period
-- whose debt bears a penalty by 090's penalty.periods; the suit's period when none does.
CREATE FUNCTION jurist.penalty_interval_by_suit_get(p_suit_id bigint)
RETURNS TABLE (period_begin date, period_end date) LANGUAGE sql STABLE AS $$
  SELECT coalesce(min(p.debt_month), date_trunc('month', s.period_start)::date),
    coalesce((max(p.debt_month) + interval '1 month - 1 day')::date, s.period_end)
  FROM jurist.suits s
  LEFT JOIN LATERAL penalty.periods(s.account_id, s.servicegroupid, s.period_start, greatest(s.created_date, s.period_end)) p
    ON p.penalty > 0 AND p.debt_month BETWEEN date_trunc('month', s.period_start) AND s.period_end
  WHERE s.suit_id = $1
  GROUP BY s.suit_id, s.period_start, s.period_end
$$;

-- The penalty of an account's group over a period as the statements print it (JuristModule's ReportService): 090's
-- calculation, the share of the flat claimed applied.
CREATE FUNCTION penalty.penalty_calculations_get(_accountid bigint, _servicegroupid bigint, _datefrom date, _dateto date,
  _numerator integer, _denominator integer, _suitid bigint DEFAULT -1)
RETURNS TABLE (calc_target_month date, calc_debt numeric, calc_last_date date, calc_paid_date date, calc_paid numeric,
  calc_cb_rate numeric, calc_1300_days integer, calc_1300_amount numeric, calc_1130_days integer, calc_1130_amount numeric,
  calc_total_days integer, calc_total_amount numeric, calc_formula text, calc_event text, old_data boolean,
  calc_by_share boolean)
LANGUAGE sql STABLE AS $$
  SELECT c.calc_target_month, round(c.calc_debt * x.k, 2), c.calc_last_date, c.calc_paid_date, round(c.calc_paid * x.k, 2),
    c.calc_cb_rate, c.calc_1300_days, round(c.calc_1300_amount * x.k, 2), c.calc_1130_days, round(c.calc_1130_amount * x.k, 2),
    c.calc_total_days, round(c.calc_total_amount * x.k, 2),
    c.calc_formula || CASE WHEN x.k <> 1 THEN format(' × %s/%s', $5, $6) ELSE '' END, c.calc_event, c.old_data, x.k <> 1
  FROM penalty.penalty_calculations_get($1, $2, $3, $4) c
  CROSS JOIN (SELECT CASE WHEN coalesce($6, 0) > 0 THEN $5::numeric / $6 ELSE 1 END AS k) x
$$;

-- A person's (or a defendant's) passport as the statements print it.
CREATE FUNCTION jurist.get_physicalperson_passport(p_physicalpersonid bigint, p_defendant_id bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT CASE WHEN $1 > 0 THEN jurist.person_passport($1)
    ELSE coalesce((SELECT coalesce(nullif(d.passport, ''), jurist.person_passport(d.physicalperson_id), '')
                   FROM jurist.suit_defendants d WHERE d.defendant_id = $2), '') END
$$;

-- The overheads of a suit (800's jurist.suit_overheads; of an account's suits when p_suit_id is -1): what was claimed
-- of each kind, what of it was paid (before the suit and by the suit's payments of the duty's scope 4, the oldest kind
-- first), what was lost with the suit denied or the debt written off, and what is left; with the payments' groups,
-- registers and payers.
CREATE FUNCTION jurist.suit_overheads_turn_get(p_accountid bigint, p_suit_id bigint)
RETURNS TABLE (account_id bigint, suit_id bigint, ovt_id bigint, claimed_amount numeric, our_amount numeric,
  paid_amount numeric, lost_amount numeric, balance numeric, sovc_id_agg bigint[], sovc_transaction_group_id_agg bigint[],
  sovc_transaction_register_id_agg bigint[], sovc_physicalperson_id_agg bigint[])
LANGUAGE sql STABLE AS $$
  WITH o AS (
    SELECT s.account_id, s.suit_id, s.suit_state_id, v.sovc_id, v.sovc_ovt_id, v.sovc_amount, v.sovc_paid,
      sum(v.sovc_amount - v.sovc_paid) OVER (PARTITION BY s.suit_id ORDER BY v.sovc_ovt_id, v.sovc_id) AS upto
    FROM jurist.suits s JOIN jurist.suit_overheads v ON v.sovc_suit_id = s.suit_id
    WHERE CASE WHEN $2 > 0 THEN s.suit_id = $2 ELSE s.account_id = $1 END),
  p AS (
    SELECT sp.suit_id, sum(sp.amount) AS paid, array_agg(DISTINCT t.transactiongroupid) FILTER (WHERE t.transactiongroupid IS NOT NULL) AS groups,
      array_agg(DISTINCT t.transactionregisterid) FILTER (WHERE t.transactionregisterid IS NOT NULL) AS registers,
      array_agg(DISTINCT sp.physicalperson_id) FILTER (WHERE sp.physicalperson_id IS NOT NULL) AS persons
    FROM jurist.suit_payments sp LEFT JOIN bank.transactions t ON t.transactionid = sp.transaction_id
    WHERE sp.scope_id = 4 AND sp.suit_id IN (SELECT o.suit_id FROM o) GROUP BY sp.suit_id),
  r AS (
    SELECT o.*, o.suit_state_id = ANY (jurist.state_ids('suit denied', 'debt written off')) AS lost, o.sovc_paid + least(greatest(coalesce(p.paid, 0) - (o.upto - (o.sovc_amount - o.sovc_paid)), 0), o.sovc_amount - o.sovc_paid) AS paid,
      p.groups, p.registers, p.persons
    FROM o LEFT JOIN p ON p.suit_id = o.suit_id)
  SELECT r.account_id, r.suit_id, r.sovc_ovt_id, sum(r.sovc_amount), sum(r.sovc_amount), sum(r.paid),
    sum(CASE WHEN r.lost THEN r.sovc_amount - r.paid ELSE 0 END), sum(CASE WHEN r.lost THEN 0 ELSE r.sovc_amount - r.paid END),
    array_agg(r.sovc_id ORDER BY r.sovc_id), coalesce(min(r.groups), '{}'), coalesce(min(r.registers), '{}'), coalesce(min(r.persons), '{}')
  FROM r GROUP BY r.account_id, r.suit_id, r.sovc_ovt_id
  ORDER BY r.suit_id, r.sovc_ovt_id
$$;

-- The declarative part of a suit's statement: what the court is asked to recover from whom.
CREATE FUNCTION jurist.suit_declarative_part_get(p_suit_id bigint)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT format('Взыскать с %s в пользу %s задолженность за период с %s по %s в размере %s руб.%s%s',
    coalesce(nullif(jurist.suit_fio(s.suit_id), ''), 'должника'), coalesce(h.composite_name, 'взыскателя'),
    to_char(s.period_start, 'DD.MM.YYYY'), to_char(s.period_end, 'DD.MM.YYYY'), to_char(s.suit_debt, 'FM999999990.00'),
    CASE WHEN s.suit_penalty > 0 THEN format(', пени в размере %s руб.', to_char(s.suit_penalty, 'FM999999990.00')) ELSE '' END,
    CASE WHEN s.suit_duty > 0 THEN format(', судебные расходы в размере %s руб.', to_char(s.suit_duty, 'FM999999990.00')) ELSE '' END)
    || CASE WHEN s.numerator <> s.denominator THEN format(' (%s/%s доли)', s.numerator, s.denominator) ELSE '' END
  FROM jurist.suits s
  LEFT JOIN settings.service_groups g ON g.servicegroupid = s.servicegroupid
  LEFT JOIN settings.heat_regions h ON h.sourceid = g.sourceid
  WHERE s.suit_id = $1
$$;
