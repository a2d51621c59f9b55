-- The users, roles and access rights that the program checks at its start (005's AdminService and
-- DataAccessService, 004's PrometheusView and BasePrometheusService), and the sample user.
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
CREATE FUNCTION admin.roles_get("text" text, "boolean" boolean)
RETURNS TABLE (role_name text, super_user boolean, create_database boolean, create_role boolean,
  replication boolean, participation text[], accordances text[], role_description text)
LANGUAGE sql STABLE AS $$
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
-- them enables it. A superuser has no such limits.
CREATE FUNCTION admin.views_view_controls_allowed_access(_value text, p_user_name text)
RETURNS TABLE (name text, enable boolean) LANGUAGE sql STABLE AS $$
  SELECT c.control_name, bool_or(c.enable)
  FROM admin.view_controls_access c JOIN pg_roles g ON g.rolname = c.role_name JOIN pg_roles r ON r.rolname = $2
  WHERE c.view_name = $1 AND NOT r.rolsuper AND pg_has_role(r.oid, g.oid, 'MEMBER')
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

-- The events that the screens record (005's SettingService.LogEvents): what was done, by whom and when, on which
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
