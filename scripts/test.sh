#!/usr/bin/env bash
# Builds everything and runs all tests: starts the project's MariaDB with a fresh database and
# the site (scripts/start.sh), runs each tests/*/ project under Mono with the xunit console runner, then stops what it started.
# Prints "N passed, N failed" at the end; exits non-zero when a test fails.
set -e
ROOT="$(cd "$(dirname "$0")/.." && pwd)"
cd "$ROOT"
export MONO_IOMAP=all
dotnet build GALVATRA.sln -nologo -v q -clp:ErrorsOnly
scripts/db.sh reset
trap 'scripts/start.sh stop' EXIT
NO_BUILD=1 scripts/start.sh
RUNNER="$(ls -d ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net452)/xunit.console.exe"
passed=0; failed=0; status=0
for dll in tests/*/bin/*.Tests.dll; do
  out="$(mktemp)"
  mono "$RUNNER" "$dll" -noshadow -parallel none | tee "$out" || status=1
  total=$(grep -oE 'Total: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0)
  fail=$(grep -oE 'Failed: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0)
  errs=$(grep -oE 'Errors: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0)
  skip=$(grep -oE 'Skipped: [0-9]+' "$out" | tail -1 | grep -oE '[0-9]+' || echo 0)
  [ "$total" -gt 0 ] || status=1
  passed=$((passed + total - fail - skip)); failed=$((failed + fail + errs))
  rm -f "$out"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && exit $status || exit 1
