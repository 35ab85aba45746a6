#!/usr/bin/env bash
# Builds and starts ManagementSystem under Mono, after the SQL Server stand-in (stubs/SqlServer)
# on 127.0.0.1:14330 with its databases in data/, unless that is already running.
set -e
cd "$(dirname "$0")"
dotnet build src -c Release -o build/app -v q -nologo
if ! (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null; then
  dotnet build stubs/SqlServer -c Release -o build/sqlserver -v q -nologo
  nohup dotnet build/sqlserver/SqlServer.dll 14330 data db > build/sqlserver.log 2>&1 &
  for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/14330) 2>/dev/null && break; sleep 0.2; done
fi
cd build/app
exec mono ManagementSystem.exe
