#!/usr/bin/env bash
# Builds the site, starts it on a fresh database (./start.sh), runs the tests, and stops what it started.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build tests -nologo -v q || exit 1   # builds FENNEZA.csproj too
./stop.sh
rm -f run/FENNEZA.db
./start.sh || { ./stop.sh; exit 1; }
dotnet test tests --no-build -nologo 2>&1 | tee run/test.log
rc=${PIPESTATUS[0]}
./stop.sh
# the plain closing line: N passed, N failed
sed -nE 's/.*Failed: +([0-9]+), Passed: +([0-9]+).*/\2 passed, \1 failed/p' run/test.log | tail -1
exit $rc
