#!/usr/bin/env bash
# Starts EasyTaskControl: builds it when needed, starts Xvfb when no DISPLAY is set, the local
# services (stubs/) and runs the exe under Mono from its output folder.
set -euo pipefail
cd "$(dirname "$0")"
EXE=EasyTaskControl/bin/Debug/EasyTaskControl.exe
if [ ! -f "$EXE" ] || [ -n "$(find 0*/src 0*/*.csproj stubs -newer "$EXE" \( -name '*.cs' -o -name '*.resx' -o -name '*.csproj' \) 2>/dev/null | head -1)" ]; then
  dotnet build EasyTaskControl/EasyTaskControl.csproj -nologo -v q -clp:ErrorsOnly
fi
if [ -z "${DISPLAY:-}" ]; then
  Xvfb :99 -screen 0 1280x1024x24 >/dev/null 2>&1 &
  export DISPLAY=:99
  sleep 1
fi
if [ -f start-services.sh ]; then bash start-services.sh; fi
bash stubs/smtp/start-smtp.sh
bash stubs/printer/setup-printer.sh
export PATH="$PWD/stubs/iexplore:$PATH"
cd EasyTaskControl/bin/Debug
MONO_IOMAP=all exec mono EasyTaskControl.exe "$@"
