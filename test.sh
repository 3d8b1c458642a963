#!/bin/bash
# Builds the program and its tests, then runs every test under Mono in a virtual X display,
# against the unit's stand-in over a pty link. Prints "N passed, N failed" last.
set -e
cd "$(dirname "$0")"
dotnet build tests/AnalogScope.Tests -v q -nologo
gcc -shared -fPIC -o stubs/ptylink.so stubs/ptylink.c -ldl

WORK=$(mktemp -d)
trap 'rm -rf "$WORK"' EXIT
RUNNER="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
set +e
XDG_CONFIG_HOME="$WORK" XDG_DATA_HOME="$WORK" FTD2XX_PINS="$WORK/analogscope-jig.pins" \
LD_PRELOAD="$PWD/stubs/ptylink.so" \
    xvfb-run -a mono "$RUNNER" tests/AnalogScope.Tests/bin/Debug/net48/AnalogScope.Tests.dll -noshadow "$@" | tee "$WORK/out"
STATUS=${PIPESTATUS[0]}
set -e
SUMMARY=$(grep -o 'Total: [0-9]*, Errors: [0-9]*, Failed: [0-9]*, Skipped: [0-9]*' "$WORK/out" | tr -dc '0-9 ' | tr -s ' ')
read -r TOTAL ERRORS FAILED SKIPPED <<< "$SUMMARY"
echo "$((TOTAL - FAILED - SKIPPED)) passed, $((FAILED + ERRORS)) failed"
exit $STATUS
