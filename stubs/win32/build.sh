#!/usr/bin/env bash
# Builds the Windows stand-in (libwin32stub.so) and mono.config.out, a copy of Mono's config with
# the stand-in's dllmap lines, for MONO_CONFIG.
set -e
cd "$(dirname "$0")"
gcc -shared -fPIC -O2 -o libwin32stub.so win32.c
lib="$PWD/libwin32stub.so"
{ sed '$d' /etc/mono/config; sed "s#@LIB@#$lib#" mono.config; tail -n 1 /etc/mono/config; } > mono.config.out
