#!/usr/bin/env bash
# The project's own MariaDB on 127.0.0.1 (port DB_PORT, default 3307), data under .data/mysql.
#   scripts/db.sh start   start it; on first use create the database and load db/schema.sql and db/data.sql
#   scripts/db.sh reset   start it and load a fresh database from db/schema.sql and db/data.sql
#   scripts/db.sh stop    stop it
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
DATA="$ROOT/.data/mysql"
PORT="${DB_PORT:-3307}"
SOCK="$ROOT/.data/mysql.sock"
DB=galvatra
client() { mariadb --protocol=socket --socket="$SOCK" -uroot "$@"; }

load() {
  client -e "DROP DATABASE IF EXISTS $DB; CREATE DATABASE $DB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
    CREATE USER IF NOT EXISTS 'galvatra'@'127.0.0.1' IDENTIFIED BY 'galvatra';
    CREATE USER IF NOT EXISTS 'galvatra'@'localhost' IDENTIFIED BY 'galvatra';
    GRANT ALL ON *.* TO 'galvatra'@'127.0.0.1'; GRANT ALL ON *.* TO 'galvatra'@'localhost';"
  client --default-character-set=utf8mb4 "$DB" < "$ROOT/db/schema.sql"
  client --default-character-set=utf8mb4 "$DB" < "$ROOT/db/data.sql"
}

start() {
  mkdir -p "$ROOT/.data"
  if [ ! -d "$DATA/mysql" ]; then
    mariadb-install-db --no-defaults --user=root --datadir="$DATA" --auth-root-authentication-method=socket >/dev/null
  fi
  if ! client -e "SELECT 1" >/dev/null 2>&1; then
    mariadbd --no-defaults --user=root --datadir="$DATA" --port="$PORT" --bind-address=127.0.0.1 \
      --socket="$SOCK" --pid-file="$ROOT/.data/mysql.pid" --character-set-server=utf8mb4 \
      --collation-server=utf8mb4_general_ci --lower-case-table-names=1 --sql-mode= \
      --log-error="$ROOT/.data/mysql.err" >/dev/null 2>&1 &
    for i in $(seq 1 60); do client -e "SELECT 1" >/dev/null 2>&1 && break; sleep 0.5; done
  fi
  client -e "SELECT 1" >/dev/null
  if ! client -e "USE $DB" >/dev/null 2>&1; then load; fi
}

case "$1" in
  start) start ;;
  reset) start; load ;;
  stop) client -e "SHUTDOWN" >/dev/null 2>&1 || true ;;
  *) echo "usage: $0 start|reset|stop" >&2; exit 2 ;;
esac
