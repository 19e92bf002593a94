#!/bin/bash
# Stand-in for SQL Server: starts PostgreSQL in its own data folder (reachable only through a unix
# socket in that folder) and the TDS stand-in in front of it, unless they already run. The first start creates the database, loads setup.sql and then
# every *.sql of 046_ZenraVoDatabase/sql in name order.
# Settings (environment): ZENRAVO_PGDIR (/tmp/zenravo-pg), ZENRAVO_PGPORT (5432), ZENRAVO_SQLPORT (1433),
# ZENRAVO_DB (zenravo), ZENRAVO_SCHEMA (046_ZenraVoDatabase/sql), ZENRAVO_RESET=1 drops and reloads the database.
set -e
HERE=$(cd "$(dirname "$0")" && pwd)
ROOT=$(cd "$HERE/../.." && pwd)
PGDIR=${ZENRAVO_PGDIR:-/tmp/zenravo-pg}
PGPORT=${ZENRAVO_PGPORT:-5432}
SQLPORT=${ZENRAVO_SQLPORT:-1433}
DB=${ZENRAVO_DB:-zenravo}
SCHEMA=${ZENRAVO_SCHEMA:-$ROOT/046_ZenraVoDatabase/sql}
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)

as_pg() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
port_open() { (exec 3<>"/dev/tcp/127.0.0.1/$1") 2>/dev/null; }
psql_db() { as_pg "$PGBIN/psql" -h "$PGDIR" -p "$PGPORT" -U postgres -v ON_ERROR_STOP=1 -q -d "$@"; }
stop_hint() {
  echo "stop: kill \$(cat $PGDIR/sqlserver.pid); runuser -u postgres -- $PGBIN/pg_ctl -D $PGDIR/data stop" \
       "(as a non-root user: $PGBIN/pg_ctl -D $PGDIR/data stop)"
}

if port_open "$SQLPORT" && [ -z "$ZENRAVO_RESET" ]; then
  echo "SQL Server stand-in already answers on 127.0.0.1:$SQLPORT"; stop_hint; exit 0
fi

mkdir -p "$PGDIR"
[ "$(id -u)" = 0 ] && chown postgres "$PGDIR"
if [ ! -f "$PGDIR/data/PG_VERSION" ]; then
  # ICU German collation: ORDER BY sorts umlauts as SQL Server's Latin1_General does
  as_pg "$PGBIN/initdb" -D "$PGDIR/data" -U postgres -A trust -E UTF8 --locale=C.UTF-8 \
    --locale-provider=icu --icu-locale=de-DE >/dev/null
fi
if ! as_pg "$PGBIN/pg_ctl" -D "$PGDIR/data" status >/dev/null 2>&1; then
  as_pg "$PGBIN/pg_ctl" -D "$PGDIR/data" -l "$PGDIR/postgres.log" -w \
    -o "-p $PGPORT -k $PGDIR -c listen_addresses=''" start >/dev/null
fi

if [ -n "$ZENRAVO_RESET" ]; then
  # the stand-in keeps type information of the old database: it starts anew below
  [ -f "$PGDIR/sqlserver.pid" ] && kill "$(cat "$PGDIR/sqlserver.pid")" 2>/dev/null || true
  for i in $(seq 1 20); do port_open "$SQLPORT" || break; sleep 0.5; done
  psql_db postgres -c "drop database if exists \"$DB\" with (force)"
fi
if ! psql_db postgres -tAc "select 1 from pg_database where datname = '$DB'" | grep -q 1; then
  psql_db postgres -c "create database \"$DB\""
  psql_db "$DB" < "$HERE/setup.sql"
  if [ -d "$SCHEMA" ]; then
    for f in $(ls "$SCHEMA"/*.sql 2>/dev/null | sort); do
      echo "loading $f"
      PGOPTIONS="-c search_path=dbo,public -c client_min_messages=warning" psql_db "$DB" < "$f"
    done
  fi
fi

if ! port_open "$SQLPORT"; then
  dotnet build "$HERE/SqlServer.csproj" -c Release -o "$HERE/bin/Release" -nologo -v:q -clp:ErrorsOnly
  nohup dotnet "$HERE/bin/Release/SqlServer.dll" --port "$SQLPORT" --names "$SCHEMA" \
    --pg "Host=$PGDIR;Port=$PGPORT;Username=postgres;Database=$DB" >"$PGDIR/sqlserver.log" 2>&1 &
  echo $! >"$PGDIR/sqlserver.pid"
  for i in $(seq 1 60); do port_open "$SQLPORT" && break; sleep 0.5; done
  port_open "$SQLPORT" || { echo "stand-in did not start, see $PGDIR/sqlserver.log"; exit 1; }
fi
echo "SQL Server stand-in on 127.0.0.1:$SQLPORT (log $PGDIR/sqlserver.log)"
echo "PostgreSQL: psql -h $PGDIR -p $PGPORT -U postgres $DB (unix socket only)"
echo "connection string: Data Source=127.0.0.1,$SQLPORT;Initial Catalog=ZenraVo;User ID=zenravo;Password=zenravo"
stop_hint
