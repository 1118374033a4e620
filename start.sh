#!/usr/bin/env bash
# Builds if needed, starts the stand-in music service on a local port (media at RATE KB/s) and runs the program under Mono through it.
set -euo pipefail
cd "$(dirname "$0")"
port=${PORT:-8790}
rate=${RATE:-32}

dotnet build stubs/MusicService/MusicService.csproj -nologo -v q
dotnet build src/MiviVio.csproj -nologo -v q

mono stubs/MusicService/bin/Debug/net48/MusicService.exe "$port" "$rate" &
trap 'kill $!' EXIT

export MONO_IOMAP=all http_proxy=http://127.0.0.1:$port PATH="$PWD/stubs/Explorer:$PATH"
if [ -n "${DISPLAY:-}" ]; then
    mono src/bin/Debug/net48/MiviVio.exe
else
    xvfb-run -a mono src/bin/Debug/net48/MiviVio.exe
fi
