#!/usr/bin/env bash
# Uruchamia lokalny serwer PostgreSQL na 127.0.0.1 (port z App.config);
# nową bazę tworzy i ładuje do niej schemat.sql i dane.sql.
set -e
cd "$(dirname "$0")"
PORT=$(grep -o 'Port=[0-9]*' ../App.config | cut -d= -f2)
DANE=${SOLSAVIA_PGDATA:-/var/tmp/solsavia-pg}
BIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -n 1)
jako() { if [ "$(id -u)" = 0 ]; then runuser -u postgres -- "$@"; else "$@"; fi; }
if [ ! -s "$DANE/PG_VERSION" ]; then
    mkdir -p "$DANE"
    if [ "$(id -u)" = 0 ]; then chown postgres "$DANE"; fi
    jako "$BIN/initdb" -D "$DANE" -U postgres -A trust -E UTF8 >/dev/null
fi
if ! jako "$BIN/pg_ctl" -D "$DANE" status >/dev/null; then
    jako "$BIN/pg_ctl" -D "$DANE" -o "-h 127.0.0.1 -p $PORT -k /tmp" -l "$DANE/serwer.log" -w start >/dev/null
fi
if ! psql -h 127.0.0.1 -p "$PORT" -U postgres -Atc "SELECT 1 FROM pg_database WHERE datname = 'solsavia'" | grep -q 1; then
    psql -h 127.0.0.1 -p "$PORT" -U postgres -qc "CREATE DATABASE solsavia"
    psql -h 127.0.0.1 -p "$PORT" -U postgres -d solsavia -q -v ON_ERROR_STOP=1 -f schemat.sql -f dane.sql
fi
echo "PostgreSQL: 127.0.0.1:$PORT, baza solsavia"
