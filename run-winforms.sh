#!/usr/bin/env bash
# Starts the Windows Forms print manager under Mono (Xvfb when there is no display) with the device
# stand-in stubs/PrintSystem, which writes its call log and page images into $PRINTSYSTEM_OUT
# (default: printsystem-out next to the exe). Build first: dotnet build PrintManager.sln
set -euo pipefail
cd "$(dirname "$0")"
exe=src/PrintManagerWinForms/bin/Debug/net48/PrintManagerWinForms.exe
export PRINTSYSTEM_OUT="${PRINTSYSTEM_OUT:-$PWD/$(dirname "$exe")/printsystem-out}"
export MONO_IOMAP=all
mkdir -p "$PRINTSYSTEM_OUT"
if [ -n "${DISPLAY:-}" ]; then exec mono "$exe" "$@"; else exec xvfb-run -a -s "-screen 0 1280x800x24" mono "$exe" "$@"; fi
