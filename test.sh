#!/usr/bin/env bash
# Builds the program, the stand-ins and the tests, then runs every test under Xvfb with Mono.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/Tests.csproj
xvfb-run -a mono "${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe" tests/bin/Debug/net48/Tests.dll
