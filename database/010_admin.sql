-- The users, roles and access rights that the program checks at its start (Infrastructure.Library's AdminService and
-- DataAccessService, Infrastructure.Interface's PrometheusView and BasePrometheusService), and the sample user.
-- Roles are PostgreSQL's own: a user is a login role, a group of users a role without login.
-- Parameters are named as the calling code names its NpgsqlParameters.
CREATE SCHEMA admin;

-- The program's screens, as ViewNames.FullViewsList gives them ("Name|DetailsName").
CREATE TABLE admin.views (
  view_name text PRIMARY KEY,
  details_name text NOT NULL DEFAULT ''
);

-- The screens a role may open; a role also gets those of the roles it is a member of.
CREATE TABLE admin.view_access (
  view_name text NOT NULL REFERENCES admin.views ON DELETE CASCADE,
  role_name text NOT NULL,
  PRIMARY KEY (view_name, role_name)
);

-- Controls of a screen that are enabled or disabled for a role.
CREATE TABLE admin.view_controls_access (
  view_name text NOT NULL REFERENCES admin.views ON DELETE CASCADE,
  control_name text NOT NULL,
  role_name text NOT NULL,
  enable boolean NOT NULL,
  PRIMARY KEY (view_name, control_name, role_name)
);

-- The directory groups whose members get a role (RoleAccordance).
CREATE TABLE admin.role_accordance (
  accordance_role text NOT NULL,
  accordance_ad text NOT NULL,
  PRIMARY KEY (accordance_role, accordance_ad)
);

-- The grant level of a group role (GrantLevel.role_level).
CREATE TABLE admin.role_levels (
  role_name text PRIMARY KEY,
  role_level integer NOT NULL
);

-- The calls that BasePrometheusService.SaveExecuteLog records.
CREATE TABLE public.execute_log (
  id bigserial PRIMARY KEY,
  function_name text NOT NULL,
  user_name text,
  returned_rows_quantity bigint,
  accounts_quantity bigint,
  exception_message text,
  start_time timestamp,
  end_time timestamp,
  parameter_set text
);

-- The role of the given name, or, for an empty name, every role of the kind (a group role for
-- "boolean" true, a login for false): its attributes, the roles it is a member of and its
-- directory groups.
CREATE TYPE admin.role AS (role_name text, super_user boolean, create_database boolean, create_role boolean,
  replication boolean, participation text[], accordances text[], role_description text);

CREATE FUNCTION admin.roles_get("text" text, "boolean" boolean)
RETURNS SETOF admin.role LANGUAGE sql STABLE AS $$
  SELECT r.rolname::text, r.rolsuper, r.rolcreatedb, r.rolcreaterole, r.rolreplication,
    ARRAY(SELECT g.rolname::text FROM pg_auth_members m JOIN pg_roles g ON g.oid = m.roleid
      WHERE m.member = r.oid ORDER BY 1),
    ARRAY(SELECT a.accordance_ad FROM admin.role_accordance a WHERE a.accordance_role = r.rolname ORDER BY 1),
    coalesce(shobj_description(r.oid, 'pg_authid'), '')
  FROM pg_roles r
  WHERE CASE WHEN $1 = '' THEN r.rolcanlogin <> $2 AND r.rolname !~ '^pg_' ELSE r.rolname = $1 END
  ORDER BY r.rolname
$$;

-- The roles that the members of the given directory groups get; NULL when there are none.
CREATE FUNCTION admin.roles_by_ad_user_groups_get(p_group_names varchar[])
RETURNS text[] LANGUAGE sql STABLE AS $$
  SELECT array_agg(DISTINCT a.accordance_role ORDER BY a.accordance_role)
  FROM admin.role_accordance a JOIN pg_roles r ON r.rolname = a.accordance_role
  WHERE a.accordance_ad = ANY ($1)
$$;

-- The highest grant level (the lowest number) among the role and the roles it is a member of;
-- a superuser has level 0.
CREATE FUNCTION admin.maximum_grant_level_get("text" text)
RETURNS TABLE (role_name text, role_level integer) LANGUAGE sql STABLE AS $$
  SELECT r.rolname::text, 0 FROM pg_roles r WHERE r.rolname = $1 AND r.rolsuper
  UNION ALL
  (SELECT l.role_name, l.role_level
   FROM admin.role_levels l JOIN pg_roles g ON g.rolname = l.role_name JOIN pg_roles r ON r.rolname = $1
   WHERE NOT r.rolsuper AND pg_has_role(r.oid, g.oid, 'MEMBER')
   ORDER BY l.role_level, l.role_name LIMIT 1)
$$;

-- Records the program's screens ("Name|DetailsName"): adds the new ones, renames the others.
CREATE FUNCTION admin.views_verify_existence(p_views varchar[])
RETURNS void LANGUAGE sql AS $$
  INSERT INTO admin.views (view_name, details_name)
  SELECT DISTINCT ON (split_part(v, '|', 1)) split_part(v, '|', 1), substr(v, length(split_part(v, '|', 1)) + 2)
  FROM unnest($1) v WHERE split_part(v, '|', 1) <> ''
  ON CONFLICT (view_name) DO UPDATE SET details_name = excluded.details_name
$$;

-- Whether the role may open the screen: a superuser may open every one, another role those
-- granted to it or to a role it is a member of. The role is looked up by name, whichever its kind.
CREATE FUNCTION admin.views_view_allowed_access(_value text, p_role_name text, "boolean" boolean)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (
    SELECT 1 FROM pg_roles r
    WHERE r.rolname = $2 AND (r.rolsuper OR EXISTS (
      SELECT 1 FROM admin.view_access a JOIN pg_roles g ON g.rolname = a.role_name
      WHERE a.view_name = $1 AND pg_has_role(r.oid, g.oid, 'MEMBER'))))
$$;

-- The screens of the list with whether the role may open each.
CREATE FUNCTION admin.views_views_allowed_access(p_views_names varchar[], _value text)
RETURNS TABLE (view_name text, allowed boolean) LANGUAGE sql STABLE AS $$
  SELECT v::text, admin.views_view_allowed_access(v, $2, true) FROM unnest($1) v
$$;

-- Whether the role may execute the function ("schema.name"); false for a function that does not exist.
CREATE FUNCTION admin.is_allowed_access_to_function(_value text, p_function_name text)
RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (
    SELECT 1 FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace JOIN pg_roles r ON r.rolname = $1
    WHERE lower(n.nspname || '.' || p.proname) = lower(CASE WHEN position('.' IN $2) > 0 THEN $2 ELSE 'public.' || $2 END)
      AND has_function_privilege(r.oid, p.oid, 'EXECUTE'))
$$;

-- The controls of the screen that are set for the user's roles; a control is enabled when any of
-- them enables it. A superuser has no such limits: each control set for any role is enabled for it.
CREATE FUNCTION admin.views_view_controls_allowed_access(_value text, p_user_name text)
RETURNS TABLE (name text, enable boolean) LANGUAGE sql STABLE AS $$
  SELECT c.control_name, bool_or(c.enable OR r.rolsuper)
  FROM admin.view_controls_access c JOIN pg_roles g ON g.rolname = c.role_name JOIN pg_roles r ON r.rolname = $2
  WHERE c.view_name = $1 AND (r.rolsuper OR pg_has_role(r.oid, g.oid, 'MEMBER'))
  GROUP BY c.control_name
$$;

CREATE FUNCTION public.save_execute_log(_function_name text, _user_name text, _returned_rows_quantity bigint,
  _accounts_quantity bigint, _exception_message text, _start_time timestamp, _end_time timestamp, _parameter_set text)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO public.execute_log (function_name, user_name, returned_rows_quantity, accounts_quantity,
    exception_message, start_time, end_time, parameter_set)
  VALUES ($1, $2, $3, $4, $5, $6, $7, $8)
$$;

-- The sample user: the login of the machine user that sets the database up (psql variable
-- "login", given by setup.sh), as the program connects with the machine user's name. It is a
-- superuser, so it may open every screen.
SELECT format('CREATE ROLE %I LOGIN SUPERUSER', :'login')
WHERE NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = :'login') \gexec
SELECT format('ALTER ROLE %I LOGIN SUPERUSER', :'login') \gexec

