#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono and Xvfb.
# Prints "N passed, N failed" last; exits non-zero on any failure or error.
set -uo pipefail
cd "$(dirname "$0")/.."
export MONO_IOMAP=all
dotnet build tests/防盗编程器.Tests/防盗编程器.Tests.csproj -nologo -v q || exit 1
out=tests/防盗编程器.Tests/bin/Debug/net48
# The runner sits beside the tests so that Application.StartupPath is the test folder.
cp -r ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/* "$out"/
log=$(mktemp)
(cd "$out" && xvfb-run -a mono xunit.console.exe 防盗编程器.Tests.dll -noshadow -appdomains denied "$@") 2>&1 | tee "$log"
summary=$(grep -E "Total: [0-9]+" "$log" | tail -n 1)
rm -f "$log"
total=$(sed -E 's/.*Total: ([0-9]+).*/\1/' <<<"$summary")
errors=$(sed -E 's/.*Errors: ([0-9]+).*/\1/' <<<"$summary")
failed=$(sed -E 's/.*Failed: ([0-9]+).*/\1/' <<<"$summary")
skipped=$(sed -E 's/.*Skipped: ([0-9]+).*/\1/' <<<"$summary")
if [ -z "$summary" ]; then
  echo "0 passed, 1 failed"
  exit 1
fi
echo "$((total - failed - skipped)) passed, $((failed + errors)) failed"
[ "$failed" = 0 ] && [ "$errors" = 0 ] && [ "$total" -gt 0 ]
