#!/usr/bin/env bash
# Builds the program and its tests, then runs every test under Mono in a virtual X display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build tests/talteTro.Tests.csproj -c Release -nologo -v q
runner="$HOME/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
xvfb-run -a mono "$runner" tests/bin/Release/net48/talteTro.Tests.dll -noshadow "$@"