-- The events that the screens record (Infrastructure.Library's SettingService.LogEvents): what was done, by whom and when, on which
-- account (null for none).
CREATE TABLE public.event_log (
  id bigserial PRIMARY KEY,
  event_name text NOT NULL,
  accountid bigint,
  servicegroupid bigint,
  user_name text NOT NULL DEFAULT session_user,
  event_time timestamp NOT NULL DEFAULT localtimestamp
);

CREATE FUNCTION public.log_events(_name text, _accountid bigint, _servicegroupid bigint)
RETURNS void LANGUAGE sql AS $$
  INSERT INTO public.event_log (event_name, accountid, servicegroupid)
  VALUES ($1, CASE WHEN $2 > 0 THEN $2 END, CASE WHEN $3 > 0 THEN $3 END)
$$;

-- The schemas of the program's objects (not PostgreSQL's own).
CREATE FUNCTION admin.schemas_get()
RETURNS TABLE (schema_name text) LANGUAGE sql STABLE AS $$
  SELECT nspname::text FROM pg_namespace
  WHERE nspname !~ '^pg_' AND nspname <> 'information_schema'
  ORDER BY 1
$$;

-- How the role holds a privilege by the object's access list: -1 not, 0 granted, 1 with the grant option
-- (EPrivilegeOption).
CREATE FUNCTION admin.privilege_state(p_acl aclitem[], p_role oid, p_privilege text)
RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT coalesce(max(CASE WHEN a.is_grantable THEN 1 ELSE 0 END), -1)
  FROM aclexplode($1) a WHERE a.grantee = $2 AND a.privilege_type = $3
