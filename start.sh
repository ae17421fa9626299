#!/bin/bash
# Builds and starts the program the way its users run it: Russian culture, under Mono; under
# xvfb-run when there is no display.
set -e
cd "$(dirname "$0")"
dotnet build Ixlatro.Calculation.Win/Ixlatro.Calculation.Win.csproj -nologo -v q
export LANG=ru_RU.UTF-8 LC_ALL=ru_RU.UTF-8 MONO_IOMAP=all
EXE=Ixlatro.Calculation.Win/bin/Debug/net48/Ixlatro.Calculation.Win.exe
if [ -n "$DISPLAY" ]; then exec mono "$EXE"; else exec xvfb-run -a mono "$EXE"; fi
