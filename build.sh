#!/usr/bin/env bash
# Builds the Windows stand-in, the program and the sync stand-in.
set -e
cd "$(dirname "$0")"
stubs/win32/build.sh
dotnet build src/MiniAlert.csproj -nologo -v q
dotnet build stubs/SyncServer/SyncServer.csproj -nologo -v q