$$;

-- The tables and views (kind 1), the functions (kind 2) or both (0) of the schema ('' for every one), or those
-- of the ids given, with the privileges the role holds on each (Infrastructure.Interface's GrantRelation): granted to it by name in
-- grant_select … grant_references, held at all (also through the roles it is a member of) in grant_exists, in
-- the order of EGrantType (select, update, delete, insert, execute, trigger, truncate, references).
CREATE TYPE admin.grant_relation AS (rel_oid bigint, relation_type integer, schema_name text, table_name text,
  table_full_name text, table_owner text, table_description text, func_arguments text, the_table boolean,
  grant_exists boolean[], grant_select integer, grant_update integer, grant_delete integer, grant_insert integer,
  grant_execute integer, grant_trigger integer, grant_truncate integer, grant_references integer);

CREATE FUNCTION admin.grants_of(p_role text, p_kind integer, p_schema text, p_oids bigint[] DEFAULT NULL)
RETURNS SETOF admin.grant_relation LANGUAGE sql STABLE AS $$
  WITH r AS (SELECT oid FROM pg_roles WHERE rolname = p_role),
  o AS (
    SELECT c.oid::bigint AS rel_oid, 1 AS relation_type, n.nspname::text AS schema_name, c.relname::text AS table_name,
      pg_get_userbyid(c.relowner)::text AS table_owner, coalesce(obj_description(c.oid, 'pg_class'), '') AS table_description,
      '' AS func_arguments, true AS the_table, coalesce(c.relacl, acldefault('r', c.relowner)) AS acl
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
    WHERE c.relkind IN ('r', 'v', 'm', 'p', 'f') AND p_kind IN (0, 1)
    UNION ALL
    SELECT p.oid, 2, n.nspname, p.proname, pg_get_userbyid(p.proowner), coalesce(obj_description(p.oid, 'pg_proc'), ''),
      pg_get_function_identity_arguments(p.oid), false, coalesce(p.proacl, acldefault('f', p.proowner))
    FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
    WHERE p.prokind = 'f' AND p_kind IN (0, 2))
  SELECT o.rel_oid, o.relation_type, o.schema_name, o.table_name, format('%I.%I', o.schema_name, o.table_name),
    o.table_owner, o.table_description, o.func_arguments, o.the_table,
    CASE WHEN o.the_table THEN ARRAY[has_table_privilege(r.oid, o.rel_oid::oid, 'SELECT'),
        has_table_privilege(r.oid, o.rel_oid::oid, 'UPDATE'), has_table_privilege(r.oid, o.rel_oid::oid, 'DELETE'),
        has_table_privilege(r.oid, o.rel_oid::oid, 'INSERT'), false, has_table_privilege(r.oid, o.rel_oid::oid, 'TRIGGER'),
        has_table_privilege(r.oid, o.rel_oid::oid, 'TRUNCATE'), has_table_privilege(r.oid, o.rel_oid::oid, 'REFERENCES')]
      ELSE ARRAY[false, false, false, false, has_function_privilege(r.oid, o.rel_oid::oid, 'EXECUTE'), false, false, false] END,
    admin.privilege_state(o.acl, r.oid, 'SELECT'), admin.privilege_state(o.acl, r.oid, 'UPDATE'),
    admin.privilege_state(o.acl, r.oid, 'DELETE'), admin.privilege_state(o.acl, r.oid, 'INSERT'),
    admin.privilege_state(o.acl, r.oid, 'EXECUTE'), admin.privilege_state(o.acl, r.oid, 'TRIGGER'),
    admin.privilege_state(o.acl, r.oid, 'TRUNCATE'), admin.privilege_state(o.acl, r.oid, 'REFERENCES')
  FROM o CROSS JOIN r
  WHERE o.schema_name !~ '^pg_' AND o.schema_name <> 'information_schema'
    AND (coalesce(p_schema, '') = '' OR o.schema_name = p_schema) AND (p_oids IS NULL OR o.rel_oid = ANY (p_oids))
  ORDER BY 5, o.func_arguments
$$;

-- The privileges of the role on the tables and views, or on the functions, of the schema ('' for every one).
CREATE FUNCTION admin.grant_relations_get(_rolename text, _schema text)
RETURNS SETOF admin.grant_relation LANGUAGE sql STABLE AS $$ SELECT * FROM admin.grants_of($1, 1, $2) $$;

CREATE FUNCTION admin.grant_functions_get(_rolename text, _schema text)
RETURNS SETOF admin.grant_relation LANGUAGE sql STABLE AS $$ SELECT * FROM admin.grants_of($1, 2, $2) $$;

-- The tables and functions that a function's body names (schema.name), with the role's privileges on them.
CREATE FUNCTION admin.grant_func_dependences_get(_rolename text, _funcoid bigint)
RETURNS SETOF admin.grant_relation LANGUAGE sql STABLE AS $$
  SELECT g.* FROM pg_proc f CROSS JOIN admin.grants_of($1, 0, '') g
  WHERE f.oid = $2::oid AND g.rel_oid <> $2
    AND lower(f.prosrc) ~ ('\m' || lower(g.schema_name) || '\.' || lower(g.table_name) || '\M')
$$;

-- Runs the script that grants and revokes the role's privileges on an object; the object as it is then.
CREATE FUNCTION admin.grant_apply(_rel_oid bigint, _script text, _relation_type integer, _table_full_name text, _rolename text)
RETURNS SETOF admin.grant_relation LANGUAGE plpgsql AS $$
BEGIN
  EXECUTE _script;
  RETURN QUERY SELECT * FROM admin.grants_of(_rolename, _relation_type, '', ARRAY[_rel_oid]);
END
$$;

-- Runs the script that sets an object's description, owner or a function's options; the object (of the name,
-- the function whose arguments the script names first) as it is then.
CREATE FUNCTION admin.grant_params_apply(_script text, _relation_type integer, _table_full_name text, _rolename text)
RETURNS SETOF admin.grant_relation LANGUAGE plpgsql AS $$
BEGIN
  EXECUTE _script;
  RETURN QUERY SELECT g.* FROM admin.grants_of(_rolename, _relation_type, '') g
    WHERE g.table_full_name = _table_full_name
    ORDER BY position('(' || g.func_arguments || ')' IN _script) = 0;
END
$$;

-- Runs a script of grants on many objects; then the objects of the kind and schema (or, for a function's id,
-- those its body names) as they are.
CREATE FUNCTION admin.grant_params_apply_opt(_script text, _relation_type integer, _schema text, _rolename text, _owneroid bigint)
RETURNS SETOF admin.grant_relation LANGUAGE plpgsql AS $$
BEGIN
  EXECUTE _script;
  IF _owneroid > 0 THEN
    RETURN QUERY SELECT * FROM admin.grant_func_dependences_get(_rolename, _owneroid);
  ELSE
    RETURN QUERY SELECT * FROM admin.grants_of(_rolename, _relation_type, _schema);
  END IF;
END
$$;

-- A function's options (Infrastructure.Interface's FuncOption).
CREATE FUNCTION admin.func_options_get(_funcoid bigint)
RETURNS TABLE (fn_volatile text, fn_security boolean, fn_strict boolean) LANGUAGE sql STABLE AS $$
  SELECT CASE provolatile WHEN 'i' THEN 'IMMUTABLE' WHEN 's' THEN 'STABLE' ELSE 'VOLATILE' END, prosecdef, proisstrict
  FROM pg_proc WHERE oid = $1::oid
