#!/usr/bin/env bash
# Builds every project of the solution (and the native stand-ins in stubs/), then runs every test assembly
# under Mono with the xunit console runner; prints "N passed, N failed" and fails when a build or a test fails.
set -uo pipefail
cd "$(dirname "$0")"
dotnet build PrintManager.sln -nologo -v:q || { echo "0 passed, 1 failed"; exit 1; }
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
export MONO_IOMAP=all
passed=0; failed=0; rc=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  xml=$(mktemp)
  (cd "$(dirname "$dll")" && xvfb-run -a mono "$runner" "$(basename "$dll")" -noshadow -xml "$xml") || rc=1
  t=$(grep -o 'total="[0-9]*"' "$xml" | head -1 | tr -dc 0-9); f=$(grep -o 'failed="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
  e=$(grep -o 'errors="[0-9]*"' "$xml" | head -1 | tr -dc 0-9); s=$(grep -o 'skipped="[0-9]*"' "$xml" | head -1 | tr -dc 0-9)
  [ -n "$t" ] || { t=0; f=1; rc=1; }
  passed=$((passed + t - ${f:-0} - ${s:-0})); failed=$((failed + ${f:-0} + ${e:-0}))
  rm -f "$xml"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$rc" -eq 0 ]
