#!/usr/bin/env bash
# Starts PostgreSQL (role and database p543 made once, db/P543.sql loaded), the SQL Server stand-in on the port that
# src/App.config names. Then "./run.sh test" builds and runs the tests and "./run.sh" builds and starts the program,
# each in a new Xvfb (the first free display from :99) where the tests run or no DISPLAY is set.
set -e
cd "$(dirname "$0")"
# A cluster left down by a killed server keeps its socket lock, which stops the start when its PID is reused.
pg_lsclusters -h | grep -q "^15 main .* online" || { rm -f /var/run/postgresql/.s.PGSQL.5432.lock; pg_ctlcluster 15 main start; }
if [ -z "$(su postgres -c "psql -tAc \"SELECT 1 FROM pg_roles WHERE rolname = 'p543'\"")" ]; then
  su postgres -c "psql -q -c \"CREATE ROLE p543 LOGIN PASSWORD 'p543'\" -c 'CREATE DATABASE p543 OWNER p543'"
fi
PGPASSWORD=p543 PGOPTIONS='-c client_min_messages=warning' psql -h 127.0.0.1 -U p543 -d p543 -q -v ON_ERROR_STOP=1 -f db/P543.sql
port=$(grep -o '127.0.0.1,[0-9]*' src/App.config | cut -d, -f2)
if ! (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null; then
  dotnet build stubs/SqlServer -o stubs/SqlServer/bin/run -v q -nologo
  nohup dotnet stubs/SqlServer/bin/run/SqlServer.dll $port "Host=127.0.0.1;Username=p543;Password=p543;Database=p543" >/tmp/sqlserver.log 2>&1 &
  for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/$port) 2>/dev/null && break; sleep 0.2; done
fi
x=(); [ "$1" = test ] || [ -z "$DISPLAY" ] && x=(xvfb-run -a -n 99 -s "-screen 0 1024x768x24")
if [ "$1" = test ]; then
  dotnet build tests -v q -nologo
  "${x[@]}" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe tests/bin/Debug/net48/Tests.dll
else
  dotnet build src -v q -nologo
  "${x[@]}" mono src/bin/Debug/net48/BradeVex.exe
fi