$$;

-- Which of the role and the roles it is a member of hold each privilege on the object by name (Infrastructure.Interface's
-- HasPrivilege); for the id -1, which of them may open the screen of the name (in grant_select).
CREATE FUNCTION admin.exists_grant_to_meta(_rolename text, _oid bigint, _view_name text)
RETURNS TABLE (role_name text, grant_select integer, grant_update integer, grant_insert integer, grant_delete integer,
  grant_execute integer, grant_references integer, grant_trigger integer, grant_truncate integer)
LANGUAGE sql STABLE AS $$
  WITH g AS (SELECT g.oid, g.rolname::text AS name FROM pg_roles r JOIN pg_roles g ON pg_has_role(r.oid, g.oid, 'MEMBER')
    WHERE r.rolname = $1),
  acl AS (SELECT coalesce(relacl, acldefault('r', relowner)) AS acl FROM pg_class WHERE oid::bigint = $2
    UNION ALL SELECT coalesce(proacl, acldefault('f', proowner)) FROM pg_proc WHERE oid::bigint = $2)
  SELECT g.name, admin.privilege_state(acl.acl, g.oid, 'SELECT'), admin.privilege_state(acl.acl, g.oid, 'UPDATE'),
    admin.privilege_state(acl.acl, g.oid, 'INSERT'), admin.privilege_state(acl.acl, g.oid, 'DELETE'),
    admin.privilege_state(acl.acl, g.oid, 'EXECUTE'), admin.privilege_state(acl.acl, g.oid, 'REFERENCES'),
    admin.privilege_state(acl.acl, g.oid, 'TRIGGER'), admin.privilege_state(acl.acl, g.oid, 'TRUNCATE')
  FROM g CROSS JOIN acl WHERE $2 <> -1
  UNION ALL
  SELECT g.name, CASE WHEN EXISTS (SELECT 1 FROM admin.view_access a WHERE a.view_name = $3 AND a.role_name = g.name)
      THEN 0 ELSE -1 END, -1, -1, -1, -1, -1, -1, -1
  FROM g WHERE $2 = -1
  ORDER BY 1
