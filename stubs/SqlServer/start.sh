#!/usr/bin/env bash
# Starts PostgreSQL and the SQL Server stand-in when they are not running. The database BackEnd
# (role backend) is made from BackEnd.sql when it is missing, or anew with --fresh.
set -e
cd "$(dirname "$0")"
pg_ctlcluster 15 main status >/dev/null 2>&1 || pg_ctlcluster 15 main start
pg() { su postgres -c "psql -v ON_ERROR_STOP=1 -qtA $*"; }
[ "$(pg "-c \"SELECT 1 FROM pg_roles WHERE rolname = 'backend'\"")" = 1 ] ||
    pg "-c \"CREATE ROLE backend LOGIN CREATEDB PASSWORD 'backend'\""
if [ "$1" = --fresh ] || [ "$(pg "-c \"SELECT 1 FROM pg_database WHERE datname = 'backend'\"")" != 1 ]; then
    pg "-c 'DROP DATABASE IF EXISTS backend WITH (FORCE)'" && pg "-c 'CREATE DATABASE backend OWNER backend'"
    PGPASSWORD=backend psql -h localhost -U backend -d backend -v ON_ERROR_STOP=1 -q -f BackEnd.sql
fi
if ! (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; then
    [ -f bin/Debug/net48/SqlServer.exe ] || dotnet build SqlServer.csproj
    nohup mono bin/Debug/net48/SqlServer.exe >> /tmp/sqlserver-standin.log 2>&1 &
    for i in $(seq 50); do (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done
fi
