#!/usr/bin/env bash
# Installs what is missing, builds the program and starts it under Mono; without a display it runs under Xvfb.
set -euo pipefail
cd "$(dirname "$0")"
./needs.sh
dotnet build 001_VELVATEC/VELVATEC.csproj -nologo -v q
export MONO_IOMAP=all
cd 001_VELVATEC/bin/Debug/net48
if [ -n "${DISPLAY:-}" ]; then exec mono VELVATEC.exe; else exec xvfb-run -a mono VELVATEC.exe; fi
