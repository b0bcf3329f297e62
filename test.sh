#!/bin/bash
# Restores, builds and runs every test with the xunit console runner under Mono and Xvfb.
# The last line is "N passed, N failed"; the exit code is non-zero on a failure.
cd "$(dirname "$0")"
dotnet build -nologo -v q tests/BatchCapture.Tests/BatchCapture.Tests.csproj || { echo "0 passed, 1 failed"; exit 1; }
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
log=$(mktemp)
xvfb-run -a -s "-screen 0 1280x800x24" mono "$runner" tests/BatchCapture.Tests/bin/Debug/net48/BatchCapture.Tests.dll -noshadow -parallel none "$@" 2>&1 | tee "$log"
summary=$(grep -E "Total: [0-9]+, Errors: [0-9]+, Failed: [0-9]+, Skipped: [0-9]+" "$log" | tail -1)
rm -f "$log"
total=$(echo "$summary" | sed -E 's/.*Total: ([0-9]+).*/\1/')
errors=$(echo "$summary" | sed -E 's/.*Errors: ([0-9]+).*/\1/')
failed=$(echo "$summary" | sed -E 's/.*Failed: ([0-9]+).*/\1/')
skipped=$(echo "$summary" | sed -E 's/.*Skipped: ([0-9]+).*/\1/')
if [ -z "$summary" ]; then echo "0 passed, 1 failed"; exit 1; fi
failed=$((failed + errors))
echo "$((total - failed - skipped)) passed, $failed failed"
[ "$failed" -eq 0 ]
