#!/usr/bin/env bash
# Starts MiniAlert under Mono with the Windows stand-in and the sync stand-in on this machine.
set -e
cd "$(dirname "$0")"
./build.sh
export MONO_CONFIG="$PWD/stubs/win32/mono.config.out"
export MINIALERT_API_URL="http://127.0.0.1:${SYNC_PORT:-5080}/"
dotnet stubs/SyncServer/bin/Debug/net10.0/SyncServer.dll --urls "$MINIALERT_API_URL" > /tmp/minialert-sync.log 2>&1 &
trap 'kill $!' EXIT
run=(mono src/bin/Debug/net48/MiniAlert.exe)
if [ -z "${DISPLAY:-}" ]; then run=(xvfb-run -a "${run[@]}"); fi
"${run[@]}"