$$;

-- Runs the script that creates or changes a role (Infrastructure.Interface's PrometheusRole.SQLUpdateRoleString); the roles it is a
-- member of are those the script grants. The role as it is then.
CREATE FUNCTION admin.role_apply("text" text, _script text, "boolean" boolean)
RETURNS SETOF admin.role LANGUAGE plpgsql AS $$
DECLARE
  g text;
BEGIN
  FOR g IN SELECT o.rolname FROM pg_auth_members m JOIN pg_roles o ON o.oid = m.roleid JOIN pg_roles r ON r.oid = m.member
           WHERE r.rolname = $1 LOOP
    EXECUTE format('REVOKE %I FROM %I', g, $1);
  END LOOP;
  EXECUTE _script;
  RETURN QUERY SELECT * FROM admin.roles_get($1, $3);
END
$$;

-- The same, with the rights of the database's owner: it registers a new user whose directory groups match
-- roles, at the user's first start.
CREATE FUNCTION admin.role_apply_with_admin("text" text, _script text, "boolean" boolean)
RETURNS SETOF admin.role LANGUAGE sql SECURITY DEFINER AS $$ SELECT * FROM admin.role_apply($1, $2, $3) $$;

-- Drops a role with its privileges, screens and directory groups (the objects it owns pass to the user who
-- drops it); the role as it is then (none).
CREATE FUNCTION admin.role_drop("text" text, "boolean" boolean)
RETURNS SETOF admin.role LANGUAGE plpgsql AS $$
BEGIN
  DELETE FROM admin.view_access WHERE role_name = $1;
  DELETE FROM admin.view_controls_access WHERE role_name = $1;
  DELETE FROM admin.role_accordance WHERE accordance_role = $1;
  DELETE FROM admin.role_levels WHERE role_name = $1;
  EXECUTE format('REASSIGN OWNED BY %I TO %I', $1, current_user);
  EXECUTE format('DROP OWNED BY %I', $1);
  EXECUTE format('DROP ROLE %I', $1);
  RETURN QUERY SELECT * FROM admin.roles_get($1, $2);
END
$$;

-- Runs the administrator's script (a directory group's match of a role).
CREATE FUNCTION admin.execute("text" text)
RETURNS boolean LANGUAGE plpgsql AS $$
BEGIN
  EXECUTE $1;
  RETURN true;
