#!/usr/bin/env bash
# Builds every part of the suite and runs all tests under Mono, with a display for WinForms.
# The SQL Server stand-in (stubs/SqlServer) is started on 127.0.0.1:1433 for the database tests.
set -uo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
dotnet build ShopMgr.sln || exit 1

run=$(mktemp -d)
export SQLSTANDIN_SA_PASSWORD='ShopMgr#Sa1'
export LIFEMGR_DATA_SOURCE=127.0.0.1
# Windows sign-in: Mono's client takes its NTLM credentials from this file (gss-ntlmssp).
echo "WORKGROUP:tester:secret" > "$run/ntlm_users"
export NTLM_USER_FILE="$run/ntlm_users"
dotnet stubs/SqlServer/bin/Debug/SqlServerStandIn.dll --port 1433 --data "$run/sqldata" > "$run/sqlserver.log" 2>&1 &
sqlserver=$!
trap 'kill $sqlserver 2>/dev/null; rm -rf "$run"' EXIT
for i in $(seq 100); do (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && break; sleep 0.2; done

# The test projects share the settings file, the log folder and the database: one at a time.
xvfb-run -a dotnet test ShopMgr.sln --no-build -m:1 --blame-hang-timeout 10m 2>&1 | tee /tmp/shopmgr-test.log
status=${PIPESTATUS[0]}
# One closing line for the whole run, summed over the test assemblies.
grep -E "^(Passed|Failed)!" /tmp/shopmgr-test.log | sed -E 's/.*Failed: *([0-9]+), Passed: *([0-9]+).*/\1 \2/' \
  | awk '{f+=$1; p+=$2} END {printf "%d passed, %d failed\n", p, f}'
exit $status
