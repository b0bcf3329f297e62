#!/bin/bash
# Builds and starts BatchCapture under Mono. Where there is no display: xvfb-run -a bash start.sh
set -e
cd "$(dirname "$0")/src"
dotnet build -nologo -v q BatchCapture.csproj >/dev/null
exec mono bin/Debug/net48/BatchCapture.exe "$@"