END
$$;

-- Whether the role may open each screen: 0 granted to it by name, 1 through a role it is a member of (or as a
-- superuser), -1 not.
CREATE FUNCTION admin.views_view_access_get_opt("text" text)
RETURNS TABLE (view_name text, access integer) LANGUAGE sql STABLE AS $$
  SELECT v.view_name, CASE WHEN EXISTS (SELECT 1 FROM admin.view_access a WHERE a.view_name = v.view_name AND a.role_name = $1)
      THEN 0 WHEN admin.views_view_allowed_access(v.view_name, $1, true) THEN 1 ELSE -1 END
  FROM admin.views v ORDER BY v.view_name
$$;

-- Grants the role the screens (access true) or takes them back; the screens as they are then.
CREATE FUNCTION admin.views_view_access_apply_opt(p_view_names varchar[], "text" text, "boolean" boolean)
RETURNS TABLE (view_name text, access integer) LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM pg_roles WHERE rolname = $2) THEN
    RAISE EXCEPTION 'Роль "%" не найдена', $2;
  END IF;
  IF $3 THEN
    INSERT INTO admin.view_access (view_name, role_name) SELECT DISTINCT v, $2 FROM unnest($1) v ON CONFLICT DO NOTHING;
  ELSE
    DELETE FROM admin.view_access a WHERE a.view_name = ANY ($1) AND a.role_name = $2;
  END IF;
  RETURN QUERY SELECT g.* FROM admin.views_view_access_get_opt($2) g WHERE g.view_name = ANY ($1);
END
$$;

CREATE FUNCTION admin.views_view_access_apply("text" text, _rolename text, "boolean" boolean)
RETURNS TABLE (view_name text, access integer) LANGUAGE sql AS $$
  SELECT * FROM admin.views_view_access_apply_opt(ARRAY[$1]::varchar[], $2, $3)
$$;

-- The script that gives the role again what it has: its attributes, description, memberships, directory
-- groups, grant level, screens, controls and its privileges on the program's tables and functions. For an
-- empty name, that of every group role ("boolean" true) or every login (false).
CREATE FUNCTION admin.script_by_role_get("text" text, "boolean" boolean)
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT string_agg(s.line, E'\n' ORDER BY s.role_name, s.n, s.line)
  FROM (
    SELECT r.role_name, 1 AS n, format('CREATE ROLE %I WITH %s %s %s %s %s;', r.role_name,
        CASE WHEN p.rolcanlogin THEN 'LOGIN' ELSE 'NOLOGIN' END, CASE WHEN r.super_user THEN 'SUPERUSER' ELSE 'NOSUPERUSER' END,
        CASE WHEN r.create_database THEN 'CREATEDB' ELSE 'NOCREATEDB' END, CASE WHEN r.create_role THEN 'CREATEROLE' ELSE 'NOCREATEROLE' END,
        CASE WHEN r.replication THEN 'REPLICATION' ELSE 'NOREPLICATION' END)
      || format(E'\nCOMMENT ON ROLE %I IS %L;', r.role_name, r.role_description) AS line
    FROM admin.roles_get($1, $2) r JOIN pg_roles p ON p.rolname = r.role_name
    UNION ALL
    SELECT r.role_name, 2, format('GRANT %I TO %I;', g, r.role_name) FROM admin.roles_get($1, $2) r, unnest(r.participation) g
    UNION ALL
    SELECT r.role_name, 3, format('INSERT INTO admin.role_accordance (accordance_role, accordance_ad) VALUES (%L, %L);', r.role_name, a)
    FROM admin.roles_get($1, $2) r, unnest(r.accordances) a
    UNION ALL
    SELECT l.role_name, 4, format('INSERT INTO admin.role_levels (role_name, role_level) VALUES (%L, %s);', l.role_name, l.role_level)
    FROM admin.roles_get($1, $2) r JOIN admin.role_levels l ON l.role_name = r.role_name
    UNION ALL
    SELECT a.role_name, 5, format('INSERT INTO admin.view_access (view_name, role_name) VALUES (%L, %L);', a.view_name, a.role_name)
    FROM admin.roles_get($1, $2) r JOIN admin.view_access a ON a.role_name = r.role_name
    UNION ALL
    SELECT c.role_name, 6, format('INSERT INTO admin.view_controls_access (view_name, control_name, role_name, enable) VALUES (%L, %L, %L, %s);',
      c.view_name, c.control_name, c.role_name, c.enable)
    FROM admin.roles_get($1, $2) r JOIN admin.view_controls_access c ON c.role_name = r.role_name
    UNION ALL
    SELECT r.role_name, 7, format('GRANT %s ON %s TO %I%s;', x.privilege_type,
        CASE WHEN g.the_table THEN g.table_full_name ELSE format('FUNCTION %s(%s)', g.table_full_name, g.func_arguments) END,
        r.role_name, CASE WHEN x.is_grantable THEN ' WITH GRANT OPTION' ELSE '' END)
    FROM admin.roles_get($1, $2) r
      JOIN pg_roles p ON p.rolname = r.role_name
      CROSS JOIN LATERAL (SELECT c.oid::bigint AS oid, true AS the_table, format('%I.%I', n.nspname, c.relname) AS table_full_name,
          '' AS func_arguments, coalesce(c.relacl, acldefault('r', c.relowner)) AS acl
        FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
        WHERE c.relkind IN ('r', 'v', 'm', 'p', 'f') AND n.nspname !~ '^pg_' AND n.nspname <> 'information_schema'
        UNION ALL
        SELECT f.oid, false, format('%I.%I', n.nspname, f.proname), pg_get_function_identity_arguments(f.oid),
          coalesce(f.proacl, acldefault('f', f.proowner))
        FROM pg_proc f JOIN pg_namespace n ON n.oid = f.pronamespace
        WHERE f.prokind = 'f' AND n.nspname !~ '^pg_' AND n.nspname <> 'information_schema') g
      CROSS JOIN LATERAL aclexplode(g.acl) x
    WHERE x.grantee = p.oid AND x.grantor <> p.oid) s
