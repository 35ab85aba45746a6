#!/usr/bin/env bash
# Builds the program and its tests, then runs the tests under Mono against a fresh SQL Server
# stand-in (stubs/SqlServer) on 127.0.0.1:14331, in Xvfb when no display is set.
set -e
cd "$(dirname "$0")"
dotnet build stubs/SqlServer -c Release -o build/sqlserver -v q -nologo
data=$(mktemp -d)
pids=""
trap 'kill $pids 2>/dev/null; rm -rf "$data"' EXIT
dotnet build/sqlserver/SqlServer.dll 14331 "$data" db > "$data/sqlserver.log" 2>&1 &
pids="$!"
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :97 -screen 0 1400x900x24 > /dev/null 2>&1 &
  pids="$pids $!"
  export DISPLAY=:97
  for i in $(seq 100); do [ -S /tmp/.X11-unix/X97 ] && break; sleep 0.1; done
fi
for i in $(seq 100); do (exec 3<>/dev/tcp/127.0.0.1/14331) 2>/dev/null && break; sleep 0.2; done
timeout 1800 dotnet test tests/ManagementSystem.Tests -nologo "$@"
