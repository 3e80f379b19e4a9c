#!/usr/bin/env bash
# Builds the solution and runs the tests with xunit's console runner under Mono, on a virtual
# display (Xvfb) for Windows Forms; ends with the line "N passed, N failed".
set -uo pipefail
cd "$(dirname "$0")"
dotnet build OutlookTemplates.slnx -nologo -v q || exit 1
packages=$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')
runner="$packages/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe"
results=$(mktemp -d)
# The add-in's user settings are written under HOME: keep them away from the user's own.
HOME="$results" MONO_IOMAP=all xvfb-run -a -s "-screen 0 1024x768x24" \
  mono "$runner" tests/OutlookTemplates.Tests/bin/Debug/net48/OutlookTemplates.Tests.dll -xml "$results/results.xml" "$@"
status=$?
if [ -f "$results/results.xml" ]; then
  passed=$(grep -o 'passed="[0-9]*"' "$results/results.xml" | head -1 | tr -dc 0-9)
  failed=$(grep -o 'failed="[0-9]*"' "$results/results.xml" | head -1 | tr -dc 0-9)
  echo "${passed:-0} passed, ${failed:-0} failed"
fi
exit $status
