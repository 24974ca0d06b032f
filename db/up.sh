#!/usr/bin/env bash
# Starts PostgreSQL, makes the role and database p543 once, loads db/P543.sql and starts the SQL Server stand-in
# on the port that src/App.config's connection string names. The README's test and start commands share it.
set -e
cd "$(dirname "$0")/.."
pg_ctlcluster 15 main start 2>/dev/null || true
if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'p543'\"")" ]; then
  su postgres -c "psql -q -c \"CREATE ROLE p543 LOGIN PASSWORD 'p543'\" -c 'CREATE DATABASE p543 OWNER p543'"
fi
PGPASSWORD=p543 psql -h 127.0.0.1 -U p543 -d p543 -q -v ON_ERROR_STOP=1 -f db/P543.sql
port=$(grep -o 'Data Source=127.0.0.1,[0-9]*' src/App.config | cut -d, -f2)
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  dotnet build stubs/SqlServer -o stubs/SqlServer/bin/run -v q -nologo
  nohup dotnet stubs/SqlServer/bin/run/SqlServer.dll "$port" "Host=127.0.0.1;Username=p543;Password=p543;Database=p543" >/tmp/sqlserver-standin.log 2>&1 &
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
fi
