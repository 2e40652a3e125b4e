#!/usr/bin/env bash
# Builds the solution and runs its tests, starting PostgreSQL and the SQL Server stand-in first
# when they are not running.
set -e
cd "$(dirname "$0")"
dotnet build BackEnd.sln
bash stubs/SqlServer/start.sh
MONO_IOMAP=all dotnet test BackEnd.sln --no-build
