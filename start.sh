#!/bin/bash
# Builds and starts the program the way its users run it: Russian culture, under Mono; under
# xvfb-run when there is no display. The stand-in for the accounting server "ХД" (stubs/HD) runs
# on 127.0.0.1,14330, where the seeded connection settings point, for as long as the program runs.
set -e
cd "$(dirname "$0")"
dotnet build Ixlatro.Calculation.Win/Ixlatro.Calculation.Win.csproj -nologo -v q
dotnet build stubs/HD/HD.Stub.csproj -nologo -v q
export LANG=ru_RU.UTF-8 LC_ALL=ru_RU.UTF-8 MONO_IOMAP=all
mono stubs/HD/bin/Debug/net48/HD.Stub.exe 14330 &
HD=$!
trap 'kill $HD 2>/dev/null' EXIT
trap exit INT TERM
EXE=Ixlatro.Calculation.Win/bin/Debug/net48/Ixlatro.Calculation.Win.exe
if [ -n "$DISPLAY" ]; then mono "$EXE"; else xvfb-run -a mono "$EXE"; fi
