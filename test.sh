#!/usr/bin/env bash
# Builds the solution and runs its tests, starting PostgreSQL and the SQL Server stand-in first
# when they are not running.
set -e
cd "$(dirname "$0")"
dotnet build BackEnd.sln
bash stubs/SqlServer/start.sh
# WinFormSalesOrderChecksItsFlags shows the order form, so the tests run under a display.
if [ -z "$DISPLAY" ]; then
    Xvfb :98 >/dev/null 2>&1 &
    trap "kill $!" EXIT
    export DISPLAY=:98
    sleep 1
fi
# BindingTest, ListBindingTest and WinFormSalesOrderTest show a window and wait for it to close: see README.
MONO_IOMAP=all dotnet test BackEnd.sln --no-build \
    --filter "Name!=BindingTest&Name!=ListBindingTest&Name!=WinFormSalesOrderTest"
