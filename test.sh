#!/bin/bash
# Builds everything and runs the tests under Mono, in the Russian culture the program's users run.
set -e
cd "$(dirname "$0")"
dotnet build Ixlatro.Calculation.slnx -nologo -v q
export LANG=ru_RU.UTF-8 LC_ALL=ru_RU.UTF-8 MONO_IOMAP=all
RUNNER="${NUGET_PACKAGES:-$HOME/.nuget/packages}/xunit.runner.console/2.9.3/tools/net481/xunit.console.exe"
xvfb-run -a mono "$RUNNER" tests/Ixlatro.Calculation.Tests/bin/Debug/net48/Ixlatro.Calculation.Tests.dll "$@"
