#!/usr/bin/env bash
# Installs what this machine lacks (Mono, its FastCGI server, nginx, PostgreSQL), builds BRARENEX.sln
# and runs the xunit tests under Mono against the local PostgreSQL.
set -euo pipefail
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
mkdir -p .run
if ! command -v mono >/dev/null || ! command -v fastcgi-mono-server4 >/dev/null || ! command -v nginx >/dev/null ||
   ! command -v pg_ctlcluster >/dev/null; then
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq mono-complete mono-fastcgi-server4 nginx-light postgresql >/dev/null
fi
dotnet build BRARENEX.sln 2>&1 | tail -n 3
BRARENEX_TEST_DB_FRESH=1 bash tools/db.sh
export MONO_IOMAP=all
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^[^/]*//')/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
set +e
mono "$RUNNER" tests/BRARENEX.Tests/bin/Debug/net48/BRARENEX.Tests.dll -parallel none -xml .run/tests.xml | tee .run/tests.log
rc=${PIPESTATUS[0]}
set -e
line=$(grep -oE "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" .run/tests.log | tail -1 || true)
[ -n "$line" ] || line="Total: 0, Errors: 0, Failed: 0, Skipped: 0"
total=$(echo "$line" | sed -E 's/Total: ([0-9]+).*/\1/'); errors=$(echo "$line" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$line" | sed -E 's/.*Failed: ([0-9]+).*/\1/'); skipped=$(echo "$line" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
echo "tests: $((total - failed - skipped)) passed, $((failed + errors)) failed, $skipped skipped"
exit $rc
