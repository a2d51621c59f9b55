#!/usr/bin/env bash
# Stand-in for the call centre's MySQL server (005's MySqlService): starts MariaDB on this machine
# (127.0.0.1:${CALLCENTRE_PORT:-3325}, data in ${CALLCENTRE_DATA_DIR:-/tmp/prometheus-mariadb}) unless it runs, and
# (re)loads schema.sql. The settings CallCentreMySqlServer and CallCentreMySqlPort of App.config point the service at it.
# MySql.Data 6.9 reads every collation's id at connecting, which MariaDB gives only in the old mode NO_NULL_COLLATION_IDS.
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
port=${CALLCENTRE_PORT:-3325}
data=${CALLCENTRE_DATA_DIR:-/tmp/prometheus-mariadb}
sock="$data/mysqld.sock"
[ -x /usr/sbin/mariadbd ] || { echo "MariaDB is not installed (apt-get install mariadb-server): call centre not started"; exit 0; }
user=$(id -un); [ "$(id -u)" = 0 ] && user=mysql
if ! mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1; then
  if [ ! -d "$data/mysql" ]; then
    mkdir -p "$data"; [ "$(id -u)" = 0 ] && chown mysql "$data"
    mariadb-install-db --user="$user" --datadir="$data" --auth-root-authentication-method=socket >/dev/null
  fi
  nohup /usr/sbin/mariadbd --user="$user" --datadir="$data" --socket="$sock" --port="$port" --bind-address=127.0.0.1 \
    --pid-file="$data/mysqld.pid" --log-error="$data/error.log" --old-mode=NO_NULL_COLLATION_IDS >/dev/null 2>&1 &
  for _ in $(seq 50); do mariadb-admin --socket="$sock" -u root ping >/dev/null 2>&1 && break; sleep 0.2; done
fi
mariadb --socket="$sock" -u root < "$here/schema.sql"
echo "call centre database prpokfiz ready on 127.0.0.1:$port"
