#!/usr/bin/env bash
# Builds and starts FreePlay as start.sh does, runs the HTTP tests in tests/ against it, and stops what it started.
set -uo pipefail
cd "$(dirname "$0")"
mkdir -p run
./start.sh >run/start.log 2>&1 &
site=$!
trap 'kill $site 2>/dev/null; wait $site 2>/dev/null' EXIT
for i in $(seq 1 600); do
    curl -s -o /dev/null -m 60 http://127.0.0.1:8080/Default.aspx && break
    kill -0 $site 2>/dev/null || { cat run/start.log; exit 1; }
    sleep 1
done
dotnet test tests/FreePlay.Tests.csproj -nologo "$@" | tee run/test.log
status=${PIPESTATUS[0]}
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+), Skipped: +([0-9]+).*/\2 passed, \1 failed, \3 skipped/p' run/test.log
exit $status
