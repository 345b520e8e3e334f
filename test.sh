#!/usr/bin/env bash
# Builds the library and its tests, then runs the tests in the 32-bit Mono (mono32.sh).
set -e
cd "$(dirname "$0")"
dotnet build tests -c Release
packages=$(dotnet nuget locals global-packages --list | sed 's/^global-packages: //')
./mono32.sh "$packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.x86.exe" tests/bin/Release/net48/LanleTix.Tests.dll
