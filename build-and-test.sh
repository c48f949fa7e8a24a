#!/usr/bin/env bash
# Builds every part of the suite and runs all tests under Mono, with a display for WinForms.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ShopMgr.sln || exit 1
# The test projects share the settings file and the log folder: one at a time.
xvfb-run -a dotnet test ShopMgr.sln --no-build -m:1 2>&1 | tee /tmp/shopmgr-test.log
status=${PIPESTATUS[0]}
# One closing line for the whole run, summed over the test assemblies.
grep -E "^(Passed|Failed)!" /tmp/shopmgr-test.log | sed -E 's/.*Failed: *([0-9]+), Passed: *([0-9]+).*/\1 \2/' \
  | awk '{f+=$1; p+=$2} END {printf "%d passed, %d failed\n", p, f}'
exit $status