$$;

CREATE FUNCTION admin.script_all_get()
RETURNS text LANGUAGE sql STABLE AS $$
  SELECT concat_ws(E'\n', admin.script_by_role_get('', true), admin.script_by_role_get('', false))
$$;

-- What the users did (Администратор › UsersOperationsView): the functions the screens called (those execute_log
-- keeps) and the events they recorded (event_log), of a period and a user ('' for every one).
CREATE SCHEMA IF NOT EXISTS reports;

CREATE FUNCTION reports.get_users_operations(_periodstart date, _periodend date, _user_name text)
RETURNS TABLE (operation_time timestamp, user_name text, operation text, account text, returned_rows bigint,
  error text, parameters text)
LANGUAGE sql STABLE AS $$
  SELECT l.start_time, l.user_name, l.function_name, '', l.returned_rows_quantity, coalesce(l.exception_message, ''),
    coalesce(l.parameter_set, '')
  FROM public.execute_log l
  WHERE l.start_time >= $1 AND l.start_time < $2 + 1 AND coalesce($3, '') IN ('', l.user_name)
    AND l.function_name <> 'public.log_events'
  UNION ALL
  SELECT e.event_time, e.user_name, e.event_name,
    coalesce((SELECT n.fullnumber FROM public.account_full_numbers n WHERE n.accountid = e.accountid
      ORDER BY n.servicegroupid = e.servicegroupid DESC LIMIT 1), ''), NULL, '', ''
  FROM public.event_log e
  WHERE e.event_time >= $1 AND e.event_time < $2 + 1 AND coalesce($3, '') IN ('', e.user_name)
  ORDER BY 1
$$;

CREATE FUNCTION reports.get_users_list_4operations()
RETURNS TABLE (user_name text) LANGUAGE sql STABLE AS $$
  SELECT user_name FROM public.execute_log WHERE user_name <> '' UNION SELECT user_name FROM public.event_log ORDER BY 1
$$;

-- The operations summed up by user and operation: how many, with errors, the first and the last.
CREATE FUNCTION reports.get_users_operations_aggregate(_periodstart date, _periodend date, _user_name text)
RETURNS TABLE (user_name text, operation text, operations_count bigint, errors_count bigint, first_time timestamp,
  last_time timestamp)
LANGUAGE sql STABLE AS $$
  SELECT o.user_name, o.operation, count(*), count(*) FILTER (WHERE o.error <> ''), min(o.operation_time), max(o.operation_time)
  FROM reports.get_users_operations($1, $2, $3) o
  GROUP BY 1, 2 ORDER BY 1, 2
$$;
