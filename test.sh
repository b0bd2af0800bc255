#!/usr/bin/env bash
# Builds the stand-ins and the program, then runs the tests under Mono with the stand-ins in place.
set -e
cd "$(dirname "$0")"
./build.sh
export MONO_CONFIG="$PWD/stubs/win32/mono.config.out"
xvfb-run -a dotnet test tests/MiniAlert.Tests/MiniAlert.Tests.csproj -nologo --blame-hang-timeout 5m
