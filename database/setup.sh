#!/usr/bin/env bash
# Starts a PostgreSQL server on this machine (localhost:${PGPORT:-5432}) and (re)creates the program's database
# from the .sql files of this folder, in the order of their names. Used by .ci/run and by the README's start command.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
bin=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
data=${PGDATA_DIR:-/tmp/prometheus-pgdata}
port=${PGPORT:-5432}
db=${PGDATABASE_NAME:-prometheus}
login=$(echo "${USER:-$(id -un)}" | tr '[:upper:]' '[:lower:]') # the program connects as the machine user (Mono's Environment.UserName)
as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if ! "$bin/pg_isready" -q -h localhost -p "$port"; then
  if [ ! -s "$data/PG_VERSION" ]; then
    mkdir -p "$data"; [ "$(id -u)" = 0 ] && chown postgres "$data"
    as_pg "$bin/initdb" -D "$data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 >/dev/null
  fi
  as_pg "$bin/pg_ctl" -D "$data" -l "$data/server.log" -w -o "-p $port -k /tmp -c listen_addresses=localhost" start >/dev/null
fi
# The payment gateway's stand-in (stubs/PaymentGateway), which the setting PaymentGatewayBaseUrl points at.
gateway_port=${PAYMENT_GATEWAY_PORT:-5480}
if ! (exec 3<>"/dev/tcp/127.0.0.1/$gateway_port") 2>/dev/null; then
  nohup python3 "$here/../stubs/PaymentGateway/gateway.py" --port "$gateway_port" >/dev/null 2>&1 &
fi
psql() { command psql -h localhost -p "$port" -U postgres -v ON_ERROR_STOP=1 -q "$@"; }
psql -d postgres -c "DROP DATABASE IF EXISTS $db WITH (FORCE)" -c "CREATE DATABASE $db"
for f in "$here"/*.sql; do
  [ -e "$f" ] || continue
  PGOPTIONS='-c check_function_bodies=off -c client_min_messages=warning' psql -d "$db" -v login="$login" -v gateway="http://localhost:$gateway_port" -f "$f" >/dev/null
done
echo "database $db ready on localhost:$port"
# The customers' portal (stubs/CustomerPortal), which App.config's CustomerPortalBaseUrl setting points at.
portal_port=${CUSTOMER_PORTAL_PORT:-5491}
if ! (exec 3<>"/dev/tcp/127.0.0.1/$portal_port") 2>/dev/null; then
  nohup python3 "$here/../stubs/CustomerPortal/portal.py" --port "$portal_port" --data "${TMPDIR:-/tmp}/prometheus-portal-$portal_port.sqlite" \
    --sample "$here/../stubs/CustomerPortal/sample.json" >/dev/null 2>&1 &
fi
