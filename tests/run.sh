#!/usr/bin/env bash
# Builds the stand-ins, the program and the tests, runs all tests under Mono and prints "N passed, N failed".
cd "$(dirname "$0")/.." || exit 1
. stubs/setup.sh || exit 1
rm -rf tests/TestResults
dotnet test tests/DpmTool.Tests --logger "trx;LogFileName=result.trx" --results-directory tests/TestResults
rc=$?
trx=tests/TestResults/result.trx
[ -f "$trx" ] || { echo "0 passed, 1 failed"; exit 1; }
passed=$(grep -o '<Counters [^>]*' "$trx" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]*')
# tests that did not run (the test host aborted) count as failed: the .trx holds only those that ran
total=$(dotnet test tests/DpmTool.Tests --no-build --list-tests | grep -c '^    ')
failed=$(( total - ${passed:-0} ))
echo "${passed:-0} passed, $failed failed"
[ "$failed" = 0 ] && [ "${passed:-0}" -gt 0 ] || rc=1
exit $rc
