#!/usr/bin/env bash
# Builds the solution and runs its tests, starting PostgreSQL and the SQL Server stand-in first
# when they are not running.
set -e
cd "$(dirname "$0")"
dotnet build BackEnd.sln
bash stubs/SqlServer/start.sh
# BindingTest, ListBindingTest and WinFormSalesOrderTest show a window and wait for it to close: see README.
MONO_IOMAP=all dotnet test BackEnd.sln --no-build \
    --filter "Name!=BindingTest&Name!=ListBindingTest&Name!=WinFormSalesOrderTest"
