#!/usr/bin/env bash
# Builds the whole solution and runs every test assembly under Mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build WorkWithXRIO.sln -nologo -v q
runner="$(dotnet nuget locals global-packages -l | sed 's/^global-packages: //')/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe"
export LANG=ru_RU.UTF-8 MONO_IOMAP=all MONO_PATH="$PWD/stubs/Wpf/bin"
xvfb-run -a mono "$runner" tests/*/bin/Debug/net48/*.Tests.dll
