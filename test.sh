#!/bin/bash
# Builds the program and its tests, starts the program (start.sh) and runs the tests under Mono.
set -e
ROOT=$(cd "$(dirname "$0")" && pwd)
"$ROOT/start.sh"
(cd "$ROOT/tests/Gambling.Tests" && dotnet build -nologo -v q)
MONO_ASPNET_INHIBIT_SETTINGSMAP=1 MONO_GAC_PREFIX="$ROOT/src/bin/efgac" mono ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe \
    "$ROOT/tests/Gambling.Tests/bin/Gambling.Tests.dll" -noappdomain -xml "${TEST_RESULTS:-/tmp/gambling-tests.xml}" "$@"
